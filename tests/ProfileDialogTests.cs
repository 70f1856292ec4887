/*
 * Step 2's profile tabs are driven as a user would drive them, and the results are checked in
 * Resource's profile lists. Host builds the tab control and the AP list, Open picks the tab and
 * model, and Press clicks a tab button. Press passes every window that opens to the test's answer
 * and records the program's messages in shown. Tests must call Host, then Open, then CheckRow
 * before Edit or Remove, because Grid and CheckRow read the tabs and tab fields that those calls
 * set. Each fact then compares the stored profiles, the messages or the grid rows with the
 * expected values.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Xunit;
using ZENVIVIK;
using static TestSupport;

// The profile tabs of step 2 (CustomTabControl) as the main window joins them: the dialogs are opened by the
// tab's Create/Edit/Remove and their results read from the profile lists the tab's strategy updated
// (forms: run under xvfb-run). Resource is a process-wide singleton: each test starts from a fresh one.
[Collection("Resource")]
public class ProfileDialogTests : IDisposable
{
    /// <summary>
    /// Used both as the AP name and as the model, and it is the default model for Add and Open.
    /// </summary>
    const string MODEL = "ProfileTestAP";
    /// <summary>
    /// Reaches the dialogs' private fields and their private click handlers.
    /// </summary>
    const BindingFlags ANY = BindingFlags.NonPublic | BindingFlags.Instance;
    /// <summary>
    /// Indexed by the tab number given to Open: 0 SSID, 1 security, 2 RADIUS, 3 MAC filter, 4 L2
    /// isolation.
    /// </summary>
    static readonly string[] GRIDS = { "dgvSSID", "dgvSecurity", "dgvRadius", "dgvMAC", "dgvL2" };

    /// <summary>
    /// The tests' CSV files are also written here, so deleting the folder in Dispose removes them
    /// too.
    /// </summary>
    readonly string dir = ShippedResource("profiles-");
    /// <summary>
    /// The window that holds the tab control; Press skips it when Drive hands it over.
    /// </summary>
    readonly Form host = new Form();
    /// <summary>
    /// Set by Host and read by Grid and Press, so a test that has not called Host fails on its
    /// first click.
    /// </summary>
    CustomTabControl tabs;
    /// <summary>
    /// The tab number from Open; Grid uses it to choose the name from GRIDS.
    /// </summary>
    int tab;
    // The program's messages, in the order shown.
    readonly List<string> shown = new List<string>();

    /// <summary>
    /// Disposing the host window first takes down the tab control before the Resource it lists is
    /// reset and the config folder is deleted.
    /// </summary>
    public void Dispose()
    {
        host.Dispose();
        ResetResource();
        Directory.Delete(dir, true);
    }

    /// <summary>
    /// GetField returns null for a field name the dialog lacks, so a misspelled name fails here
    /// with a NullReferenceException.
    /// </summary>
    static Control C(object o, string field)
    {
        return (Control)o.GetType().GetField(field, ANY).GetValue(o);
    }
    // A CustomTextbox holds its TextBox as the first child.
    static void Type(object d, string field, string text) { C(d, field).Controls[0].Text = text; }
    /// <summary>
    /// Reads what a dialog put in its fields, so Edit tests can check the stored values shown.
    /// </summary>
    static string Text(object d, string field) { return C(d, field).Controls[0].Text; }
    /// <summary>
    /// Sets Checked through reflection, which serves check boxes and radio buttons alike.
    /// </summary>
    static void Check(object d, string field) { var c = C(d, field); c.GetType().GetProperty("Checked").SetValue(c, true); }
    /// <summary>
    /// Calls the handler directly with a null sender; the security dialog's OK is
    /// customButton1_Click, so those callers pass its name.
    /// </summary>
    static void Ok(object d, string handler = "btnOK_Click") { d.GetType().GetMethod(handler, ANY).Invoke(d, new object[] { null, EventArgs.Empty }); }
    /// <summary>
    /// Returns the profile so callers can chain further setters, such as setRadiusProfile or
    /// setAccessControlType.
    /// </summary>
    static T Add<T>(ProfileList<T> list, T profile, string name, string model = MODEL) where T : ProfileTemplate
    {
        profile.setName(name);
        profile.setModel(model);
        list.add(profile);
        return profile;
    }

    // The tab's buttons (and the dialogs' grid buttons) take no focus, so PerformClick passes them over.
    static void Click(Control button) { typeof(Control).GetMethod("OnClick", ANY).Invoke(button, new object[] { EventArgs.Empty }); }

    // A left click on a row's check box, as the grid gets it from the mouse.
    static void CheckRow(DataGridView grid, int index)
    {
        // Column 0 is the check box column; the point (5, 5) lies inside that cell.
        typeof(DataGridView).GetMethod("OnCellMouseUp", ANY)
            .Invoke(grid, new object[] { new DataGridViewCellMouseEventArgs(0, index, 5, 5, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0)) });
    }

    // The open tab's profile grid.
    DataGridView Grid() { return tabs.Controls.Find(GRIDS[tab], true).OfType<CustomDataGridView>().First(); }

    void CheckRow(string name)
    {
        // Matches the name in the second cell; a row with a null cell does not throw, but First
        // throws when no row carries the name.
        CheckRow(Grid(), Grid().Rows.Cast<DataGridViewRow>().First(row => name.Equals(row.Cells[1].Value)).Index);
    }

    // Hosts the profile tabs in a shown window with one AP of each model: the tabs' model list follows
    // the AP list from their creation on.
    void Host(params string[] models)
    {
        // A new tab control per test, added before any AP so it follows the AP list from the
        // start.
        tabs = new CustomTabControl();
        host.Controls.Add(tabs);
        for (int i = 0; i < models.Length; i++)
            Resource.getInstance().getAPList().Add(new wrapper.AP(models[i], models[i], "10.77.41.1" + (i + 1), "02:5A:50:00:00:0" + (i + 1), "V5.30(LAB.0)", ""));
        host.Show();
    }

    void Open(int index, string model = MODEL)
    {
        // Stored first, since Grid uses the number once the tab is shown.
        tab = index;
        tabs.setSelectedModel(index, model);
    }

    // Clicks the tab's button and hands each window it opens to answer; the program's messages are kept
    // in shown and accepted. A program window its answer leaves open (a refusal) is closed as by Cancel;
    // a failing answer fails the test.
    void Press(string button, Action<Form> answer = null)
    {
        // Only the first failure is kept; later ones would mostly follow from it.
        Exception failed = null;
        try
        {
            // Searches the tab control's descendants for the button and clicks the first match.
            Drive(() => Click(tabs.Controls.Find(button, true)[0]), f =>
            {
                if (f == host) return;
                if (f.GetType().Name == "DialogMessage")
                {
                    // Only the message text is kept, so tests compare it with Msg of the string
                    // key.
                    shown.Add(Find<Control>(f, "lblMessage").Text);
                    Find<Button>(f, "btnAccept").PerformClick();
                    return;
                }
                // With no answer given, any window other than a message ends up here as a
                // NullReferenceException and fails the test.
                try { answer(f); }
                catch (Exception e) { failed = failed ?? e; }
                // A program dialog still shown after the answer has refused input; closing it lets
                // the tab's call return. After a failure any window is closed.
                if (f.Visible && (f is CustomForm || failed != null)) f.Close();
            });
        }
        finally
        {
            // Ok invokes handlers by reflection, so their own exception arrives wrapped;
            // unwrapping and capturing it rethrows it with its original stack.
            if (failed != null) ExceptionDispatchInfo.Capture(failed is TargetInvocationException ? failed.InnerException : failed).Throw();
        }
    }

    [Fact]
    public void SsidProfileIsCreatedThenEditedThroughTheTab()
    {
        Host(MODEL);
        // Added before Create so the dialog's security combo box offers Sec1.
        Add(Resource.getInstance().getSecurityList(), new SecurityProfile(), "Sec1");
        Open(0);
        Press("btnCreate", d =>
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
            Ok(d);
        });
        ProfileList<SSIDProfile> ssids = Resource.getInstance().getSSIDList();
        SSIDProfile created = ssids.getProfile("Office", MODEL);
        // The MAC filter profile stays DISABLE because none was picked in the dialog.
        Assert.Equal(new object[] { "Office", MODEL, "Office Net", "Sec1", SSIDProfile.DISABLE, 20 },
            new object[] { created.getName(), created.getModel(), created.getSSID(), created.getSecurityProfile(), created.getMACFilteringProfile(), created.getVlanID() });
        var up = created.getTraffic(SSIDProfile.trafficRate.RATE_IF.IF_UP);
        Assert.True(up.Visible && up.Trans == 20 && up.Unit == SSIDProfile.trafficRate.RATE_UNIT.MBPS_RATE);
        Assert.False(created.getTraffic(SSIDProfile.trafficRate.RATE_IF.IF_DOWN).Visible);
        // Index 0 is Monday; its end time of 17:30 comes from the "17:30" typed above.
        Assert.True(created.IsOnSchedule() && created[0].Visible && created[0].Active && created[0].End.Hour == 17 && created[0].End.Minute == 30);
        Assert.False(created[1].Visible);

        // Edit shows the stored values and keeps its own name without a "name in use" refusal.
        CheckRow("Office");
        Press("btnEdit", d =>
        {
            // The "8:00" typed at creation comes back zero-padded as "08:00".
            Assert.Equal(new[] { "Office", "08:00", "20" }, new[] { Text(d, "txtSSIDProfile"), Text(d, "txtMondayStart"), Text(d, "txtUplinkRate") });
            Assert.Equal("Sec1", ((CustomComboBox)C(d, "cboSecurity")).SelectedItem);
            Type(d, "txtSSID", "Office 2");
            Ok(d);
        });
        // Neither Create nor Edit showed a message, so the name the profile kept was not refused
        // as one in use.
        Assert.Empty(shown);
        // Edit replaces the profile rather than adding a second one for the model.
        SSIDProfile edited = Assert.Single(ssids.getProfilesByModel(MODEL));
        Assert.Equal(new object[] { "Office", "Office 2", "Sec1", 20, true }, new object[] { edited.getName(), edited.getSSID(), edited.getSecurityProfile(), edited.getVlanID(), edited[0].Active });
    }

    [Fact]
    public void EmptyNameIsRefused()
    {
        Host(MODEL);
        Open(4);
        // OK with every field left empty gives exactly one message, and nothing is stored.
        Press("btnCreate", d => Ok(d));
        Assert.Equal(new[] { Msg("IDS_MSG_DLG_L2ISOLATION_PROF_BTN_OK_EMPTYPROFILE") }, shown);
        Assert.Empty(Resource.getInstance().getL2IsolationList().getProfilesByModel(MODEL));
    }

    [Fact]
    public void NameInUseIsRefusedAndBadAddressIsRefused()
    {
        Host(MODEL);
        Add(Resource.getInstance().getRADIUSList(), new RADIUSProfile(), "Radius1");
        Open(2);
        // Three OKs in one dialog: the name in use is refused, then the bad secondary address, and
        // the third is accepted.
        Press("btnCreate", d =>
        {
            Type(d, "txtRadiusProfile", "Radius1");
            Ok(d);
            Type(d, "txtRadiusProfile", "Radius2");
            Type(d, "txtSecondaryAddress", "1.2.3.x");
            Ok(d);
            Type(d, "txtSecondaryAddress", "1.2.3.4");
            Ok(d);
        });
        // The messages come in the order of the refusals.
        Assert.Equal(new[] { Msg("IDS_MSG_DLG_RADIUS_PROF_BTN_OK_EXISTEDPROFILE"), Msg("IDS_MSG_DLG_RADIUS_PROF_BTN_OK_ADDRESS") }, shown);
        Assert.Equal("1.2.3.4", Resource.getInstance().getRADIUSList().getProfile("Radius2", MODEL).getSecondaryServerAddress());
    }

    [Fact]
    public void PskOfAWrongLengthIsRefusedAndAGoodOneIsStoredAndKeptByEdit()
    {
        const string OK = "customButton1_Click";
        Host(MODEL);
        Open(1);
        Press("btnCreate", d =>
        {
            Type(d, "txtSecProfile", "Sec1");
            ((CustomComboBox)C(d, "cboSecMode")).SelectedItem = "WPA2";
            // Seven characters are refused; "8 chars!" has eight and is accepted.
            Type(d, "customTextbox5", "7 chars");
            Ok(d, OK);
            Type(d, "customTextbox5", "8 chars!");
            Ok(d, OK);
        });
        Assert.Equal(new[] { Msg("IDS_MSG_DLG_SECURITY_PROF_BTN_OK_VALIDATE_PRESHAREDKEY") }, shown);
        SecurityProfile stored = Resource.getInstance().getSecurityList().getProfile("Sec1", MODEL);
        // The standard becomes PSK without being chosen in the dialog.
        Assert.Equal(new[] { "WPA2", "PSK", "8 chars!" }, new[] { stored.getMode(), stored.getStandard(), stored.getPreSharedKey() });

        // Edit shows the stored key, and OK keeps it.
        CheckRow("Sec1");
        Press("btnEdit", d =>
        {
            Assert.Equal("8 chars!", Text(d, "customTextbox5"));
            Ok(d, OK);
        });
        // Still only the message from the refused seven-character key; Edit added none.
        Assert.Single(shown);
        Assert.Equal("8 chars!", Resource.getInstance().getSecurityList().getProfile("Sec1", MODEL).getPreSharedKey());
    }

    // With 802.1X and no RADIUS profile picked, OK stays off, also after a detour through WEP.
    [Fact]
    public void OkOf8021XWaitsForARadiusProfileAfterAModeSwitch()
    {
        Host(MODEL);
        Open(1);
        Press("btnCreate", d =>
        {
            var mode = (CustomComboBox)C(d, "cboSecMode");
            mode.SelectedItem = "WPA2";
            Check(d, "rdoSecRadiusProfile");
            // customButton1 is the security dialog's OK button.
            Assert.False(C(d, "customButton1").Enabled);
            mode.SelectedItem = "WEP";
            mode.SelectedItem = "WPA2";
            Assert.False(C(d, "customButton1").Enabled);
        });
    }

    // The MAC address dialog opens from Edit of a row of the MAC filter profile dialog.
    [Fact]
    public void BadMacIsRefusedAndHyphensBecomeColons()
    {
        Host(MODEL);
        Open(3);
        Press("btnCreate", d =>
        {
            // The MAC address dialog opened by the profile dialog's Edit comes to the same answer,
            // so the answer branches on the type name.
            if (d.GetType().Name == "DialogMACInput")
            {
                // Five octets are refused; the hyphenated address is then accepted.
                Type(d, "txtMac", "00:11:22:33:44");
                Ok(d);
                Type(d, "txtMac", "aa-BB-01-02-03-04");
                Ok(d);
                return;
            }
            Type(d, "txtMacProfile", "Filter1");
            CheckRow((DataGridView)C(d, "dgvMacFilterAddress"), 1);
            Click(C(d, "btnEdit"));
            Ok(d);
        });
        Assert.Equal(new[] { Msg("IDS_MSG_DLG_MAC_INPUT_BTN_OK_INVALID_MAC") }, shown);
        // Row 1 holds the edited address with colons and its letter case kept, while rows 0 and 2
        // keep the zero address.
        Assert.Equal(new[] { "00:00:00:00:00:00", "aa:BB:01:02:03:04", "00:00:00:00:00:00" },
            Resource.getInstance().getMACFilterList().getProfile("Filter1", MODEL).getMACList().Split(';').Take(3));
    }

    // A file with a line that is no MAC address is refused as a whole: the rows keep what they held.
    [Fact]
    public void CsvImportFillsTheRowsAndAFileWithABadLineIsRefused()
    {
        // The closure reads file, which is set just before each Import so that the file dialog is
        // answered with that path.
        string good = Path.Combine(dir, "good.csv"), bad = Path.Combine(dir, "bad.csv"), file = null;
        File.WriteAllLines(good, new[] { "00-11-22-33-44-55", "aa:bb:cc:dd:ee:ff" });
        File.WriteAllLines(bad, new[] { "02:00:00:00:00:01", "no mac" });
        Host(MODEL);
        Open(3);
        Press("btnCreate", d =>
        {
            if (d.GetType().Name != "DialogMacFilterProfile")
            {
                PickFile(d, file);
                return;
            }
            Type(d, "txtMacProfile", "Filter1");
            file = good;
            Click(C(d, "btnImport"));
            file = bad;
            Click(C(d, "btnImport"));
            Ok(d);
        });
        Assert.Equal(new[] { Msg("IDS_MSG_DLG_MACFILTER_PROF_BTN_IMPORT_MAC_INVALID") }, shown);
        // The good file's hyphens became colons, and the third row is still zero, so nothing from
        // the bad file was taken in.
        Assert.Equal(new[] { "00:11:22:33:44:55", "aa:bb:cc:dd:ee:ff", "00:00:00:00:00:00" },
            Resource.getInstance().getMACFilterList().getProfile("Filter1", MODEL).getMACList().Split(';').Take(3));
    }

    [Fact]
    public void ExportWritesTheCheckedRows()
    {
        string csv = Path.Combine(dir, "export.csv");
        MACFilteringProfile filter = new MACFilteringProfile();
        filter.setAccessControlType("Allow");
        filter.setMACList("00:11:22:33:44:55;aa:bb:cc:dd:ee:ff;02:00:00:00:00:03");
        Add(Resource.getInstance().getMACFilterList(), filter, "Filter1");
        Host(MODEL);
        Open(3);
        CheckRow("Filter1");
        Press("btnEdit", d =>
        {
            if (d.GetType().Name != "DialogMacFilterProfile")
            {
                PickFile(d, csv);
                return;
            }
            DataGridView rows = (DataGridView)C(d, "dgvMacFilterAddress");
            // Rows 0 and 2 are checked, so the middle address must be left out of the file.
            CheckRow(rows, 0);
            CheckRow(rows, 2);
            Click(C(d, "btnExport"));
            Ok(d);
        });
        Assert.Equal(new[] { "00:11:22:33:44:55", "02:00:00:00:00:03" }, File.ReadAllLines(csv));
    }

    // Remove on a profile tab asks first and removes a profile that only another model's profile names;
    // one that a profile of its own model names is refused.
    [Theory]
    [InlineData(1)]
    [InlineData(2)]
    [InlineData(3)]
    [InlineData(4)]
    public void RemoveAsksFirstAndRefusesAProfileItsOwnModelStillNames(int index)
    {
        Resource r = Resource.getInstance();
        Host("ModelA", "ModelB");
        // "Own" exists only for ModelA; "Shared" exists for both models.
        foreach (string[] named in new[] { new[] { "ModelA", "Own" }, new[] { "ModelA", "Shared" }, new[] { "ModelB", "Shared" } })
        {
            if (index == 1) Add(r.getSecurityList(), new SecurityProfile(), named[1], named[0]);
            if (index == 2) Add(r.getRADIUSList(), new RADIUSProfile(), named[1], named[0]);
            if (index == 3) Add(r.getMACFilterList(), new MACFilteringProfile(), named[1], named[0]).setAccessControlType("Allow");
            if (index == 4) Add(r.getL2IsolationList(), new L2IsolationProfile(), named[1], named[0]);
        }
        // For index 2 the referrer is a security profile naming the RADIUS profile; for the other
        // indexes it is an SSID profile.
        foreach (string[] named in new[] { new[] { "ModelA", "Own" }, new[] { "ModelB", "Shared" } })
        {
            if (index == 2) { Add(r.getSecurityList(), new SecurityProfile(), "Sec", named[0]).setRadiusProfile(named[1]); continue; }
            SSIDProfile ssid = Add(r.getSSIDList(), new SSIDProfile(), "Net", named[0]);
            if (index == 1) ssid.setSecurityProfile(named[1]);
            if (index == 3) ssid.setMACFilteringProfile(named[1]);
            if (index == 4) ssid.setL2IsolationProfile(named[1]);
        }

        Open(index, "ModelA");
        // ModelA's "Shared" is named only by ModelB's referrer, so it is removed after the
        // question, which Press accepts.
        CheckRow("Shared");
        Press("btnRemove");
        CheckRow("Own");
        Press("btnRemove");
        // The second Remove shows the dependency refusal with no question first, so only two
        // messages in all.
        Assert.Equal(new[] { Msg("IDS_MSG_UTIL_PROFILE_MANAGEMENTSTRATEGY_BTN_REMOVE_CLICK"), Msg("IDS_MSG_UTIL_PROFILE_MANAGEMENTSTRATEGY_BTN_REMOVE_CLICK_DEPENDENCIES_CHECK") }, shown);
        // The grid lists only ModelA's profiles, and only "Own" is left.
        Assert.Equal(new[] { "Own" }, Grid().Rows.Cast<DataGridViewRow>().Select(row => (string)row.Cells[1].Value));
    }

    // A rename on a profile tab (its Edit) re-points the profiles of its own model that name it, and
    // leaves another model's profiles of the same name alone.
    [Theory]
    [InlineData(1, "txtSecProfile", "customButton1_Click")]
    [InlineData(2, "txtRadiusProfile", "btnOK_Click")]
    [InlineData(3, "txtMacProfile", "btnOK_Click")]
    [InlineData(4, "txtL2isolationProfile", "btnOK_Click")]
    public void RenameRepointsOnlyItsOwnModelsProfiles(int index, string nameField, string okHandler)
    {
        Resource r = Resource.getInstance();
        // Maps each model to a getter bound to that model's referrer, which is read after the
        // rename.
        var referrers = new Dictionary<string, Func<string>>();
        Host("ModelA", "ModelB");
        foreach (string model in new[] { "ModelA", "ModelB" })
        {
            SSIDProfile ssid = new SSIDProfile();
            SecurityProfile security = new SecurityProfile();
            MACFilteringProfile filter = new MACFilteringProfile();
            filter.setAccessControlType("Allow");
            // For index 1 the renamed profile is the security profile itself.
            ProfileTemplate renamed = index == 1 ? security : index == 2 ? new RADIUSProfile() : index == 3 ? (ProfileTemplate)filter : new L2IsolationProfile();
            renamed.setName("Shared");
            if (index == 2) security.setRadiusProfile("Shared");
            else if (index == 3) ssid.setMACFilteringProfile("Shared");
            else if (index == 4) ssid.setL2IsolationProfile("Shared");
            else ssid.setSecurityProfile("Shared");
            // Unnamed profiles get names such as "RefSSIDProfile"; a profile already named
            // "Shared" keeps its name.
            foreach (ProfileTemplate p in new[] { ssid, security, renamed }) { p.setModel(model); if (p.getName() == "") p.setName("Ref" + p.GetType().Name); }
            r.getSSIDList().add(ssid);
            r.getSecurityList().add(security);
            if (index == 2) r.getRADIUSList().add((RADIUSProfile)renamed);
            if (index == 3) r.getMACFilterList().add((MACFilteringProfile)renamed);
            if (index == 4) r.getL2IsolationList().add((L2IsolationProfile)renamed);
            referrers[model] = index == 2 ? (Func<string>)security.getRadiusProfile : index == 3 ? ssid.getMACFilteringProfile : index == 4 ? (Func<string>)ssid.getL2IsolationProfile : ssid.getSecurityProfile;
        }

        Open(index, "ModelA");
        CheckRow("Shared");
        Press("btnEdit", f =>
        {
            Type(f, nameField, "Renamed");
            Ok(f, okHandler);
        });

        // ModelA's referrer follows the rename, while ModelB's still names "Shared".
        Assert.Equal(new[] { "Renamed", "Shared" }, new[] { referrers["ModelA"](), referrers["ModelB"]() });
    }
}
