/*
 * Moves wireless access-point profiles between the shared in-memory profile lists held by Resource
 * and a device configuration file. The file uses one of two formats, INI or CLI, picked per model
 * when the object is built. Export goes through updateProfile for each SSID profile, which writes
 * the SSID entry and then the security, MAC-filter, L2-isolation and RADIUS entries it refers to;
 * updateFile is the separate call that asks the handler to write its file. Import goes through
 * extract, which walks the file's SSID entries, builds and adds the referenced child profiles
 * first, and then adds an SSID profile that names them. The handler string chosen in the
 * constructor selects the format branch in each public method, and the index and indexName fields
 * carry the current SSID position from extract into saveSSIDProfile.
 */
using System;
using wrapper;
using System.Windows.Forms;

namespace ZENVIVIK
{
    /// <summary>
    /// Holds at most one of the two file handlers. Which one is set depends on the constructor's
    /// lookup, and the other stays null.
    /// </summary>
    class ConfigurationFileHandler
    {
        /// <summary>
        /// Format tags compared with the per-model CONFIG_FILE_FORMAT value. Any other value leaves
        /// both file handlers unset.
        /// </summary>
        static string Ini_Hanlder = "INI";
        static string Cli_Hanlder = "CLI";

        /// <summary>
        /// Internal QoS names held by the profiles. Plain WMM reaches a CLI file as "wmm" only
        /// through lower-casing, and it comes back through the "wmm" case when importing.
        /// </summary>
        static string WMM = "WMM";
        static string WMM_BEST_EFFORT = "WMM_BEST_EFFORT";
        static string WMM_BACKGROUND = "WMM_BACKGROUND";
        static string WMM_VIDEO = "WMM_VIDEO";
        static string WMM_VOICE = "WMM_VOICE";

        private IniFileHandler ini;
        private CliFileHandler cli;

        /// <summary>
        /// Format tag read in the constructor. Every public method branches on it, so it must not
        /// change after construction.
        /// </summary>
        private string handler;
        /// <summary>
        /// 1-based INI slot number that extract advances and saveSSIDProfile reads. It has no role
        /// in the CLI format.
        /// </summary>
        private int index;
        /// <summary>
        /// CLI SSID profile name that extract sets before each saveSSIDProfile call. It is appended
        /// to "wlan-ssid-profile " to form the section key.
        /// </summary>
        private string indexName;
        private string modelName;
        /// <summary>
        /// Source address text stamped on imported profiles. When it is empty, SSID profiles get
        /// the parameterless setComeFrom and child profiles get no source; otherwise it is parsed
        /// as an IP.
        /// </summary>
        private string comeFrom;
        
        /// <summary>
        /// Looks up the model's file format in Resource and opens only the matching handler on
        /// fileName. For an unknown or missing format, a warning box is shown and no handler
        /// exists. The format branches in the public methods then all fall through and do nothing,
        /// and checkSSIDProfileName reports every name as free.
        /// </summary>
        public ConfigurationFileHandler(string fileName, string modelName, string comeFrom)
        {
            handler = Resource.getInstance().getValue("CONFIG_FILE_FORMAT_" + modelName, "");
            this.modelName = modelName;
            this.comeFrom = comeFrom;
            index = 1;

            if (handler == Ini_Hanlder) 
            {
                ini = new IniFileHandler(fileName);
            }
            else if (handler == Cli_Hanlder)
            {
                cli = new CliFileHandler(fileName);
            }
            else
            {
                ZACMessageBox.Show("Not available handler", " " , "Warning", MessageDialogButton.OK, MessageDialogIcon.Exclamation);
            }
        }

        /// <summary>
        /// Reports whether profileName is still free: false when it equals a stored profile name,
        /// true otherwise. The comparison is exact and case-sensitive. INI scans AP_PRO_NAME_1
        /// through AP_PRO_NAME_32. CLI splits the handler's semicolon-joined name list. Any other
        /// format returns true.
        /// </summary>
        public bool checkSSIDProfileName(string profileName)
        {
            if (handler == Ini_Hanlder)
            {
                for (int i = 1; i <= 32; i++)
                {
                    string key = "AP_PRO_NAME_" + i;
                    // Empty slots read as "", so an empty profileName matches and is reported as
                    // taken unless all 32 slots are filled.
                    string value = ini.getValueOfKey(key, "");
                    if (profileName == value)
                    {
                        return false;
                    }
                }
                return true;
            }
            if (handler == Cli_Hanlder)
            {
                string allSSID = cli.getSSIDProfileName();
                // Splitting an empty list gives one empty entry, so here too an empty profileName
                // counts as taken.
                string[] allSSIDArray = allSSID.Split(';');
                for (int i = 0; i < allSSIDArray.Length; i++)
                {
                    if (profileName == allSSIDArray[i])
                    {
                        return false;
                    }
                }
                return true;
            }
            return true;
        }

        /// <summary>
        /// Imports SSID profiles from the file into the shared lists. INI reads fixed slots 1
        /// through 24, and saveSSIDProfile skips any slot whose AP_PRO_NAME is empty. CLI iterates
        /// the names returned by getSSIDProfileName. saveSSIDProfile takes no arguments, so each
        /// call depends on index or indexName being set just before it.
        /// </summary>
        public void extract()
        {
            if (handler == Ini_Hanlder)
            {
                // Reset so that a repeated extract starts again from slot 1.
                index = 1;
                while (index <= 24)
                {
                    saveSSIDProfile();
                    index = index + 1;
                }
            }
            if (handler == Cli_Hanlder)
            {
                string allSSID = cli.getSSIDProfileName();
                string[] allSSIDArray = allSSID.Split(';');
                for (int i = 0; i < allSSIDArray.Length; i++)
                {
                    indexName = allSSIDArray[i];
                    saveSSIDProfile();
                }
            }
        }

        /// <summary>
        /// Writes one on/off flag per radio, for the INI format only. The radio count comes from
        /// the model's RADIO_TYPE entry and must parse as an integer, and radio must hold at least
        /// that many entries. A single-radio model uses the unsuffixed AP_RADIO_ID key. With more
        /// radios, entry i goes to AP_RADIO_ID_(i+1): on a two-radio model, {true, false} gives
        /// AP_RADIO_ID_1=1 and AP_RADIO_ID_2=0.
        /// </summary>
        public void setRadio(bool[] radio)
        {
            int radioTotalCount = int.Parse(Resource.getInstance().getValue("RADIO_TYPE_" + modelName,""));
            for (int i = 0; i < radioTotalCount; i++)
            {
                int radioId = i + 1;

                if (radio[i] == true && handler == Ini_Hanlder)
                {
                    if (radioTotalCount == 1)
                    {
                        ini.updateValue("AP_RADIO_ID", "1");
                    }
                    if (radioTotalCount > 1)
                    {
                        ini.updateValue("AP_RADIO_ID_" + radioId, "1");
                    }
                }

                // Disabling writes the same key as enabling, and only for the INI format.
                if (radio[i] == false && handler == Ini_Hanlder)
                {
                    if (radioTotalCount == 1)
                    {
                        ini.updateValue("AP_RADIO_ID", "0");
                    }
                    if (radioTotalCount > 1)
                    {
                        ini.updateValue("AP_RADIO_ID_" + radioId, "0");
                    }
                }
            }
        }

