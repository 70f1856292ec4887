using System;
using System.Reflection;
using Xunit;
using ZENVIVIK;
using static TestSupport;

// Resource is a process-wide singleton: tests that initialize it share this collection.
[Collection("Resource")]
public class StartupTests
{
    [Fact]
    public void ChosenAdapterIsStoredAsSelectedNic()
    {
        if (!Resource.hasBeenInitialized())
            Assert.True(Resource.initialize(MinimalConfig("startup-")));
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
