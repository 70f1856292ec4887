using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using ZENVIVIK;
using static TestSupport;

// The edit-profile dialogs, driven through their controls and OK handler (forms: run under xvfb-run).
// Resource is a process-wide singleton: each test starts from a fresh one on the shipped files.
[Collection("Resource")]
public class ProfileDialogTests : IDisposable
{
    const string MODEL = "ProfileTestAP";
    const BindingFlags ANY = BindingFlags.NonPublic | BindingFlags.Instance;

    public ProfileDialogTests()
    {
        ResetResource();
        string cfg = Path.Combine(Path.GetTempPath(), "profiles-" + Guid.NewGuid().ToString("N") + ".cfg");
        ShippedConfig(cfg);
        Assert.True(Resource.initialize(cfg));
    }

    public void Dispose() { ResetResource(); }

    static Control C(object o, string field, int index = -1)
    {
        object v = o.GetType().GetField(field, ANY).GetValue(o);
        return (Control)(index < 0 ? v : ((Array)v).GetValue(index));
    }
    // A CustomTextbox holds its TextBox as the first child.
    static void Type(object d, string field, string text, int index = -1) { C(d, field, index).Controls[0].Text = text; }
    static string Text(object d, string field, int index = -1) { return C(d, field, index).Controls[0].Text; }
    static void Check(object d, string field, int index = -1) { var c = C(d, field, index); c.GetType().GetProperty("Checked").SetValue(c, true); }
    static void Ok(object d, string handler = "btnOK_Click") { d.GetType().GetMethod(handler, ANY).Invoke(d, new object[] { null, EventArgs.Empty }); }
    static T Created<T>(object d) where T : ProfileTemplate { return ((ProfileDialog<T>)d).createProfile(); }

    // The dialog a flow holds, not yet shown.
    static Form DialogOf<T>(FlowProfileTemplate<T> flow) where T : ProfileTemplate { return (Form)typeof(FlowProfileTemplate<T>).GetField("dialog", ANY).GetValue(flow); }

    // Runs the flow's dialog modally; fill runs once it is shown, then OK is pressed.
    static T RunFlow<T>(FlowProfileTemplate<T> flow, Action<Form> fill) where T : ProfileTemplate
    {
        Form dialog = DialogOf(flow);
        dialog.Shown += (s, e) => { fill(dialog); Ok(dialog); };
        flow.run();
        return flow.getCreatedProfile();
    }