        /// <summary>
        /// Writes the SSID profile found by name for this model into slot index, together with the
        /// child profiles it references. Call updateFile afterwards to have the handler write its
        /// file.
        /// </summary>
        public void updateProfile(string profileName, int index)
        {
            updateSSIDProfile(profileName, index);
        }

        /// <summary>
        /// Delegates to whichever handler the constructor opened. If neither was opened, nothing
        /// happens.
        /// </summary>
        public void updateFile()
        {
            if (handler == Ini_Hanlder)
            {
                ini.updateFile();
            }
            if (handler == Cli_Hanlder)
            {
                cli.updateFile();
            }
        }

        /// <summary>
        /// The profile is fetched by name and model and used directly, so the name must exist in
        /// the SSID list for this model. Both formats write the SSID fields. For each child profile
        /// whose name is not "Disable", they also write a reference and the child's own entries.
        /// </summary>
        private void updateSSIDProfile(string ssidProfileName, int index)
        {
            SSIDProfile ssidProfile = Resource.getInstance().getSSIDList().getProfile(ssidProfileName, modelName);

            string securityProfileName = ssidProfile.getSecurityProfile();
            string macFilteringProfileName = ssidProfile.getMACFilteringProfile();
            string l2IsolationProfileName = ssidProfile.getL2IsolationProfile();

            //save into configuration file
            if (handler == Ini_Hanlder)
            {
                ini.updateValue("AP_PRO_NAME_" + index, ssidProfileName);
                ini.updateValue("AP_SSID_" + index, ssidProfile.getSSID());

                // The security reference is the value from getIndexOf for this name and model, and
                // "0" means no security. saveSSIDProfile reads "0" back as "Disable".
                if (securityProfileName != "Disable")
                {
                    int securityProfileIndex = Resource.getInstance().getSecurityList().getIndexOf(securityProfileName, modelName);
                    ini.updateValue("AP_SEC_PROFILE_" + index, securityProfileIndex.ToString());
                    updateSecurityProfile(securityProfileName, securityProfileIndex);
                }
                else
                {
                    ini.updateValue("AP_SEC_PROFILE_" + index, "0");
                }

                // Same scheme as security: a list index for a profile, and "0" for none.
                if (macFilteringProfileName != "Disable")
                {
                    int macFilteringProfileIndex = Resource.getInstance().getMACFilterList().getIndexOf(macFilteringProfileName, modelName);
                    ini.updateValue("AP_MAC_PROFILE_" + index, macFilteringProfileIndex.ToString());
                    updateMacFilterProfile(macFilteringProfileName, macFilteringProfileIndex);
                }
                else
                {
                    ini.updateValue("AP_MAC_PROFILE_" + index, "0");
                }

                // L2 isolation is stored only as a flag, because the INI format holds one
                // unnumbered L2_ISO_MAC list. The looked-up index is only passed on, and
                // updateL2isolationProfile recomputes its own.
                if (l2IsolationProfileName != "Disable")
                {
                    int l2IsolationProfileIndex = Resource.getInstance().getL2IsolationList().getIndexOf(l2IsolationProfileName, modelName);
                    ini.updateValue("AP_L2_ISO_" + index, "1");
                    updateL2isolationProfile(l2IsolationProfileName, l2IsolationProfileIndex);
                }
                else
                {
                    ini.updateValue("AP_L2_ISO_" + index, "0");
                }

                // QoS is written as the profile holds it. On import, a missing key defaults to
                // "None".
                ini.updateValue("AP_QOS_" + index, ssidProfile.getQoS());
                ini.updateValue("AP_VLAN_" + index, ssidProfile.getVlanID().ToString());
                ini.updateValue("AP_STA_NUM_" + index, ssidProfile.getMaxStationAllowed().ToString());
                // Each boolean becomes "1" or "0", and the two ifs cover both values.
                if (ssidProfile.getHidden() == false)
                { 
                    ini.updateValue("AP_HIDESSID_" + index, "0");
                }
                if (ssidProfile.getHidden() == true)
                {
                    ini.updateValue("AP_HIDESSID_" + index, "1");
                }
                if (ssidProfile.getIntraBSSBlocking() == false)
                {
                    ini.updateValue("AP_IBSS_" + index, "0");
                }
                if (ssidProfile.getIntraBSSBlocking() == true)
                {
                    ini.updateValue("AP_IBSS_" + index, "1");
                }
            }

            if (handler == Cli_Hanlder)
            {
                // The section is reset before its keys are written, and the profile name itself is
                // stored as the wlan-ssid-profile key inside the numbered section.
                cli.resetKey("wlan-ssid-profile " + index);
                cli.updateValue("wlan-ssid-profile " + index, "wlan-ssid-profile", ssidProfileName);
                cli.updateValue("wlan-ssid-profile " + index, "ssid", ssidProfile.getSSID());
                // QoS is written in lower case, with WMM categories in their short CLI forms. On
                // import, the short CLI forms are mapped back to the WMM constants.
                string qos = ssidProfile.getQoS();
                if (qos == WMM_BEST_EFFORT) { qos = "wmm_be"; }
                else if (qos == WMM_BACKGROUND) { qos = "wmm_bk"; }
                else if (qos == WMM_VIDEO) { qos = "wmm_vi"; }
                else if (qos == WMM_VOICE) { qos = "wmm_vo"; }
                cli.updateValue("wlan-ssid-profile " + index, "qos", qos.ToLower());
                cli.updateValue("wlan-ssid-profile " + index, "vlan-id", ssidProfile.getVlanID().ToString());
                // hide and block-intra are flags written with a blank value only when true.
                // saveSSIDProfile reads them back by presence with keyExists, so an absent flag
                // means false.
                if (ssidProfile.getHidden() == true)
                {
                    cli.updateValue("wlan-ssid-profile " + index, "hide", " ");
                }
                if (ssidProfile.getIntraBSSBlocking() == true)
                {
                    cli.updateValue("wlan-ssid-profile " + index, "block-intra", " ");
                }

                // CLI references child profiles by name rather than by number. saveSSIDProfile
                // later uses these names as section suffixes when reading the child sections. Each
                // update method replaces the index passed to it with the child's position in its
                // own list.
                if (securityProfileName != "Disable")
                {
                    cli.updateValue("wlan-ssid-profile " + index, "security", securityProfileName);
                    updateSecurityProfile(securityProfileName, index);
                }
                if (macFilteringProfileName != "Disable")
                {
                    cli.updateValue("wlan-ssid-profile " + index, "macfilter", macFilteringProfileName);
                    updateMacFilterProfile(macFilteringProfileName, index);
                }
                if (l2IsolationProfileName != "Disable")
                {
                    cli.updateValue("wlan-ssid-profile " + index, "isolation", l2IsolationProfileName);
                    updateL2isolationProfile(l2IsolationProfileName, index);
                }
            }
        }

