/*
 * Reads and writes access point settings held in an XML document, where each setting is an element
 * identified by its "name" attribute and holds its data in a "value" attribute. The constructor
 * loads the whole document into memory. The profile getters walk that document to build SSID,
 * security, RADIUS and MAC filtering profile objects, and the four that parse wrap any failure in
 * InvalidDataException. update resolves each given SSID profile's linked profiles through the
 * Resource singleton and overwrites numbered slots, so that SSID i is paired with security, MAC
 * and RADIUS slot i; save then writes the edited document out. Every lookup goes through a
 * recursive search on the name attribute.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using wrapper;

namespace ZENVIVIK
{
    /// <summary>
    /// Keeps the loaded document in memory between loading, reading, updating and saving, so edits
    /// made by update reach disk only when save is called.
    /// </summary>
    public class XMLConfigFile : ConfigFile
    {
        #region file path definitions
        /// <summary>
        /// Values matched against the "name" attribute of elements. Entries containing {0} are
        /// filled with a 1-based slot number by String.Format; for example, SSID_ELEMENT with 3
        /// gives "Profile 3 settings". Constants such as the _NONE, _WEP or _ALLOW ones are the
        /// literal strings stored in "value" attributes, not element names.
        /// </summary>
        public const String BASIC_ELEMENT = "Basic";

        public const String BASIC_RADIO = "Turn Radio On";
        public const String BASIC_OPERATION_MODE = "Operation Mode";
        public const String BASIC_OPERATION_MODE_MBSSID = "MBSSID";
        public const String BASIC_CHANNEL = "Channel";
        public const String BASIC_OUTPUT_POWER = "Output Power";

        /// <summary>
        /// Virtual AP slots are looked up by number when writing, but when reading, all VAPInfo
        /// elements are scanned and matched through their "Profile Num" value, which holds the
        /// 0-based SSID slot index.
        /// </summary>
        public const String VIRTUAL_AP_ELEMENT = "Virtual AP {0} settings";
        public const String VIRTUAL_AP_INFO = "VAPInfo";
        public const String VIRTUAL_AP_SSID_INDEX = "Profile Num";
        public const String VIRTUAL_AP_ENABLE = "VAP Enable";
        public const String VIRTUAL_AP_VLAN_TAG = "Vlan Tag";

        /// <summary>
        /// Inside an SSID slot, the security and MAC profile numbers hold the 0-based index of the
        /// linked slot, or INDEX_MAX when update found no linked profile; the reader adds 1 to turn
        /// them into slot numbers.
        /// </summary>
        public const String SSID_ELEMENT = "Profile {0} settings";
        public const String SSID_NAME = "profile name";
        public const String SSID_SSID = "SSID";
        public const String SSID_STATION = "Max Sta Num";
        public const String SSID_VLAN = "Vlan id";
        public const String SSID_PRO_SEC = "profile Security Num";
        public const String SSID_PRO_MAC = "profile Mac Filter Num";
        public const String SSID_QOS = "WMM";
        /// <summary>
        /// These QoS strings appear in the file; getSSIDProfiles maps them to tokens such as
        /// "WMM_VIDEO" on the profile object, and updateSSIDProfiles maps those tokens back, so
        /// both switches must stay in step.
        /// </summary>
        public const String SSID_QOS_NONE = "None";
        public const String SSID_QOS_WMM = "WMM";
        public const String SSID_QOS_BEST_EFFORT = "WMM-best effort";
        public const String SSID_QOS_BACKGROUND = "WMM-background";
        public const String SSID_QOS_VIDEO = "WMM-Video";
        public const String SSID_QOS_VOICE = "WMM-Voice";
        public const String SSID_BSS = "wireless isolation";
        /// <summary>
        /// The stored flag is inverted against the profile: "enable" here means the SSID is not
        /// hidden.
        /// </summary>
        public const String SSID_HIDDEN = "Broadcast SSID";

        /// <summary>
        /// Security slot values; the reader branches first on Encryption and then on
        /// Authentication, and the writer sets both from the profile's mode and standard.
        /// </summary>
        public const string SEC_ELEMENT = "security profile {0}";
        public const String SEC_NAME = "Sec Profile Name";
        public const String SEC_ENCRYPTION = "Encryption";
        public const String SEC_ENCRYPTION_NONE = "None";
        public const String SEC_ENCRYPTION_WEP = "WEP";
        public const String SEC_ENCRYPTION_TKIP = "TKIP";
        public const String SEC_ENCRYPTION_AES = "AES";
        public const String SEC_ENCRYPTION_AES_TKIP = "AES+TKIP";
        public const String SEC_AUTHENTICATION = "Authentication";
        public const String SEC_AUTHENTICATION_OPEN = "Open System";
        public const String SEC_AUTHENTICATION_SHARE = "Shared Key";
        public const String SEC_AUTHENTICATION_LEGACY = "Legacy 802.1X";
        public const String SEC_AUTHENTICATION_WPA = "WPA with Radius";
        public const String SEC_AUTHENTICATION_WPA2 = "WPA2 with Radius";
        public const String SEC_AUTHENTICATION_WPA2_MIX = "(WPA+WPA2) with Radius";
        public const String SEC_AUTHENTICATION_WPA_PSK = "WPA-PSK";
        public const String SEC_AUTHENTICATION_WPA2_PSK = "WPA2-PSK";
        public const String SEC_AUTHENTICATION_WPA2_MIX_PSK = "(WPA+WPA2)-PSK";
        /// <summary>
        /// The file uses "Shared" while the profile object uses "Share", so both directions
        /// translate between the two.
        /// </summary>
        public const String SEC_AUTH_TYPE = "WEP open type";
        public const String SEC_AUTH_TYPE_OPEN = "Open";
        public const String SEC_AUTH_TYPE_SHARE = "Shared";
        /// <summary>
        /// When reading, the 64 and 128 alpha/hex types also set a key length, and other listed
        /// types are accepted without one. When writing, only 64hex, 64alpha, 128hex and 128alpha
        /// are produced, chosen by the key's character count, with HEX used when there is no
        /// encryption.
        /// </summary>
        public const String SEC_KEY_LENGTH = "Key Type";
        public const String SEC_KEY_LENGTH_HEX = "HEX";
        public const String SEC_KEY_LENGTH_64_ALPHA = "64alpha";
        public const String SEC_KEY_LENGTH_64_HEX = "64hex";
        public const String SEC_KEY_LENGTH_64_PHRASE = "64phrase";
        public const String SEC_KEY_LENGTH_128_ALPHA = "128alpha";
        public const String SEC_KEY_LENGTH_128_HEX = "128hex";
        public const String SEC_KEY_LENGTH_128_PHRASE = "128phrase";
        public const String SEC_KEY_LENGTH_152_ALPHA = "152alpha";
        public const String SEC_KEY_LENGTH_152_HEX = "152hex";
        public const String SEC_KEY_LENGTH_DYNAMIC = "Dynamic";
        /// <summary>
        /// The reader takes Key 1 only when this is "1"; the writer always sets it to 1 and clears
        /// all four keys first, so a WEP key is stored only in Key 1.
        /// </summary>
        public const String SEC_DEFAULT_KEY_NUMBER = "Default Key Number";
        public const String SEC_SECURITY_STRING_1 = "Key 1";
        public const String SEC_SECURITY_STRING_2 = "Key 2";
        public const String SEC_SECURITY_STRING_3 = "Key 3";
        public const String SEC_SECURITY_STRING_4 = "Key 4";
        public const String SEC_PRE_SHARED_KEY = "WPA Pre-Shared Key";
        /// <summary>
        /// Read from and written to SSID slot elements, not security slot elements; it holds the
        /// 0-based RADIUS slot index.
        /// </summary>
        public const String SEC_RAD_INDEX = "profile Radius Num";
        public const String SEC_REAUTH_TIME = "Reauthentication Time (Sec)";
        public const String SEC_GROUP_KEY = "Global-Key Update Per Sec";

        public const string RAD_ELEMENT = "radius profile {0}";
        public const String RAD_NAME = "Radius Profile Name";
        public const String RAD_PRI_ACTIVE = "Authen Primary Active";
        public const String RAD_PRI_ADDRESS = "Authen Primary IP Address";
        public const String RAD_PRI_PORT = "Authen Primary Port";
        public const String RAD_PRI_SECRET = "Authen Primary Secret";
        public const String RAD_SEC_ACTIVE = "Authen Backup Active";
        public const String RAD_SEC_ADDRESS = "Authen Backup IP Address";
        public const String RAD_SEC_PORT = "Authen Backup Port";
        public const String RAD_SEC_SECRET = "Authen Backup Secret";

        /// <summary>
        /// Each MAC filtering slot is spread over three separately named elements: the name, the
        /// access control mode and a local database whose child entries carry "position@address"
        /// values built with MAC_TEMPLATE.
        /// </summary>
        public const string MAC_ELEMENT = "MAC Profile Name {0}";
        public const String MAC_ACT_ELEMENT = "Access Control Mode {0}";
        public const String MAC_DB_ELEMENT = "Local Database {0}";
        public const String MAC_NAME = "Macl Profile Name";
        public const String MAC_ACT = "Access Control Mode";
        public const String MAC_ACT_DISABLE = "Disable";
        public const String MAC_ACT_ALLOW = "Allow Listed";
        public const String MAC_ACT_DENY = "Deny Listed";
        public const String MAC_MAC = "Trusted";
        public const String MAC_TYPE = "MAC";
        public const String MAC_TEMPLATE = "{0}@{1}";

        #endregion

        /// <summary>
        /// Text tokens used for every on/off value in the file.
        /// </summary>
        private const String DISABLE = "disable";
        private const String ENABLE = "enable";
        /// <summary>
        /// The attribute that identifies an element during lookup, and the attribute that carries
        /// its data.
        /// </summary>
        private const String KEY = "name";
        private const String VALUE = "value";
        /// <summary>
        /// Element name and type attribute given to the MAC entries that updateMACProfiles creates.
        /// </summary>
        private const String NAME_ELEMENT_KEY = "key";
        private const String NAME_ATTRIBUTE_TYPE = "type";
        private const int START_INDEX = 1; // first SSID Profile Number 1 to 8
        /// <summary>
        /// Number of slots read by the SSID, security and MAC filtering getters.
        /// </summary>
        private const int COUNT_PRO_SSID = 8;
        /// <summary>
        /// Number of slots read by getRADIUSProfiles; it is also the upper bound of every loop in
        /// the update methods.
        /// </summary>
        private const int COUNT_PRO_RAD = 4;
        /// <summary>
        /// Written as a linked profile index when no security or MAC profile resolves, so the
        /// reader looks for slot INDEX_MAX + 1, which is 256.
        /// </summary>
        private const int INDEX_MAX = 255;
        /// <summary>
        /// The whole parsed document; every lookup and edit works on this instance.
        /// </summary>
        private XmlDocument file;

        /// <summary>
        /// Maps the caller's output power choice to the text stored in the file. The empty key maps
        /// to empty, which makes update skip the write, and any key not listed makes the dictionary
        /// lookup throw KeyNotFoundException.
        /// </summary>
        private Dictionary<string, string> OutputPowerValue = new Dictionary<string, string>() 
        { 
            { string.Empty, string.Empty },
            { "0", "Full" }, 
            { "3", "50%" }, 
            { "6", "25%" }, 
            { "9", "12.5%" }, 
            { "Min", "Min" } 
        };

        

        /// <summary>
        /// Loads the entire document at once; XmlDocument.Load raises its own exceptions for a
        /// missing file or malformed XML, and these are not wrapped here.
        /// </summary>
        public XMLConfigFile(string path)
        {
            // Check Parameter
            if (path == null)
            {
                throw new ArgumentNullException("path");
            }

            // XML-File; cannot be null
            file = new XmlDocument();
            file.Load(path);
        }

        /// <summary>
        /// Searches depth-first in document order and returns every element, including startNode
        /// itself, whose name attribute equals name. It keeps descending below a match, so nested
        /// matches are also returned. The XmlElement check skips attribute scanning for the
        /// document and text nodes, whose Attributes property is null.
        /// </summary>
        private List<XmlElement> getElementsByName(string name, XmlNode startNode)
        {
            List<XmlElement> list = new List<XmlElement>();
            if (startNode is XmlElement)
            {
                foreach (XmlAttribute attr in startNode.Attributes)
                {
                    if (attr.Name.Equals(KEY) && attr.Value.Equals(name))
                    {
                        list.Add(startNode as XmlElement);
                        // XML allows only one attribute per name, so the scan stops once the key
                        // attribute has been seen to match.
                        break;
                    }
                }
            }

            foreach (XmlNode child in startNode.ChildNodes)
            {
                list.AddRange(getElementsByName(name, child));
            }
            return list;
        }

        /// <summary>
        /// Does the same pre-order search as getElementsByName, but stops at the first match and
        /// returns null when nothing under startNode matches, so a caller that passes this result
        /// on can fail with a NullReferenceException.
        /// </summary>
        private XmlElement getFirstElementByName(String name, XmlNode startNode)
        {
            if (startNode is XmlElement)
            {
                foreach (XmlAttribute attr in startNode.Attributes)
                {
                    if (attr.Name.Equals(KEY) && attr.Value.Equals(name))
                    {
                        return startNode as XmlElement;
                    }
                }
            }

            foreach (XmlNode child in startNode.ChildNodes)
            {
                XmlElement tmpNode = getFirstElementByName(name, child);
                if(tmpNode != null){
                    return tmpNode;
                }
            }
            return null;
        }

        /// <summary>
        /// Fails with a NullReferenceException when no element matches or the element lacks the
        /// requested attribute. The getters depend on their catch blocks to turn this into
        /// InvalidDataException, while the update path lets it propagate unwrapped.
        /// </summary>
        private String getFirstValueByName(string name, XmlNode startNode, string valAttrbName)
        {
            return getFirstElementByName(name, startNode).Attributes[valAttrbName].Value;
        }

        /// <summary>
        /// Overwrites the attribute text with value.ToString(), so ints and strings can be passed
        /// alike. A missing element or attribute, or a null value, throws, and the document may
        /// already have been partly edited by then.
        /// </summary>
        private void updateFirstValueByName(string name, XmlNode startNode, string key, object value)
        {
            XmlElement element = getFirstElementByName(name, startNode);
            element.Attributes[key].InnerText = value.ToString();
        }

        /// <summary>
        /// Builds one profile for each of the eight SSID slots, in slot order, whether or not the
        /// slot is in use. Linked security and MAC profiles are resolved by name, and VLAN IDs come
        /// from whichever VAPInfo entry points to the slot.
        /// </summary>
        public List<SSIDProfile> getSSIDProfiles()
        {
            try
            {
                List<SSIDProfile> ssidList = new List<SSIDProfile>();
                // Collected once before the loop because every slot scans the same list of virtual
                // AP entries.
                List<XmlElement> virtStaList = getElementsByName(VIRTUAL_AP_INFO, this.file);

                for (int i = START_INDEX; i <= COUNT_PRO_SSID; i++)
                {
                    SSIDProfile ssidProfile = new SSIDProfile();
                    XmlElement ssidTableProfile = getFirstElementByName(String.Format(SSID_ELEMENT, i), file);
                    ssidProfile.setName(getFirstValueByName(SSID_NAME, ssidTableProfile, VALUE));
                    ssidProfile.setSSID(getFirstValueByName(SSID_SSID, ssidTableProfile, VALUE));
                    ssidProfile.setMaxStationAllowed(Convert.ToInt32(getFirstValueByName(SSID_STATION, ssidTableProfile, VALUE)));
                    foreach (XmlElement virt in virtStaList)
                    {
                        // For SSID slot 3 this looks for the VAPInfo entry whose Profile Num is
                        // "2". When no entry matches, the VLAN ID is left unset.
                        string ssidIndex = getFirstValueByName(VIRTUAL_AP_SSID_INDEX, virt, VALUE);
                        // XML element virtual AP 1 to 8, table index 0 to 7
                        if ((i - 1).ToString().Equals(ssidIndex))
                        {
                            ssidProfile.setVlanID(Convert.ToInt32(getFirstValueByName(SSID_VLAN, virt, VALUE)));
                            break;
                        }
                    }

                    // secruity profile
                    // SSIDPro defined secruity profile number, plus 1 is the right profile number
                    int securityProfileIndex = Convert.ToInt32(getFirstValueByName(SSID_PRO_SEC, ssidTableProfile, VALUE)) + 1;
                    string secProString = String.Format(SEC_ELEMENT, securityProfileIndex);
                    // When the stored index names a slot that does not exist, such as 255 + 1 =
                    // 256, the lookup returns null and the security profile name stays unset
                    // instead of throwing.
                    XmlElement securityProfile = getFirstElementByName(secProString, this.file);
                    if (securityProfile != null)
                    {
                        ssidProfile.setSecurityProfile(this.getFirstValueByName(SEC_NAME, securityProfile, VALUE));
                    }
                    // MAC filter profile
                    int macProfileIndex = Convert.ToInt32(getFirstValueByName(SSID_PRO_MAC, ssidTableProfile, VALUE)) + 1;
                    string macProString = String.Format(MAC_ELEMENT, macProfileIndex);
                    XmlElement macProfile = getFirstElementByName(macProString, this.file);
                    if (macProfile != null)
                    {
                        ssidProfile.setMACFilteringProfile(this.getFirstValueByName(MAC_NAME, macProfile, VALUE));
                    }
                    // Unrecognised QoS text throws inside the try block, so the caller sees it
                    // wrapped as "Invalid config file."
                    switch (getFirstValueByName(SSID_QOS, ssidTableProfile, VALUE))
                    {
                        case SSID_QOS_BEST_EFFORT: ssidProfile.setQoS("WMM_BEST_EFFORT");
                            break;
                        case SSID_QOS_BACKGROUND: ssidProfile.setQoS("WMM_BACKGROUND");
                            break;
                        case SSID_QOS_VIDEO: ssidProfile.setQoS("WMM_VIDEO");
                            break;
                        case SSID_QOS_VOICE: ssidProfile.setQoS("WMM_VOICE");
                            break;
                        case SSID_QOS_WMM: ssidProfile.setQoS(SSID_QOS_WMM);
                            break;
                        case SSID_QOS_NONE: ssidProfile.setQoS(SSID_QOS_NONE);
                            break;
                        default: throw new InvalidDataException(
                                "Unknown QoS: '" + getFirstValueByName(SSID_QOS, ssidTableProfile, VALUE));
                    }
                    // Hidden is true for any stored value other than "enable", including an empty
                    // one.
                    ssidProfile.setHidden(
                        !getFirstValueByName(SSID_HIDDEN, ssidTableProfile, VALUE).Equals(ENABLE));
                    ssidProfile.setIntraBSSBlocking(
                        getFirstValueByName(SSID_BSS, ssidTableProfile, VALUE).Equals(ENABLE));
                    ssidList.Add(ssidProfile);
                }
                return ssidList;
            }
            catch (Exception exc)
            {
                // Any failure, whether a missing element, a non-numeric index or an unknown enum
                // value, is reported this way, with the original exception kept as the inner
                // exception.
                throw new InvalidDataException("Invalid config file.", exc);
            }
        }

        /// <summary>
        /// Reads the eight security slots in order. Encryption selects the branch: None, WEP, or
        /// anything else, which is then read as a WPA family entry through its Authentication
        /// value. For 802.1X entries it also finds the RADIUS profile name through the SSID slots
        /// that reference this security slot.
        /// </summary>
        public List<SecurityProfile> getSecurityProfiles()
        {
            try
            {
                List<SecurityProfile> list = new List<SecurityProfile>();

                for (int index = START_INDEX; index <= COUNT_PRO_SSID; ++index)
                {
                    SecurityProfile profile = new SecurityProfile();
                    XmlElement element = this.getFirstElementByName(
                        String.Format(SEC_ELEMENT, index), this.file);
                    profile.setName(this.getFirstValueByName(SEC_NAME, element, VALUE));

                    switch (getFirstValueByName(SEC_ENCRYPTION, element, VALUE))
                    {
                        // None
                        case SEC_ENCRYPTION_NONE:
                        {
                            profile.setMode("None");
                            break;
                        }
                        // WEP
                        case SEC_ENCRYPTION_WEP:
                        {
                            profile.setMode("WEP");

                            switch (this.getFirstValueByName(SEC_AUTH_TYPE, element, VALUE))
                            {
                                case SEC_AUTH_TYPE_OPEN:
                                    profile.setAuthType(SEC_AUTH_TYPE_OPEN);
                                    break;
                                case SEC_AUTH_TYPE_SHARE:
                                    profile.setAuthType("Share");
                                    break;
                                default:
                                    throw new InvalidDataException(
                                        "Unknown authentication type: '" + this.getFirstValueByName(
                                        SEC_AUTH_TYPE, element, VALUE) + "'.");
                            }
                            // 64-bit and 128-bit types record a length and then jump into the
                            // shared block through goto case, so every accepted type ends up in
                            // the same default key handling.
                            switch (this.getFirstValueByName(SEC_KEY_LENGTH, element, VALUE))
                            {
                                case SEC_KEY_LENGTH_64_ALPHA:
                                case SEC_KEY_LENGTH_64_HEX:
                                    profile.setKeyLength(64);
                                    goto case SEC_KEY_LENGTH_HEX;
                                case SEC_KEY_LENGTH_128_ALPHA:
                                case SEC_KEY_LENGTH_128_HEX:
                                    profile.setKeyLength(128);
                                    goto case SEC_KEY_LENGTH_HEX;
                                case SEC_KEY_LENGTH_HEX:
                                case SEC_KEY_LENGTH_DYNAMIC:
                                case SEC_KEY_LENGTH_64_PHRASE:
                                case SEC_KEY_LENGTH_128_PHRASE:
                                case SEC_KEY_LENGTH_152_ALPHA:
                                case SEC_KEY_LENGTH_152_HEX:
                                    // default key is 1
                                    if (getFirstValueByName(SEC_DEFAULT_KEY_NUMBER, element, VALUE).Equals("1"))
                                    {
                                        profile.setSecurityString(this.getFirstValueByName(SEC_SECURITY_STRING_1, element, VALUE));
                                    }
                                    break;
                                default:
                                    throw new InvalidDataException(
                                        "Unknown key length: '" + this.getFirstValueByName(SEC_KEY_LENGTH, element, VALUE) + "'.");
                            }
                            break;
                        }

                        // Reached for TKIP, AES, AES+TKIP and any other encryption value. Whether
                        // it is accepted depends on the Authentication value read below.
                        default:
                        {
                            var type = this.getFirstValueByName(SEC_AUTHENTICATION, element, VALUE);
                            switch (type)
                            {
                                // The WPA2 and mixed cases set the mode and then jump to the
                                // shared block. Legacy, Open, Shared, WPA and WPA-PSK enter that
                                // block directly and leave the mode unset here.
                                case SEC_AUTHENTICATION_WPA2_PSK:
                                case SEC_AUTHENTICATION_WPA2:
                                    profile.setMode("WPA2");
                                    goto case SEC_AUTHENTICATION_LEGACY;
                                case SEC_AUTHENTICATION_WPA2_MIX_PSK:
                                case SEC_AUTHENTICATION_WPA2_MIX:
                                    profile.setMode("WPA2-Mix");
                                    goto case SEC_AUTHENTICATION_LEGACY;
                                case SEC_AUTHENTICATION_LEGACY:
                                case SEC_AUTHENTICATION_OPEN:
                                case SEC_AUTHENTICATION_SHARE:
                                case SEC_AUTHENTICATION_WPA:
                                case SEC_AUTHENTICATION_WPA_PSK:
                                    {
                                        // The eight SSID slot elements are gathered for every
                                        // accepted authentication type, so a missing SSID slot
                                        // fails the whole read even when only the 802.1X branch
                                        // uses them.
                                        List<XmlElement> ssidSecPro = new List<XmlElement>();
                                        for (int ssidNr = START_INDEX; ssidNr <= COUNT_PRO_SSID; ssidNr++)
                                        {
                                            ssidSecPro.Add(getFirstElementByName(String.Format(SSID_ELEMENT, ssidNr), file));
                                        }

                                        // Authentication is read a second time so that the PSK and
                                        // RADIUS cases can be told apart; the other accepted
                                        // values fall to default and set no standard.
                                        switch (this.getFirstValueByName(SEC_AUTHENTICATION, element, VALUE))
                                        {
                                            case SEC_AUTHENTICATION_WPA2_PSK:
                                            case SEC_AUTHENTICATION_WPA2_MIX_PSK:
                                                profile.setStandard("PSK");
                                                profile.setPreSharedKey(this.getFirstValueByName(SEC_PRE_SHARED_KEY, element, VALUE));
                                                break;
                                            case SEC_AUTHENTICATION_WPA2:
                                            case SEC_AUTHENTICATION_WPA2_MIX:
                                                profile.setStandard("802.1X");
                                                string reauth = this.getFirstValueByName(SEC_REAUTH_TIME, element, VALUE);
                                                int reauthInt = Convert.ToInt32(reauth);
                                                // Values outside 100 to 3600 are silently ignored:
                                                // "3600" is stored, while "50" leaves the
                                                // reauthentication time unset. A non-numeric value
                                                // throws, and the exception is wrapped.
                                                if (reauthInt >= 100 && reauthInt <= 3600)
                                                {
                                                    profile.setReauthTime(reauthInt);
                                                }
                                                string grpKey = this.getFirstValueByName(SEC_GROUP_KEY, element, VALUE);
                                                int grpKeyInt = Convert.ToInt32(grpKey);
                                                // The group key interval is kept only between 30 and
                                                // 30000 inclusive, so "20" is skipped.
                                                if (grpKeyInt >= 30 && grpKeyInt <= 30000)
                                                {
                                                    profile.setGroupKey(grpKeyInt);
                                                }
                                                foreach (XmlElement ssidPro in ssidSecPro)
                                                {
                                                    string seProNr = this.getFirstValueByName(SSID_PRO_SEC, ssidPro, VALUE);
                                                    // SSID slots store the 0-based security index, so a
                                                    // stored "0" refers to security slot 1, which is
                                                    // compared with index.
                                                    int sePro = Convert.ToInt32(seProNr) + 1;

                                                    // Several SSID slots may point at the same security
                                                    // slot; each match calls setRadiusProfile again, so
                                                    // the last matching SSID in slot order decides the
                                                    // result.
                                                    if (sePro == index)
                                                    {
                                                        string porfile = this.getFirstValueByName(SEC_RAD_INDEX, ssidPro, VALUE);
                                                        // The RADIUS index is also 0-based, so "1" resolves
                                                        // to "radius profile 2". A slot that does not exist
                                                        // returns null and is skipped.
                                                        string radioprofile = String.Format(RAD_ELEMENT, ((Convert.ToInt32(porfile)) + 1));
                                                        XmlElement radiusNode = this.getFirstElementByName(radioprofile, this.file);
                                                        if (radiusNode != null)
                                                        {
                                                            profile.setRadiusProfile(this.getFirstValueByName(RAD_NAME, radiusNode, VALUE));
                                                        }
                                                    }
                                                }
                                                break;
                                            default:
                                                break;
                                        }
                                        break;
                                    }
                                default:
                                    throw new InvalidDataException(
                                        "Unknown WPA authentication: '" + this.getFirstValueByName(SEC_AUTHENTICATION, element, VALUE) + "'.");
                            }
                            break;
                        }
                    }

                    list.Add(profile);
                }
                return list;
            }
            catch (Exception exc)
            {
                throw new InvalidDataException("Invalid config file", exc);
            }
        }


        /// <summary>
        /// Reads only the first four RADIUS slots. The address, port and secret of a server are
        /// read only when its active flag is exactly "enable".
        /// </summary>
        public List<RADIUSProfile> getRADIUSProfiles()
        {
            try
            {
                List<RADIUSProfile> list = new List<RADIUSProfile>();
                for (int index = START_INDEX; index <= COUNT_PRO_RAD; ++index)
                {
                    XmlElement element = this.getFirstElementByName(
                        String.Format(RAD_ELEMENT, index), this.file);
                    RADIUSProfile profile = new RADIUSProfile();

                    // name
                    profile.setName(this.getFirstValueByName(RAD_NAME, element, VALUE));

                    // primary server
                    if (this.getFirstValueByName(RAD_PRI_ACTIVE, element, VALUE).Equals(ENABLE))
                    {
                        // full data set
                        string address = this.getFirstValueByName(RAD_PRI_ADDRESS, element, VALUE);
                        string secret = this.getFirstValueByName(RAD_PRI_SECRET, element, VALUE);

                        // active
                        profile.setActivePrimaryServer(true);
                        // port
                        profile.setPrimaryAuthPort(Convert.ToInt32(this.getFirstValueByName(RAD_PRI_PORT, element, VALUE)));

                        // address
                        if (!String.IsNullOrEmpty(address))
                        {
                            // Only non-empty addresses are passed to the IP constructor.
                            profile.setPrimaryServerAddress(new IP(address));
                        }
                        // secret
                        if (!String.IsNullOrEmpty(secret))
                        {
                            profile.setPrimarySecret(secret);
                        }
                    }

                    // seconday server
                    if (this.getFirstValueByName(RAD_SEC_ACTIVE, element, VALUE).Equals(ENABLE))
                    {
                        // full data set
                        string address = this.getFirstValueByName(RAD_SEC_ADDRESS, element, VALUE);
                        string secret = this.getFirstValueByName(RAD_SEC_SECRET, element, VALUE);

                        // active
                        profile.setActiveSecondaryServer(true);
                        // port
                        profile.setSecondaryAuthPort(Convert.ToInt32(this.getFirstValueByName(RAD_SEC_PORT, element, VALUE)));

                        // address
                        if (!String.IsNullOrEmpty(address))
                        {
                            profile.setSecondaryServerAddress(new IP(address));
                        }
                        // secret
                        if (!String.IsNullOrEmpty(secret))
                        {
                            profile.setSecondarySecret(secret);
                        }
                    }

                    list.Add(profile);
                }
                return list;
            }
            catch (Exception exc)
            {
                throw new InvalidDataException("Invalid config file", exc);
            }
        }

        /// <summary>
        /// Reads all eight MAC filtering slots but returns only those whose access control mode is
        /// Allow Listed or Deny Listed, so the list can hold fewer than eight entries. Each
        /// profile's address list is rebuilt from the numbered entries in that slot's local
        /// database.
        /// </summary>
        public List<MACFilteringProfile> getMACFilteringProfiles()
        {
            try
            {
                List<MACFilteringProfile> list = new List<MACFilteringProfile>();
                for (int index = START_INDEX; index <= COUNT_PRO_SSID; ++index)
                {
                    XmlElement nameProfile = this.getFirstElementByName(
                        String.Format(MAC_ELEMENT, index), this.file);
                    XmlElement accessProfile = this.getFirstElementByName(
                        String.Format(MAC_ACT_ELEMENT, index), this.file);
                    XmlElement dataProfile = this.getFirstElementByName(
                        String.Format(MAC_DB_ELEMENT, index), this.file);
                    MACFilteringProfile profile = new MACFilteringProfile();
                    profile.setName(this.getFirstValueByName(MAC_NAME, nameProfile, VALUE));
                    
                    // The starting array comes from the new profile's own list, and database
                    // entries then overwrite it by position. Its length therefore sets how many
                    // positions can be filled.
                    string[] addresses = profile.getMACList().Split(';');

                    // Only entries named "Trusted" are taken from this slot's database element;
                    // the search starts there, so entries in other slots are not picked up.
                    foreach (XmlElement element in this.getElementsByName(MAC_MAC, dataProfile))
                    {
                        String data = element.Attributes[VALUE].Value; // index@mac

                        String[] dataSplit = data.Split('@');

                        // Entries without '@', such as the lone placeholder that updateMACProfiles
                        // writes into an empty database, split into one part and are skipped.
                        if (dataSplit.Length > 1)
                        {
                            // Positions are 1-based, so "3@…" fills addresses[2]. A position
                            // beyond the array length throws, and the exception is wrapped as
                            // invalid data.
                            int position = Convert.ToInt32(dataSplit[0]) - 1;
                            addresses[position] = dataSplit[1];
                        }
                    }
                    String macAddresses = "";
                    
                    foreach (String add in addresses)
                    {
                        macAddresses += add+";";
                    }
                    // Split always yields at least one element, so the joined text ends in at
                    // least one ';' and removing the last character cannot fail. For example, {
                    // "a", "b" } gives "a;b;", which becomes "a;b".
                    profile.setMACList(macAddresses.Substring(0, macAddresses.Length - 1));

                    switch (this.getFirstValueByName(MAC_ACT, accessProfile, VALUE))
                    {
                        // Disabled slots are parsed fully, so their data must still be valid, but
                        // they are not returned.
                        case MAC_ACT_DISABLE:
                            break;
                        case MAC_ACT_ALLOW:
                            profile.setAccessControlType("Allow");
                            list.Add(profile);
                            break;
                        case MAC_ACT_DENY:
                            profile.setAccessControlType("Deny");
                            list.Add(profile);
                            break;
                        default:
                            throw new InvalidDataException(
                                "Unknown access control type: '" + this.getFirstValueByName(MAC_ACT, accessProfile, VALUE) + "'.");
                    }
                }
                return list;
            }
            catch (Exception exc)
            {
                throw new InvalidDataException("Invalid config file", exc);
            }
        }

        /// <summary>
        /// Always returns an empty list; no isolation data is read from the document.
        /// </summary>
        public List<L2IsolationProfile> getL2IsolationProfiles()
        {
            return new List<L2IsolationProfile>();
        }

        /// <summary>
        /// Writes the in-memory document, including any changes made by update, to path.
        /// </summary>
        public void save(string path)
        {
            this.file.Save(path);
        }

        /// <summary>
        /// Applies the given SSID list to the loaded document without saving it. From the
        /// per-device arrays it uses only index 0, so each array must have at least one element.
        /// Exceptions from here are not wrapped, and a failure partway through leaves the earlier
        /// edits in the document.
        /// </summary>
        public void update(List<SSIDProfile> ssidProfileList, bool[] activeRadios, string[] selectedChannels, string[] selectedOutputPower)
        {
            // update profiles
            this.updateMACProfiles(ssidProfileList);
            // Each updater writes the slot numbered by the SSID's position in the list, which
            // keeps security, MAC and RADIUS slot i paired with SSID slot i, the pairing that
            // updateSSIDProfiles records as index i - 1.
            this.updateRADIUSProfiles(ssidProfileList);
            this.updateSecurityProfiles(ssidProfileList);
            this.updateSSIDProfiles(ssidProfileList);

            // update basic settings
            XmlElement basicElement = getFirstElementByName(BASIC_ELEMENT, file);
            // The radio flag and the MBSSID operation mode are always written. Channel and output
            // power are written only when a value was chosen.
            updateFirstValueByName(BASIC_RADIO, basicElement, VALUE, activeRadios[0] ? ENABLE : DISABLE);
            updateFirstValueByName(BASIC_OPERATION_MODE, basicElement, VALUE, BASIC_OPERATION_MODE_MBSSID);
            if (selectedChannels[0] != string.Empty)
            {
                updateFirstValueByName(BASIC_CHANNEL, basicElement, VALUE, selectedChannels[0]);       
            }
            // Passes the selected string to the OutputPowerValue table; a null entry throws
            // NullReferenceException here, and a value missing from the table throws
            // KeyNotFoundException.
            string oPower = OutputPowerValue[selectedOutputPower[0].ToString()];
            if (oPower != string.Empty)
            {
                updateFirstValueByName(BASIC_OUTPUT_POWER, basicElement, VALUE, oPower);
            }      
        }

        /// <summary>
        /// Writes each non-null SSID profile into SSID slot i and enables virtual AP i. A null
        /// entry only disables virtual AP i, leaving the SSID slot's old values in place. Slots
        /// beyond the list length, or beyond COUNT_PRO_RAD, are left as they are.
        /// </summary>
        private void updateSSIDProfiles(List<SSIDProfile> ssidProfileList)
        {
            Resource res = Resource.getInstance();
            ProfileList<SecurityProfile> securityList = res.getSecurityList();
            ProfileList<MACFilteringProfile> macList = res.getMACFilterList();

            for (int i = START_INDEX; i <= COUNT_PRO_RAD && i <= ssidProfileList.Count; i++)
            {
                SSIDProfile ssid = ssidProfileList[i - 1];
                
                if (ssid != null)
                {
                    XmlElement ssidElement = getFirstElementByName(String.Format(SSID_ELEMENT, i), file);

                    XmlElement virtApElement = getFirstElementByName(String.Format(VIRTUAL_AP_ELEMENT, i), file);
                    // Points virtual AP i at SSID slot i using the 0-based index that
                    // getSSIDProfiles matches on.
                    updateFirstValueByName(VIRTUAL_AP_SSID_INDEX, virtApElement, VALUE, i - 1);
                    updateFirstValueByName(VIRTUAL_AP_ENABLE, virtApElement, VALUE, ENABLE);
                    updateFirstValueByName(VIRTUAL_AP_VLAN_TAG, virtApElement, VALUE, ENABLE);

                    updateFirstValueByName(SSID_NAME, ssidElement, VALUE, ssid.getName());
                    updateFirstValueByName(SSID_SSID, ssidElement, VALUE, ssid.getSSID());
                    // The VLAN ID is written under the virtual AP element, not the SSID element,
                    // which mirrors where getSSIDProfiles reads it.
                    updateFirstValueByName(SSID_VLAN, virtApElement, VALUE, (ssid.getVlanID()).ToString());

                    updateFirstValueByName(SSID_STATION, ssidElement, VALUE, ssid.getMaxStationAllowed());
                    // The link is written as i - 1 only when the named security profile resolves
                    // for the SSID's model, which is the same condition under which
                    // updateSecurityProfiles fills slot i; otherwise INDEX_MAX marks it as
                    // unlinked.
                    updateFirstValueByName(SSID_PRO_SEC, ssidElement, VALUE, 
                        (securityList.getProfile(ssid.getSecurityProfile(), ssid.getModel()) != null) ? i - 1 : INDEX_MAX);
                    updateFirstValueByName(SSID_PRO_MAC, ssidElement, VALUE, 
                        (macList.getProfile(ssid.getMACFilteringProfile(), ssid.getModel()) != null) ? i - 1 : INDEX_MAX);
                    // Always links RADIUS slot i, even when updateRADIUSProfiles wrote nothing
                    // there because the security profile is not 802.1X.
                    updateFirstValueByName(SEC_RAD_INDEX, ssidElement, VALUE, i - 1);
                    string qos = null;
                    // This is the reverse of the QoS mapping in getSSIDProfiles. An unknown token
                    // throws before the QoS attribute is changed, but after the earlier attributes
                    // of this slot have already been written.
                    switch (ssid.getQoS())
                    {
                        case "None": qos = SSID_QOS_NONE;
                            break;
                        case SSID_QOS_WMM: qos = SSID_QOS_WMM;
                            break;
                        case "WMM_BACKGROUND": qos = SSID_QOS_BACKGROUND;
                            break;
                        case "WMM_BEST_EFFORT": qos = SSID_QOS_BEST_EFFORT;
                            break;
                        case "WMM_VIDEO": qos = SSID_QOS_VIDEO;
                            break;
                        case "WMM_VOICE": qos = SSID_QOS_VOICE;
                            break;
                        default: throw new InvalidDataException("Unknown QoS: '" + ssid.getQoS() + "'.");
                    }
                    updateFirstValueByName(SSID_QOS, ssidElement, VALUE, qos);
                    // Inverted on purpose: a hidden SSID is stored with Broadcast SSID disabled.
                    updateFirstValueByName(SSID_HIDDEN, ssidElement, VALUE, ssid.getHidden() ? DISABLE : ENABLE);
                    updateFirstValueByName(SSID_BSS, ssidElement, VALUE, ssid.getIntraBSSBlocking() ? ENABLE : DISABLE);
                }
                else
                {// disable the virtual AP, so the receiver can see that the SSID profile is empty
                    XmlElement virtApElement = getFirstElementByName(String.Format(VIRTUAL_AP_ELEMENT, i), file);
                    updateFirstValueByName(VIRTUAL_AP_ENABLE, virtApElement, VALUE, DISABLE);
                }
            }
        }
        
        /// <summary>
        /// Rewrites security slot i for each non-null SSID whose named security profile resolves,
        /// and leaves slots without a resolved profile untouched. Default key number and all four
        /// keys are reset first, so values from an earlier profile do not carry over.
        /// </summary>
        private void updateSecurityProfiles(List<SSIDProfile> ssidProfileList)
        {
            Resource res = Resource.getInstance();
            ProfileList<SecurityProfile> securityList = res.getSecurityList();

            for (int i = START_INDEX; i <= COUNT_PRO_RAD && i <= ssidProfileList.Count; i++)
            {
                SSIDProfile ssid = ssidProfileList[i - 1];
                
                if (ssid != null)
                {
                    SecurityProfile sec = securityList.getProfile(ssid.getSecurityProfile(), ssid.getModel());
                    if (sec != null)
                    {
                        XmlElement secElement = getFirstElementByName(String.Format(SEC_ELEMENT, i), file);
                        updateFirstValueByName(SEC_NAME, secElement, VALUE, sec.getName());
                        updateFirstValueByName(SEC_DEFAULT_KEY_NUMBER, secElement, VALUE, 1);
                        updateFirstValueByName(SEC_SECURITY_STRING_1, secElement, VALUE, string.Empty);
                        updateFirstValueByName(SEC_SECURITY_STRING_2, secElement, VALUE, string.Empty);
                        updateFirstValueByName(SEC_SECURITY_STRING_3, secElement, VALUE, string.Empty);
                        updateFirstValueByName(SEC_SECURITY_STRING_4, secElement, VALUE, string.Empty);

                        switch (sec.getMode())
                        {
                            // With no encryption, authentication is written as Open System and key
                            // type as HEX.
                            case "None":
                                {
                                    updateFirstValueByName(SEC_AUTHENTICATION, secElement, VALUE, SEC_AUTHENTICATION_OPEN);
                                    updateFirstValueByName(SEC_ENCRYPTION, secElement, VALUE, SEC_ENCRYPTION_NONE);
                                    updateFirstValueByName(SEC_KEY_LENGTH, secElement, VALUE, SEC_KEY_LENGTH_HEX);
                                    break;
                                }
                            case "WEP":
                                {
                                    updateFirstValueByName(SEC_AUTHENTICATION, secElement, VALUE, SEC_AUTHENTICATION_OPEN);
                                    updateFirstValueByName(SEC_ENCRYPTION, secElement, VALUE, SEC_ENCRYPTION_WEP);
                                    

                                    // The profile's "Share" becomes the file's "Shared"; any other
                                    // value throws.
                                    switch (sec.getAuthType())
                                    {
                                        case SEC_AUTH_TYPE_OPEN:
                                            updateFirstValueByName(SEC_AUTH_TYPE, secElement, VALUE, SEC_AUTH_TYPE_OPEN);
                                            break;
                                        case "Share":
                                            updateFirstValueByName(SEC_AUTH_TYPE, secElement, VALUE, SEC_AUTH_TYPE_SHARE);
                                            break;
                                        default:
                                            throw new InvalidDataException("Unknown authentication type: '" + sec.getAuthType() + "'.");
                                    }

                                    // The key type is chosen from the key's character count: 10
                                    // gives 64hex, 5 gives 64alpha, 26 gives 128hex and 13 gives
                                    // 128alpha. For example, a 26-character key is stored as
                                    // 128hex, and reading it back yields a key length of 128. Any
                                    // other length throws.
                                    switch (sec.getSecurityString().Length)
                                    {
                                        case 10:
                                            updateFirstValueByName(SEC_KEY_LENGTH, secElement, VALUE, SEC_KEY_LENGTH_64_HEX);
                                            break;
                                        case 5:
                                            updateFirstValueByName(SEC_KEY_LENGTH, secElement, VALUE, SEC_KEY_LENGTH_64_ALPHA);
                                            break;
                                        case 26:
                                            updateFirstValueByName(SEC_KEY_LENGTH, secElement, VALUE, SEC_KEY_LENGTH_128_HEX);
                                            break;
                                        case 13:
                                            updateFirstValueByName(SEC_KEY_LENGTH, secElement, VALUE, SEC_KEY_LENGTH_128_ALPHA);
                                            break;
                                        default:
                                            throw new InvalidDataException(
                                                "Invalid security string length: '" +
                                                sec.getSecurityString().Length + "'.");
                                    }

                                    updateFirstValueByName(SEC_SECURITY_STRING_1, secElement, VALUE, sec.getSecurityString());
                                    break;
                                }
                            // WPA2 is stored with AES encryption and WPA2-Mix with AES+TKIP. The
                            // standard then chooses between the RADIUS form, which carries
                            // reauthentication and group key intervals, and the PSK form, which
                            // carries the pre-shared key.
                            case "WPA2":
                                {
                                    switch (sec.getStandard())
                                    {
                                        case "802.1X":
                                            updateFirstValueByName(SEC_AUTHENTICATION, secElement, VALUE, SEC_AUTHENTICATION_WPA2);
                                            updateFirstValueByName(SEC_ENCRYPTION, secElement, VALUE, SEC_ENCRYPTION_AES);
                                            // These intervals are written unchecked, but
                                            // getSecurityProfiles keeps them only within 100 to
                                            // 3600 and 30 to 30000, so values outside those ranges
                                            // are lost on the next read.
                                            updateFirstValueByName(SEC_REAUTH_TIME, secElement, VALUE, sec.getReauthTime());
                                            updateFirstValueByName(SEC_GROUP_KEY, secElement, VALUE, sec.getGroupKey());
                                            break;
                                        case "PSK":
                                            updateFirstValueByName(SEC_AUTHENTICATION, secElement, VALUE, SEC_AUTHENTICATION_WPA2_PSK);
                                            updateFirstValueByName(SEC_ENCRYPTION, secElement, VALUE, SEC_ENCRYPTION_AES);
                                            updateFirstValueByName(SEC_PRE_SHARED_KEY, secElement, VALUE, sec.getPreSharedKey());
                                            break;
                                        default:
                                            throw new InvalidDataException("Unknown standard: '" + sec.getStandard() + "'.");
                                    }
                                    break;
                                }
                            case "WPA2-Mix":
                                {
                                    switch (sec.getStandard())
                                    {
                                        case "802.1X":
                                            updateFirstValueByName(SEC_AUTHENTICATION, secElement, VALUE, SEC_AUTHENTICATION_WPA2_MIX);
                                            updateFirstValueByName(SEC_ENCRYPTION, secElement, VALUE, SEC_ENCRYPTION_AES_TKIP);
                                            updateFirstValueByName(SEC_REAUTH_TIME, secElement, VALUE, sec.getReauthTime());
                                            updateFirstValueByName(SEC_GROUP_KEY, secElement, VALUE, sec.getGroupKey());
                                            break;
                                        case "PSK":
                                            updateFirstValueByName(SEC_AUTHENTICATION, secElement, VALUE, SEC_AUTHENTICATION_WPA2_MIX_PSK);
                                            updateFirstValueByName(SEC_ENCRYPTION, secElement, VALUE, SEC_ENCRYPTION_AES_TKIP);
                                            updateFirstValueByName(SEC_PRE_SHARED_KEY, secElement, VALUE, sec.getPreSharedKey());
                                            break;
                                        default:
                                            throw new InvalidDataException("Unknown standard: '" + sec.getStandard() + "'.");
                                    }
                                    break;
                                }
                            default:
                                throw new InvalidDataException("Unknown security mode: '" + sec.getMode() + "'.");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes RADIUS slot i only when SSID i's security profile resolves and uses the "802.1X"
        /// standard. The RADIUS profile is looked up by the name and model stored on the security
        /// profile, not on the SSID.
        /// </summary>
        private void updateRADIUSProfiles(List<SSIDProfile> ssidProfileList)
        {
            Resource res = Resource.getInstance();
            ProfileList<SecurityProfile> securityList = res.getSecurityList();
            ProfileList<RADIUSProfile> radiusList = res.getRADIUSList();

            for (int i = START_INDEX; i <= COUNT_PRO_RAD && i <= ssidProfileList.Count; i++)
            {
                SSIDProfile ssid = ssidProfileList[i - 1];
                
                if (ssid != null)
                {
                    SecurityProfile sec = securityList.getProfile(ssid.getSecurityProfile(), ssid.getModel());

                    if (sec != null && sec.getStandard().Equals("802.1X"))
                    {
                        RADIUSProfile rad = radiusList.getProfile(sec.getRadiusProfile(), sec.getModel());
                        if (rad != null)
                        {
                            // Slot i matches the RADIUS index i - 1 that updateSSIDProfiles writes
                            // for the same SSID.
                            XmlElement radElement = getFirstElementByName(String.Format(RAD_ELEMENT, i), file);
                            updateFirstValueByName(RAD_NAME, radElement, VALUE, rad.getName());

                            if (rad.getActivePrimaryServer())
                            {
                                updateFirstValueByName(RAD_PRI_ACTIVE, radElement, VALUE, ENABLE);
                                updateFirstValueByName(RAD_PRI_ADDRESS, radElement, VALUE, rad.getPrimaryServerAddress());
                                updateFirstValueByName(RAD_PRI_PORT, radElement, VALUE, rad.getPrimaryAuthPort());
                                updateFirstValueByName(RAD_PRI_SECRET, radElement, VALUE, rad.getPrimarySecret());
                            }
                            else
                            {
                                // An inactive server only has its flag switched off; its old
                                // address, port and secret stay in the file.
                                updateFirstValueByName(RAD_PRI_ACTIVE, radElement, VALUE, DISABLE);
                            }

                            if (rad.getActiveSecondaryServer())
                            {
                                updateFirstValueByName(RAD_SEC_ACTIVE, radElement, VALUE, ENABLE);
                                updateFirstValueByName(RAD_SEC_ADDRESS, radElement, VALUE, rad.getSecondaryServerAddress());
                                updateFirstValueByName(RAD_SEC_PORT, radElement, VALUE, rad.getSecondaryAuthPort());
                                updateFirstValueByName(RAD_SEC_SECRET, radElement, VALUE, rad.getSecondarySecret());
                            }
                            else
                            {
                                updateFirstValueByName(RAD_SEC_ACTIVE, radElement, VALUE, DISABLE);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes MAC filtering slot i for each non-null SSID whose named MAC profile resolves.
        /// Only Allow and Deny types are accepted, so a profile of any other type makes update
        /// throw.
        /// </summary>
        private void updateMACProfiles(List<SSIDProfile> ssidProfileList)
        {
            Resource res = Resource.getInstance();
            ProfileList<MACFilteringProfile> macFilterList = res.getMACFilterList();

            for (int i = START_INDEX; i <= COUNT_PRO_RAD && i <= ssidProfileList.Count; i++)
            {
                SSIDProfile ssid = ssidProfileList[i - 1];
                
                if (ssid != null)
                {
                    MACFilteringProfile mac = macFilterList.getProfile(ssid.getMACFilteringProfile(), ssid.getModel());
                    if (mac != null)
                    {
                        XmlElement macElement = getFirstElementByName(String.Format(MAC_ELEMENT, i), file);
                        XmlElement macActElement = getFirstElementByName(String.Format(MAC_ACT_ELEMENT, i), file);
                        XmlElement macDbElement = getFirstElementByName(String.Format(MAC_DB_ELEMENT, i), file);

                        updateFirstValueByName(MAC_NAME, macElement, VALUE, mac.getName());

                        string macAct = null;
                        switch (mac.getAccessControlType())
                        {
                            case "Allow":
                                macAct = MAC_ACT_ALLOW;
                                break;
                            case "Deny":
                                macAct = MAC_ACT_DENY;
                                break;
                            default:
                                throw new InvalidDataException("Unknown access control type: '" + mac.getAccessControlType() + "'.");
                        }

                        updateFirstValueByName(MAC_ACT, macActElement, VALUE, macAct);

                        // Setting IsEmpty to true removes all existing children of the local
                        // database element, so each update rebuilds the list from scratch.
                        macDbElement.IsEmpty = true;

                        String[] addresses = mac.getMACList().Split(';');
                        // Entries carry their 1-based position in the list, for example "2@…" for
                        // the second address, so getMACFilteringProfiles can put each one back in
                        // the same place. All-zero entries are not written, which leaves their
                        // positions as they were in the reader's starting list.
                        for (int j = START_INDEX; j <= addresses.Length; j++)
                        {
                             if (!addresses[j - 1].Equals("00:00:00:00:00:00"))
                             {
                                 XmlElement element = file.CreateElement(NAME_ELEMENT_KEY);
                                 element.SetAttribute(KEY, MAC_MAC);
                                 element.SetAttribute(VALUE, String.Format(MAC_TEMPLATE, j, addresses[j - 1]));
                                 element.SetAttribute(NAME_ATTRIBUTE_TYPE, MAC_TYPE);
                                 macDbElement.AppendChild(element);
                             }
                        }
                        // When every address was skipped, one placeholder entry without '@' is
                        // added so the database keeps a child. The reader ignores it because it
                        // does not split into two parts.
                        if (macDbElement.ChildNodes.Count == 0)
                        {
                            XmlElement element = file.CreateElement(NAME_ELEMENT_KEY);
                            element.SetAttribute(KEY, MAC_MAC);
                            element.SetAttribute(VALUE, "00:00:00:00:00:00");
                            element.SetAttribute(NAME_ATTRIBUTE_TYPE, MAC_TYPE);
                            macDbElement.AppendChild(element);
                        }
                        
                    }
                }
            }
        }
    }
}
