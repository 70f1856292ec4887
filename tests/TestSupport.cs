using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using ZENVIVIK;

// Helpers the test classes share.
static class TestSupport
{
    // Resource is a process-wide singleton: drops it so the next initialize starts fresh.
    public static void ResetResource()
    {
        const BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Static;
        typeof(Resource).GetField("instance", flags).SetValue(null, null);
        typeof(Resource).GetField("_init", flags).SetValue(null, false);
    }

    // Starts a test from a fresh Resource on its own copy of the config.cfg shipped beside the program (the
    // language file named by its full path), in a new temp folder; returns that folder. With aps, the
    // access-point stand-in is started first: Resource takes the adapter it makes (zap0) at initialize.
    public static string ShippedResource(string prefix, bool aps = false)
    {
        ResetResource();
        string app = AppDomain.CurrentDomain.BaseDirectory, dir = Path.Combine(Path.GetTempPath(), prefix + Guid.NewGuid().ToString("N"));
        string cfg = Path.Combine(dir, "config.cfg");
        Directory.CreateDirectory(dir);
        File.WriteAllLines(cfg, File.ReadAllLines(Path.Combine(app, "config.cfg")).Select(l => l.StartsWith("DEFAULT_LANGUAGE_FILE=")
            ? "DEFAULT_LANGUAGE_FILE=" + Path.Combine(app, "language", "en-US.cfg") : l));
        if (aps) Xunit.Assert.Equal(0, Script("start-aps.sh"));
        Xunit.Assert.True(Resource.initialize(cfg));
        return dir;
    }

    // Writes a minimal config.cfg and language file into a new temp folder; returns the config path.
    public static string MinimalConfig(string prefix)
    {
        string dir = Path.Combine(Path.GetTempPath(), prefix + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        File.WriteAllLines(Path.Combine(dir, "en-US.cfg"), new[] { "IDS_LANGUAGE_NAME=English" });
        File.WriteAllLines(Path.Combine(dir, "config.cfg"), new[] {
            "DEFAULT_LANGUAGE_FILE=" + Path.Combine(dir, "en-US.cfg"), "DEFAULT_COMMUNITY_STRING=public",
            "SNMPV1_GET_COMMUNITY=public", "SNMPV2_GET_COMMUNITY=public", "MAXIMUM_APS_NUMBER=32",
            "SELECTED_NIC=none", "AP_WEB_PORT=80" });
        return Path.Combine(dir, "config.cfg");
    }

    public static string Repo([CallerFilePath] string file = "") { return Path.GetDirectoryName(Path.GetDirectoryName(file)); }

    // Runs stubs/AccessPoint/start-aps.sh or stop-aps.sh; returns its exit code.
    public static int Script(string name)
    {
        var info = new ProcessStartInfo("bash", Path.Combine(Repo(), "stubs", "AccessPoint", name)) { UseShellExecute = false };
        info.EnvironmentVariables["AP_EXE"] = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AccessPoint.exe");
        using (Process p = Process.Start(info))
        {
            p.WaitForExit();
            return p.ExitCode;
        }
    }

    // A program message's text, which the language file must hold.
    public static string Msg(string key) { string msg = Resource.getInstance().getMsg(key + "_MESSAGE"); Xunit.Assert.NotEmpty(msg); return msg; }

    public static T Find<T>(Control f, string name) where T : Control { return (T)f.Controls.Find(name, true)[0]; }

    // Runs job while a timer hands each dialog it opens (on any thread) to handle once.
    public static void Drive(Action job, Action<Form> handle)
    {
        var seen = new HashSet<Form>();
        using (var timer = new Timer { Interval = 200 })
        {
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (f.Visible && seen.Add(f))
                        f.BeginInvoke(new Action(() => handle(f)));
            };
            timer.Start();
            job();
        }
    }

    static IEnumerable<Control> All(Control c) { return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x))); }

    // Answers a file dialog (Mono draws it as a form): opens the file's folder, then takes the file. Mono
    // refuses any file while the folder it starts in is gone (it falls back to ~/Desktop when the folder
    // it remembers in ~/.mono/mwf_config no longer exists).
    public static void PickFile(Form f, string path)
    {
        foreach (string typed in new[] { Path.GetDirectoryName(path), path })
        {
            All(f).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = typed;
            All(f).OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
        }
    }
}
