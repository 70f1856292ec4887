/*
 * Starts the application. After the splash flow succeeds, it runs FlowAPDiscovering, seeded with
 * the list from ZON (built from the command-line arguments) when that list is non-empty. It then
 * opens MainWindow with the registered AP list. When the splash flow fails, it separates a missing
 * config.cfg from a config line that failed to parse. In any other case it tries to restore the
 * language file from DefaultLanguage.cfg, restarting on success or reporting a critical error.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;
using wrapper;
using ZENVIVIK.GUI;

namespace ZENVIVIK
{
    static class Program
    {
        [DllImport("user32.dll")]
        public static extern bool SetProcessDPIAware();
        [STAThread]
        static void Main(string[] args)
        {
            // This runs before any form or message box is created, because DPI awareness affects
            // only windows created after the call.
            SetProcessDPIAware();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            FlowSplashScreen splash = new FlowSplashScreen();
            splash.run();
            if (splash.isSuccess())
            {
                ZON zon = new ZON(args);
                List<AP> zonAPList = zon.getZonApList();
                FlowAPDiscovering APFlow = new FlowAPDiscovering();
                // An empty list keeps the parameterless flow. A non-empty list replaces it with a
                // flow built from those AP entries.
                if (zonAPList.Count > 0)
                {
                    APFlow = new FlowAPDiscovering(zonAPList);
                }
                APFlow.run();
                Application.Run(new MainWindow(APFlow.getRegisteredAPList()));
            }
            else
            {
                if (File.Exists(Application.StartupPath + "\\config.cfg"))
                {
                    // A non-empty ERROR_LINE means config.cfg exists but one of its lines could
                    // not be parsed, so no repair is attempted.
                    if (Resource.ERROR_LINE != "")
                    {
                        ZACMessageBox.Show("Error occurred when parsing line \"" + Resource.ERROR_LINE + "\"." +
                            "\nCannot run program!",
                            "Configuration File Corrupted", "Startup Error",
                            MessageDialogButton.OK, MessageDialogIcon.Error, true);
                    }
                    else
                    {
                        bool notRepaired = true;
                        string defaultFileName = Application.StartupPath + "\\DefaultLanguage.cfg";
                        if (File.Exists(defaultFileName))
                        {
                            try
                            {
                                // GUI.IniFileHandler and wrapper.IniFileHandler are both reachable
                                // through the using directives. Each is therefore named with its
                                // namespace to avoid an ambiguous reference.
                                GUI.IniFileHandler handler = new GUI.IniFileHandler(defaultFileName);
                                string langType = handler.getCulture();
                                string frName = handler.getValueOfKey("IDS_LANGUAGE_NAME", "").Trim(new Char[] { '"', ' ' });

                                // Repair needs both a culture and a non-blank language name from
                                // the default file. IDS_LANGUAGE_NAME is trimmed of quotes and
                                // spaces first, so a value made only of quotes counts as blank.
                                if (!string.IsNullOrEmpty(langType) && !string.IsNullOrWhiteSpace(frName))
                                {
                                    // Repair goes ahead once the user accepts the message.
                                    if (ZACMessageBox.Show("The current language file is missing or damage !\nZAC will automatically reverts back to the Default language.",
                                                        "Warning",
                                                    "Setting language",
                                                    MessageDialogButton.OK,
                                                    MessageDialogIcon.Exclamation, true) == MessageDialogResult.Accepted)
                                    {
                                        if (!Directory.Exists(Application.StartupPath + "\\language"))
                                        {
                                            Directory.CreateDirectory(Application.StartupPath + "\\language");
                                        }
                                        // The default file is copied to language\<culture>.cfg,
                                        // overwriting any damaged copy. config.cfg is then pointed
                                        // at that relative path.
                                        File.Copy(defaultFileName, Application.StartupPath + "\\language\\" +
                                                                        langType + ".cfg", true);
                                        wrapper.IniFileHandler configHandler = new wrapper.IniFileHandler(Application.StartupPath + "\\config.cfg");
                                        configHandler.updateValue("DEFAULT_LANGUAGE_FILE", "language\\" + langType + ".cfg");
                                        configHandler.updateFile();
                                        notRepaired = false;
                                    }

                                }
                            }
                            catch (Exception)
                            {
                            }
                        }

                        // notRepaired stays true in three cases: an exception during the repair,
                        // which the catch swallows; a message box that was not accepted; or a
                        // missing default file. All three end in this error.
                        if (notRepaired)
                        {
                            ZACMessageBox.Show("One of critical files is missing or corrupted.\nCannot run program!", "Error", "System Error",
                            MessageDialogButton.OK, MessageDialogIcon.Error, true);
                        }
                        else
                        {
                            // Restart relaunches the process, so startup, including the splash
                            // flow, runs again with the restored files.
                            Application.Restart();
                        }
                    }
                }
                else
                {
                    ZACMessageBox.Show("The configuration file is missing.\nCannot run program!", "Error", "System Error",
                        MessageDialogButton.OK, MessageDialogIcon.Error, true);
                }
            }
        }
    }
}