        /// <summary>
        /// Writes one security profile under the 1-based slot given by its position in the shared
        /// security list. The index argument is overwritten before use, so the caller's value does
        /// not choose the slot. For example, the third profile in the list goes to SEC_PRO_NAME_3,
        /// or to section "wlan-security-profile 3".
        /// </summary>
        private void updateSecurityProfile(string securityProfileName, int index)
        {
            SecurityProfile securityProfile = Resource.getInstance().getSecurityList().getProfile(securityProfileName, modelName);
            index = Resource.getInstance().getSecurityList().getIndexOf(securityProfile) + 1;

            string mode = securityProfile.getMode();
            string type = securityProfile.getAuthType();
            string securityString = securityProfile.getSecurityString();
            string standard = securityProfile.getStandard();
            string preSharedKey = securityProfile.getPreSharedKey();
            string reauthTime = securityProfile.getReauthTime().ToString();
            string groupRekey = securityProfile.getGroupKey().ToString();
            string radiusProfileName = securityProfile.getRadiusProfile();

            
            string keyLength = securityProfile.getKeyLength().ToString();

            if (handler == Ini_Hanlder) 
            {
                ini.updateValue("SEC_PRO_NAME_" + index, securityProfileName);
                ini.updateValue("SEC_MODE_" + index, mode);
                
                // Mode "None" stops after the name and mode are written. WEP writes the auth type,
                // key length and first key. Any other mode is treated as WPA-style and stores
                // SEC_WPA as "0" for PSK and "1" otherwise.
                if (mode != "None")
                {
                    if (mode == "WEP")
                    {
                        ini.updateValue("SEC_TYPE_" + index, type);
                        ini.updateValue("SEC_WEP_KEY_LEN_" + index, keyLength);
                        ini.updateValue("SEC_WEP_KEY1_" + index, securityString);
                    }
                    else
                    {
                        if (standard == "PSK")
                        {
                            standard = "0";
                        }
                        else
                        {
                            // The non-PSK case also writes the group rekey value and the RADIUS
                            // link. A "Disable" RADIUS name writes AP_RAD_PROFILE_n as "0", which
                            // saveSecurityProfile reads back as "Disable".
                            standard = "1";
                            ini.updateValue("SEC_WPA_GROUP_REKEY_" + index, groupRekey);
                            if (radiusProfileName != "Disable")
                            {
                               // updateRadiusProfile also writes AP_RAD_PROFILE_n, the RADIUS
                               // profile's own slot number.
                               updateRadiusProfile(radiusProfileName, index);
                            }
                            else
                            {
                                ini.updateValue("AP_RAD_PROFILE_" + index, "0");
                            }
                        }
                        ini.updateValue("SEC_WPA_" + index, standard);
                    }
                }
            }

            if (handler == Cli_Hanlder)
            {
                // CLI mode values are stored in lower case, so the comparisons below use the
                // lowered text, while standard keeps the case the profile holds.
                mode = mode.ToLower();
                cli.resetKey("wlan-security-profile " + index);
                cli.updateValue("wlan-security-profile " + index, "wlan-security-profile", securityProfileName);
                cli.updateValue("wlan-security-profile " + index, "mode", mode);
                if (mode == "none")
                {
                    return;
                }
                if (mode == "wep")
                {
                    cli.updateValue("wlan-security-profile " + index, "wep-auth-type", type.ToLower());
                    cli.updateValue("wlan-security-profile " + index, "wep-key 1", securityString);
                }
                else if (standard == "PSK")
                {
                    cli.updateValue("wlan-security-profile " + index, "wpa-psk", preSharedKey);
                }
                else
                {
                    // For 802.1X, the server-auth lines go into this same security section under
                    // this slot, and reauth is written only when it is non-zero. dotlx-eap is a
                    // presence flag; saveSecurityProfile checks it with keyExists to tell 802.1X
                    // from PSK.
                    updateRadiusProfile(radiusProfileName, index);
                    if (reauthTime != "0")
                    {
                        cli.updateValue("wlan-security-profile " + index, "reauth", reauthTime);
                    }
                    cli.updateValue("wlan-security-profile " + index, "dotlx-eap", "");
                }
            }
        }

        /// <summary>
        /// Writes a MAC-filter profile under the 1-based slot given by its position in the shared
        /// MAC-filter list, overwriting the index argument. The stored MAC list is
        /// semicolon-separated and is read by position up to entry 128, so it must split into at
        /// least 128 parts.
        /// </summary>
        private void updateMacFilterProfile(string macFilterProfileName, int index)
        {
            MACFilteringProfile macFilterProfile = Resource.getInstance().getMACFilterList().getProfile(macFilterProfileName, modelName);
            index = Resource.getInstance().getMACFilterList().getIndexOf(macFilterProfile) + 1;
            MessageBox.Show(index.ToString());
            string accessControlType = macFilterProfile.getAccessControlType();
            string macListString = macFilterProfile.getMACList();
            string[] macList = macListString.Split(';');

            if (handler == Ini_Hanlder)
            {
                ini.updateValue("MAC_PRO_NAME_" + index, macFilterProfileName);
                // Access control maps to MAC_MODE 0, 1 or 2 for Disable, Allow or Deny. Any other
                // value writes no mode.
                if (accessControlType == "Disable")
                {
                    ini.updateValue("MAC_MODE_" + index, "0");
                }
                if (accessControlType == "Allow")
                {
                    ini.updateValue("MAC_MODE_" + index, "1");
                }
                if (accessControlType == "Deny")
                {
                    ini.updateValue("MAC_MODE_" + index, "2");
                }

                // All 128 ACL keys are written as MAC_ACL<n>_<slot>, so the fifth address of slot
                // 2 goes to MAC_ACL5_2.
                for (int i = 0; i < 128; i++)
                {
                    ini.updateValue("MAC_ACL" + (i + 1) + "_" + index, macList[i]);
                }
            }

            if (handler == Cli_Hanlder)
            {
                cli.resetKey("wlan-macfilter-profile " + index);
                cli.updateValue("wlan-macfilter-profile " + index, "wlan-macfilter-profile", macFilterProfileName);
                // Disable writes no filter-action. saveMacFilteringProfile reads the missing key
                // as empty and turns it back into Disable.
                if (accessControlType == "Allow")
                {
                    cli.updateValue("wlan-macfilter-profile " + index, "filter-action", "allow");
                }
                if (accessControlType == "Deny")
                {
                    cli.updateValue("wlan-macfilter-profile " + index, "filter-action", "deny");
                }

                // Each address becomes its own key with a blank value. Entries equal to the
                // all-zero address are treated as empty slots and skipped.
                for (int i = 0; i < 128; i++)
                {
                    if (macList[i] != "00:00:00:00:00:00")
                    {
                        cli.updateValue("wlan-macfilter-profile " + index, macList[i], " ");
                    }
                }
            }
        }

