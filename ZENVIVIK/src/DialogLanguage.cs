/*
 * Lets the user view and change four stored settings, namely the network interface, web port, SNMP
 * v1/v2 community names and UI language, all read from and written back through the Resource
 * singleton. The constructor fills in texts and current values, the Load handler builds both combo
 * boxes, and btnOK_Click validates and saves each changed setting in a fixed order. Any failed
 * step shows a message and returns with the dialog still open, and settings saved by earlier steps
 * stay saved. A language change is written to the config file and can trigger an application
 * restart.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using SnmpSharpNet;

namespace ZENVIVIK
{
    public partial class DialogLanguage : CustomForm
    {
        /// <summary>
        /// Text of the last language combo entry, which opens the language add/remove dialog
        /// instead of naming a language.
        /// </summary>
        private string cboLastItem;
        /// <summary>
        /// Languages offered in cboLanguage, rebuilt by refreshLanguageCbo and searched by name in
        /// btnOK_Click to find the file to store.
        /// </summary>
        private List<LanguageFile> lgFileList;

        public DialogLanguage()
        {
            // Set before InitializeComponent so the designer's pixel positions and sizes are used
            // without scaling.
            AutoScaleMode = AutoScaleMode.None;
            InitializeComponent();
            // Hooked here rather than in the designer code, after InitializeComponent has created
            // cboLanguage.
            this.cboLanguage.SelectedItemChanged += new EventHandler(cboLanguage_SelectedItemChanged);
            Resource res = Resource.getInstance();
            this.grpEthernet.GroupName = res.getMsg("IDS_DLG_LANGUAGE_GRP_ETHERNET", "");
            this.grpWebPort.GroupName = res.getMsg("IDS_DLG_LANGUAGE_GRP_WEB_PORT", "");
            this.grpSNMPCom.GroupName = res.getMsg("IDS_DLG_LANGUAGE_GRP_SNMP", "");
            this.grpLanguage.GroupName = res.getMsg("IDS_DLG_LANGUAGE_GRP_LANGUAGE", "");
            this.lblEthernet.Text = res.getMsg("IDS_DLG_LANGUAGE_LBL_1", "");
            this.lblWebPort.Text = res.getMsg("IDS_DLG_LANGUAGE_LBL_WEB_PORT", "");
            this.lblSNMPv1Com.Text = res.getMsg("IDS_DLG_LANGUAGE_LBL_SNMPCOMV1","");
            this.lblSNMPv2Com.Text = res.getMsg("IDS_DLG_LANGUAGE_LBL_SNMPCOMV2", "");
            this.lblLanguage.Text = res.getMsg("IDS_DLG_LANGUAGE_LBL_2", "");
            this.btnOK.Text = res.getMsg("IDS_DLG_LANGUAGE_BTN_OK", "");
            this.btnCancel.Text = res.getMsg("IDS_DLG_LANGUAGE_BTN_CANCEL", "");
            this.Text = res.getMsg("IDS_DLG_LANGUAGE_FORM", "");

            // Falls back to the English text both when getMsg returns the default and when the
            // resource holds an empty value.
            cboLastItem = res.getMsg("IDS_DLG_LANGUAGE_COMBOBOX_ADDREMOVE", "Add / Remove");
            if (string.IsNullOrEmpty(cboLastItem))
            {
                cboLastItem = "Add / Remove";
            }

            lgFileList = new List<LanguageFile>();

            // snmp と websport
            this.txtWebPort.TextTextBox = res.getWebPort().ToString();
            // These initial texts are the baseline that btnOK_Click compares against, so an
            // unchanged box is neither validated nor saved.
            this.txtSNMPv1Com.TextTextBox = res.getCommunity(SnmpVersion.Ver1);
            this.txtSNMPv2Com.TextTextBox = res.getCommunity(SnmpVersion.Ver2);
        }

        private void DialogLanguage_Load(object sender, EventArgs e)
        {
            // Network first, then language; only the language refresh can show an error message.
            refreshNetworkCbo();
            refreshLanguageCbo();
        }

        /// <summary>
        /// Lists each interface that is up, is not loopback and has at least one non-loopback IPv4
        /// unicast address, then preselects the stored interface.
        /// </summary>
        private void refreshNetworkCbo()
        {
            cboEthernet.Items.Clear();
            foreach (NetworkInterface n in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (!n.NetworkInterfaceType.HasFlag(NetworkInterfaceType.Loopback) &&
                    n.OperationalStatus.HasFlag(OperationalStatus.Up))
                {
                    foreach (UnicastIPAddressInformation ip in n.GetIPProperties().UnicastAddresses)
                    {
                        if (ip.Address.AddressFamily == AddressFamily.InterNetwork && !IPAddress.IsLoopback(ip.Address))
                        {
                            cboEthernet.Items.Add(new NetworkInterfaceOption(n));
                            // Stops after the first qualifying address so each interface is added
                            // once, however many IPv4 addresses it has.
                            break;
                        }
                    }
                }
            }

            if (cboEthernet.Items.Count > 0 && Resource.getInstance().getNetworkInterface() != null)
            {
                // A new wrapper is assigned rather than an item taken from the list, so whether it
                // shows as selected depends on how the combo matches it against the listed
                // options.
                cboEthernet.SelectedItem = new NetworkInterfaceOption(Resource.getInstance().getNetworkInterface());
            }
        }

        /// <summary>
        /// Rebuilds the language list: the current language first, then one entry per valid .cfg
        /// file in the language folder, sorted by name, with the add/remove entry appended last.
        /// </summary>
        private void refreshLanguageCbo()
        {
            Resource res = Resource.getInstance();
            cboLanguage.Items.Clear();
            lgFileList.Clear();
            // Added before scanning so a file with the current culture or name is treated as a
            // duplicate and the current entry wins.
            lgFileList.Add(new LanguageFile(res.getLanguageFile(), res.getCulture(), res.getLanguage()));

            try
            {
                // A missing or unreadable language folder throws here and lands in the outer
                // catch; the combo then stays empty because items are added only later in this
                // block.
                string[] files = Directory.GetFiles(Application.StartupPath + "\\language", "*.cfg");

                foreach (string file in files)
                {
                    try
                    {
                        GUI.IniFileHandler iniFile = new GUI.IniFileHandler(file);
                        string culture = iniFile.getCulture();
                        // Strips surrounding quotes and spaces, so a value written as "Deutsch"
                        // with quotes and a trailing space becomes Deutsch.
                        String languageName = iniFile.getValueOfKey("IDS_LANGUAGE_NAME", String.Empty).Trim(new char[] { '"', ' ' });

                        if (!String.IsNullOrEmpty(culture) && 
                            !String.IsNullOrWhiteSpace(languageName) )
                        {
                            // A file is skipped if either its culture or its display name is
                            // already listed, so among duplicates the first one seen is kept.
                            bool nameAvailable = lgFileList.Exists(c => c.getCultureName().Equals(culture));
                            bool languageAvailable = lgFileList.Exists(c => c.getLanguageName().Equals(languageName));


                            if (!nameAvailable && !languageAvailable)
                            {
                                lgFileList.Add(new LanguageFile(file, culture, languageName));
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                }

                lgFileList.Sort((f1, f2) =>
                {
                    return f1.getLanguageName().CompareTo(f2.getLanguageName());
                });

                foreach (LanguageFile f in lgFileList)
                {
                    cboLanguage.Items.Add(f.getLanguageName());
                }

                // Must stay last: cboLanguage_SelectedItemChanged identifies this entry only by
                // its index being Items.Count - 1.
                cboLanguage.Items.Add(cboLastItem);
                // Selects by display name, matching what getLanguage returns and what was added
                // above.
                cboLanguage.SelectedItem = Resource.getInstance().getLanguage();
            }
            catch (Exception)
            {
                ZACMessageBox.Show(res.getMsg("IDS_MSG_DLG_LANGUAGE_INVALIDDIRECTORY_MESSAGE", ""), res.getMsg("IDS_MSG_DLG_LANGUAGE_INVALIDDIRECTORY_TITLE", ""),
                    res.getMsg("IDS_MSG_DLG_LANGUAGE_INVALIDDIRECTORY_CAPTION", ""), MessageDialogButton.OK, MessageDialogIcon.Error);
            }
        }

        /// <summary>
        /// Saves settings in order: interface, web port, v1 community, v2 community, language. Each
        /// step runs only if its value differs from the stored one, and each failure returns early
        /// without closing.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            Resource res = Resource.getInstance();

            // Set Ethernet
            NetworkInterfaceOption selectedEthernet = cboEthernet.SelectedItem as NetworkInterfaceOption;
            // Wraps the stored interface so the comparison below goes through
            // NetworkInterfaceOption.Equals rather than comparing interface objects directly.
            NetworkInterfaceOption storedEthernet = new NetworkInterfaceOption(res.getNetworkInterface());

            if (selectedEthernet != null && !selectedEthernet.Equals(storedEthernet))
            {
                // A false return is reported as a corrupted config file.
                if (!res.setNetworkInterface(selectedEthernet.getNetworkInterface()))
                {
                    ZACMessageBox.Show(res.getMsg("IDS_MSG_DLG_LANGUAGE_CONFIG_FILE_CORRUPTED_MESSAGE", ""),
                        res.getMsg("IDS_MSG_DLG_LANGUAGE_CONFIG_FILE_CORRUPTED_TITLE", ""),
                    res.getMsg("IDS_MSG_DLG_LANGUAGE_CONFIG_FILE_CORRUPTED_CAPTION", ""), MessageDialogButton.OK, MessageDialogIcon.Error);
                    return;
                }
            }

            // Set Webport
            if (!this.txtWebPort.TextTextBox.Equals(res.getWebPort().ToString()))
            {
                int nWebPort;
                // Any text Int32 parses is accepted here; for example "8080" becomes 8080, while
                // empty text fails to parse and shows the invalid-port message.
                if (Int32.TryParse(this.txtWebPort.TextTextBox, out nWebPort))
                {
                    if (!res.setWebPort(nWebPort))
                    {
                        ZACMessageBox.Show(res.getMsg("IDS_MSG_DLG_LANGUAGE_CONFIG_FILE_CORRUPTED_MESSAGE", ""),
                            res.getMsg("IDS_MSG_DLG_LANGUAGE_CONFIG_FILE_CORRUPTED_TITLE", ""),
                        res.getMsg("IDS_MSG_DLG_LANGUAGE_CONFIG_FILE_CORRUPTED_CAPTION", ""), MessageDialogButton.OK, MessageDialogIcon.Error);
                        return;
                    }
                }
                else
                {
                    ZACMessageBox.Show(res.getMsg("IDS_MSG_DLG_LANGUAGE_INVALID_WEBPORT_MESSAGE", ""),
                        res.getMsg("IDS_MSG_DLG_LANGUAGE_INVALID_WEBPORT_TITLE", ""),
                        res.getMsg("IDS_MSG_DLG_LANGUAGE_INVALID_WEBPORT_CAPTION", ""), MessageDialogButton.OK, MessageDialogIcon.Error);
                    this.txtWebPort.Focus();
                    this.txtWebPort.SelectAll();
                    return;
                }
            }

            // Set SNMP Community v1
            string strPattern = @"[a-zA-Z0-9-]+[a-zA-Z0-9_.-]*";
            Regex reg;
            Match mat;
            String strMatch;
            if (!this.txtSNMPv1Com.TextTextBox.Equals(res.getCommunity(SnmpVersion.Ver1).ToString()))
            {
                // The pattern has no anchors, so Match finds the first run that fits; the length
                // and text checks below then require that run to be the whole input.
                reg = new Regex(strPattern, RegexOptions.Compiled | RegexOptions.IgnoreCase);
                mat = reg.Match(this.txtSNMPv1Com.TextTextBox);
                strMatch = mat.ToString(); 
                // For example "public" matches fully and passes, "_abc" matches only "abc" (3 of 4
                // characters), and "a b" matches only "a", so both of those are rejected.
                if ( mat.Length != this.txtSNMPv1Com.TextTextBox.Length )
                {
                    ZACMessageBox.Show(res.getMsg("IDS_SNMP_COMMUIITY_INVALID_MESSAGE", ""),
                        res.getMsg("IDS_SNMP_COMMUIITY_INVALID_TITLE", ""),
                        res.getMsg("IDS_SNMP_COMMUIITY_INVALID_CAPTION", ""), MessageDialogButton.OK, MessageDialogIcon.Error);
                    this.txtSNMPv1Com.Focus();
                    this.txtSNMPv1Com.SelectAll();
                    return;
                }
                else if (!this.txtSNMPv1Com.TextTextBox.Equals(strMatch))
                {
                    ZACMessageBox.Show(res.getMsg("IDS_SNMP_COMMUIITY_INVALID_MESSAGE", ""),
                        res.getMsg("IDS_SNMP_COMMUIITY_INVALID_TITLE", ""),
                        res.getMsg("IDS_SNMP_COMMUIITY_INVALID_CAPTION", ""), MessageDialogButton.OK, MessageDialogIcon.Error);
                    this.txtSNMPv1Com.Focus();
                    this.txtSNMPv1Com.SelectAll();
                    return;
                }

                // Validation alone does not save; the value is written only if setCommunity
                // returns true.
                if (!res.setCommunity(SnmpVersion.Ver1, this.txtSNMPv1Com.TextTextBox))
                {
                    ZACMessageBox.Show(res.getMsg("IDS_MSG_DLG_LANGUAGE_CONFIG_FILE_CORRUPTED_MESSAGE", ""),
                        res.getMsg("IDS_MSG_DLG_LANGUAGE_CONFIG_FILE_CORRUPTED_TITLE", ""),
                    res.getMsg("IDS_MSG_DLG_LANGUAGE_CONFIG_FILE_CORRUPTED_CAPTION", ""), MessageDialogButton.OK, MessageDialogIcon.Error);
                    this.txtSNMPv1Com.Focus();
                    this.txtSNMPv1Com.SelectAll();
                    return;
                }
            }

            // Set SNMP Community v2
            if (!this.txtSNMPv2Com.TextTextBox.Equals(res.getCommunity(SnmpVersion.Ver2).ToString()))
            {
                reg = new Regex(strPattern, RegexOptions.Compiled | RegexOptions.IgnoreCase);
                mat = reg.Match(this.txtSNMPv2Com.TextTextBox);
                strMatch = mat.ToString(); 
                if (mat.Length != this.txtSNMPv2Com.TextTextBox.Length)
                {
                    ZACMessageBox.Show(res.getMsg("IDS_SNMP_COMMUIITY_INVALID_MESSAGE", ""),
                        res.getMsg("IDS_SNMP_COMMUIITY_INVALID_TITLE", ""),
                        res.getMsg("IDS_SNMP_COMMUIITY_INVALID_CAPTION", ""), MessageDialogButton.OK, MessageDialogIcon.Error);
                    this.txtSNMPv2Com.Focus();
                    this.txtSNMPv2Com.SelectAll();
                    return;
                }
                else if (!this.txtSNMPv2Com.TextTextBox.Equals(strMatch))
                {
                    ZACMessageBox.Show(res.getMsg("IDS_SNMP_COMMUIITY_INVALID_MESSAGE", ""),
                        res.getMsg("IDS_SNMP_COMMUIITY_INVALID_TITLE", ""),
                        res.getMsg("IDS_SNMP_COMMUIITY_INVALID_CAPTION", ""), MessageDialogButton.OK, MessageDialogIcon.Error);
                    this.txtSNMPv2Com.Focus();
                    this.txtSNMPv2Com.SelectAll();
                    return;
                }

                if (!res.setCommunity(SnmpVersion.Ver2, this.txtSNMPv2Com.TextTextBox))
                {
                    ZACMessageBox.Show(res.getMsg("IDS_MSG_DLG_LANGUAGE_CONFIG_FILE_CORRUPTED_MESSAGE", ""),
                        res.getMsg("IDS_MSG_DLG_LANGUAGE_CONFIG_FILE_CORRUPTED_TITLE", ""),
                    res.getMsg("IDS_MSG_DLG_LANGUAGE_CONFIG_FILE_CORRUPTED_CAPTION", ""), MessageDialogButton.OK, MessageDialogIcon.Error);
                    this.txtSNMPv2Com.Focus();
                    this.txtSNMPv2Com.SelectAll();
                    return;
                }

            }


            // Set Language
            string selectedLanguage = string.Empty;
            if (cboLanguage.SelectedItem != null)
            {
                // The add/remove entry is also a string, so it can arrive here like any language
                // name.
                selectedLanguage = cboLanguage.SelectedItem as string;
            }

            if (!string.IsNullOrEmpty(selectedLanguage) && !selectedLanguage.Equals(res.getLanguage()))
            {
                try
                {
                    // Looks up by display name, which refreshLanguageCbo kept unique; if no entry
                    // matches, Find returns null and the resulting exception goes to the catch
                    // below.
                    LanguageFile newlang = lgFileList.Find(c => c.getLanguageName().Equals(selectedLanguage));

                    // Stores only the file name under the language folder, so a .cfg is always
                    // referenced relative to the application directory.
                    res.updateConfigValue("DEFAULT_LANGUAGE_FILE", "language\\" + Path.GetFileName(newlang.getFilePath()));
                    res.updateConfigFile();
                }
                catch (Exception)
                {
                    ZACMessageBox.Show(res.getMsg("IDS_MSG_DLG_LANGUAGE_CONFIG_FILE_CORRUPTED_MESSAGE", ""),
                        res.getMsg("IDS_MSG_DLG_LANGUAGE_CONFIG_FILE_CORRUPTED_TITLE", ""),
                        res.getMsg("IDS_MSG_DLG_LANGUAGE_CONFIG_FILE_CORRUPTED_CAPTION", ""), MessageDialogButton.OK, MessageDialogIcon.Error);
                    return;
                }


                // The new language setting is already written; declining here closes the dialog
                // without restarting.
                if (ZACMessageBox.Show(res.getMsg("IDS_MSG_DLG_LANGUAGE_CONFIRMRESTART_MESSAGE", ""),
                    res.getMsg("IDS_MSG_DLG_LANGUAGE_CONFIRMRESTART_TITLE", ""),
                    res.getMsg("IDS_MSG_DLG_LANGUAGE_CONFIRMRESTART_CAPTION", ""),
                    MessageDialogButton.OKLater, MessageDialogIcon.Information) == MessageDialogResult.Accepted)
                {
                    // Restarts only if the main window's save step reports success; the flag is
                    // set first so it is in place before Application.Restart runs.
                    if (new MainWindow().saveBeforeClosing())
                    {
                        MainWindow.ProfileListSaved = true;
                        Application.Restart();
                    }
                }
            }

            this.Close();
        }

        /// <summary>
        /// Picking the last entry opens the add/remove dialog modally; rebuilding the list
        /// afterwards shows any added or removed files and reselects the current language.
        /// </summary>
        private void cboLanguage_SelectedItemChanged(object sender, EventArgs e)
        {
            if (cboLanguage.SelectedIndex == cboLanguage.Items.Count - 1)
            {
                DialogLanguageSelection dlg = new DialogLanguageSelection();
                dlg.ShowDialog();
                refreshLanguageCbo();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private static int nLenSnmp = 64;
        /// <summary>
        /// Holds the same community-name expression that btnOK_Click builds locally in strPattern.
        /// </summary>
        private static string pattern = @"[a-zA-Z0-9-]+[a-zA-Z0-9_.-]*";
        /// <summary>
        /// Blocks typed characters other than digits, while control characters such as Backspace
        /// still pass; the final numeric check is done in btnOK_Click.
        /// </summary>
        private void txtWebPort_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Lets letters, digits, punctuation and control characters through. This is wider than the
        /// community pattern (for example '!' or non-ASCII letters), so btnOK_Click's regex check
        /// is what finally rejects them.
        /// </summary>
        private void txtSNMPCom_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsLetter(e.KeyChar) &&
                !Char.IsDigit(e.KeyChar) &&
                !Char.IsPunctuation(e.KeyChar) &&
                !Char.IsControl(e.KeyChar)
                )
            {
                e.Handled = true;
            }
        }
    }
}
