/*
 * Turns the device's security profile command lines into a SecurityProfile and, once server-auth
 * lines appear, a RADIUSProfile, then writes them back as a command block. parse splits each
 * trimmed line on single spaces and dispatches on the first token, translating CLI words into
 * profile labels such as "WPA2-Mix" or "802.1X"; writeToStream maps those labels back. Lines must
 * come in device order: the name line has to precede any server-auth line, because the RADIUS
 * profile copies the name when it is created. Call getSecurityProfile after parsing so the RADIUS
 * name is linked in.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace ZENVIVIK
{
    // <summary>
    // Responsible for processing security profile commands.
    // This class was designed to mimic the behavior of the RFS in processing commands.
    // The caller feeds the processor one a time using the parse method (using input from the RFS).
    // Every command that is not a part of a security profile will be saved in the unknownCommands
    // list (these commands will be appended to the end of the profile when the profile is loaded onto the RFS).
    // </summary>
    public class SecurityCommandProcessor : CommandProcessor
    {
        public const string SEC_NAME = "wlan-security-profile";
        public const string SEC_MODE = "mode";
        public const string SEC_MODE_NONE = "none";
        public const string SEC_MODE_WEP = "wep";
        public const string SEC_MODE_WPA2 = "wpa2";
        public const string SEC_MODE_WPA2_MIX = "wpa2-mix";
        public const string SEC_AUTH_TYPE = "wep-auth-type";
        public const string SEC_AUTH_TYPE_OPEN = "open";
        public const string SEC_AUTH_TYPE_SHARE = "share";
        public const string SEC_KEY_LENGTH = "wep";
        /// <summary>
        /// Formatted with the key length, e.g. 128 gives "wep 128 default-key 1"; parse reads that
        /// line back through the SEC_KEY_LENGTH case because its first token is "wep".
        /// </summary>
        public const string SEC_KEY_LENGTH_TEMPLATE = SEC_KEY_LENGTH + " {0} default-key 1";
        // this is the portion of the security key command all by itself
        public const string SEC_KEY = "wep-key";
        // this is the start of the command when the key num and value is supplied
        public const string SEC_KEY_1 = "wep-key 1";        
        public const string SEC_ENCRYPT = "wpa-encrypt";
        public const string SEC_ENCRYPT_AUTO = "wpa-encrypt auto";
        public const string SEC_DOT11W = "dot11w";
        public const string SEC_DOT11W_OPTION = "dot11w-op";
        public const string SEC_WPA_EXTERNAL = "eap external";
        public const string SEC_PRE_AUTH = "wpa2-preauth";
        public const string SEC_IDLE = "idle";
        public const string SEC_STANDARD_802_1X_AUTH_METHOD = "eap";
        public const string SEC_PRE_SHARED_KEY = "wpa-psk";
        public const string SEC_STANDARD_802_1X = "dot1x-eap";
        public const string SEC_REAUTH_TIME = "reauth";
        public const string SEC_GROUP_KEY = "group-key";  // Group Key Interval

        public const string RAD_NAME_PREFIX = "RAD_";  // as seen on the GUI
        public const string RAD_SERVER_AUTH = "server-auth";
        public const string RAD_PRI = RAD_SERVER_AUTH + " 1";
        public const string RAD_PRI_ACTIVATE = RAD_PRI + " activate";
        /// <summary>
        /// Filled with address, port and secret through string.Format, e.g. address A, port P,
        /// secret S gives "server-auth 1 ip address A port P secret S".
        /// </summary>
        public const string RAD_PRI_TEMPLATE = RAD_PRI + " ip address {0} port {1} secret {2}";
        public const string RAD_SEC = RAD_SERVER_AUTH + " 2";
        public const string RAD_SEC_ACTIVATE = RAD_SEC + " activate";
        public const string RAD_SEC_TEMPLATE = RAD_SEC + " ip address {0} port {1} secret {2}";

        public const string SERVER_ACCT = "server-acct";
        public const string PRI_SERVER_ACCT = SERVER_ACCT + " 1";  // primary
        public const string PRI_SERVER_ACCT_ACTIVATE = PRI_SERVER_ACCT + " activate";
        /// <summary>
        /// Same layout as the server-auth templates, so parse reads the accounting address, port
        /// and secret from tokens 4, 6 and 8.
        /// </summary>
        public const string PRI_SERVER_ACCT_TEMPLATE = PRI_SERVER_ACCT + " ip address {0} port {1} secret {2}";
        public const string SEC_SERVER_ACCT = SERVER_ACCT + " 2";  // secondary
        public const string SEC_SERVER_ACCT_ACTIVATE = SEC_SERVER_ACCT + " activate";
        public const string SEC_SERVER_ACCT_TEMPLATE = SEC_SERVER_ACCT + " ip address {0} port {1} secret {2}";

        public const string INTERIM_UPDATE_PREFIX = "accounting";
        public const string INTERIM_UPDATE_ACTIVATE = INTERIM_UPDATE_PREFIX + " interim-update";
        /// <summary>
        /// Formats the interval, e.g. 30 gives "accounting interim-interval 30", which parse reads
        /// back from token 2.
        /// </summary>
        public const string INTERIM_UPDATE_INTERVAL = INTERIM_UPDATE_PREFIX + " interim-interval {0}";

        private SecurityProfile secProfile;
        /// <summary>
        /// Stays null until a server-auth line is parsed, unless the two-argument constructor
        /// supplies one; getSecurityProfile and writeToStream both check for null.
        /// </summary>
        private RADIUSProfile radProfile;
        /// <summary>
        /// Lines are stored trimmed and in arrival order, and are written back indented just before
        /// the closing "!".
        /// </summary>
        private List<string> unknownCommands; // holds all commands that are not a part of the security profile

        public SecurityCommandProcessor()
        {
            secProfile = new SecurityProfile();
            unknownCommands = new List<string>();            
        }

        public SecurityCommandProcessor(SecurityProfile secProfile)
        {
            if (secProfile == null)
            {
                throw new ArgumentNullException("secProfile");
            }
            this.secProfile = secProfile;
            unknownCommands = new List<string>();
        }

        public SecurityCommandProcessor(SecurityProfile secProfile, RADIUSProfile radProfile)
        {
            if (secProfile == null)
            {
                throw new ArgumentNullException("secProfile");
            }
            if (radProfile == null)
            {
                throw new ArgumentNullException("radProfile");
            }
            this.secProfile = secProfile;
            this.radProfile = radProfile;
            unknownCommands = new List<string>();
        }

        // Keeps track of which profile/state we are in (in the profile on the RFS)
        public override void parse(string command)
        {
            if (command == null)
            {
                throw new ArgumentNullException("command");
            }

            command = command.Trim();
            // Words are split on single spaces, so the fixed indexes below expect exactly one
            // space between words; a line missing an expected word throws
            // IndexOutOfRangeException.
            string[] c = command.Split(' ');

            switch (c[0])
            {
                case SEC_NAME:
                    secProfile.setName(c[1]);
                    break;
                case SEC_MODE:
                    // Each CLI mode word is stored as its profile label (wpa2-mix becomes
                    // "WPA2-Mix"); an unknown word throws InvalidDataException instead of being
                    // kept as an unknown command.
                    switch (c[1])
                    {
                        case SEC_MODE_NONE:
                            secProfile.setMode("None");
                            break;
                        case SEC_MODE_WEP:
                            secProfile.setMode("WEP");
                            break;
                        case SEC_MODE_WPA2:
                            secProfile.setMode("WPA2");
                            break;
                        case SEC_MODE_WPA2_MIX:
                            secProfile.setMode("WPA2-Mix");
                            break;

                        default:
                            throw new System.IO.InvalidDataException("Unknown mode: '" + c[1] + "'.");
                    }
                    break;
                case SEC_IDLE:
                    secProfile.setIdle(c[1]);
                    break;

                // WPA2
                case SEC_ENCRYPT:
                    secProfile.setWpaEncryptType(c[1]);
                    break;
                // 11w
                case SEC_DOT11W:
                    secProfile.setDot11wActive(c[1]);
                    break;
                case SEC_DOT11W_OPTION:
                    secProfile.setDot11wOption(c[1]);
                    break;

                // WEP
                case SEC_AUTH_TYPE:
                    switch (c[1])
                    {
                        case SEC_AUTH_TYPE_OPEN:
                            secProfile.setAuthType("Open");
                            break;
                        case SEC_AUTH_TYPE_SHARE:
                            secProfile.setAuthType("Share");
                            break;
                        default:
                            throw new System.IO.InvalidDataException("Unknown authentication type: '" + c[1] + "'.");
                    }
                    break;
                // Reached for lines such as "wep 128 default-key 1"; only the length in token 1 is
                // kept, and Convert.ToInt32 throws on a non-number.
                case SEC_KEY_LENGTH:
                    secProfile.setKeyLength(Convert.ToInt32(c[1]));
                    break;
                case SEC_KEY:
					// Only key slot 1 is captured; other wep-key lines are dropped and are not
					// added to the unknown commands.
					if(command.StartsWith(SEC_KEY_1))
					{
						// The key length is inferred from the key text: 5 or 10 characters set 64,
						// 13 or 26 set 128, and any other length keeps the value from an earlier
						// wep line.
						if (c[2].Length == 5 || c[2].Length == 10) // shared key is 64
						{
							secProfile.setKeyLength(64);
						}
						else if (c[2].Length == 13 || c[2].Length == 26) // shared key is 128
						{
							secProfile.setKeyLength(128);
						}
						secProfile.setKeyNum(c[1]);
						secProfile.setSecurityString(c[2]);
					}
                    break;

                // RADIUS STUFF
                case SEC_PRE_AUTH: // skip this command for now
                    // Consumed without storing anything; like the eap line below, it is neither
                    // kept as an unknown command nor written back.
                    break;
                // wpa-psk sets the standard to PSK and a dot1x-eap line sets it to 802.1X, so
                // whichever of the two comes last wins.
                case SEC_PRE_SHARED_KEY:
                    secProfile.setStandard("PSK");
                    secProfile.setPreSharedKey(c[1]);
                    break;
                case SEC_STANDARD_802_1X_AUTH_METHOD: // skip this command for now
                    break;
                case SEC_STANDARD_802_1X:
                    secProfile.setStandard("802.1X");
                    break;
                
                // new command
                case SEC_REAUTH_TIME:
                    // Only 100 to 3600 seconds are accepted: "reauth 600" sets 600, while "reauth
                    // 50" is skipped and the previous value stays.
                    int sec = Convert.ToInt32(c[1]);
                    if (sec >= 100 && sec <= 3600)
                    {
						secProfile.setReauthTime(sec);
                    }
                    break;

                case SEC_GROUP_KEY:
                    // Accepted only from 30 to 30000, e.g. "group-key 20" leaves the earlier group
                    // key in place; a non-numeric value throws from Convert.ToInt32.
                    int key = Convert.ToInt32(c[1]);
                    if (key >= 30 && key <= 30000)
                    {
						secProfile.setGroupKey(key);
                    }
                    break;

				case RAD_SERVER_AUTH:
                    // Created on the first server-auth line and named after the security profile
                    // as it stands then, so a later name line does not rename it.
                    if (radProfile == null)
                    {
                        radProfile = new RADIUSProfile();
                        radProfile.setName(secProfile.getName());
                    }

                    // In the address form, address, port and secret sit at tokens 4, 6 and 8; any
                    // length other than 3 takes that path, so a shorter line throws
                    // IndexOutOfRangeException.
                    if (command.StartsWith(RAD_PRI))
                    {
                        // if size == 3, they are activating the primary server
                        if (c.Length == 3)
                        {
                            radProfile.setActivePrimaryServer(true);
                        }
                        // size == 9, they are setting the ip/port/secret for the primary server
                        else
                        {
                            string address = c[4];
                            radProfile.setPrimaryServerAddress(new wrapper.IP(address));
                            radProfile.setPrimaryAuthPort(Convert.ToInt32(c[6]));
                            radProfile.setPrimarySecret(c[8]);
                        }
                    }
                    // The slot number after server-auth picks primary or secondary; both branches
                    // use the same activate and address layouts.
                    if (command.StartsWith(RAD_SEC))
                    {
                        if (c.Length == 3)
                        {
                            radProfile.setActiveSecondaryServer(true);
                        }
                        else
                        {
                            string address = c[4];
                            radProfile.setSecondaryServerAddress(new wrapper.IP(address));
                            radProfile.setSecondaryAuthPort(Convert.ToInt32(c[6]));
                            radProfile.setSecondarySecret(c[8]);
                        }
                    }
                    break;

                // Accounting servers are stored in the security profile, not the RADIUS profile,
                // with address and port kept as strings; the token layout matches server-auth.
                case SERVER_ACCT:
                    if (command.StartsWith(PRI_SERVER_ACCT))
                    {
                        if (c.Length == 3)
                        {
                            secProfile.setPrimaryAccountingActive(true);
                        }
                        else
                        {
                            string address = c[4];
                            secProfile.setPrimaryAccountingAddress(address);
                            secProfile.setPrimaryAccountingPort(c[6]);
                            secProfile.setPrimaryAccountingSecret(c[8]);
                        }
                    }
                    if (command.StartsWith(SEC_SERVER_ACCT))
                    {
                        if (c.Length == 3)
                        {
                            secProfile.setSecondaryAccountingActive(true);
                        }
                        else
                        {
                            string address = c[4];
                            secProfile.setSecondaryAccountingAddress(address);
                            secProfile.setSecondaryAccountingPort(c[6]);
                            secProfile.setSecondaryAccountingSecret(c[8]);
                        }
                    }
                    break;

                // accounting interim-update
                // accounting interim-interval 30
                case INTERIM_UPDATE_PREFIX:
                    // Two tokens ("accounting interim-update") switch interim accounting on; any
                    // longer accounting line is read as the interval, e.g. "accounting
                    // interim-interval 30" stores 30, and a non-number throws FormatException from
                    // Int32.Parse.
                    if (c.Length == 2)
                    {
                        secProfile.setActiveInterim();
                    }
                    else
                    {
                        secProfile.setInterimUpdate(Int32.Parse(c[2]));
                    }
                    break;

                // Lines whose first token is COMMAND_NO or COMMAND_EXIT, and blank lines, are
                // ignored so they are not written back among the unknown commands.
                case COMMAND_NO:
                case COMMAND_EXIT:
                case "":
                    break;

                // keep track of any and all commands we don't know about
                default:
                    // The whole trimmed line is kept, not just its first token, so it can be
                    // written back unchanged.
                    unknownCommands.Add(command);
                    break;
            }
        }

        public SecurityProfile getSecurityProfile()
        {
            // update the security profile so it knows about its RADIUS profile
            if (radProfile != null)
            {
                // This runs on every call, so the link follows the RADIUS profile's current name;
                // with no RADIUS profile the security profile's link is left as it was.
                secProfile.setRadiusProfile(radProfile.getName());
            }
            return secProfile;
        }

        public RADIUSProfile getRADIUSProfile()
        {
            return radProfile;
        }

        protected override void writeToStream(StreamWriter writer)
        {
            // The block is written in a fixed order: name, optional idle, mode lines, standard
            // lines, unknown commands, then the closing "!".
            writer.WriteLine(SEC_NAME + ' ' + secProfile.getName());
            if (!string.IsNullOrEmpty(secProfile.getIdle()))
            {
                writer.WriteLine(' ' + SEC_IDLE + ' ' + secProfile.getIdle());
            }
            switch (secProfile.getMode())
            {
                case "None":
                    writer.WriteLine(' ' + SEC_MODE + ' ' + SEC_MODE_NONE);
                    break;
                case "WEP":
                    writer.WriteLine(' ' + SEC_MODE + ' ' + SEC_MODE_WEP);
                    // WEP writes auth type, key length and key lines; an auth type other than Open
                    // or Share throws instead.
                    switch (secProfile.getAuthType())
                    {
                        case "Open":
                            writer.WriteLine(' ' + SEC_AUTH_TYPE + ' ' + SEC_AUTH_TYPE_OPEN);
                            break;
                        case "Share":
                            writer.WriteLine(' ' + SEC_AUTH_TYPE + ' ' + SEC_AUTH_TYPE_SHARE);
                            break;
                        default:
                            throw new System.IO.InvalidDataException("Unknown authentication type: '" + secProfile.getAuthType() + "'.");
                    }
                    // Uses the stored key length, e.g. a 26-character key parsed earlier gives "
                    // wep 128 default-key 1".
                    writer.WriteLine(' ' + string.Format(SEC_KEY_LENGTH_TEMPLATE, secProfile.getKeyLength()));
                    writer.WriteLine(' ' + SEC_KEY + ' ' + secProfile.getKeyNum() + ' ' + secProfile.getSecurityString());
                    break;
                case "WPA2":
                case "WPA2-Mix":
                    // The two WPA2 modes share every line except the mode line itself; group-key
                    // is always written, holding whatever value the profile has even if no
                    // group-key line was parsed.
                    if (secProfile.getMode().Equals("WPA2"))
                    {
                        writer.WriteLine(' ' + SEC_MODE + ' ' + SEC_MODE_WPA2);
                    }
                    if (secProfile.getMode().Equals("WPA2-Mix"))
                    {
                        writer.WriteLine(' ' + SEC_MODE + ' ' + SEC_MODE_WPA2_MIX);
                    }
                    // The dot11w lines below are written only when they hold a value, so profiles
                    // parsed without them are written back without them.
                    writer.WriteLine(' ' + SEC_ENCRYPT + ' ' + secProfile.getWpaEncryptType());

                    // 802.11w Stuff
                    if (!string.IsNullOrEmpty(secProfile.getDot11wActivate()))
                    {
                        writer.WriteLine(' ' + SEC_DOT11W + ' ' + secProfile.getDot11wActivate());
                    }
                    if (!string.IsNullOrEmpty(secProfile.getDot11wOption()))
                    {
                        writer.WriteLine(' ' + SEC_DOT11W_OPTION + ' ' + secProfile.getDot11wOption());
                    }

                    writer.WriteLine(' ' + SEC_GROUP_KEY + ' ' + secProfile.getGroupKey());
                    break;

                default:
                    // Any mode label other than the four above throws InvalidDataException, after
                    // the name and idle lines have already gone to the writer.
                    throw new System.IO.InvalidDataException("Unknown security mode: '" + secProfile.getMode() + "'.");
            }
            switch (secProfile.getStandard())
            {
                case "PSK":
                    // An empty pre-shared key writes no wpa-psk line at all.
                    if(secProfile.getPreSharedKey().Length > string.Empty.Length)
                    {
                        writer.WriteLine(' ' + SEC_PRE_SHARED_KEY + ' ' + secProfile.getPreSharedKey());
                    }
                    break;
                case "802.1X":
                    // no need to write the authentication method...
                    // due to the fact if RADIUS is configured for any security mode it will
                    // like ours to be "wpa-enable external", so no need to write it here.
                    if (secProfile.getReauthTime() != 0)
                    {
                        writer.WriteLine(' ' + SEC_REAUTH_TIME + ' ' + secProfile.getReauthTime());
                    }

                    if (radProfile != null)
                    {
                        // "eap external" is written once, before the first active server: with
                        // only the secondary active, it comes before that server's lines instead.
                        if (radProfile.getActivePrimaryServer())
                        {
                            writer.WriteLine(' ' + SEC_WPA_EXTERNAL);
                            writer.WriteLine(' ' + RAD_PRI_ACTIVATE);
                            writer.WriteLine(' ' + string.Format(RAD_PRI_TEMPLATE, radProfile.getPrimaryServerAddress(), radProfile.getPrimaryAuthPort(), radProfile.getPrimarySecret()));
                        }
                        if (radProfile.getActiveSecondaryServer())
                        {
                            if (!radProfile.getActivePrimaryServer())
							{
								writer.WriteLine(' ' + SEC_WPA_EXTERNAL);
							}
                            writer.WriteLine(' ' + RAD_SEC_ACTIVATE);
                            writer.WriteLine(' ' + string.Format(RAD_SEC_TEMPLATE, radProfile.getSecondaryServerAddress(), radProfile.getSecondaryAuthPort(), radProfile.getSecondarySecret()));
                        }
                    }

                    // dot1x-eap comes after the RADIUS server lines and before the accounting
                    // lines, and is written even when no RADIUS profile exists.
                    writer.WriteLine(' ' + SEC_STANDARD_802_1X);

                    if (secProfile.getPrimaryAccountingActive())
                    {
                        writer.WriteLine(' ' + PRI_SERVER_ACCT_ACTIVATE);
                        writer.WriteLine(' ' + string.Format(PRI_SERVER_ACCT_TEMPLATE, secProfile.getPrimaryAccountingServerAddress(), secProfile.getPrimaryAccountingPort(), secProfile.getPrimaryAccountingSecret()));
                    }
                    if (secProfile.getSecondaryAccountingActive())
                    {
                        writer.WriteLine(' ' + SEC_SERVER_ACCT_ACTIVATE);
                        writer.WriteLine(' ' + string.Format(SEC_SERVER_ACCT_TEMPLATE, secProfile.getSecondaryAccountingServerAddress(), secProfile.getSecondaryAccountingPort(), secProfile.getSecondaryAccountingServerSecret()));
                    }

                    // Interim accounting
                    if (secProfile.isActiveInterim())
                    {
                        // The activate line comes first, matching parse, which reads the two-token
                        // form as activation and the longer one as the interval.
                        writer.WriteLine(' ' + INTERIM_UPDATE_ACTIVATE);
                        writer.WriteLine(' ' + string.Format(INTERIM_UPDATE_INTERVAL, secProfile.getInterimUpdate()));
                    }
                    break;

                default:
                    // A standard other than PSK or 802.1X throws here, after the mode lines were
                    // already written.
                    throw new System.IO.InvalidDataException("Unknown standard: '" + secProfile.getStandard() + "'.");
            }

            // output the unknown commands
            foreach (string c in unknownCommands)
            {
                // Unknown commands are written in the order parse received them, each indented by
                // one space.
                writer.WriteLine(' ' + c);
            }
            writer.WriteLine("!");
        }
    }
}
