using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using ZENVIVIK;
using static TestSupport;

// The main window's own jobs, no AP needed: step 3's model filter, the settings and language dialogs
// and closing with unsaved profiles (forms: run under xvfb-run). Each test starts from a fresh
// Resource on its own copy of the shipped config.cfg.
[Collection("Resource")]
public class MainWindowTests : IDisposable
{
    const BindingFlags ANY = BindingFlags.NonPublic | BindingFlags.Instance;
    readonly string dir = ShippedResource("mainwindow-");

    public void Dispose()
    {
        ResetResource();
        Directory.Delete(dir, true);
    }

    static string Texts(Form f) { return string.Join("\n", f.Controls.Cast<Control>().Select(c => c.Text)); }

    // Answers a program message box: its second button (No, Later) where it shows one, else OK.
    static void Answer(Form f) { Find<Button>(f, Find<Button>(f, "btnNo").Visible ? "btnNo" : "btnAccept").PerformClick(); }

    // A CustomTextbox holds its TextBox as the first child.
    static void Type(Control f, string name, string text) { Find<Control>(f, name).Controls[0].Text = text; }

    string Config(string key) { return File.ReadAllLines(Path.Combine(dir, "config.cfg")).First(l => l.StartsWith(key + "=")).Substring(key.Length + 1); }

    // Step 3 lists the APs of the model chosen in its combo box.
    [Fact]
    public void ModelFilterOfStep3ShowsOnlyTheChosenModelsAps()
    {
        using (Form host = new Form())
        {
            // Bound to the AP list before APs come, as the main window joins step 3.
            CustomApplyConfigControl step3 = new CustomApplyConfigControl();
            host.Controls.Add(step3);
            step3.bindToTheLists();
            host.Show();
            foreach (string ip in new[] { "10.77.41.21", "10.77.41.22", "10.77.41.23" })
                Resource.getInstance().getAPList().Add(new wrapper.AP("ap" + ip.Last(), ip.EndsWith("2") ? "ModelB" : "ModelA", ip, "02:00:00:00:00:0" + ip.Last(), "V1", "6"));
            CustomComboBox model = Find<CustomComboBox>(step3, "cboModel");
            DataGridView grid = Find<DataGridView>(step3, "dgvApplyConfig");
            Func<IEnumerable<string>> shown = () => grid.Rows.Cast<DataGridViewRow>().Select(row => (string)row.Cells["IPAddressCol"].Value).ToList();

            Assert.Equal(new[] { "10.77.41.21", "10.77.41.23" }, shown());
            model.SelectedItem = "ModelB";
            Assert.Equal(new[] { "10.77.41.22" }, shown());
            // The other steps follow the chosen model.
            Assert.Equal("ModelB", Resource.getInstance().SelectedModel);
        }
    }

    // OK of the settings dialog, not shown: its Load would list the language folder, which the
    // language test below sets up.
    [Fact]
    public void SettingsOkWritesWebPortAndCommunitiesButRefusesAPortThatIsNoNumber()
    {
        using (DialogLanguage d = new DialogLanguage())
        {
            string shown = "";
            Action ok = () => Drive(() => d.GetType().GetMethod("btnOK_Click", ANY).Invoke(d, new object[] { null, EventArgs.Empty }), f => { shown += Texts(f); Answer(f); });
            // Ten digits pass the box's key filter but make no Int32.
            Type(d, "txtWebPort", "9999999999");
            ok();
            Assert.Contains(Msg("IDS_MSG_DLG_LANGUAGE_INVALID_WEBPORT"), shown);
            Assert.Equal("80", Config("AP_WEB_PORT"));

            Type(d, "txtWebPort", "8080");
            Type(d, "txtSNMPv1Com", "lab-v1");
            Type(d, "txtSNMPv2Com", "lab_v2");
            shown = "";
            ok();
            Assert.Equal("", shown);
            Assert.Equal(new[] { "8080", "lab-v1", "lab_v2" }, new[] { Config("AP_WEB_PORT"), Config("SNMPV1_GET_COMMUNITY"), Config("SNMPV2_GET_COMMUNITY") });
        }
    }

