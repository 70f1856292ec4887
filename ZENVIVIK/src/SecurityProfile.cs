/*
 * Holds a profile's wireless security settings: mode; WEP authentication, key length, key string
 * and key number; the RADIUS profile name; reauthentication and group-key periods; WPA2 pre-shared
 * key and standard; primary and secondary accounting servers; encryption type; dot11w options;
 * idle timeout; and interim update settings. The mode, WEP, RADIUS, timing and pre-shared key
 * setters validate against the constants below. The accounting, encryption, dot11w, idle and
 * interim setters store input as given. Values persist through save and the BinaryReader
 * constructor, which must read the same fields in the same order; the key number and interim
 * fields are read only for V130 and V140 profile versions.
 */
using System;
using System.IO;
using System.Linq;

namespace ZENVIVIK
{
    /// <summary>
    /// This class is used to store the data for security profile.
    /// </summary>
    public class SecurityProfile : ProfileTemplate
    {
        public const string DISABLE = "Disable";
        /// <summary>
        /// SECURITY_MODE_DEFAULT and SECURITY_MODE_NONE share the value None, so a new profile
        /// starts in the None mode.
        /// </summary>
        public const string SECURITY_MODE_DEFAULT = "None";
        public const string SECURITY_MODE_NONE = "None";
        public const string SECURITY_MODE_WEP = "WEP";
        public const string SECURITY_MODE_WPA2 = "WPA2";
        public const string SECURITY_MODE_WPA2_MIX = "WPA2-Mix";
        /// <summary>
        /// Open is both the default and one of the two named WEP authentication types; the other is
        /// Share.
        /// </summary>
        public const string WEP_AUTHENTICATION_TYPE_DEFAULT = "Open";
        public const string WEP_AUTHENTICATION_TYPE_OPEN = "Open";
        public const string WEP_AUTHENTICATION_TYPE_SHARE = "Share";
        /// <summary>
        /// A new profile uses 128-bit WEP keys. setSecurityString therefore expects 13 ASCII or 26
        /// hex characters until setKeyLength changes the length.
        /// </summary>
        public const int WEP_KEY_LENGTH_DEFAULT = 128;
        public const int WEP_KEY_LENGTH_64 = 64;
        public const int WEP_KEY_LENGTH_128 = 128;
        /// <summary>
        /// Accepted WEP key string lengths are 5 ASCII or 10 hex characters for 64-bit keys, and 13
        /// ASCII or 26 hex characters for 128-bit keys. setSecurityString picks the pair from the
        /// current keyLength.
        /// </summary>
        public const int WEP_KEY_64_ASCII = 5;
        public const int WEP_KEY_64_HEX = 10;
        public const int WEP_KEY_128_ASCII = 13;
        public const int WEP_KEY_128_HEX = 26;
        /// <summary>
        /// Names of the two WPA2 standards; a new profile starts with PSK.
        /// </summary>
        public const string WPA2_STANDARD_PSK = "PSK";
        public const string WPA2_STANDARD_802_1X = "802.1X";
        public const int WPA2_802_1X_RE_AUTH_TIME_UNLIMITED = 0;
        /// <summary>
        /// Inclusive bounds for setReauthTime. A new profile starts at the minimum, 100, which
        /// equals the DEFAULT constant.
        /// </summary>
        public const int WPA2_802_1X_RE_AUTH_TIME_MIN = 100;
        public const int WPA2_802_1X_RE_AUTH_TIME_MAX = 3600;
        public const int WPA2_802_1X_RE_AUTH_TIME_DEFAULT = 100;
        /// <summary>
        /// Inclusive bounds for setGroupKey. A new profile starts at the maximum, 30000, which
        /// equals the DEFAULT constant.
        /// </summary>
        public const int WPA2_802_1X_GROUP_KEY_PERIOD_MIN = 30;
        public const int WPA2_802_1X_GROUP_KEY_PERIOD_MAX = 30000;
        public const int WPA2_802_1X_GROUP_KEY_PERIOD_DEFAULT = 30000;
        /// <summary>
        /// An empty pre-shared key is the starting value, and setPreSharedKey always accepts it.
        /// Any other key must be 8 to 63 characters.
        /// </summary>
        public const string WPA2_PSK_PRE_SHARE_KEY_DEFAULT_VALUE = "";
        public const int WPA2_PSK_PRE_SHARE_KEY_LENGTH_MIN = 8;
        public const int WPA2_PSK_PRE_SHARE_KEY_LENGTH_MAX = 63;
        public const bool ACTIVE_ACCOUNTING_SERVER_DEFAULT = false;
        /// <summary>
        /// Defaults for the encryption type (auto) and the interim update interval (10). Neither
        /// setter checks its input against them.
        /// </summary>
        public const string WPA_ENCRYPT_TYPE_DEFAULT = "auto";
        public const int DEFAULT_INTERIM_UPDATE = 10;