        /// <summary>
        /// INI keeps a single unnumbered list, L2_ISO_MAC_1 through L2_ISO_MAC_32, so each call
        /// overwrites it whatever the slot. CLI writes one section per 1-based list position.
        /// Either way, the MAC list must split into at least 32 entries.
        /// </summary>
        private void updateL2isolationProfile(string l2IsolationProfileName, int index)
        {
            L2IsolationProfile l2IsolationProfile = Resource.getInstance().getL2IsolationList().getProfile(l2IsolationProfileName, modelName);
            index = Resource.getInstance().getL2IsolationList().getIndexOf(l2IsolationProfile) + 1;

            string macListString = l2IsolationProfile.getMACList();
            string[] macList = macListString.Split(';');

            if (handler == Ini_Hanlder)
            {
                for (int i = 0; i < 32; i++)
                {
                    ini.updateValue("L2_ISO_MAC_" + (i + 1), macList[i]);
                }
            }

            if (handler == Cli_Hanlder)
            {
                cli.resetKey("wlan-l2isolation-profile " + index);
                cli.updateValue("wlan-l2isolation-profile " + index, "wlan-l2isolation-profile", l2IsolationProfileName);
                for (int i = 0; i < 32; i++)
                {
                    if (macList[i] != "00:00:00:00:00:00")
                    {
                        cli.updateValue("wlan-l2isolation-profile " + index, macList[i], " ");
                    }
                }
            }
        }

        /// <summary>
        /// Writes the RADIUS settings linked to the security slot passed in index. In INI, the link
        /// and the RAD_* entries are separate keys. In CLI, the server settings go straight into
        /// the security section as server-auth lines, with no RADIUS section of their own.
        /// </summary>
        private void updateRadiusProfile(string radiusProfileName, int index)
        {
            RADIUSProfile radiusProfile = Resource.getInstance().getRADIUSList().getProfile(radiusProfileName, modelName);
            // RAD_* keys are numbered by the profile's 1-based position in the shared RADIUS list,
            // as AP_RAD_PROFILE_n refers to it; "0" there means no RADIUS profile.
            int securityIndex = index;
            index = Resource.getInstance().getRADIUSList().getIndexOf(radiusProfile) + 1;

            string name = radiusProfile.getName();
            bool enablePrimary = radiusProfile.getActivePrimaryServer();
            string IpPrimary = radiusProfile.getPrimaryServerAddress();
            string primarySecret = radiusProfile.getPrimarySecret();
            string primaryPort = radiusProfile.getPrimaryAuthPort().ToString();
            bool enableSecondary = radiusProfile.getActiveSecondaryServer();
            string IpSecondary = radiusProfile.getSecondaryServerAddress();
            string secondarySecret = radiusProfile.getSecondarySecret();
            string secondaryPort = radiusProfile.getSecondaryAuthPort().ToString();

            if (handler == Ini_Hanlder)
            {
                ini.updateValue("AP_RAD_PROFILE_" + securityIndex, index.ToString());
                ini.updateValue("RAD_PRO_NAME_" + index, name);
                if (enablePrimary == false)
                {
                    ini.updateValue("RAD_AUTH_PRI_SERVER_" + index, "Inactive");
                }
                else
                {
                    ini.updateValue("RAD_AUTH_PRI_SERVER_" + index, "Active");
                }
                ini.updateValue("RAD_AUTH_PRI_SERVER_IP_" + index, IpPrimary);
                ini.updateValue("RAD_AUTH_PRI_SERVER_PORT_" + index, primaryPort);
                ini.updateValue("RAD_AUTH_PRI_SERVER_SECRET_" + index, primarySecret);

                if (enableSecondary == false)
                {
                    ini.updateValue("RAD_AUTH_SEC_SERVER_" + index, "Inactive");
                }
                else
                {
                    ini.updateValue("RAD_AUTH_SEC_SERVER_" + index, "Active");
                }
                ini.updateValue("RAD_AUTH_SEC_SERVER_IP_" + index, IpSecondary);
                ini.updateValue("RAD_AUTH_SEC_SERVER_PORT_" + index, secondaryPort);
                ini.updateValue("RAD_AUTH_SEC_SERVER_SECRET_" + index, secondarySecret);
            }
            if (handler == Cli_Hanlder)
            {
                // The _1 line is an activation flag, written only when that server is active. The
                // _2 line always carries address, port and secret in the space-separated form that
                // getRadiusServerValue splits.
                if (enablePrimary == true)
                {
                    cli.updateValue("wlan-security-profile " + securityIndex, "server-auth 1_1", "activate");
                }
                cli.updateValue("wlan-security-profile " + securityIndex, "server-auth 1_2", "ip address " + IpPrimary + " port " + primaryPort + " secret " + primarySecret);
                if (enableSecondary == true)
                {
                    cli.updateValue("wlan-security-profile " + securityIndex, "server-auth 2_1", "activate");
                }
                cli.updateValue("wlan-security-profile " + securityIndex, "server-auth 2_2", "ip address " + IpSecondary + " port " + secondaryPort + " secret " + secondarySecret);
            }
        }

