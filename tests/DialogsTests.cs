using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using ZENVIVIK;
using static TestSupport;

// The apply-configuration and wrong-credential dialogs and step 3's channel refresh, driven through
// their controls while the program's jobs run against the access-point stand-in (start-aps.sh: run as
// root, under xvfb-run).
[Collection("Resource")]
public class DialogsTests : IDisposable
{
    const string LabAP1 = "10.77.41.11", LabAP2 = "10.77.41.12", LabAP3 = "10.77.41.13";
    readonly string oldDir = Environment.CurrentDirectory, dir = ShippedResource("dialogs-", aps: true);

    public DialogsTests()
    {
        // The jobs download into the working folder.
        Environment.CurrentDirectory = dir;
    }

    public void Dispose()
    {
        Script("stop-aps.sh");
        ResetResource();
        Environment.CurrentDirectory = oldDir;
        Directory.Delete(dir, true);
    }

    static wrapper.AP Ap(string ip, string model, string password)
    {
        wrapper.AP ap = new wrapper.AP(model, model, ip, "02:5A:50:00:00:00", "V5.30(LAB.0)", "");
        ap.setSupportChannel1("1,2,3,4,5,6,7,8,9,10,11");
        ap.setSupportChannel2("36,40,44,48");
        ap.setUsername("admin");
        ap.setPassword(password);
        Resource.getInstance().getAPList().Add(ap);
        return ap;
    }

    static void Login(Form f, string password)
    {
        // A CustomTextbox holds its TextBox as the first child.
        Find<Control>(f, "txtUsername").Controls[0].Text = "admin";
        Find<Control>(f, "txtPassword").Controls[0].Text = password;
        Find<Button>(f, "btnOk").PerformClick();
    }

    // LabAP2 keeps a CLI configuration file, LabAP3 an XML one with a single radio.
    [Theory]
    [InlineData(LabAP2, "LabAP2", "11", "40", "11/40")]
    [InlineData(LabAP3, "LabAP3", "5", null, "5")]
    public void ApplyConfigurationSetsPickedProfileAndChannels(string ip, string model, string channel1, string channel2, string channels)
    {
        wrapper.AP ap = Ap(ip, model, "1234");
        new FlowCopyProfile(new List<wrapper.AP> { ap }).run();
        string profile = Resource.getInstance().getSSIDList().getProfilesByModel(model)[0].getName();
        var statuses = new List<string>();

        Type job = typeof(Resource).Assembly.GetType("ZENVIVIK.UtilUpdateConfigFile");
        Drive(() => job.GetMethod("run").Invoke(Activator.CreateInstance(job, new List<wrapper.AP> { ap }, model), null), f =>
        {
            if (f.GetType().Name == "DialogApplyConfiguration")
            {
                Find<CustomPlainComboBox>(f, "cboSSID1_1").SelectedItem = profile;
                Find<CustomPlainComboBox>(f, "cboChannel1").SelectedItem = channel1;
                if (channel2 != null) Find<CustomPlainComboBox>(f, "cboChannel2").SelectedItem = channel2;
                Find<Button>(f, "btnOk").PerformClick();
            }
            else if (f.GetType().Name == "DialogApplyConfigurationProgress")
            {
                var done = new Timer { Interval = 200 };
                done.Tick += (s, e) =>
                {
                    if (!Find<Button>(f, "btnDone").Enabled) return;
                    done.Stop();
                    foreach (DataGridViewRow row in Find<CustomDataGridView>(f, "dgvApplyConfigurationList").Rows)
                        statuses.Add(row.Cells["StatusCol"].Value as string);
                    f.Close();
                };
                done.Start();
            }
        });

        Assert.Equal(new[] { Resource.getInstance().getMsg("IDS_DLG_APPLY_CONFIG_PROGRESS_DGV_APPLY_CONFIG_LIST_STATUSCOL_SUCCESS") }, statuses);
        // Read back from the AP after its reboot.
        Assert.Equal(channels, ap.getChannel());
    }

