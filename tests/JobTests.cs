using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SnmpSharpNet;
using Xunit;
using ZENVIVIK;
using static TestSupport;

// The program's jobs (discovery and the AP list, copy profiles, save/load .zac, backup, firmware
// upgrade, web) run through their flows against the access-point stand-in (start-aps.sh: run as root,
// under xvfb-run); a timer answers the dialogs each job opens.
[Collection("Resource")]
public class JobTests : IDisposable
{
    const string LabAP1 = "10.77.41.11", LabAP2 = "10.77.41.12", LabAP3 = "10.77.41.13";
    readonly string oldDir = Environment.CurrentDirectory, dir = ShippedResource("jobs-", aps: true);

    public JobTests()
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

    static List<wrapper.AP> Aps(params string[] ips)
    {
        return ips.Select(ip =>
        {
            string model = "LabAP" + ip.Last();
            wrapper.AP ap = new wrapper.AP(model, model, ip, "02:5A:50:00:00:0" + ip.Last(), "V5.30(LAB.0)", "");
            ap.setUsername("admin");
            ap.setPassword("1234");
            Resource.getInstance().getAPList().Add(ap);
            return ap;
        }).ToList();
    }

    // The flows and dialogs are internal to the program.
    static object Flow(string type, params object[] args) { return Activator.CreateInstance(typeof(Resource).Assembly.GetType("ZENVIVIK." + type), args); }

    static Action Run(object flow) { return () => flow.GetType().GetMethod("run").Invoke(flow, null); }

    static bool Success(object flow) { return (bool)flow.GetType().GetMethod("isSuccess").Invoke(flow, null); }

    // Presses start, then closes the dialog once its Done button comes back.
    static void StartAndClose(Form f, string start, string done)
    {
        Find<Button>(f, start).PerformClick();
        var timer = new System.Windows.Forms.Timer { Interval = 200 };
        timer.Tick += (s, e) =>
        {
            if (!Find<Button>(f, done).Enabled) return;
            timer.Stop();
            f.Close();
        };
        timer.Start();
    }

    static List<wrapper.AP> Registered(object flowOrDialog) { return (List<wrapper.AP>)flowOrDialog.GetType().GetMethod("getRegisteredAPList").Invoke(flowOrDialog, null); }

    // Clicks the check box of a row.
    static void Tick(DataGridView grid, int row)
    {
        typeof(DataGridView).GetMethod("OnCellMouseUp", BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(grid, new object[] { new DataGridViewCellMouseEventArgs(0, row, 5, 5, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0)) });
    }

    // Answers DialogAPDiscovering: once the search ends (Cancel can be pressed), ticks every AP found and presses Next.
    static void RegisterAll(Form f)
    {
        var timer = new System.Windows.Forms.Timer { Interval = 200 };
        timer.Tick += (s, e) =>
        {
            Button cancel = Find<Button>(f, "btnCancel");
            if (!cancel.Visible || !cancel.Enabled) return;
            timer.Stop();
            var grid = Find<DataGridView>(f, "dgvDiscoveredAPs");
            foreach (DataGridViewRow row in grid.Rows) Tick(grid, row.Index);
            Find<Button>(f, "btnNext").PerformClick();
            // With nothing ticked the dialog stays open; closing lets the assert fail, not hang.
            if (f.Visible) f.Close();
        };
        timer.Start();
    }

    // Types a range into DialogIPInput (the end takes the start's first two bytes) and presses Next.
    static void TypeRange(Form f, string start, string end)
    {
        string[] s = start.Split('.'), e = end.Split('.');
        for (int i = 0; i < 4; i++) Find<Control>(f, "txtStartOctet" + (i + 1)).Controls[0].Text = s[i];
        Find<Control>(f, "txtEndOctet3").Controls[0].Text = e[2];
        Find<Control>(f, "txtEndOctet4").Controls[0].Text = e[3];
        Find<Button>(f, "btnNext").PerformClick();
    }

    // DialogAPDiscovering of a range, answered by RegisterAll; returns the APs registered.
    static List<wrapper.AP> Discover(string start, string end)
    {
        var dialog = (Form)Flow("DialogAPDiscovering", start, end, 500);
        Drive(() => dialog.ShowDialog(), RegisterAll);
        return Registered(dialog).OrderBy(ap => ap.getIP()).ToList();
    }

    [Fact]
    public void DiscoveryListsEachApOfTheRange()
    {
        Assert.Equal(new[] { "LabAP1 6 02:5A:50:00:00:0B", "LabAP2 6/36 02:5A:50:00:00:0C", "LabAP3 11 02:5A:50:00:00:0D" },
            Discover(LabAP1, LabAP3).Select(ap => ap.getName() + " " + ap.getChannel() + " " + ap.getMAC()));
    }