        /// <summary>
        /// Fills a CLI radio section with fixed settings: the AP role on the 2.4G band in 11n mode,
        /// channel 6, 20m width, and set aggregation, mask and output-power values. It uses cli
        /// without checking the format, so it works only when the CLI handler exists.
        /// </summary>
        private void updateBand(int index)
        {
            cli.updateValue("wlan-radio-profile " + index, "role", "ap");
            cli.updateValue("wlan-radio-profile " + index, "band", "2.4G band-mode 11n");
            cli.updateValue("wlan-radio-profile " + index, "2g-channel", "6");
            cli.updateValue("wlan-radio-profile " + index, "ch-width", "20m");
            cli.updateValue("wlan-radio-profile " + index, "dtim-period", "1");
            cli.updateValue("wlan-radio-profile " + index, "beacon-interval", "100");
            cli.updateValue("wlan-radio-profile " + index, "ampdu", " ");
            cli.updateValue("wlan-radio-profile " + index, "limit-ampdu", "5000000");
            cli.updateValue("wlan-radio-profile " + index, "subframe-ampdu", "32");
            cli.updateValue("wlan-radio-profile " + index, "amsdu", "6");
            cli.updateValue("wlan-radio-profile " + index, "limit-amsdu", "4096");
            cli.updateValue("wlan-radio-profile " + index, "block-ack", "");
            cli.updateValue("wlan-radio-profile " + index, "guard-interval", "short");
            cli.updateValue("wlan-radio-profile " + index, "tx-mask", "7");
            cli.updateValue("wlan-radio-profile " + index, "rx-mask", "7");
            cli.updateValue("wlan-radio-profile " + index, "output-power", "100%");
        }

        /// <summary>
        /// Reads the SSID entry at the current cursor: index for INI, indexName for CLI. It first
        /// builds and registers the child profiles, then adds an SSID profile that names them.
        /// Nothing is added when the profile name is empty. For INI, an empty name also skips the
        /// slot before any child profile is read.
        /// </summary>
        private void saveSSIDProfile()
        {
            string name = "";
            string ssid = "";
            string security = "";
            string macFilter = "";
            string qos = "";
            string vlan = "";
            // Defaults for missing keys: 64 stations, a visible SSID, and no intra-BSS blocking.
            string maxStaNum = "64";
            string hideSsid = "0";
            string ibssBlocklevel = "0";
            string l2IsolationId = "";
            
            if (handler == Ini_Hanlder)
            {
                name = ini.getValueOfKey("AP_PRO_NAME_" + index, "");
                if (String.IsNullOrEmpty(name) == false)
                {
                    ssid = ini.getValueOfKey("AP_SSID_" + index, "");
                    security = ini.getValueOfKey("AP_SEC_PROFILE_" + index, "");
                    // A reference of "0" means no profile and becomes "Disable". Any other value
                    // is passed to the save method, and the child name it returns replaces the
                    // reference.
                    if (security == "0")
                    {
                        security = "Disable";
                    }
                    else
                    {
                        security = saveSecurityProfile(security);
                    }

                    macFilter = ini.getValueOfKey("AP_MAC_PROFILE_" + index, "");
                    if (macFilter == "0")
                    {
                        macFilter = "Disable";
                    }
                    else
                    {
                        macFilter = saveMacFilteringProfile(macFilter);
                    }

                    // AP_L2_ISO is only a flag, so any non-zero value is passed on. The INI branch
                    // of saveL2isolationProfile ignores it and reads the one shared list.
                    l2IsolationId = ini.getValueOfKey("AP_L2_ISO_" + index, "");
                    if (l2IsolationId == "0")
                    {
                        l2IsolationId = "Disable";
                    }
                    else
                    {
                        l2IsolationId = saveL2isolationProfile(l2IsolationId);
                    }
                    qos = ini.getValueOfKey("AP_QOS_" + index, "None");
                    vlan = ini.getValueOfKey("AP_VLAN_" + index, "0");
                    maxStaNum = ini.getValueOfKey("AP_STA_NUM_" + index, "64");
                    hideSsid = ini.getValueOfKey("AP_HIDESSID_" + index, "0");
                    ibssBlocklevel = ini.getValueOfKey("AP_IBSS_" + index, "0");
                }
            }
            if (handler == Cli_Hanlder)
            {
                name = cli.getValueOfKey("wlan-ssid-profile " + indexName, "wlan-ssid-profile", "");
                ssid = cli.getValueOfKey("wlan-ssid-profile " + indexName, "ssid", "");
                // The CLI security value is a profile name and becomes the suffix of the section
                // saveSecurityProfile reads. The default "0" marks an absent key.
                security = cli.getValueOfKey("wlan-ssid-profile " + indexName, "security", "0");
                if (security == "0")
                {
                    security = "Disable";
                }
                else
                {
                    security = saveSecurityProfile(security);
                }
                macFilter = cli.getValueOfKey("wlan-ssid-profile " + indexName, "macfilter", "0");
                if (macFilter == "0")
                {
                    macFilter = "Disable";
                }
                else
                {
                    macFilter = saveMacFilteringProfile(macFilter);
                }
                l2IsolationId = cli.getValueOfKey("wlan-ssid-profile " + indexName, "isolation", "0");
                if (l2IsolationId == "0")
                {
                    l2IsolationId = "Disable";
                }
                else
                {
                    l2IsolationId = saveL2isolationProfile(l2IsolationId);
                }
                qos = cli.getValueOfKey("wlan-ssid-profile " + indexName, "qos", "None");
                // Values other than the five listed, including the default "None", are kept as
                // read.
                switch (qos)
                {
                    case "wmm": qos = WMM; break;
                    case "wmm_be": qos = WMM_BEST_EFFORT; break;
                    case "wmm_bk": qos = WMM_BACKGROUND; break;
                    case "wmm_vi": qos = WMM_VIDEO; break;
                    case "wmm_vo": qos = WMM_VOICE; break;
                }
                // A missing CLI VLAN defaults to "1", where INI defaults to "0". The station limit
                // is cleared to empty, so setMaxStationAllowed is not called for CLI imports.
                vlan = cli.getValueOfKey("wlan-ssid-profile " + indexName, "vlan-id", "1");
                maxStaNum = "";
                if (cli.keyExists("wlan-ssid-profile " + indexName, "hide"))
                {
                    hideSsid = "1";
                }
                else
                {
                    hideSsid = "0";
                }
                if (cli.keyExists("wlan-ssid-profile " + indexName, "block-intra"))
                {
                    ibssBlocklevel = "1";
                }
                else
                {
                    ibssBlocklevel = "0";
                }
            }

            if (String.IsNullOrEmpty(name) == false)
            {
                SSIDProfile ssidPro = new SSIDProfile();
                ssidPro.setModel(modelName);
                // An empty comeFrom calls the parameterless setComeFrom. A non-empty one is parsed
                // as an IP, and a parse failure only shows a message before import continues.
                if (comeFrom == "")
                {
                    ssidPro.setComeFrom();
                }
                else
                {
                    try
                    {
                        ssidPro.setComeFrom(new IP(comeFrom));
                    }
                    catch
                    {
                        MessageBox.Show("IP is not right");
                    }
                }
                
                if (String.IsNullOrEmpty(name) == false)
                {
                    ssidPro.setName(name);
                }
                if (String.IsNullOrEmpty(ssid) == false)
                {
                    ssidPro.setSSID(ssid);
                }
                ssidPro.setQoS(qos);

                // vlan and maxStaNum must be integer text when present. int.Parse throws on
                // anything else, which ends the import before this profile is added.
                if (String.IsNullOrEmpty(vlan) == false)
                {
                    ssidPro.setVlanID(int.Parse(vlan));
                }
                if (String.IsNullOrEmpty(maxStaNum) == false)
                {
                    ssidPro.setMaxStationAllowed(int.Parse(maxStaNum));
                }
                if (String.IsNullOrEmpty(security) == false)
                {
                    ssidPro.setSecurityProfile(security);
                }
                if (String.IsNullOrEmpty(macFilter) == false)
                {
                    ssidPro.setMACFilteringProfile(macFilter);
                }
                if (String.IsNullOrEmpty(l2IsolationId) == false)
                {
                    ssidPro.setL2IsolationProfile(l2IsolationId);
                }

                if (hideSsid == "1")
                {
                    ssidPro.setHidden(true);
                }
                else
                {
                    ssidPro.setHidden(false);
                }

                if (ibssBlocklevel == "1")
                {
                    ssidPro.setIntraBSSBlocking(true);
                }
                else 
                {
                    ssidPro.setIntraBSSBlocking(false);
                }
                // The SSID profile is added after its children, which the save methods placed in
                // their lists before returning their names.
                Resource.getInstance().getSSIDList().add(ssidPro);
            }
        }