        /// <summary>
        /// The idle timeout and key number are kept as strings, unlike the integer timing fields.
        /// </summary>
        public const string DEFAULT_IDLE_TIMEOUT = "300";
        public const string DEFAULT_KEY_NUM = "1";


        private string mode;
        private string authType;
        /// <summary>
        /// Key length in bits, 64 or 128. setSecurityString validates against it, so the length
        /// must be set before the key string.
        /// </summary>
        private int keyLength;
        private string securityString;
        private string szKeyNum;
        /// <summary>
        /// Name of the RADIUS profile, or Disable when none is set. reauthTime and groupKey hold
        /// the timing values checked by their setters.
        /// </summary>
        private string radiusProfile;
        private int reauthTime;
        private int groupKey;
        /// <summary>
        /// Pre-shared key and standard. The constants name PSK and 802.1X, but setStandard accepts
        /// any non-blank text.
        /// </summary>
        private string preSharedKey;
        private string standard;

        private bool primaryAccountingActive;
        private string primaryAccountingAddress;
        /// <summary>
        /// Accounting ports are strings and, like the addresses and secrets, are stored without
        /// validation.
        /// </summary>
        private string primaryAccountingPort;
        private string primaryAccountingSecret;

        private bool secondaryAccountingActive;
        private string secondaryAccountingAddress;
        private string secondaryAccountingPort;
        private string secondaryAccountingSecret;

        /// <summary>
        /// Encryption type, dot11w settings and idle timeout are free-form strings, passed through
        /// unchanged by their getters and setters.
        /// </summary>
        private string wpaEncryptType;
        private string idle;

        private string dot11wActivate;
        private string dot11wOption;

        /// <summary>
        /// Interim update flag and interval; setActiveInterim can only turn the flag on.
        /// </summary>
        private bool bInterim;
        private int interim_interval;


        /// <summary>
        /// Default constructor
        /// </summary>
        public SecurityProfile()
        {
            /* Set up the mode */
            this.mode = SECURITY_MODE_DEFAULT;

            /* Set up the WEP authentication type */
            this.authType = WEP_AUTHENTICATION_TYPE_DEFAULT;

            /* Set up the key length */
            this.keyLength = WEP_KEY_LENGTH_DEFAULT;

            /* Set up the key string */
            this.securityString = string.Empty;

            // The key number starts at DEFAULT_KEY_NUM. The reading constructor uses the same
            // value for profile versions other than V130 and V140.
            szKeyNum = SecurityProfile.DEFAULT_KEY_NUM;

            /* Set up the RADIUS profile */
            this.radiusProfile = DISABLE;

            /* Set up the reauthentication time */
            this.reauthTime = WPA2_802_1X_RE_AUTH_TIME_MIN;

            /* Set up the group key */
            this.groupKey = WPA2_802_1X_GROUP_KEY_PERIOD_MAX;

            /* Set up the preshared key */
            this.preSharedKey = WPA2_PSK_PRE_SHARE_KEY_DEFAULT_VALUE;

            /* Set up the encrypt standard */
            this.standard = WPA2_STANDARD_PSK;

            /* Set primary accounting to disable */
            this.primaryAccountingActive = ACTIVE_ACCOUNTING_SERVER_DEFAULT;
            // Accounting addresses, ports and secrets start empty rather than null, so save can
            // write them: BinaryWriter.Write throws on a null string.
            this.primaryAccountingAddress = string.Empty;
            this.primaryAccountingPort = string.Empty;
            this.primaryAccountingSecret = string.Empty;

            /* Set secondary accounting to disable */
            this.secondaryAccountingActive = ACTIVE_ACCOUNTING_SERVER_DEFAULT;
            this.secondaryAccountingAddress = string.Empty;
            this.secondaryAccountingPort = string.Empty;
            this.secondaryAccountingSecret = string.Empty;

            // The encryption type starts as auto and the idle timeout as 300, both as strings.
            this.wpaEncryptType = WPA_ENCRYPT_TYPE_DEFAULT;

            // The dot11w settings start empty, and their setters accept any value.
            this.dot11wActivate = string.Empty;
            this.dot11wOption = string.Empty;

            this.idle = SecurityProfile.DEFAULT_IDLE_TIMEOUT;

            // Interim updates start off, with an interval of DEFAULT_INTERIM_UPDATE, which is 10.
            this.bInterim = false;
            this.interim_interval = SecurityProfile.DEFAULT_INTERIM_UPDATE;
        }