    [Fact]
    public void DiscoveryFallsBackToV1WhenV2cIsRefused()
    {
        // The APs answer no v2c GET of another community than the shipped config.cfg's.
        Assert.True(Resource.getInstance().setCommunity(SnmpVersion.Ver2, "refused"));
        Assert.Equal(new[] { LabAP2 }, Discover(LabAP2, LabAP2).Select(ap => ap.getIP()));
    }

    [Fact]
    public void CommandLineApsAreRegisteredOnlyIfTheyAnswer()
    {
        // As Program.Main joins them: the address arguments, verified by discovery; nothing answers at .99.
        object flow = Flow("FlowAPDiscovering", new ZON(new[] { LabAP1, "10.77.41.99" }).getZonApList());
        Drive(Run(flow), RegisterAll);

        Assert.Equal(new[] { "LabAP1 " + LabAP1 }, Registered(flow).Select(ap => ap.getName() + " " + ap.getIP()));
    }

    [Fact]
    public void RangeInputRefusesAnEndBelowTheStart()
    {
        var dialog = (Form)Flow("DialogIPInput");
        string refusal = "";
        bool stayedOpen = false;
        Drive(() => dialog.ShowDialog(), f =>
        {
            if (f.GetType().Name == "DialogMessage")
            {
                refusal += Find<Control>(f, "lblMessage").Text;
                Find<Button>(f, "btnAccept").PerformClick();
            }
            else
            {
                TypeRange(f, LabAP3, LabAP2);
                stayedOpen = f.Visible;
                TypeRange(f, LabAP2, LabAP3);
            }
        });

        Assert.Equal(Msg("IDS_MSG_DLG_IPINPUT_BTN_NEXT_ENDSTART_ADDRESS"), refusal);
        Assert.True(stayedOpen);
        // What FlowAPDiscovering hands to DialogAPDiscovering once the dialog closes.
        Assert.Equal(new object[] { LabAP2, LabAP3, 500 },
            new[] { "getStartIPString", "getEndIPString", "getTimeOut" }.Select(get => dialog.GetType().GetMethod(get).Invoke(dialog, null)));
    }