        /// <summary>
        /// Builds a security profile from an INI slot or a CLI section, adds it to the shared
        /// security list, and returns its name. For INI, index is the slot number taken from
        /// AP_SEC_PROFILE. For CLI, it is the profile name, which also becomes the name. Fields
        /// left empty are not set, so the profile keeps whatever a new SecurityProfile starts with.
        /// </summary>
        private string saveSecurityProfile(string index)
        {
            string name = "";
            string mode = "";
            string keyLength = "";
            string type = "";
            string securityString = "";
            string standard = "";
            string preSharedKey = "";
            string reauthTime = "";
            string groupKey = "";
            string radiusProfile = "";
            SecurityProfile securityProfile;

            if (handler == Ini_Hanlder)
            {
                name = ini.getValueOfKey("SEC_PRO_NAME_" + index, "");
                mode = ini.getValueOfKey("SEC_MODE_" + index, "");
                if (mode == "None" || mode == "WPA")
                {
                    mode = "None";
                }
                else
                {
                    if (mode == "WEP")
                    {
                        type = ini.getValueOfKey("SEC_TYPE_" + index, "");
                        keyLength = ini.getValueOfKey("SEC_WEP_KEY_LEN_" + index, "");
                        securityString = ini.getValueOfKey("SEC_WEP_KEY1_" + index, "");
                        // Lengths 5 or 10 map to 64, and 13 or 26 map to 128, the WEP key lengths
                        // in ASCII or hex characters. Other values, such as the 64 or 128 written
                        // by updateSecurityProfile, pass through and must still parse as an
                        // integer.
                        switch (keyLength)
                        {
                            case "5": keyLength = "64"; break;
                            case "10": keyLength = "64"; break;
                            case "13": keyLength = "128"; break;
                            case "26": keyLength = "128"; break;
                        }
                    }
                    else
                    {
                        standard = ini.getValueOfKey("SEC_WPA_" + index, "");
                        // SEC_WPA "0" is PSK and anything else is 802.1X, the inverse of
                        // updateSecurityProfile's encoding. For 802.1X, the link
                        // AP_RAD_PROFILE_<slot> is resolved through saveRadiusProfile, with "0"
                        // meaning Disable.
                        if (standard == "0")
                        {
                            standard = "PSK";
                            preSharedKey = "";
                        }
                        else
                        {
                            standard = "802.1X";
                            reauthTime = ini.getValueOfKey("SEC_EAP_REAUTH_PER_" + index, "");
                            string groupRekey = ini.getValueOfKey("SEC_WPA_GROUP_REKEY_PER_" + index, "");
                            groupKey = ini.getValueOfKey("SEC_WPA_GROUP_REKEY_" + index, "");
                            radiusProfile = ini.getValueOfKey("AP_RAD_PROFILE_" + index, "");
                            if (radiusProfile == "0")
                            {
                                radiusProfile = "Disable";
                            }
                            else
                            {
                                radiusProfile = saveRadiusProfile(radiusProfile);
                            }
                        }
                    }
                }
            }
            if (handler == Cli_Hanlder)
            {
                name = index;
                mode = cli.getValueOfKey("wlan-security-profile " + index, "mode", "");
                if (mode == "none" || mode == "wpa")
                {
                    mode = "None";
                }
                else
                {
                    // The mode is read in lower case and upper-cased for the profile, so "wep"
                    // becomes "WEP". For non-WEP modes, the standard is decided by whether
                    // dotlx-eap is present.
                    if (mode == "wep")
                    {
                        mode = mode.ToUpper();
                        type = cli.getValueOfKey("wlan-security-profile " + index, "wep-auth-type", "");
                        securityString = cli.getValueOfKey("wlan-security-profile " + index, "wep-key 1", "");
                    }
                    else
                    {
                        mode = mode.ToUpper();
                        // The RADIUS servers in this section are imported into the RADIUS list
                        // before the remaining security keys are read.
                        saveRadiusProfile(index);
                        preSharedKey = cli.getValueOfKey("wlan-security-profile " + index, "wpa-psk", "");
                        reauthTime = cli.getValueOfKey("wlan-security-profile " + index, "reauth", "");
                        if (cli.keyExists("wlan-security-profile " + index, "dotlx-eap"))
                        {
                            standard = "8021.x";
                        }
                        else
                        {
                            standard = "PSK";
                        }
                    }
                }
            }

            securityProfile = new SecurityProfile();
            securityProfile.setModel(modelName);

            if (String.IsNullOrEmpty(name) == false)
            {
                securityProfile.setName(name);
            }
            if (String.IsNullOrEmpty(comeFrom) == false)
            {
                try
                {
                    securityProfile.setComeFrom(new IP(comeFrom));
                }
                catch
                {
                    MessageBox.Show("IP is not right");
                }
            }
            if (String.IsNullOrEmpty(mode) == false)
            {
                securityProfile.setMode(mode);
            }
            if (String.IsNullOrEmpty(keyLength) == false)
            {
                securityProfile.setKeyLength(int.Parse(keyLength));
            }
            if (String.IsNullOrEmpty(type) == false)
            {
                securityProfile.setAuthType(type);
            }
            if (String.IsNullOrEmpty(securityString) == false)
            {
                securityProfile.setSecurityString(securityString);
            }
            if (String.IsNullOrEmpty(preSharedKey) == false)
            {
                securityProfile.setPreSharedKey(preSharedKey);
            }
            if (String.IsNullOrEmpty(reauthTime) == false)
            {
                securityProfile.setReauthTime(int.Parse(reauthTime));
            }
            if (String.IsNullOrEmpty(groupKey) == false)
            {
                securityProfile.setGroupKey(int.Parse(groupKey));
            }
            if (String.IsNullOrEmpty(radiusProfile) == false)
            {
                securityProfile.setRadiusProfile(radiusProfile);
            }
            if (String.IsNullOrEmpty(standard) == false)
            {
                securityProfile.setStandard(standard);
            }

            Resource.getInstance().getSecurityList().add(securityProfile);
            return name;
        }