        /// <summary>
        /// Copy constructor
        /// </summary>
        /// <param name="profile"></param>
        private SecurityProfile(SecurityProfile profile)
            : base(profile)
        {
            // Every field is a value type or an immutable string, so this member-by-member copy
            // leaves the clone independent of its source. A new field must be added here too.
            this.mode = profile.mode;
            this.authType = profile.authType;
            this.keyLength = profile.keyLength;
            this.securityString = profile.securityString;
            this.szKeyNum = profile.szKeyNum;
            this.radiusProfile = profile.radiusProfile;
            this.reauthTime = profile.reauthTime;
            this.groupKey = profile.groupKey;
            this.preSharedKey = profile.preSharedKey;
            this.standard = profile.standard;

            this.primaryAccountingActive = profile.primaryAccountingActive;
            this.primaryAccountingAddress = profile.primaryAccountingAddress;
            this.primaryAccountingPort = profile.primaryAccountingPort;
            this.primaryAccountingSecret = profile.primaryAccountingSecret;

            this.secondaryAccountingActive = profile.secondaryAccountingActive;
            this.secondaryAccountingAddress = profile.secondaryAccountingAddress;
            this.secondaryAccountingPort = profile.secondaryAccountingPort;
            this.secondaryAccountingSecret = profile.secondaryAccountingSecret;

            this.wpaEncryptType = profile.wpaEncryptType;
            this.dot11wActivate = profile.dot11wActivate;
            this.dot11wOption = profile.dot11wOption;

            this.idle = profile.idle;

            this.bInterim = profile.bInterim;
            this.interim_interval = profile.interim_interval;
        }

        /// <summary>
        /// Create an instance of security profile with data in binary file 
        /// </summary>
        /// <param name="br">binary file handler</param>
        public SecurityProfile(BinaryReader br)
            : base(br)
        {
            // Fields are read in the same order save writes them, after the base constructor has
            // consumed its part of the stream. The branches below depend on Version.
            this.mode = br.ReadString();
            this.authType = br.ReadString();
            this.keyLength = br.ReadInt32();
            this.securityString = br.ReadString();
            // Only for V130 and V140 is a key number read between the key string and the RADIUS
            // profile name. For other versions nothing is read here, and szKeyNum takes
            // DEFAULT_KEY_NUM.
            if (Version == PROFILE_VER.V130_PROFILE || Version == PROFILE_VER.V140_PROFILE)
            {
                szKeyNum = br.ReadString();
            }
            else
            {
                szKeyNum = DEFAULT_KEY_NUM;
            }
            // From here the layout is the same for every version: RADIUS name, two Int32 timings,
            // pre-shared key and standard. Then come the two accounting blocks, each a bool
            // followed by three strings.
            this.radiusProfile = br.ReadString();
            this.reauthTime = br.ReadInt32();
            this.groupKey = br.ReadInt32();
            this.preSharedKey = br.ReadString();
            this.standard = br.ReadString();

            this.primaryAccountingActive = br.ReadBoolean();
            this.primaryAccountingAddress = br.ReadString();
            this.primaryAccountingPort = br.ReadString();
            this.primaryAccountingSecret = br.ReadString();

            this.secondaryAccountingActive = br.ReadBoolean();
            this.secondaryAccountingAddress = br.ReadString();
            this.secondaryAccountingPort = br.ReadString();
            this.secondaryAccountingSecret = br.ReadString();

            // The encryption type, the two dot11w strings and idle follow the accounting blocks
            // for every version.
            this.wpaEncryptType = br.ReadString();

            this.dot11wActivate = br.ReadString();
            this.dot11wOption = br.ReadString();

            this.idle = br.ReadString();

            // The interim flag and interval are read only for V130 and V140. For any other version
            // they keep the C# field defaults, false and 0, because this constructor does not run
            // the default constructor.
            if (Version == PROFILE_VER.V130_PROFILE || Version == PROFILE_VER.V140_PROFILE)
            {
                this.bInterim = br.ReadBoolean();
                this.interim_interval = br.ReadInt32();
            }
        }