    [Fact]
    public void ApListAddsTheApsFoundAndRemovesTheTickedOne()
    {
        // Step 1 of the main window; Add runs FlowAPDiscovering from the range input. The buttons take no
        // focus: a click reaches them through OnClick.
        var list = new CustomAPListControl();
        list.bindToTheLists();
        Action<string> click = name => typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(Find<Control>(list, name), new object[] { EventArgs.Empty });
        APList aps = Resource.getInstance().getAPList();
        using (var host = new Form())
        {
            host.Controls.Add(list);
            host.Show();
            Drive(() => click("btnAdd"), f =>
            {
                if (f.GetType().Name == "DialogIPInput") TypeRange(f, LabAP1, LabAP2);
                else if (f.GetType().Name == "DialogAPDiscovering") RegisterAll(f);
            });
            Assert.Equal(new[] { LabAP1, LabAP2 }, aps.Select(ap => ap.getIP()).OrderBy(ip => ip));

            var grid = Find<DataGridView>(list, "dgvAPList");
            Tick(grid, grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["IPAddressCol"].Value == LabAP1).Index);
            // Removing asks first.
            Drive(() => click("btnRemove"), f => { if (f.GetType().Name == "DialogMessage") Find<Button>(f, "btnAccept").PerformClick(); });
            Assert.Equal(new[] { LabAP2 }, aps.Select(ap => ap.getIP()));
        }
    }

    [Fact]
    public void CopyProfilesBringsProfilesOfEachFileFormat()
    {
        var flow = new FlowCopyProfile(Aps(LabAP1, LabAP2, LabAP3));
        flow.run();

        Assert.True(flow.isSuccess());
        foreach (string model in new[] { "LabAP1", "LabAP2", "LabAP3" })
        {
            SSIDProfile office = Resource.getInstance().getSSIDList().getProfilesByModel(model)[0];
            Assert.Equal(new[] { "LabOffice", "Lab Office", "LabEnterprise", "LabAllow" },
                new[] { office.getName(), office.getSSID(), office.getSecurityProfile(), office.getMACFilteringProfile() });
        }
    }

    [Fact]
    public void SavedProfilesLoadBackFromZacFile()
    {
        new FlowCopyProfile(Aps(LabAP2)).run();
        ProfileList<SSIDProfile> ssids = Resource.getInstance().getSSIDList();
        string zac = Path.Combine(dir, "profiles.zac");
        Drive(Run(Flow("FlowFileSaving")), f => PickFile(f, zac));
        ssids.remove("LabGuest", "LabAP2");

        object load = Flow("FlowFileLoading");
        // The current profiles are replaced once the user agrees.
        Drive(Run(load), f => { if (f.GetType().Name == "DialogMessage") Find<Button>(f, "btnAccept").PerformClick(); else PickFile(f, zac); });

        Assert.True(Success(load));
        Assert.Equal(new[] { "LabOffice", "LabGuest" }, ssids.getProfilesByModel("LabAP2").Select(p => p.getName()));
    }

    [Fact]
    public void BackupWritesEachApsConfigurationFile()
    {
        Drive(Run(Flow("FlowBackup", Aps(LabAP1, LabAP3))), f =>
        {
            // The location comes from a folder browser, which sets the text and the path.
            Control location = Find<Control>(f, "txtBackupLocation");
            location.GetType().GetProperty("TextTextBox").SetValue(location, dir);
            f.GetType().GetField("path", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(f, dir);
            StartAndClose(f, "btnBackupStop", "btnCancelDone");
        });

        string day = DateTime.Now.ToString("yyyyMMdd");
        Assert.Contains("AP_SSID_1=Lab Office", File.ReadAllText(Path.Combine(dir, "LabAP1_025A50000001_" + day, "ap.ini")));
        Assert.Contains("\"Lab Office\"", File.ReadAllText(Path.Combine(dir, "LabAP3_025A50000003_" + day, "ap.xml")));
    }

    [Fact]
    public void FirmwareUpgradeChangesTheVersionTheApReports()
    {
        // Each AP's stored login is refused, then the first typed one too: two refusals of its own
        // stay under the three that bring the wrong-credential dialog.
        List<wrapper.AP> aps = Aps(LabAP1, LabAP3);
        aps.ForEach(ap => ap.setPassword("wrong"));
        var prompts = new Dictionary<string, int>();
        int wrong = 0;
        string firmware = Path.Combine(dir, "new.bin");
        // The stand-in takes the version from the first line of the file.
        File.WriteAllText(firmware, "V5.40(LAB.1)\n");
        Drive(Run(Flow("FlowUpgradeFirmware", aps)), f =>
        {
            if (f.GetType().Name == "DialogUpgradeFirmware")
            {
                Find<Button>(f, "btnBrowse").PerformClick();
                StartAndClose(f, "btnUpgradeStop", "btnCancelDone");
            }
            else if (f.GetType().Name == "DialogCredential")
            {
                string ip = (string)f.GetType().GetField("ip", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                prompts[ip] = prompts.ContainsKey(ip) ? prompts[ip] + 1 : 1;
                // A CustomTextbox holds its TextBox as the first child.
                Find<Control>(f, "txtUsername").Controls[0].Text = "admin";
                Find<Control>(f, "txtPassword").Controls[0].Text = prompts[ip] == 1 ? "bad" : "1234";
                Find<Button>(f, "btnOk").PerformClick();
            }
            else if (f.GetType().Name == "DialogCredentialWrong")
            {
                wrong++;
                Find<Button>(f, "btnSkip").PerformClick();
            }
            else PickFile(f, firmware);
        });

        Assert.Equal(0, wrong);
        Assert.Equal(new[] { "V5.40(LAB.1)", "V5.40(LAB.1)" }, aps.Select(ap => ap.getFirmwareVersion()));
    }

    [Fact]
    public void WebOpensEachApPageAtTheWebPort()
    {
        // No browser here: Mono runs the URL itself when a program of that path lies on PATH.
        string opened = Path.Combine(dir, "opened"), page = Path.Combine(dir, "http:", LabAP1 + ":80");
        Directory.CreateDirectory(Path.GetDirectoryName(page));
        File.WriteAllText(page, "#!/bin/sh\necho \"$0\" > " + opened + "\n");
        Process.Start("chmod", "+x " + page).WaitForExit();
        string path = Environment.GetEnvironmentVariable("PATH");
        Environment.SetEnvironmentVariable("PATH", dir + ":" + path);
        object web = Flow("FlowWeb", Aps(LabAP1));
        try { Run(web)(); } finally { Environment.SetEnvironmentVariable("PATH", path); }

        Assert.True(Success(web));
        for (int i = 0; i < 50 && !File.Exists(opened); i++) Thread.Sleep(100);
        Assert.Equal(dir + "/http://" + LabAP1 + ":80", File.ReadAllText(opened).Trim());
    }
}