    // The INI file the apply job writes (as its updateConfigFile does): two SSIDs on one 802.1X security
    // profile both point at its RADIUS profile, and a file with radios 2 and 3 takes an SSID on radio 3.
    [Fact]
    public void ApplyFileLinksEachSsidToItsRadiusProfileAndFillsAThirdRadio()
    {
        wrapper.AP ap = Ap(LabAP1, "LabAP1", "1234");
        new FlowCopyProfile(new List<wrapper.AP> { ap }).run();
        SSIDProfile office = Resource.getInstance().getSSIDList().getProfile("LabOffice", "LabAP1");
        string path = Path.Combine(dir, "apply.ini");
        File.Copy(Path.Combine(Repo(), "stubs", "AccessPoint", "ap.ini"), path);

        ConfigFile file = ConfigFileCreator.create(path, "LabAP1");
        file.update(new List<SSIDProfile> { office, office }, new[] { true }, new[] { "6" }, new[] { "" });
        Assert.Equal(new[] { "1", "1" }, new[] { ((IniFile)file).getValue("AP_RAD_PROFILE_1"), ((IniFile)file).getValue("AP_RAD_PROFILE_2") });

        File.WriteAllLines(path, new[] { "AP_RADIO_ID_1=1", "AP_RADIO_ID_2=1", "AP_RADIO_ID_3=1",
            "VAP_LIST_1=1,2,3,4,5,6,7,8", "VAP_LIST_2=9,10,11,12,13,14,15,16", "VAP_LIST_3=17,18,19,20,21,22,23,24" });
        file = ConfigFileCreator.create(path, "LabAP1");
        file.update(new List<SSIDProfile>(new SSIDProfile[17]), new[] { true, true, true }, new[] { "", "" }, new[] { "" });
        Assert.Equal("_17,18,19,20,21,22,23,24", ((IniFile)file).getValue("VAP_LIST_3"));
    }

    [Theory]
    [InlineData("btnRetry", 4, true)]
    [InlineData("btnRemove", 3, false)]
    public void RefusedLoginsBringWrongCredentialDialogWhoseChoiceTheJobFollows(string choice, int prompts, bool imported)
    {
        wrapper.AP ap = Ap(LabAP1, "LabAP1", "wrong");
        int shown = 0, wrong = 0;
        var flow = new FlowCopyProfile(new List<wrapper.AP> { ap });

        Drive(flow.run, f =>
        {
            if (f.GetType().Name == "DialogCredential")
                Login(f, ++shown > 3 ? "1234" : "bad");
            else if (f.GetType().Name == "DialogCredentialWrong")
                // Skip ends the job should the dialog come back.
                Find<Button>(f, ++wrong > 1 ? "btnSkip" : choice).PerformClick();
        });

        Assert.Equal(new[] { prompts, 1 }, new[] { shown, wrong });
        Assert.Equal(imported, flow.isSuccess());
        // Retry keeps the AP; remove drops it from the AP list.
        Assert.Equal(imported, Resource.getInstance().getAPList().Contains(ap));
    }

    // Step 3's refresh reads each listed AP's channel into its row; an AP that gives no answer shows
    // the error text.
    [Fact]
    public void RefreshChannelShowsEachApsChannelOrTheError()
    {
        using (Form host = new Form())
        {
            // Bound to the AP list before APs come, as the main window joins step 3.
            CustomApplyConfigControl step3 = new CustomApplyConfigControl();
            host.Controls.Add(step3);
            step3.bindToTheLists();
            host.Show();
            Ap(LabAP2, "LabAP2", "1234");
            Ap("10.77.41.99", "LabAP2", "1234");
            // The button takes no focus, so PerformClick passes it over.
            Button refresh = Find<Button>(step3, "btnChannelRefresh");
            Assert.True(refresh.Enabled);
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(refresh, new object[] { EventArgs.Empty });

            Assert.Equal(new[] { "6/36", Resource.getInstance().getMsg("IDS_MSG_FLOW_REFRESH_CHANNEL_ERROR") },
                Find<DataGridView>(step3, "dgvApplyConfig").Rows.Cast<DataGridViewRow>().Select(row => (string)row.Cells["ChannelCol"].Value));
        }
    }
}