        /// <summary>
        /// Get the security mode
        /// </summary>
        /// <returns>security mode</returns>
        public string getMode()
        {
            return this.mode;
        }

        /// <summary>
        /// Get the WEP authentication type
        /// </summary>
        /// <returns>authentication type</returns>
        public string getAuthType()
        {
            return this.authType;
        }

        /// <summary>
        /// Get the WEP key length
        /// </summary>
        /// <returns>key length</returns>
        public int getKeyLength()
        {
            return this.keyLength;
        }

        /// <summary>
        /// Get the WEP key string
        /// </summary>
        /// <returns>WEP key string</returns>
        public string getSecurityString()
        {
            return this.securityString;
        }

        public string getKeyNum()
        {
            // Returns the key number exactly as stored or read. For profiles read with a version
            // other than V130 or V140, this is DEFAULT_KEY_NUM.
            return szKeyNum;
        }

        /// <summary>
        /// Get the WPA2-802.1x RADIUS profile
        /// </summary>
        /// <returns>RADIUS profile</returns>
        public string getRadiusProfile()
        {
            return this.radiusProfile;
        }

        /// <summary>
        /// Get the WPA2 reauthentication time
        /// </summary>
        /// <returns>reauthentication time</returns>
        public int getReauthTime()
        {
            return this.reauthTime;
        }

        /// <summary>
        /// Get the group key update period
        /// </summary>
        /// <returns>group key update period</returns>
        public int getGroupKey()
        {
            return this.groupKey;
        }

        /// <summary>
        /// Get the preshared key
        /// </summary>
        /// <returns>preshared key</returns>
        public string getPreSharedKey()
        {
            return this.preSharedKey;
        }

        /// <summary>
        /// Get the encrypt standard
        /// </summary>
        /// <returns>encrypt standard</returns>
        public string getStandard()
        {
            return this.standard;
        }

        /// <summary>
        /// Check if the primary accounting server is active
        /// </summary>
        /// <returns>primary accounting server is active</returns>
        public bool getPrimaryAccountingActive()
        {
            return this.primaryAccountingActive;
        }

        /// <summary>
        /// Get the address of primary accounting server
        /// </summary>
        /// <returns>primary accounting server's address</returns>
        public string getPrimaryAccountingServerAddress()
        {
            return this.primaryAccountingAddress;
        }

        /// <summary>
        /// Get the port of primary accounting server
        /// </summary>
        /// <returns>primary accounting server's port</returns>
        public string getPrimaryAccountingPort()
        {
            return this.primaryAccountingPort;
        }

        /// <summary>
        /// Get the get the secret of primary accounting server
        /// </summary>
        /// <returns>get the secret of primary accounting server</returns>
        public string getPrimaryAccountingSecret()
        {
            return this.primaryAccountingSecret;
        }

        /// <summary>
        /// Check if the second accounting server is active
        /// </summary>
        /// <returns>second accounting server is active</returns>
        public bool getSecondaryAccountingActive()
        {
            return this.secondaryAccountingActive;
        }

        /// <summary>
        /// Get the address of secondary accounting server
        /// </summary>
        /// <returns>secondary accounting server's address</returns>
        public string getSecondaryAccountingServerAddress()
        {
            return this.secondaryAccountingAddress;
        }