    // Runs action, closing each program message box it opens; returns the texts shown in them.
    static string Refusal(Action action)
    {
        string shown = "";
        using (var timer = new Timer { Interval = 50 })
        {
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "DialogMessage").ToList())
                {
                    shown += string.Join("\n", f.Controls.Cast<Control>().Select(c => c.Text));
                    f.Close();
                }
            };
            timer.Start();
            action();
        }
        return shown;
    }

    static string Msg(string key) { string msg = Resource.getInstance().getMsg(key + "_MESSAGE"); Assert.NotEmpty(msg); return msg; }

    [Fact]
    public void SsidProfileIsCreatedThenEditedThroughItsFlow()
    {
        SecurityProfile security = new SecurityProfile();
        security.setName("Sec1");
        security.setModel(MODEL);
        Resource.getInstance().getSecurityList().add(security);

        SSIDProfile created = RunFlow(new FlowSSIDProfile(MODEL), d =>
        {
            Type(d, "txtSSIDProfile", "Office");
            Type(d, "txtSSID", "Office Net");
            ((CustomComboBox)C(d, "cboSecurity")).SelectedItem = "Sec1";
            Type(d, "txtVlanID", "20");
            Type(d, "txtUplinkRate", "20");
            ((CustomComboBox)C(d, "cboUplinkUnit")).SelectedIndex = 1;
            Check(d, "chkSchedule");
            Check(d, "chkMondayActive");
            Type(d, "txtMondayStart", "8:00");
            Type(d, "txtMondayEnd", "17:30");
        });
        Assert.Equal(new object[] { "Office", MODEL, "Office Net", "Sec1", SSIDProfile.DISABLE, 20 },
            new object[] { created.getName(), created.getModel(), created.getSSID(), created.getSecurityProfile(), created.getMACFilteringProfile(), created.getVlanID() });
        var up = created.getTraffic(SSIDProfile.trafficRate.RATE_IF.IF_UP);
        Assert.True(up.Visible && up.Trans == 20 && up.Unit == SSIDProfile.trafficRate.RATE_UNIT.MBPS_RATE);
        Assert.False(created.getTraffic(SSIDProfile.trafficRate.RATE_IF.IF_DOWN).Visible);
        Assert.True(created.IsOnSchedule() && created[0].Visible && created[0].Active && created[0].End.Hour == 17 && created[0].End.Minute == 30);
        Assert.False(created[1].Visible);
        Resource.getInstance().getSSIDList().add(created);

        // Editing shows the stored values and keeps its own name without a "name in use" refusal.
        SSIDProfile edited = RunFlow(new FlowSSIDProfile(Resource.getInstance().getSSIDList().getProfile("Office", MODEL)), d =>
        {
            Assert.Equal(new[] { "Office", "08:00", "20" }, new[] { Text(d, "txtSSIDProfile"), Text(d, "txtMondayStart"), Text(d, "txtUplinkRate") });
            Assert.Equal("Sec1", ((CustomComboBox)C(d, "cboSecurity")).SelectedItem);
            Type(d, "txtSSID", "Office 2");
        });
        Assert.Equal(new object[] { "Office", "Office 2", "Sec1", 20, true }, new object[] { edited.getName(), edited.getSSID(), edited.getSecurityProfile(), edited.getVlanID(), edited[0].Active });
        Assert.True(Resource.getInstance().getSSIDList().update("Office", edited, MODEL));
    }

    [Fact]
    public void EmptyNameIsRefused()
    {
        using (Form d = DialogOf(new FlowL2IsolationProfile(MODEL)))
        {
            Assert.Contains(Msg("IDS_MSG_DLG_L2ISOLATION_PROF_BTN_OK_EMPTYPROFILE"), Refusal(() => Ok(d)));
            Assert.Null(Created<L2IsolationProfile>(d));
        }
    }

    [Fact]
    public void NameInUseIsRefusedAndBadAddressIsRefused()
    {
        RADIUSProfile used = new RADIUSProfile();
        used.setName("Radius1");
        used.setModel(MODEL);
        Resource.getInstance().getRADIUSList().add(used);

        using (Form d = DialogOf(new FlowRadiusProfile(MODEL)))
        {
            Type(d, "txtRadiusProfile", "Radius1");
            Assert.Contains(Msg("IDS_MSG_DLG_RADIUS_PROF_BTN_OK_EXISTEDPROFILE"), Refusal(() => Ok(d)));
            Type(d, "txtRadiusProfile", "Radius2");
            Type(d, "txtSecondaryAddress", "1.2.3.x");
            Assert.Contains(Msg("IDS_MSG_DLG_RADIUS_PROF_BTN_OK_ADDRESS"), Refusal(() => Ok(d)));
            Assert.Null(Created<RADIUSProfile>(d));
            Type(d, "txtSecondaryAddress", "1.2.3.4");
            Assert.Equal("", Refusal(() => Ok(d)));
            Assert.Equal("1.2.3.4", Created<RADIUSProfile>(d).getSecondaryServerAddress());
        }
    }

    [Fact]
    public void BadMacIsRefusedAndHyphensBecomeColons()
    {
        DataGridView grid = new DataGridView();
        grid.Columns.Add("a", "a"); grid.Columns.Add("b", "b"); grid.Columns.Add("mac", "mac");
        DataGridViewRow row = grid.Rows[grid.Rows.Add(false, 0, "00:00:00:00:00:00")];
        using (Form d = (Form)Activator.CreateInstance(typeof(Resource).Assembly.GetType("ZENVIVIK.DialogMACInput"), row))
        {
            Type(d, "txtMac", "00:11:22:33:44");
            Assert.Contains(Msg("IDS_MSG_DLG_MAC_INPUT_BTN_OK_INVALID_MAC"), Refusal(() => Ok(d)));
            Assert.Equal("00:00:00:00:00:00", row.Cells[2].Value);
            Type(d, "txtMac", "aa-BB-01-02-03-04");
            Ok(d);
            Assert.Equal("aa:BB:01:02:03:04", row.Cells[2].Value);
        }
    }
    // A rename on a profile tab (its Edit, as the main window joins the tab) re-points the profiles
    // of its own model that name it, and leaves another model's profiles of the same name alone.
    [Theory]
    [InlineData(1, "txtSecProfile", "customButton1_Click")]
    [InlineData(2, "txtRadiusProfile", "btnOK_Click")]
    [InlineData(3, "txtMacProfile", "btnOK_Click")]
    [InlineData(4, "txtL2isolationProfile", "btnOK_Click")]
    public void RenameRepointsOnlyItsOwnModelsProfiles(int tab, string nameField, string okHandler)
    {
        Resource r = Resource.getInstance();
        var referrers = new System.Collections.Generic.Dictionary<string, Func<string>>();
        // The tab's model list follows the AP list from the tab's creation on.
        using (Form host = new Form())
        {
        CustomTabControl tabs = new CustomTabControl();
        host.Controls.Add(tabs);
        foreach (string model in new[] { "ModelA", "ModelB" })
        {
            r.getAPList().Add(new wrapper.AP(model, model, model == "ModelA" ? "10.77.41.11" : "10.77.41.12", "02:5A:50:00:00:01", "V5.30(LAB.0)", ""));
            SSIDProfile ssid = new SSIDProfile();
            SecurityProfile security = new SecurityProfile();
            MACFilteringProfile filter = new MACFilteringProfile();
            filter.setAccessControlType("Allow");
            ProfileTemplate renamed = tab == 1 ? security : tab == 2 ? new RADIUSProfile() : tab == 3 ? (ProfileTemplate)filter : new L2IsolationProfile();
            renamed.setName("Shared");
            if (tab == 2) security.setRadiusProfile("Shared");
            else if (tab == 3) ssid.setMACFilteringProfile("Shared");
            else if (tab == 4) ssid.setL2IsolationProfile("Shared");
            else ssid.setSecurityProfile("Shared");
            foreach (ProfileTemplate p in new[] { ssid, security, renamed }) { p.setModel(model); if (p.getName() == "") p.setName("Ref" + p.GetType().Name); }
            r.getSSIDList().add(ssid);
            r.getSecurityList().add(security);
            if (tab == 2) r.getRADIUSList().add((RADIUSProfile)renamed);
            if (tab == 3) r.getMACFilterList().add((MACFilteringProfile)renamed);
            if (tab == 4) r.getL2IsolationList().add((L2IsolationProfile)renamed);
            referrers[model] = tab == 2 ? (Func<string>)security.getRadiusProfile : tab == 3 ? ssid.getMACFilteringProfile : tab == 4 ? (Func<string>)ssid.getL2IsolationProfile : ssid.getSecurityProfile;
        }

            host.Show();
            tabs.setSelectedModel(tab, "ModelA");
            CustomDataGridView grid = tabs.Controls.Find(new[] { "", "dgvSecurity", "dgvRadius", "dgvMAC", "dgvL2" }[tab], true).OfType<CustomDataGridView>().First();
            // A click on the row's check box enables Edit.
            int index = grid.Rows.Cast<DataGridViewRow>().First(row => "Shared".Equals(row.Cells[1].Value)).Index;
            typeof(DataGridView).GetMethod("OnCellMouseUp", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(grid, new object[] { new DataGridViewCellMouseEventArgs(0, index, 5, 5, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0)) });
            // The tab's buttons take no focus, so PerformClick passes them over.
            Button edit = Find<Button>(tabs, "btnEdit");
            Drive(() => typeof(Control).GetMethod("OnClick", ANY).Invoke(edit, new object[] { EventArgs.Empty }), f =>
            {
                if (f == host) return;
                Type(f, nameField, "Renamed");
                Ok(f, okHandler);
            });
        }

        Assert.Equal(new[] { "Renamed", "Shared" }, new[] { referrers["ModelA"](), referrers["ModelB"]() });
    }
}
