using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Xunit;
using ZENVIVIK;

// Resource is a process-wide singleton: tests that initialize it share this collection.
[Collection("Resource")]
public class StartupTests
{
    [Fact]
    public void ZonMakesAnApOfEachAddressArgument()
    {
        var ips = new ZON(new[] { "127.0.0.2", "-debug", "127.0.0.3" }).getZonApList().Select(ap => ap.getIP());
        Assert.Equal(new[] { "127.0.0.2", "127.0.0.3" }, ips);
    }

    [Fact]
    public void ChosenAdapterIsStoredAsSelectedNic()
    {
        if (!Resource.hasBeenInitialized())
        {
            string dir = Path.Combine(Path.GetTempPath(), "startup-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.WriteAllLines(Path.Combine(dir, "en-US.cfg"), new[] { "IDS_LANGUAGE_NAME=English" });
            File.WriteAllLines(Path.Combine(dir, "config.cfg"), new[] {
                "DEFAULT_LANGUAGE_FILE=" + Path.Combine(dir, "en-US.cfg"), "DEFAULT_COMMUNITY_STRING=public",
                "SNMPV1_GET_COMMUNITY=public", "SNMPV2_GET_COMMUNITY=public", "MAXIMUM_APS_NUMBER=32",
                "SELECTED_NIC=none", "AP_WEB_PORT=80" });
            Assert.True(Resource.initialize(Path.Combine(dir, "config.cfg")));
        }
        Resource res = Resource.getInstance();
        res.updateConfigValue("SELECTED_NIC", "none");

        // Load lists the adapters and preselects the first; OK stores it.
        var dialog = new DialogAdapterSelection();
        const BindingFlags priv = BindingFlags.NonPublic | BindingFlags.Instance;
        foreach (string handler in new[] { "DialogAdapterSelection_Load", "btnOK_Click" })
        {
            typeof(DialogAdapterSelection).GetMethod(handler, priv).Invoke(dialog, new object[] { dialog, EventArgs.Empty });
        }
        var cbo = (CustomComboBox)typeof(DialogAdapterSelection).GetField("cboAdapter", priv).GetValue(dialog);

        Assert.Equal(0, dialog.Error);
        Assert.Equal(cbo.SelectedItem.ToString(), res.getValue("SELECTED_NIC"));
    }
}