        /// <summary>
        /// Splits a server-auth line on single spaces and takes tokens 2, 4 and 6. This matches the
        /// "ip address &lt;ip&gt; port &lt;port&gt; secret &lt;secret&gt;" form written by
        /// updateRadiusProfile, so the last reference receives the secret. A line with fewer than
        /// seven tokens, including an empty line, leaves all three references unchanged.
        /// </summary>
        private void getRadiusServerValue(string value, ref string ip, ref string port, ref string address)
        {
            string[] temp = value.Split(' ');
            if (temp.Length < 7)
            {
                return;
            }
            ip = temp[2];
            port = temp[4];
            address = temp[6];
        }

        /// <summary>
        /// Builds a RADIUS profile from INI slot index, or from the server-auth lines of CLI
        /// security section index. It adds the profile to the shared RADIUS list and returns the
        /// name it read. INI takes the name from RAD_PRO_NAME, while CLI always uses
        /// "RADIUSProfile_" plus the model name.
        /// </summary>
        private string saveRadiusProfile(string index)
        {
            string name = "";
            string enablePrimary = "";
            string IpPrimary = "";
            string primaryPort = "";
            string primarySecret = "";
            string enableSecondary = "";
            string IpSecondary = "";
            string secondaryPort = "";
            string secondarySecret = "";
            string value = "";
            RADIUSProfile radiusPro;

            if (handler == Ini_Hanlder)
            {
                name = ini.getValueOfKey("RAD_PRO_NAME_" + index, "");
                enablePrimary = ini.getValueOfKey("RAD_AUTH_PRI_SERVER_" + index, "");
                // Only the exact text "Active" counts as enabled. Anything else, including a
                // missing key, becomes "0".
                if (enablePrimary == "Active")
                {
                    enablePrimary = "1";
                }
                else
                {
                    enablePrimary = "0";
                }
                IpPrimary = ini.getValueOfKey("RAD_AUTH_PRI_SERVER_IP_" + index, "");
                primaryPort = ini.getValueOfKey("RAD_AUTH_PRI_SERVER_PORT_" + index, "");
                primarySecret = ini.getValueOfKey("RAD_AUTH_PRI_SERVER_SECRET_" + index, "");

                enableSecondary = ini.getValueOfKey("RAD_AUTH_SEC_SERVER_" + index, "");
                if (enableSecondary == "Active")
                {
                    enableSecondary = "1";
                }
                else
                {
                    enableSecondary = "0";
                }
                IpSecondary = ini.getValueOfKey("RAD_AUTH_SEC_SERVER_IP_" + index, "");
                secondaryPort = ini.getValueOfKey("RAD_AUTH_SEC_SERVER_PORT_" + index, "");
                secondarySecret = ini.getValueOfKey("RAD_AUTH_SEC_SERVER_SECRET_" + index, "");
            }
            if (handler == Cli_Hanlder)
            {
                name = "RADIUSProfile_" + modelName;
                // When the _1 line reads "activate", the server is active and the address comes
                // from _2. Otherwise _2 is still parsed for the address, and the server ends up as
                // "0" unless that line itself reads "activate".
                value = cli.getValueOfKey("wlan-security-profile " + index, "server-auth 1_1", "");
                if (value == "activate")
                {
                    enablePrimary = value;
                    value = cli.getValueOfKey("wlan-security-profile " + index, "server-auth 1_2", "");
                    getRadiusServerValue(value, ref IpPrimary, ref primaryPort, ref primarySecret);
                }
                else
                {
                    enablePrimary = cli.getValueOfKey("wlan-security-profile " + index, "server-auth 1_2", "");
                    getRadiusServerValue(enablePrimary, ref IpPrimary, ref primaryPort, ref primarySecret);
                }
                if (enablePrimary == "activate")
                {
                    enablePrimary = "1";
                }
                else
                {
                    enablePrimary = "0";
                }

                value = cli.getValueOfKey("wlan-security-profile " + index, "server-auth 2_1", "");
                if (value == "activate")
                {
                    enableSecondary = value;
                    value = cli.getValueOfKey("wlan-security-profile " + index, "server-auth 2_2", "");
                    getRadiusServerValue(value, ref IpSecondary, ref secondaryPort, ref secondarySecret);
                }
                else
                {
                    enableSecondary = cli.getValueOfKey("wlan-security-profile " + index, "server-auth 2_2", "");
                    getRadiusServerValue(enableSecondary, ref IpSecondary, ref secondaryPort, ref secondarySecret);
                }
                if (enableSecondary == "activate")
                {
                    enableSecondary = "1";
                }
                else
                {
                    enableSecondary = "0";
                }
            }

            radiusPro = new RADIUSProfile();
            radiusPro.setModel(modelName);

            // add is called before the name is set. When it returns false and a name was read, the
            // profile gets a name from makeUniqueName and is added again; otherwise it takes the
            // name as read. The method returns the name as read in either case.
            if (Resource.getInstance().getRADIUSList().add(radiusPro) == false && String.IsNullOrEmpty(name) == false)
            {
                radiusPro.setName(Resource.getInstance().getRADIUSList().makeUniqueName(name, modelName));
                Resource.getInstance().getRADIUSList().add(radiusPro);
            }
            else
            {
                radiusPro.setName(name);
            }
            if (String.IsNullOrEmpty(comeFrom) == false)
            {
                try
                {
                    radiusPro.setComeFrom(new IP(comeFrom));
                }
                catch
                {
                    MessageBox.Show("IP is not right");
                }
            }
            if (String.IsNullOrEmpty(primarySecret) == false)
            {
                radiusPro.setPrimarySecret(primarySecret);
            }
            if (String.IsNullOrEmpty(primaryPort) == false)
            {
                radiusPro.setPrimaryAuthPort(int.Parse(primaryPort));
            }
            // Address text is parsed into an IP. On a parse failure, a message is shown and the
            // address setter is not called.
            if (IpPrimary != "")
            {
                try
                {
                    radiusPro.setPrimaryServerAddress(new IP(IpPrimary));
                }
                catch
                {
                    MessageBox.Show("IP is not right");
                }
            }
            if (enablePrimary == "1")
            {
                radiusPro.setActivePrimaryServer(true);
            }
            else
            {
                radiusPro.setActivePrimaryServer(false);
            }

            if (IpSecondary != "")
            {
                try
                {
                    radiusPro.setSecondaryServerAddress(new IP(IpSecondary));
                }
                catch
                {
                    MessageBox.Show("IP is not right");
                }
            }
            if (String.IsNullOrEmpty(secondaryPort) == false)
            {
                radiusPro.setSecondaryAuthPort(int.Parse(secondaryPort));
            }
            if (String.IsNullOrEmpty(secondarySecret) == false)
            {
                radiusPro.setSecondarySecret(secondarySecret);
            }
            if (enableSecondary == "1")
            {
                radiusPro.setActiveSecondaryServer(true);
            }
            else
            {
                radiusPro.setActiveSecondaryServer(false);
            }

            Resource.getInstance().getRADIUSList().add(radiusPro);
            return name;
        }