        /// <summary>
        /// Get the port of secondary accounting server
        /// </summary>
        /// <returns>secondary accounting server's port</returns>
        public string getSecondaryAccountingPort()
        {
            return this.secondaryAccountingPort;
        }

        /// <summary>
        /// Get the secret of secondary accounting server
        /// </summary>
        /// <returns>secret of secondary accounting server</returns>
        public string getSecondaryAccountingServerSecret()
        {
            return this.secondaryAccountingSecret;
        }

        public string getWpaEncryptType()
        {
            return this.wpaEncryptType;
        }

        public string getDot11wActivate()
        {
            return this.dot11wActivate;
        }

        public string getDot11wOption()
        {
            return this.dot11wOption;
        }

        public string getIdle()
        {
            return this.idle;
        }

        public bool isActiveInterim()
        {
            return this.bInterim;
        }

        public int getInterimUpdate()
        {
            return this.interim_interval;
        }

        /// <summary>
        /// Set the security mode
        /// </summary>
        /// <param name="mode">security mode</param>
        public void setMode(string mode)
        {
            // Only an empty or whitespace-only mode is rejected. The value is not compared with
            // the SECURITY_MODE constants and is stored untrimmed.
            if (!string.IsNullOrWhiteSpace(mode.Trim()))
            {
                this.mode = mode;
            }
            else
            {
                throw new System.ArgumentException("Security profile : mode cannot be null or empty");
            }
        }

        /// <summary>
        /// Set the WEP authentication type
        /// </summary>
        /// <param name="authType">authentication type</param>
        public void setAuthType(string authType)
        {
            // Same rule as setMode: any non-blank text is stored, not only Open or Share.
            if (!string.IsNullOrWhiteSpace(authType.Trim()))
            {
                this.authType = authType;
            }
            else
            {
                throw new System.ArgumentException("Security profile : authentication type cannot be null or empty");
            }
        }

        /// <summary>
        /// Set the WEP key length
        /// </summary>
        /// <param name="keyLength">key length</param>
        public void setKeyLength(int keyLength)
        {
            // Only exactly 64 or 128 is accepted. Changing the length does not recheck a key
            // string already stored.
            if (keyLength == WEP_KEY_LENGTH_64 || keyLength == WEP_KEY_LENGTH_128)
            {
                this.keyLength = keyLength;
            }
            else
            {
                throw new System.ArgumentException("Security profile : key length must be " + WEP_KEY_LENGTH_64 + " or " + WEP_KEY_LENGTH_128);
            }
        }