    // Through the settings dialog as the main window opens it: "Add / Remove" copies a language file
    // into the language folder beside the running program (refusing one without [culture]); choosing
    // the new language then writes it to config.cfg, the restart put off with "Later".
    [Fact]
    public void LanguageFileIsAddedToTheLanguageFolderThenChosen()
    {
        // Application.StartupPath: under dotnet test the SDK's test host folder, not the build output;
        // the folder is made there for this test only.
        string folder = Path.Combine(Application.StartupPath, "language");
        // Picked from the temp folder itself, which stays: Mono's file dialogs start in the folder last
        // picked from.
        string good = Path.Combine(Path.GetTempPath(), "language-" + Guid.NewGuid().ToString("N") + ".cfg"), bad = Path.ChangeExtension(good, ".bad.cfg");
        bool made = !Directory.Exists(folder);
        File.WriteAllLines(good, new[] { "[de-DE]", "IDS_LANGUAGE_NAME=Testish" });
        File.WriteAllLines(bad, new[] { "IDS_LANGUAGE_NAME=Nameless" });
        var picks = new Queue<string>(new[] { bad, good });
        string shown = "";
        Directory.CreateDirectory(folder);
        try
        {
            object flow = Activator.CreateInstance(typeof(Resource).Assembly.GetType("ZENVIVIK.FlowLanguage"));
            Drive(() => flow.GetType().GetMethod("run").Invoke(flow, null), f =>
            {
                if (f is DialogLanguage)
                {
                    CustomComboBox language = Find<CustomComboBox>(f, "cboLanguage");
                    // The last entry, "Add / Remove", opens the language file dialog until it closes.
                    language.SelectedIndex = language.Items.Count - 1;
                    language.SelectedItem = "Testish";
                    Find<Button>(f, "btnOK").PerformClick();
                }
                else if (f.GetType().Name == "DialogLanguageSelection")
                {
                    Find<Button>(f, "btnAdd").PerformClick();
                    Find<Button>(f, "btnAdd").PerformClick();
                    Find<Button>(f, "btnClose").PerformClick();
                }
                else if (f.GetType().Name == "DialogMessage")
                {
                    shown += Texts(f);
                    Answer(f);
                }
                else PickFile(f, picks.Dequeue());
            });

            Assert.Contains(Msg("IDS_MSG_DLG_LANGUAGE_SELECTION_INVALID_FILE"), shown);
            Assert.Equal(new[] { true, false }, new[] { good, bad }.Select(f => File.Exists(Path.Combine(folder, Path.GetFileName(f)))));
            Assert.Equal("language\\" + Path.GetFileName(good), Config("DEFAULT_LANGUAGE_FILE"));
        }
        finally
        {
            foreach (string f in new[] { good, bad }) { File.Delete(f); File.Delete(Path.Combine(folder, Path.GetFileName(f))); }
            if (made) Directory.Delete(folder);
        }
    }

    // The language list has no check-box column: once a removal leaves rows that fit, its scroll bar goes.
    [Fact]
    public void RemovingALanguageHidesTheScrollBarOnceTheRestFit()
    {
        string folder = Path.Combine(Application.StartupPath, "language");
        bool made = !Directory.Exists(folder);
        Directory.CreateDirectory(folder);
        string[] cultures = { "fr-FR", "de-DE", "es-ES", "it-IT", "ja-JP", "ko-KR" };
        string[] files = cultures.Select(c => Path.Combine(folder, "scroll-" + c + ".cfg")).ToArray();
        for (int i = 0; i < files.Length; i++)
            File.WriteAllLines(files[i], new[] { "[" + cultures[i] + "]", "IDS_LANGUAGE_NAME=" + cultures[i] });
        try
        {
            using (Form f = (Form)Activator.CreateInstance(typeof(Resource).Assembly.GetType("ZENVIVIK.DialogLanguageSelection")))
            {
                f.Show();
                CustomDataGridView grid = Find<CustomDataGridView>(f, "dgvLanguages");
                Control bar = grid.Controls.OfType<CustomScrollBar>().Single();
                Assert.Equal(6, grid.RowCount);
                Assert.True(bar.Visible);

                grid.CurrentCell = grid.Rows[0].Cells[0];
                Find<Button>(f, "btnRemove").PerformClick();
                Assert.Equal(5, grid.RowCount);
                Assert.False(bar.Visible);
            }
        }
        finally
        {
            foreach (string file in files) File.Delete(file);
            if (made) Directory.Delete(folder);
        }
    }

    // The main window's close asks first while a profile list is unsaved: No closes without saving,
    // a dismissed question keeps the window.
    [Theory]
    [InlineData("btnNo", false)]
    [InlineData(null, true)]
    public void ClosingWithUnsavedProfilesAsksFirst(string answer, bool kept)
    {
        SSIDProfile unsaved = new SSIDProfile();
        unsaved.setName("Unsaved");
        unsaved.setModel("ModelA");
        Resource.getInstance().getSSIDList().add(unsaved);
        using (MainWindow window = new MainWindow())
        {
            window.Show();
            string shown = "";
            Drive(window.Close, f =>
            {
                if (f == window) return;
                shown += Texts(f);
                if (answer == null) f.Close(); else Find<Button>(f, answer).PerformClick();
            });

            Assert.Contains(Msg("IDS_MSG_MAINSCREEN_FORMCLOSING"), shown);
            Assert.Equal(kept, window.Visible);
        }
    }
}