        /// <summary>
        /// Builds a MAC-filter profile from INI slot index or CLI section index, adds it to the
        /// shared list, and returns the name it read. The MAC list is kept as one semicolon-joined
        /// string.
        /// </summary>
        private string saveMacFilteringProfile(string index)
        {
            string name = "";
            string accessControlType = "";
            string macList = "";
            string value = "";
            if (handler == Ini_Hanlder)
            {
                name = ini.getValueOfKey("MAC_PRO_NAME_" + index, "");
                value = ini.getValueOfKey("MAC_MODE_" + index, "");
                // MAC_MODE values 0, 1 and 2 map to Disable, Allow and Deny. Any other value
                // leaves the type empty.
                if (value == "0")
                {
                    accessControlType = "Disable";
                }
                if (value == "1")
                {
                    accessControlType = "Allow";
                }
                if (value == "2")
                {
                    accessControlType = "Deny";
                }
                // All 128 ACL keys are read, with a missing key standing for the all-zero address.
                // They are joined with a trailing ';' that the Substring drops, giving the 128
                // entries updateMacFilterProfile reads.
                for (int i = 0; i < 128; i++)
                {
                    macList = macList + ini.getValueOfKey("MAC_ACL" + (i + 1) + "_" + index, "00:00:00:00:00:00") + ";";
                }
                macList = macList.Substring(0, macList.Length - 1);
            }
            if (handler == Cli_Hanlder)
            {
                name = cli.getValueOfKey("wlan-macfilter-profile " + index, "wlan-macfilter-profile", "");
                accessControlType = cli.getValueOfKey("wlan-macfilter-profile " + index, "filter-action", "");
                // A missing filter-action means Disable. allow and deny are capitalised, and other
                // values pass through as read.
                if (accessControlType == "")
                {
                    accessControlType = "Disable";
                }
                if (accessControlType == "allow")
                {
                    accessControlType = "Allow";
                }
                if (accessControlType == "deny")
                {
                    accessControlType = "Deny";
                }
                macList = cli.getMacList("wlan-macfilter-profile " + index);
                // The final character of getMacList's result is dropped, the same trim applied to
                // the INI list's trailing ';'.
                macList = macList.Substring(0, macList.Length - 1);
            }
            MACFilteringProfile macFilterPro = new MACFilteringProfile();
            macFilterPro.setModel(modelName);
            if (String.IsNullOrEmpty(name) == false)
            {
                macFilterPro.setName(name);
            }
            macFilterPro.setMACList(macList);
            macFilterPro.setAccessControlType(accessControlType);
            if (String.IsNullOrEmpty(comeFrom) == false)
            {
                try
                {
                    macFilterPro.setComeFrom(new IP(comeFrom));
                }
                catch
                {
                    MessageBox.Show("IP is not right");
                }
            }
            Resource.getInstance().getMACFilterList().add(macFilterPro);
            return name;
        }

        /// <summary>
        /// Builds an L2-isolation profile, adds it to the shared list, and returns the name it
        /// read. INI ignores index and reads the single list L2_ISO_MAC_1 through 32 under the name
        /// "L2Profile_" plus the model, so each INI call reads the same list under the same base
        /// name. CLI reads the section named by index.
        /// </summary>
        private string saveL2isolationProfile(string index)
        {
            string name = "";
            string macList = "";
            if (handler == Ini_Hanlder)
            {
                name = "L2Profile_" + modelName;
                for (int i = 1; i <= 32; i++)
                {
                    // Missing keys read as "", so the joined string always holds 32 fields once
                    // the trailing ';' is removed.
                    macList = macList + ini.getValueOfKey("L2_ISO_MAC_" + i, "") + ";";
                }
                macList = macList.Substring(0, macList.Length - 1);
            }
            if (handler == Cli_Hanlder)
            {
                name = cli.getValueOfKey("wlan-l2isolation-profile " + index, "wlan-l2isolation-profile", "");
                macList = cli.getMacList("wlan-l2isolation-profile " + index);
                macList = macList.Substring(0, macList.Length - 1);
            }
            L2IsolationProfile l2IsolationPro = new L2IsolationProfile();
            l2IsolationPro.setModel(modelName);
            if (String.IsNullOrEmpty(macList) == false)
            {
                l2IsolationPro.setMACList(macList);
            }
            if (String.IsNullOrEmpty(name) == false)
            {
                l2IsolationPro.setName(name);
            }
            if (String.IsNullOrEmpty(comeFrom) == false)
            {
                try
                {
                    l2IsolationPro.setComeFrom(new IP(comeFrom));
                }
                catch
                {
                    MessageBox.Show("IP is not right");
                }
            }
            // When add refuses the profile, it is renamed with makeUniqueName and added again. The
            // method still returns the name as read, and the caller stores that name on the SSID
            // profile.
            if (Resource.getInstance().getL2IsolationList().add(l2IsolationPro) == false)
            {
                l2IsolationPro.setName(Resource.getInstance().getL2IsolationList().makeUniqueName(name, modelName));
                Resource.getInstance().getL2IsolationList().add(l2IsolationPro);
            }
            return name;
        }
    }
}