        private bool isHexString(string securityString)
        {
            // Returns true when every character is 0-9, A-F or a-f. An empty string also returns
            // true, since the loop never runs; callers check the length first.
            char[] temp = securityString.ToCharArray();
            for (int i = 0; i < temp.Length; i++)
            {
                if ((temp[i] < '0' || temp[i] > '9') &&
                    (temp[i] < 'A' || temp[i] > 'F') &&
                    (temp[i] < 'a' || temp[i] > 'f'))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Set the WEP security key string
        /// </summary>
        /// <param name="securityString">securty key string</param>
        public void setSecurityString(string securityString)
        {
            // An empty key string clears the key without any length check.
            if (securityString == string.Empty)
            {
                this.securityString = securityString;
                return;
            }
            // The accepted lengths follow the current keyLength. For example, with 64 bits, abcde
            // (5 ASCII) and 0123456789 (10 hex) pass, while ghijklmnop (10 non-hex) throws.
            if (this.keyLength == WEP_KEY_LENGTH_64)
            {
                // A length of 5 accepts any characters; only the 10-character form must be
                // hexadecimal.
                if (securityString.Length == WEP_KEY_64_ASCII ||
                    (securityString.Length == WEP_KEY_64_HEX && isHexString(securityString)))
                {
                    this.securityString = securityString;
                }
                else
                {
                    // Nothing is stored on failure, so the previous key string stays in place.
                    throw new System.ArgumentException("Security profile : security string WEP key 1 must be " + WEP_KEY_64_ASCII +
                                                       " ASCII characters or " + WEP_KEY_64_HEX + "hexadecimal characters (" +
                                                       WEP_KEY_LENGTH_64 + "bit WEP key length)");
                }
            }
            else if (this.keyLength == WEP_KEY_LENGTH_128)
            {
                // For 128 bits the key is either 13 characters of any kind or 26 hexadecimal
                // characters.
                if (securityString.Length == WEP_KEY_128_ASCII ||
                    (securityString.Length == WEP_KEY_128_HEX && isHexString(securityString)))
                {
                    this.securityString = securityString;
                }
                else
                {
                    throw new System.ArgumentException("Security profile : security string WEP key 1 must be " + WEP_KEY_128_ASCII +
                                                       " ASCII characters or " + WEP_KEY_128_HEX + "hexadecimal characters (" +
                                                       WEP_KEY_LENGTH_128 + "bit WEP key length)");
                }
            }
        }

        public void setKeyNum(string szKeyNum)
        {
            // The key number is stored as given, with no range or format check.
            this.szKeyNum = szKeyNum;
        }

        /// <summary>
        /// Set the WPA2-802.1x RADIUS profile
        /// </summary>
        /// <param name="radiusProfile">RADIUS profile</param>
        public void setRadiusProfile(string radiusProfile)
        {
            // Checks run in this order, and the first failure throws: blank input; a failure of
            // UtilCommon.checkASCII with bounds 32 and 126; a space; a leading digit; a length
            // outside 1 to 31.
            if (string.IsNullOrWhiteSpace(radiusProfile.Trim()))
            {
                throw new System.ArgumentException("Security profile : radius profile cannot be null or empty");
            }
            if (!UtilCommon.checkASCII(radiusProfile, 32, 126))
            {
                throw new System.ArgumentException("Security profile : radius profile can only have " + 32 + " ~ " +
                               126 + " ASCII characters");
            }
            // Of the characters in the 32-126 range, the ordinary space is the only whitespace,
            // and it is rejected here.
            if (radiusProfile.Contains(' '))
            {
                throw new System.ArgumentException("Security profile : radius profile cannot contain white space");
            }
            // Indexing the first character needs a non-empty string, which the blank check above
            // guarantees.
            if (Char.IsDigit(radiusProfile[0]))
            {
                throw new System.ArgumentException("Security profile : radius profile cannot start with a digit");
            }
            // Example: radius1 passes, while 1radius fails at the digit check. A 32-character name
            // without spaces passes the earlier checks and fails here.
            if (radiusProfile.Length < 1 || radiusProfile.Length > 31)
            {
                throw new System.ArgumentException("Security profile : radius profile must have " + 1 + " - " +
                               31 + " characters");
            }
            // Reached only when all five checks pass. The stored name therefore has 1 to 31
            // characters, passes checkASCII, has no space and does not start with a digit.
            this.radiusProfile = radiusProfile;
        }

        /// <summary>
        /// Set the WPA2 reauthentication time
        /// </summary>
        /// <param name="reauthTime">reauthentication time</param>
        public void setReauthTime(int reauthTime)
        {
            // Inclusive range of 100 to 3600. 99 or 3601 throws and leaves the old value.
            if (reauthTime >= WPA2_802_1X_RE_AUTH_TIME_MIN && reauthTime <= WPA2_802_1X_RE_AUTH_TIME_MAX)
            {
                this.reauthTime = reauthTime;
            }
            else
            {
                throw new System.ArgumentException("Security profile : reauthentication time must be a value between " +
                                                   WPA2_802_1X_RE_AUTH_TIME_MIN + " and " + WPA2_802_1X_RE_AUTH_TIME_MAX);
            }
        }

        /// <summary>
        /// Set the group key update period
        /// </summary>
        /// <param name="groupKey">group key update period</param>
        public void setGroupKey(int groupKey)
        {
            // Inclusive range of 30 to 30000 for the group-key period; 29 or 30001 throws.
            if (groupKey >= WPA2_802_1X_GROUP_KEY_PERIOD_MIN && groupKey <= WPA2_802_1X_GROUP_KEY_PERIOD_MAX)
            {
                this.groupKey = groupKey;
            }
            else
            {
                throw new System.ArgumentException("Security profile : group-key update period must be a value between " +
                                                   WPA2_802_1X_GROUP_KEY_PERIOD_MIN + " and " + WPA2_802_1X_GROUP_KEY_PERIOD_MAX);
            }
        }

        /// <summary>
        /// Set the preshared key
        /// </summary>
        /// <param name="preSharedKey">preshared key</param>
        public void setPreSharedKey(string preSharedKey)
        {
            // An empty key is stored directly, bypassing the 8 to 63 length rule.
            if (preSharedKey == string.Empty)
            {
                this.preSharedKey = preSharedKey;
                return;
            }

            // For example, a 7-character key throws, an 8- or 63-character key is stored, and a
            // 64-character key throws.
            if (preSharedKey.Length >= WPA2_PSK_PRE_SHARE_KEY_LENGTH_MIN &&
                preSharedKey.Length <= WPA2_PSK_PRE_SHARE_KEY_LENGTH_MAX)
            {
                this.preSharedKey = preSharedKey;
            }
            else
            {
                throw new System.ArgumentException("Security profile : pre-shared key must be the string with length between " +
                                                    WPA2_PSK_PRE_SHARE_KEY_LENGTH_MIN + " and " + WPA2_PSK_PRE_SHARE_KEY_LENGTH_MAX);
            }
        }

        /// <summary>
        /// Set the encrypt standard
        /// </summary>
        /// <param name="standard">encrypt standard</param>
        public void setStandard(string standard)
        {
            // Any non-blank text is accepted, not only PSK or 802.1X.
            if (!string.IsNullOrWhiteSpace(standard.Trim()))
            {
                this.standard = standard;
            }
            else
            {
                throw new System.ArgumentException("Security profile : standard string cannot be null or empty");
            }
        }

        /// <summary>
        /// Set the primary accounting server to be active or not
        /// </summary>
        /// <param name="primaryAccountingActive">primary accounting server is active</param>
        public void setPrimaryAccountingActive(bool primaryAccountingActive)
        {
            this.primaryAccountingActive = primaryAccountingActive;
        }

        /// <summary>
        /// Set the primary accounting server
        /// </summary>
        /// <param name="primaryAccountingAddress">primary accounting server</param>
        public void setPrimaryAccountingAddress(string primaryAccountingAddress)
        {
            // The accounting address, port and secret are stored as given. They get none of the
            // range or length checks applied to the WEP, RADIUS and pre-shared key values.
            this.primaryAccountingAddress = primaryAccountingAddress;
        }

        /// <summary>
        /// Set the primary accounting server's port
        /// </summary>
        /// <param name="primaryAccountingPort">primary accounting server's port</param>
        public void setPrimaryAccountingPort(string primaryAccountingPort)
        {
            // The port is a string, so text such as an empty value is kept as is, and
            // getPrimaryAccountingPort returns the same text.
            this.primaryAccountingPort = primaryAccountingPort;
        }

        /// <summary>
        /// Set the primary accounting server's secret
        /// </summary>
        /// <param name="primaryAccountingSecret">primary accounting server's secret</param>
        public void setPrimaryAccountingSecret(string primaryAccountingSecret)
        {
            this.primaryAccountingSecret = primaryAccountingSecret;
        }

        /// <summary>
        /// Set the secondary accounting server to be active or not
        /// </summary>
        /// <param name="secondaryAccountingActive">secondary accounting server is active</param>
        public void setSecondaryAccountingActive(bool secondaryAccountingActive)
        {
            this.secondaryAccountingActive = secondaryAccountingActive;
        }

        /// <summary>
        /// Set the secondary accounting server
        /// </summary>
        /// <param name="secondaryAccountingAddress">secondary accounting server</param>
        public void setSecondaryAccountingAddress(string secondaryAccountingAddress)
        {
            this.secondaryAccountingAddress = secondaryAccountingAddress;
        }

        /// <summary>
        /// Set the secondary accounting server's port
        /// </summary>
        /// <param name="secondaryAccountingPort">secondary accounting server's port</param>
        public void setSecondaryAccountingPort(string secondaryAccountingPort)
        {
            this.secondaryAccountingPort = secondaryAccountingPort;
        }

        /// <summary>
        /// Set the secondary accounting server's secret
        /// </summary>
        /// <param name="secondaryAccountingSecret">secondary accounting server's secret</param>
        public void setSecondaryAccountingSecret(string secondaryAccountingSecret)
        {
            this.secondaryAccountingSecret = secondaryAccountingSecret;
        }

        /// <summary>
        /// The encryption type, dot11w values and idle are stored as given.
        /// </summary>
        public void setWpaEncryptType(string input)
        {
            this.wpaEncryptType = input;
        }

        public void setDot11wActive(string input)
        {
            this.dot11wActivate = input;
        }

        public void setDot11wOption(string input)
        {
            this.dot11wOption = input;
        }

        public void setIdle(string input)
        {
            this.idle = input;
        }

        /// <summary>
        /// This class has no method that sets bInterim back to false.
        /// </summary>
        public void setActiveInterim()
        {
            this.bInterim = true;
        }

        /// <summary>
        /// The interval is stored unchecked; zero or negative values are accepted.
        /// </summary>
        public void setInterimUpdate(int interval)
        {
            this.interim_interval = interval;
        }

        public override bool isSameContent(object obj)
        {
            SecurityProfile o = obj as SecurityProfile;
            if (o != null)
            {
                // After the base comparison, every field is compared, including szKeyNum and the
                // interim pair, with ordinal string equality. A field left out here would let two
                // differing profiles count as the same.
                if (base.isSameContent(obj) && this.mode == o.mode && this.authType == o.authType &&
                    this.keyLength == o.keyLength && this.securityString == o.securityString &&
                    this.szKeyNum == o.szKeyNum &&
                    this.radiusProfile == o.radiusProfile && this.reauthTime == o.reauthTime &&
                    this.groupKey == o.groupKey && this.preSharedKey == o.preSharedKey &&
                    this.standard == o.standard && this.primaryAccountingActive == o.primaryAccountingActive &&
                    this.primaryAccountingAddress == o.primaryAccountingAddress && this.primaryAccountingPort == o.primaryAccountingPort &&
                    this.primaryAccountingSecret == o.primaryAccountingSecret && this.secondaryAccountingActive == o.secondaryAccountingActive &&
                    this.secondaryAccountingAddress == o.secondaryAccountingAddress && this.secondaryAccountingPort == o.secondaryAccountingPort &&
                    this.secondaryAccountingSecret == o.secondaryAccountingSecret && this.wpaEncryptType == o.wpaEncryptType &&
                    this.dot11wActivate == o.dot11wActivate && this.dot11wOption == o.dot11wOption &&
                    this.idle == o.idle && this.bInterim == o.bInterim && this.interim_interval == o.interim_interval)
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        public override void save(BinaryWriter bw)
        {
            base.save(bw);
            // Written after the base fields, in the order the BinaryReader constructor reads them.
            // Any reordering or insertion must be made in both places.
            bw.Write(mode);
            bw.Write(authType);
            bw.Write(keyLength);
            bw.Write(securityString);
            bw.Write(szKeyNum);
            bw.Write(radiusProfile);
            bw.Write(reauthTime);
            bw.Write(groupKey);
            bw.Write(preSharedKey);
            bw.Write(standard);
            // Each accounting block is written as one bool followed by the address, port and
            // secret strings.
            bw.Write(this.primaryAccountingActive);
            bw.Write(this.primaryAccountingAddress);
            bw.Write(this.primaryAccountingPort);
            bw.Write(this.primaryAccountingSecret);
            bw.Write(this.secondaryAccountingActive);
            bw.Write(this.secondaryAccountingAddress);
            bw.Write(this.secondaryAccountingPort);
            bw.Write(this.secondaryAccountingSecret);
            bw.Write(this.wpaEncryptType);
            bw.Write(this.dot11wActivate);
            bw.Write(this.dot11wOption);
            bw.Write(this.idle);
            bw.Write(this.bInterim);
            // The interval goes out as Int32 after the bool flag, matching ReadBoolean followed by
            // ReadInt32 in the reader.
            bw.Write(this.interim_interval);
        }

        public override ProfileTemplate clone()
        {
            // Returns a new independent profile through the private copy constructor, so changes
            // to the clone leave this profile untouched.
            SecurityProfile profile = new SecurityProfile(this);
            return profile;
        }
    }
}
