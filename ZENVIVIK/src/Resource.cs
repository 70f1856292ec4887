/*
 * Loads and holds application-wide settings as a single shared instance: initialize reads a config
 * INI file and the language INI file it names, and getInstance then hands the object out. When
 * loading fails, ERROR_LINE names the first missing or bad key. Config values such as SNMP
 * communities, the chosen network adapter and the AP web port are cached in fields, and their
 * setters write them back through the config handler and save the file. Model capability lists and
 * per-model hint digits are gathered by scanning raw config lines by key prefix, while profile and
 * AP lists are created empty and handed out by reference.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.IO;

namespace ZENVIVIK {
    public class Resource {

        /// <summary>
        /// Firmware version threshold used by isNewFirmware; the comparison is &gt;=, so exactly
        /// 4.2 counts as new.
        /// </summary>
        private const double NEW_VERSION = 4.2;

        /* -------------------------------------------------------------------*
         *                  STATIC MEMBERS AND METHODS SECTION                *
         * -------------------------------------------------------------------*/
        private static bool _init = false;
        /// <summary>
        /// instance and _init are set together only when construction succeeds, so getInstance can
        /// rely on _init alone.
        /// </summary>
        private static Resource instance = null;

        /// <summary>
        /// Assigned inside the constructor, so a failed construction can leave it set even though
        /// no instance exists.
        /// </summary>
        private static GUI.IniFileHandler iniLanguageFile;   // use to get text string
        /// <summary>
        /// Also assigned in the constructor before any key check, so it can outlive a failed
        /// initialize.
        /// </summary>
        private static wrapper.IniFileHandler iniZACConfgFile;       // use to get default value
        /// <summary>
        /// Holds the config key name of the last load failure; exposed read-only through
        /// ERROR_LINE.
        /// </summary>
        private static string errLine = "";

        /// <summary>
        /// Creates the singleton only on the first successful call. Any exception from the
        /// constructor is swallowed and reported as false, leaving instance null so a later call
        /// can retry, with ERROR_LINE telling which key failed. Once an instance exists every
        /// further call returns false without rereading the file, so false alone does not mean
        /// failure.
        /// </summary>
        public static bool initialize(string fileZACConfgName)
        {
            if (instance == null)
            {
                try 
                {
                    instance = new Resource(fileZACConfgName);
                    _init = true;
                    return true;
                } 
                catch (Exception) 
                {
                    return false;
                }
            }
            else 
            {
                return false;
            }
        }

        public static bool hasBeenInitialized() 
        {
            return _init;
        }

        /// <summary>
        /// Throws NotSupportedException until initialize has succeeded; check hasBeenInitialized
        /// first when call order is uncertain.
        /// </summary>
        public static Resource getInstance() 
        {
            if (_init) 
            {
                return instance;
            }
            else 
            {
                throw new NotSupportedException("Getting instance before initializing is not supported");
            }
        }

        /* -------------------------------------------------------------------*
         *                     NON-STATIC MEMBERS AND METHODS                 *
         * -------------------------------------------------------------------*/
        private string szDefaultCommunity;
        /// <summary>
        /// Community strings cached from the config; getCommunity returns the v1 or v2 value and
        /// falls back to the default one for any other version.
        /// </summary>
        private string szSNMPv1GetCommunity;
        private string szSNMPv2GetCommunity;
        /// <summary>
        /// Credentials start empty and live only in memory; nothing here writes them to the config
        /// file.
        /// </summary>
        private string username;
        private string password;
        private string fileLanguage;
        private string language;
        private string culture;

        /// <summary>
        /// Plain holder set through SelectedModel; empty until a caller assigns it.
        /// </summary>
        private string selectedModel = "";

        /// <summary>
        /// Created empty by the constructor and returned by reference, so every caller shares and
        /// mutates the same lists.
        /// </summary>
        private ProfileList<SSIDProfile> ssidProfileList;
        private ProfileList<SecurityProfile> securityProfileList;
        private ProfileList<RADIUSProfile> radiusProfileList;
        private ProfileList<MACFilteringProfile> macFilterProfileList;
        private ProfileList<L2IsolationProfile> l2IsolationProfileList;
        private APList apList;

        /// <summary>
        /// Filled by getInfoFromFile from numbered SUPPORTED_MODEL_, NON_MAX_STATION_ALLOWED_MODEL_
        /// and NON_L2_ISOLATION_MODEL_ keys, trimmed and without exact duplicates.
        /// </summary>
        private List<string> supportedModels;
        private List<string> nonL2ProfileModels;
        private List<string> nonMaxStationModels;
        /// <summary>
        /// Maps a model name, the text after the last underscore of a SHOW_HINT_CONFIG_ key, to its
        /// digits 0 to 7, read by getHintValue.
        /// </summary>
        private Dictionary<string, List<int>> hintTable;

        /// <summary>
        /// May be null when no adapter matched SELECTED_NIC at startup; getNetworkInterface then
        /// returns null too.
        /// </summary>
        private NetworkInterface networkInterface;

        private int maxAPs;
        private int webPort;

        // Singleton constructor
        private Resource(string fileZACConfgName) {

            // Steps run in a fixed order and each required key is checked as soon as it is read;
            // the first failure sets ERROR_LINE to that key and throws, so later keys are never
            // read. The language file path must come from this config before the language handler
            // can be opened.
            iniZACConfgFile = new wrapper.IniFileHandler(fileZACConfgName);
            this.fileLanguage = iniZACConfgFile.getValueOfKey("DEFAULT_LANGUAGE_FILE", "");
            if (fileLanguage == "") {
                ERROR_LINE = "DEFAULT_LANGUAGE_FILE";
                throw new MissingFieldException();
            }

            Resource.iniLanguageFile = new GUI.IniFileHandler(fileLanguage);
            culture = Resource.iniLanguageFile.getCulture();
            // Trim removes leading and trailing double quotes and spaces, so a value written in
            // quotes is stored without them.
            language = Resource.iniLanguageFile.getValueOfKey("IDS_LANGUAGE_NAME", "").Trim(new char[] {'\"', ' '});

            szDefaultCommunity = iniZACConfgFile.getValueOfKey("DEFAULT_COMMUNITY_STRING", "");
            if (szDefaultCommunity == "") {
                ERROR_LINE = "DEFAULT_COMMUNITY_STRING";
                throw new MissingFieldException();
            }

            szSNMPv1GetCommunity = iniZACConfgFile.getValueOfKey("SNMPV1_GET_COMMUNITY", "");
            if (szSNMPv1GetCommunity == "") {
                ERROR_LINE = "SNMPV1_GET_COMMUNITY";
                throw new MissingFieldException();
            }

            szSNMPv2GetCommunity = iniZACConfgFile.getValueOfKey("SNMPV2_GET_COMMUNITY", "");
            if (szSNMPv2GetCommunity == "") {
                ERROR_LINE = "SNMPV2_GET_COMMUNITY";
                throw new MissingFieldException();
            }

            // Profile lists start empty; nothing in this constructor loads profiles into them.
            ssidProfileList = new ProfileList<SSIDProfile>();
            securityProfileList = new ProfileList<SecurityProfile>();
            radiusProfileList = new ProfileList<RADIUSProfile>();
            macFilterProfileList = new ProfileList<MACFilteringProfile>();
            l2IsolationProfileList = new ProfileList<L2IsolationProfile>();

            // Reads the raw file a second time, separately from iniZACConfgFile, to collect keys
            // by prefix; it can throw MissingFieldException or ArgumentException with ERROR_LINE
            // set.
            getInfoFromFile(fileZACConfgName);

            String strMaxAPs = iniZACConfgFile.getValueOfKey("MAXIMUM_APS_NUMBER", "");
            // TryParse rejects empty, non-numeric and out-of-int-range text alike, all reported as
            // MAXIMUM_APS_NUMBER; no range check follows, so 0 or a negative count is accepted.
            if (!int.TryParse(strMaxAPs, out maxAPs))
            {
                ERROR_LINE = "MAXIMUM_APS_NUMBER";
                throw new MissingFieldException();
            }

            this.username = "";
            this.password = "";

            apList = new APList();

            // Throws when SELECTED_NIC is empty but returns null when the named adapter is not
            // found, so an adapter name that matches nothing does not stop startup.
            this.networkInterface = getDefaultNetworkInterface(iniZACConfgFile);

            String strWebPort = iniZACConfgFile.getValueOfKey("AP_WEB_PORT", "");
            // Same rule as MAXIMUM_APS_NUMBER: any non-integer fails, and the port value itself is
            // not range-checked.
            if (!int.TryParse(strWebPort, out webPort))
            {
                ERROR_LINE = "AP_WEB_PORT";
                throw new MissingFieldException();
            }
        }

        /// <summary>
        /// Picks the first adapter whose Description equals SELECTED_NIC exactly, that is up, not
        /// flagged loopback, and has a unicast address passing the InterNetwork flag test. The name
        /// comparison sits inside the address loop, so an adapter with no unicast addresses can
        /// never match.
        /// </summary>
        private NetworkInterface getDefaultNetworkInterface(wrapper.IniFileHandler iniFileHandler)
        {

            string selected_nic = iniFileHandler.getValueOfKey("SELECTED_NIC", "");
            if (selected_nic == "")
            {
                ERROR_LINE = "SELECTED_NIC";
                throw new MissingFieldException();
            }

            foreach (NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (!adapter.NetworkInterfaceType.HasFlag(NetworkInterfaceType.Loopback)
                    && adapter.OperationalStatus.HasFlag(OperationalStatus.Up))
                {
                    foreach (var ip in adapter.GetIPProperties().UnicastAddresses)
                    {
                        if (ip.Address.AddressFamily.HasFlag(AddressFamily.InterNetwork)
                            && adapter.Description.Equals(selected_nic))
                        {
                            return adapter;
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Scans every config line; a line is handled by the first prefix it starts with after
        /// trimming, and all other lines are ignored. Values are split on '=', so only the text
        /// between the first and second '=' is kept. A model key with an empty value aborts loading
        /// with ERROR_LINE set to the key part.
        /// </summary>
        private void getInfoFromFile(string configFileName)
        {
            this.supportedModels = new List<string>();
            this.nonMaxStationModels = new List<string>();
            this.nonL2ProfileModels = new List<string>();
            this.hintTable = new Dictionary<string, List<int>>();

            string[] lines = File.ReadAllLines(configFileName);
            foreach (string line in lines)
            {
                if (line.Trim().StartsWith("SUPPORTED_MODEL_"))
                {
                    string[] tmp = line.Trim().Split('=');

                    if (tmp.Length > 1 && !string.IsNullOrWhiteSpace(tmp[1].Trim()))
                    {
                        // Duplicates are dropped with an exact, case-sensitive match, so "AB" and
                        // "ab" are both kept.
                        if (!this.supportedModels.Contains(tmp[1].Trim()))
                        {
                            this.supportedModels.Add(tmp[1].Trim());
                        }
                    }
                    else
                    {
                        ERROR_LINE = tmp[0];
                        throw new MissingFieldException();
                    }
                }
                else if (line.Trim().StartsWith("NON_MAX_STATION_ALLOWED_MODEL_"))
                {
                    string[] tmp = line.Trim().Split('=');

                    if (tmp.Length > 1 && !string.IsNullOrWhiteSpace(tmp[1].Trim()))
                    {
                        if (!this.nonMaxStationModels.Contains(tmp[1].Trim()))
                        {
                            this.nonMaxStationModels.Add(tmp[1].Trim());
                        }
                    }
                    else
                    {
                        ERROR_LINE = tmp[0];
                        throw new MissingFieldException();
                    }
                }
                else if (line.Trim().StartsWith("NON_L2_ISOLATION_MODEL_"))
                {
                    string[] tmp = line.Trim().Split('=');

                    if (tmp.Length > 1 && !string.IsNullOrWhiteSpace(tmp[1].Trim()))
                    {
                        if (!this.nonL2ProfileModels.Contains(tmp[1].Trim()))
                        {
                            this.nonL2ProfileModels.Add(tmp[1].Trim());
                        }
                    }
                    else
                    {
                        ERROR_LINE = tmp[0];
                        throw new MissingFieldException();
                    }
                }
                else if (line.Trim().StartsWith("SHOW_HINT_CONFIG_"))
                {
                    // Only the whole line is trimmed, so "SHOW_HINT_CONFIG_X = 12" leaves a space
                    // in the value that fails the digit check, and a trailing space in the model
                    // name.
                    string[] tmp = line.Trim().Split('=');
                    if (tmp.Length > 1)
                    {
                        // The model is the text after the last underscore:
                        // SHOW_HINT_CONFIG_X200=0357 gives model X200 with hints [0, 3, 5, 7]. A
                        // model name containing an underscore keeps only its last part.
                        string model = tmp[0].Substring(tmp[0].LastIndexOf('_') + 1);
                        List<int> hintValue = new List<int>();
                        // Each character is parsed on its own; any non-digit, or the digit 8 or 9,
                        // throws ArgumentException. An empty value gives an empty list, which
                        // getHintValue treats as out of range.
                        for (int i = 0; i < tmp[1].Length; i++)
                        {
                            int x;
                            if (!int.TryParse(tmp[1][i].ToString(), out x) || x > 7)
                            {
                                ERROR_LINE = tmp[0];
                                throw new ArgumentException();
                            }
                            hintValue.Add(x);
                        }
                        // Add throws ArgumentException if the same model appears in two hint keys.
                        this.hintTable.Add(model, hintValue);
                    }
                    else
                    {
                        ERROR_LINE = tmp[0];
                        throw new MissingFieldException();
                    }
                }
            }
        }

        #region Params relate to iniLanguagePack file

        public bool keyExistsLanguageFile(string key)
        {
            return iniLanguageFile.keyExists(key);
        }

        /// <summary>
        /// Looks up a language string and turns its literal escape pairs into real text. One
        /// leading and one trailing double quote are removed, then \n\r and \r\n are replaced
        /// before single \n and \r, so a pair becomes one line break rather than two. \t becomes
        /// ten spaces, and a doubled backslash becomes one backslash last. Example:
        /// "Line1\r\nLine2" in quotes returns Line1, a NewLine, then Line2.
        /// </summary>
        public string getMsg(string key, string defaultValue = "") 
        {
            string msg = iniLanguageFile.getValueOfKey(key, defaultValue);
            if (msg.StartsWith("\"")) msg = msg.Remove(0, 1);
            if (msg.EndsWith("\""))         msg = msg.Remove(msg.Length - 1, 1);

            msg = msg.Replace("\\n\\r", Environment.NewLine);
            msg = msg.Replace("\\r\\n", Environment.NewLine);
            msg = msg.Replace("\\n", Environment.NewLine);
            msg = msg.Replace("\\t", new string(' ', 10));
            msg = msg.Replace("\\r", Environment.NewLine);
            msg = msg.Replace("\\\\", "\\");

            return msg;
        }

        #endregion


        #region Params relate to Config file

        public bool keyExistsConfigFile(string key)
        {
            return iniZACConfgFile.keyExists(key);
        }

        /// <summary>
        /// Returns the raw config value with no quote or escape handling, unlike getMsg.
        /// </summary>
        public string getValue(string key, string defaultValue = "")
        {
            return iniZACConfgFile.getValueOfKey(key, defaultValue);
        }

        /// <summary>
        /// Changes only the handler's in-memory config; updateConfigFile must follow to persist it.
        /// </summary>
        public bool updateConfigValue(string key, string value)
        {
            return iniZACConfgFile.updateValue(key, value);
        }

        public void updateConfigFile()
        {
            iniZACConfgFile.updateFile();
        }

        public string getCommunity(SnmpSharpNet.SnmpVersion ver)
        {
            switch (ver)
            {
                case SnmpSharpNet.SnmpVersion.Ver1:     return szSNMPv1GetCommunity;
                case SnmpSharpNet.SnmpVersion.Ver2:     return szSNMPv2GetCommunity;
                default:                                return szDefaultCommunity;
            }
        }

        /// <summary>
        /// Writes a community back only when its key already exists, and returns false for Ver3 or
        /// a missing key. The file is saved before the cached field changes, and an exception from
        /// saving propagates out with the field left at its old value. The bool from
        /// updateConfigValue is not checked.
        /// </summary>
        public bool setCommunity(SnmpSharpNet.SnmpVersion ver, string community)
        {
            bool res = false;

            switch (ver) 
            {
                case SnmpSharpNet.SnmpVersion.Ver1:
                    {
                        if (keyExistsConfigFile("SNMPV1_GET_COMMUNITY"))
                        {
                            updateConfigValue("SNMPV1_GET_COMMUNITY", community);
                            updateConfigFile();
                            szSNMPv1GetCommunity = community;
                            res = true;
                        }
                        break;
                    }
                case SnmpSharpNet.SnmpVersion.Ver2:
                    {
                        if (keyExistsConfigFile("SNMPV2_GET_COMMUNITY"))
                        {
                            updateConfigValue("SNMPV2_GET_COMMUNITY", community);
                            updateConfigFile();
                            szSNMPv2GetCommunity = community;
                            res = true;
                        }
                        break;
                    }
                case SnmpSharpNet.SnmpVersion.Ver3:
                    {
                        res = false;
                        break;
                    }
                default:
                    {
                        if (keyExistsConfigFile("DEFAULT_COMMUNITY_STRING"))
                        {
                            updateConfigValue("DEFAULT_COMMUNITY_STRING", community);
                            updateConfigFile();
                            szDefaultCommunity = community;
                            res = true;
                        }
                        break;
                    }
            }
            return res;
        }

        public string getUsername() { return username; }
        public string getPassword() { return password; }

        /// <summary>
        /// These setters change only the in-memory values.
        /// </summary>
        public void setUsername(string username) { this.username = username; }
        public void setPassword(string password) { this.password = password; }

        public string getLanguageFile() { return fileLanguage; }
        public string getLanguage() { return language; }
        public string getCulture() { return culture; }

        #endregion

        #region Profile Lists
        public ProfileList<SSIDProfile> getSSIDList() { return ssidProfileList; }
        public ProfileList<SecurityProfile> getSecurityList() { return securityProfileList; }
        public ProfileList<RADIUSProfile> getRADIUSList() { return radiusProfileList; }
        public ProfileList<MACFilteringProfile> getMACFilterList() { return macFilterProfileList; }
        public ProfileList<L2IsolationProfile> getL2IsolationList() { return l2IsolationProfileList; }
        public APList getAPList() { return apList; }
        #endregion

        #region Network Interface

        /// <summary>
        /// Persists the adapter's Description as SELECTED_NIC, then adopts the object; any
        /// exception, including one from a null argument, returns false with the field unchanged.
        /// </summary>
        public bool setNetworkInterface(NetworkInterface networkInterface)
        {
            try
            {
                if (!keyExistsConfigFile("SELECTED_NIC")) return false;

                // update configuration file
                updateConfigValue("SELECTED_NIC", networkInterface.Description);
                updateConfigFile();

                // update network object
                this.networkInterface = networkInterface;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Uses the startup filter, but requires exactly the InterNetwork family and a non-loopback
        /// address; the first matching adapter is saved and adopted. SELECTED_NIC is checked only
        /// once a match is found, so a missing key and an unknown name both return false.
        /// </summary>
        public bool setNetworkInterface(string networkInterfaceName)
        {
            try
            {
                foreach (NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces())
                {
                    if (!adapter.NetworkInterfaceType.HasFlag(NetworkInterfaceType.Loopback)
                        && adapter.OperationalStatus.HasFlag(OperationalStatus.Up))
                    {
                        foreach (var ip in adapter.GetIPProperties().UnicastAddresses)
                        {
                            if (ip.Address.AddressFamily == AddressFamily.InterNetwork
                                && !System.Net.IPAddress.IsLoopback(ip.Address)
                                && adapter.Description == networkInterfaceName)
                            {
                                // update configuration file
                                // check if key exists
                                if (!keyExistsConfigFile("SELECTED_NIC")) return false;

                                updateConfigValue("SELECTED_NIC", adapter.Description);
                                updateConfigFile();

                                // update network object
                                this.networkInterface = adapter;
                                return true;
                            }
                        }
                    }
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Refreshes the stored adapter by Id from the current adapter list, so status and
        /// addresses reflect the present state. The refreshed adapter is written back through
        /// setNetworkInterface, which rewrites SELECTED_NIC and saves the file on every call; if
        /// that fails, the fresh object is still kept. If no adapter has the Id, the old object is
        /// returned unchanged.
        /// </summary>
        public NetworkInterface getNetworkInterface()
        {
            if (this.networkInterface != null)
            {
                foreach (NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces())
                {
                    if (adapter.Id.Equals(this.networkInterface.Id))
                    {
                        if (!setNetworkInterface(adapter))
                        {
                            this.networkInterface = adapter;
                        }
                        break;
                    }
                }
            }
            return this.networkInterface;
        }
        #endregion

        #region WebPort

        public int getWebPort()
        {
            return this.webPort;
        }

        /// <summary>
        /// Saves the port as text under AP_WEB_PORT before caching it; there is no range check, and
        /// it returns false when the key is missing or the save throws.
        /// </summary>
        public bool setWebPort(int port)
        {
            try
            {
                if (!keyExistsConfigFile("AP_WEB_PORT")) return false;

                updateConfigValue("AP_WEB_PORT", port.ToString());
                updateConfigFile();
                this.webPort = port;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        #endregion

        #region MAXIMUM_APs
        public int MAXIMUM_APs
        {
            get
            {
                return maxAPs;
            }
        }
        #endregion

        public string SelectedModel 
        {
            get { return this.selectedModel; }
            set { this.selectedModel = value; }
        }

        /// <summary>
        /// Case-insensitive; an unlisted model counts as unsupported.
        /// </summary>
        public bool isSupportedModel(string modelName)
        {
            return this.supportedModels.Contains(modelName, StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Inverse lookup, so unlisted models are treated as supporting L2 isolation. This match is
        /// case-sensitive, unlike the other two model checks.
        /// </summary>
        public bool isSupportL2Isolate(string modelName)
        {
            return !this.nonL2ProfileModels.Contains(modelName);
        }

        /// <summary>
        /// Case-insensitive inverse lookup; unlisted models allow the maximum-station setting.
        /// </summary>
        public bool isSupportMaxStationAllowed(string modelName)
        {
            return !this.nonMaxStationModels.Contains(modelName, StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Returns the digit at index profileType for the model, or 7 for an unknown model, an
        /// index outside the list, or any exception such as one from a null model. Example: with
        /// hints [0, 3, 5, 7] for X200, profileType 1 gives 3 and profileType 4 gives 7. The model
        /// lookup is case-sensitive.
        /// </summary>
        public int getHintValue(string model, int profileType)
        {
            try
            {
                if (this.hintTable.ContainsKey(model) && profileType >= 0 && profileType < this.hintTable[model].Count)
                {
                    return this.hintTable[model][profileType];
                }
                else
                {
                    return 7;
                }
            }
            catch (Exception)
            {
                return 7;
            }
        }

        /// <summary>
        /// Static, so it stays readable after a failed initialize when no instance exists; only
        /// this class can set it.
        /// </summary>
        public static string ERROR_LINE
        {
            get { return errLine; }
            private set { errLine = value; }
        }

        /// <summary>
        /// True only when CONFIG_FILE_FORMAT_&lt;model&gt; equals "CLI" exactly, case included, and
        /// the parsed firmware version is at least NEW_VERSION; a missing key gives "" and so
        /// false.
        /// </summary>
        public bool isNewFirmware(string model, string firmwareVersion)
        {
            string flag = this.getValue("CONFIG_FILE_FORMAT_" + model, "");
            double fwVer = UtilCommon.getVersionNumber(firmwareVersion);
            return flag.Equals("CLI") && fwVer >= NEW_VERSION;
        }
    }
}
