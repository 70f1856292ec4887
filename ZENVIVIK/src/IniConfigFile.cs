/*
 * Converts between an access point's key/value configuration file and the program's SSID,
 * security, RADIUS, MAC filtering and L2 isolation profile objects. The constructor counts radios
 * once, and that count bounds how many SSID slots are read and written. The get methods walk
 * numbered keys upward from 1 until a profile's name key is missing, resolving the profile numbers
 * stored in SSID keys into profile names. update goes the other way: it takes SSID profiles by
 * slot, finds their referenced profiles in the Resource singleton, numbers them in order of first
 * use, and writes SSID keys and then profile sections with matching numbers. save hands the result
 * to the base class.
 */
namespace ZENVIVIK {
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.IO;

	/// <summary>
	/// Reads/Writes AP configuration file format.
	/// </summary>
	public class IniConfigFile : IniFile, ConfigFile {
		/// <summary>
		/// Key names and literal values of the file; the unsuffixed and _1/_2/_3 keys are per-radio
		/// variants, and update writes each of them only when the file already contains it.
		/// </summary>
		private const string	DESTINATION_TRAP		= "SNMP_TRAP_IP";
		private const string	WLAN_UP					= "WLAN_UP";
		private const string	WLAN_UP_1				= "WLAN_UP_1";
		private const string	WLAN_UP_2				= "WLAN_UP_2";
		private const string	WLAN_UP_3				= "WLAN_UP_3";
		/// <summary>
		/// Only the presence of these keys is tested, in the constructor; their values are never
		/// read.
		/// </summary>
		private const string	RADIO_COUNT 			= "AP_RADIO_ID";
		private const string	RADIO_COUNT_1 			= "AP_RADIO_ID_1";
		private const string	RADIO_COUNT_2 			= "AP_RADIO_ID_2";
		private const string	RADIO_COUNT_3 			= "AP_RADIO_ID_3";
		private const string	AP_PRIMARY_CH			= "AP_PRIMARY_CH";
		private const string	AP_PRIMARY_CH_1			= "AP_PRIMARY_CH_1";
		private const string	AP_PRIMARY_CH_2			= "AP_PRIMARY_CH_2";
		private const string	TXP_LEVEL				= "TXP_LEVEL";
		private const string	TXP_LEVEL_1				= "TXP_LEVEL_1";
		private const string	TXP_LEVEL_2				= "TXP_LEVEL_2";
		private const string 	AP_STARTMODE			= "AP_STARTMODE";
		private const string 	AP_STARTMODE_1			= "AP_STARTMODE_1";
		private const string 	AP_STARTMODE_2			= "AP_STARTMODE_2";
		private const string 	AP_STARTMODE_3			= "AP_STARTMODE_3";
		/// <summary>
		/// update writes this value to every start-mode key that exists in the file.
		/// </summary>
		private const string 	AP_STARTMODE_MBSSID		= "mbssid";
		private const string	VAP_LIST				= "VAP_LIST";
		private const string	VAP_LIST_1				= "VAP_LIST_1";
		private const string	VAP_LIST_2				= "VAP_LIST_2";
		private const string	VAP_LIST_3				= "VAP_LIST_3";
		/// <summary>
		/// A server counts as active on read only when its value is exactly this string; any other
		/// value is read as inactive.
		/// </summary>
		private const string	RADIUS_ACTIVE			= "Active";
		private const string	RADIUS_INACTIVE			= "Inactive";
		/// <summary>
		/// Used as the "0" marker for a disabled flag and for "no profile" in profile-number keys.
		/// </summary>
		private const string	FALSE_OR_DISABLE		= "0";
		private const string	TRUE_OR_ENABLE			= "1";
		/// <summary>
		/// SSID slots per radio: ssidProfileCount is radioCount times this, update picks a radio by
		/// dividing the slot number by it, and it also caps how many security and MAC profiles
		/// update writes.
		/// </summary>
		private const int		SSID_PROFILE_PER_RADIO	= 8;
		/// <summary>
		/// updateRADProfiles throws when more RADIUS profiles than this are in use.
		/// </summary>
		private const int		RADIUS_PROFILE_COUNT	= 4;
		private const int		START_INDEX				= 1;
		/// <summary>
		/// Read limits for getSSIDProfiles by radio count; the 128 value is also the number of MAC
		/// ACL entries per MAC profile, and 32 the number of L2 isolation MAC entries.
		/// </summary>
		private const int		MAXIMUM_PROFILES_ALLOWED_SINGLE_RADIO	= 8;
		private const int		MAXIMUM_PROFILES_ALLOWED_DUAL_RADIOS		= 32;
		private const int		MAXIMUM_PROFILES_ALLOWED_TRIPLE_RADIOS	= 128;
		
		#region SSID
		/// <summary>
		/// Per-SSID keys, formatted with the 1-based SSID slot number, e.g. slot 3 gives AP_SSID_3.
		/// </summary>
		private const string SSID_NAME = "AP_PRO_NAME_{0}";
		private const string SSID_SSID = "AP_SSID_{0}";
		private const string SSID_VLAN = "AP_VLAN_{0}";
		private const string SSID_STATION = "AP_STA_NUM_{0}";
		private const string SSID_SECURITY = "AP_SEC_PROFILE_{0}";
		private const string SSID_MAC = "AP_MAC_PROFILE_{0}";
		private const string SSID_L2 = "AP_L2_ISO_{0}";
		private const string SSID_QOS = "AP_QOS_{0}";
		/// <summary>
		/// The file spells this QoS value without the second underscore; reading turns it into
		/// WMM_BEST_EFFORT and update turns it back.
		/// </summary>
		private const string SSID_QOS_BEST_EFFORT = "WMM_BESTEFFORT";
		private const string SSID_HIDDEN = "AP_HIDESSID_{0}";
		private const string SSID_BSS = "AP_IBSS_{0}";
		#endregion
		
		#region Security Profile Keywords
		/// <summary>
		/// Per-profile keys, formatted with the 1-based security profile number that the SSID key
		/// AP_SEC_PROFILE_n holds.
		/// </summary>
		private const string SEC_NAME				= "SEC_PRO_NAME_{0}";
		private const string SEC_MODE				= "SEC_MODE_{0}";
		private const string SEC_DESCRIPTION		= "SEC_DESC_{0}";
		private const string SEC_DESCRIPTION_NONE	= "None";
		private const string SEC_DESCRIPTION_WEP	= "WEP";
		private const string SEC_DESCRIPTION_WPA2	= "WPA2";
		private const string SEC_DESCRIPTION_WPA2_MIX		= "WPA2-MIX";
		private const string SEC_DESCRIPTION_WPA2_PSK		= "WPA2-PSK";
		private const string SEC_DESCRIPTION_WPA2_PSK_MIX	= "WPA2-PSK-MIX";
		private const string SEC_MANAGEMENT			= "SEC_WEP_KEY_MGMT_{0}";
		private const string SEC_MANAGEMENT_NONE	= "none";
		private const string SEC_MANAGEMENT_STATIC	= "static";
		private const string SEC_AUTH_TYPE			= "SEC_WEP_MODE_{0}";
		/// <summary>
		/// WEP authentication codes: 1 is read as "Open" and 2 as "Share", and update maps them
		/// back.
		/// </summary>
		private const string SEC_AUTH_TYPE_OPEN		= "1";
		private const string SEC_AUTH_TYPE_SHARE	= "2";
		/// <summary>
		/// Read values 5 or 10 become 64 and 13 or 26 become 128; update always writes 5 for 64 and
		/// 13 for 128.
		/// </summary>
		private const string SEC_KEY_LENGTH			= "SEC_WEP_KEY_LEN_{0}";
		private const string SEC_KEY				= "SEC_WEP_KEY1_{0}";
		private const string SEC_MODE_WPA = "WPA";
		private const string SEC_STANDARD			= "SEC_TYPE_{0}";
		private const string SEC_STANDARD_WEP		= "WEP";
		private const string SEC_STANDARD_PSK		= "PSK";
		private const string SEC_STANDARD_OPEN		= "OPEN";
		private const string SEC_STANDARD_EAP		= "EAP";
		/// <summary>
		/// WPA type codes: 1 is skipped on read, 2 maps to mode "WPA2", 3 to "WPA2-Mix".
		/// </summary>
		private const string SEC_WPA_TYPE			= "SEC_WPA_{0}";
		private const string SEC_WPA_TYPE_WPA		= "1";
		private const string SEC_WPA_TYPE_WPA2		= "2";
		private const string SEC_WPA_TYPE_WPA2_MIX	= "3";
		/// <summary>
		/// Holds a 1-based RADIUS profile number; on read, "0" means no RADIUS profile.
		/// </summary>
		private const string SEC_RADIUS				= "AP_RAD_PROFILE_{0}";
		private const string SEC_REAUTH_TIME		= "SEC_EAP_REAUTH_PER_{0}";
		private const string SEC_GROUP_KEY			= "SEC_WPA_GROUP_REKEY_PER_{0}";
		private const string SEC_PRE_SHARED_KEY		= "PSK_KEY_{0}";
		#endregion

		#region RADIUS Profile Keywords
		/// <summary>
		/// RADIUS profile keys, formatted with a profile number from 1 to RADIUS_PROFILE_COUNT when
		/// written.
		/// </summary>
		private const string RAD_NAME				= "RAD_PRO_NAME_{0}";
		private const string RAD_PRI_ACTIVATION		= "RAD_AUTH_PRI_SERVER_{0}";
		private const string RAD_PRI_ADDRESS		= "RAD_AUTH_PRI_SERVER_IP_{0}";
		private const string RAD_PRI_PORT			= "RAD_AUTH_PRI_SERVER_PORT_{0}";
		private const string RAD_PRI_SECRET			= "RAD_AUTH_PRI_SERVER_SECRET_{0}";
		private const string RAD_SEC_ACTIVATION		= "RAD_AUTH_SEC_SERVER_{0}";
		private const string RAD_SEC_ADDRESS		= "RAD_AUTH_SEC_SERVER_IP_{0}";
		private const string RAD_SEC_PORT			= "RAD_AUTH_SEC_SERVER_PORT_{0}";
		private const string RAD_SEC_SECRET			= "RAD_AUTH_SEC_SERVER_SECRET_{0}";
		#endregion

		#region MAC Profile Keywords
		private const string MAC_NAME				= "MAC_PRO_NAME_{0}";
		private const string MAC_ACCESS_CONTROL		= "MAC_MODE_{0}";
		/// <summary>
		/// The first placeholder is the entry number from 1 to 128 and the second is the MAC
		/// profile number, e.g. MAC_ACL3_2 is entry 3 of profile 2.
		/// </summary>
		private const string MAC_MAC_LIST			= "MAC_ACL{0}_{1}";
		/// <summary>
		/// MAC_MODE codes; "0" is disabled, and such profiles are skipped when reading.
		/// </summary>
		private const string MAC_ALLOW				= "1";
		private const string MAC_DENY				= "2";
		#endregion
		
		#region L2 Profile Keywords
		/// <summary>
		/// The single L2 isolation profile name; the file has one L2 MAC list, and each SSID only
		/// flags whether it uses it.
		/// </summary>
		private const string L2_NAME				= "ISO_PROFILE";
		private const string L2_MAC_LIST			= "L2_ISO_MAC_{0}";
		#endregion
		
		/// <summary>
		/// Number of SSID slots update may write: 8, 16 or 24 for one, two or three radios.
		/// </summary>
		private int ssidProfileCount;
		/// <summary>
		/// Radio count, 1 to 3, set in the constructor.
		/// </summary>
		private int radioCount;
		/// <summary>
		/// Maps an output power selection to the TXP_LEVEL value to write; "Min" becomes "9", and
		/// an empty selection maps to empty so update writes nothing. Any other key makes the
		/// lookup throw KeyNotFoundException.
		/// </summary>
		private Dictionary<string,string> OutputPowerValue = new Dictionary<string, string>{
																	{string.Empty, string.Empty},
																	{"0", "0"},
																	{"3", "3"},
																	{"6", "6"},
																	{"9", "9"},
																	{"Min", "9"}};
		
		/// <summary>
		/// Construct the instance from a file path.
		/// </summary>
		/// <param name="path">Points to the config file (conf.ini).</param>
		public IniConfigFile(string path) : base(path) {
			try {
				radioCount = 1;
				if(map.ContainsKey(RADIO_COUNT_3)) {
					// The radio count depends only on which AP_RADIO_ID_n keys exist; their values
					// are never read. AP_RADIO_ID_3 means three radios, otherwise AP_RADIO_ID_2
					// means two, otherwise one.
					radioCount = 3;
				} else if(map.ContainsKey(RADIO_COUNT_2)) {
					radioCount = 2;
				}
				// E.g. a file with AP_RADIO_ID_2 but no AP_RADIO_ID_3 gives radioCount 2 and 16
				// SSID slots.
				ssidProfileCount = radioCount * SSID_PROFILE_PER_RADIO;
			} catch(Exception) {
				// Any failure above is reported as InvalidDataException, without the original
				// exception attached.
				throw new InvalidDataException("Invalid radio count");
			}
		}

		/// <summary>
		/// Get SSID profiles from the configuration file.
		/// </summary>
		/// <returns>Array containing SSID profiles.</returns>

		public List<SSIDProfile> getSSIDProfiles() {
			try {
				List<SSIDProfile> list = new List<SSIDProfile>();
				// Read limit by radio count: 8, 32 or 128. This differs from ssidProfileCount (8,
				// 16 or 24), which bounds update.
				int profileLimit	= 0;
				switch(radioCount) {
					case 1: profileLimit = MAXIMUM_PROFILES_ALLOWED_SINGLE_RADIO; break;
					case 2:	profileLimit = MAXIMUM_PROFILES_ALLOWED_DUAL_RADIOS; break;
					case 3:	profileLimit = MAXIMUM_PROFILES_ALLOWED_TRIPLE_RADIOS; break;
				}
	
				// The scan stops at the first missing AP_PRO_NAME_n, so with names 1, 2 and 4 only
				// slots 1 and 2 are read. The name check runs before the limit check.
				for(int index = 1; map.ContainsKey(String.Format(SSID_NAME, index)) && index <= profileLimit; index++) {
					string ssidName 			= String.Format(SSID_NAME, index);
					string ssidSSID				= String.Format(SSID_SSID, index);
					string ssidVlan 			= String.Format(SSID_VLAN, index);
					string ssidStation 			= String.Format(SSID_STATION, index);
					string ssidSecurityProfile 	= String.Format(SSID_SECURITY, index);
					string ssidMACFiltering 	= String.Format(SSID_MAC, index);
					string ssidL2Isolation 		= String.Format(SSID_L2, index);
					string ssidQoS				= String.Format(SSID_QOS, index);
					string ssidIntraBSS 		= String.Format(SSID_BSS, index);
					string ssidHidden 			= String.Format(SSID_HIDDEN, index);
					int ssidProfileIndex 		= 0;
					SSIDProfile profile			= new SSIDProfile();
					
					profile.setName(getValue(ssidName));
					profile.setSSID(getValue(ssidSSID));

					// VLAN IDs outside 1..4094 are replaced with 1, e.g. 0 or 5000 become 1; a
					// non-numeric value throws FormatException, which the catch below wraps.
					ssidProfileIndex = Convert.ToInt32(getValue(ssidVlan));
					if(ssidProfileIndex < 1 || ssidProfileIndex > 4094) {
						profile.setVlanID(1);
					} else {
						profile.setVlanID(ssidProfileIndex);
					}
					

					// A station count of 64 leaves the profile's value as it was; any other count
					// is copied.
					ssidProfileIndex = Convert.ToInt32(getValue(ssidStation));
					if(ssidProfileIndex != 64) {
						profile.setMaxStationAllowed(ssidProfileIndex);
					}


					// A non-zero security number is turned into a name, e.g. AP_SEC_PROFILE_2=2
					// gives the value of SEC_PRO_NAME_2.
					ssidProfileIndex = Convert.ToInt32(getValue(ssidSecurityProfile));
					if(!ssidProfileIndex.ToString().Equals(FALSE_OR_DISABLE)) {
						string ssidSecurityProfileKeyword = String.Format(SEC_NAME, ssidProfileIndex);
						string ssidSecurityProfileName = getValue(ssidSecurityProfileKeyword);
						profile.setSecurityProfile(ssidSecurityProfileName);					
					}


					// Same lookup for MAC filtering: a non-zero number n gives the value of
					// MAC_PRO_NAME_n.
					ssidProfileIndex = Convert.ToInt32(getValue(ssidMACFiltering));
					if(!ssidProfileIndex.ToString().Equals(FALSE_OR_DISABLE)) {
						string ssidMacProfileKeyword = String.Format(MAC_NAME, ssidProfileIndex);
						string ssidMacProfileName = getValue(ssidMacProfileKeyword);
						profile.setMACFilteringProfile(ssidMacProfileName);					
					}

					// Any value other than "0" attaches the single L2 isolation profile by name.
					if(!getValue(ssidL2Isolation).Equals(FALSE_OR_DISABLE)) {
						profile.setL2IsolationProfile(L2_NAME);
					}

					string ssidQoSValue = getValue(ssidQoS); 
					profile.setQoS(ssidQoSValue.Equals(SSID_QOS_BEST_EFFORT) ? "WMM_BEST_EFFORT" : ssidQoSValue);

					// Stored inverted: "0" reads as blocking on, any other value as blocking off;
					// update writes the value the same way.
					profile.setIntraBSSBlocking(getValue(ssidIntraBSS).Equals(FALSE_OR_DISABLE));
					// Any value other than "0" marks the SSID as hidden.
					profile.setHidden(!getValue(ssidHidden).Equals(FALSE_OR_DISABLE));

					list.Add(profile);			
				}
				return list;			
			} catch(Exception e) {
				throw new InvalidDataException("Invalid configuration file.", e);
			}			
		}

		/// <summary>
		/// Get Security profiles from the configuration file.
		/// </summary>
		/// <returns>An array of Security profiles.</returns>

		public List<SecurityProfile> getSecurityProfiles() {
			try {
				List<SecurityProfile> list	= new List<SecurityProfile>();			
				
				// Security profiles are read from number 1 upward until SEC_PRO_NAME_n is missing.
				for(int index = START_INDEX; map.ContainsKey(String.Format(SEC_NAME, index)); index++) {
					string secName 			= String.Format(SEC_NAME, index);
					string secMode			= String.Format(SEC_MODE, index);
								
					SecurityProfile sec = new SecurityProfile();
					sec.setName(getValue(secName));


					// Only the file modes "None", "WEP" and "WPA" are accepted; anything else
					// throws.
					switch(getValue(secMode)) {
						case SEC_DESCRIPTION_NONE :
							sec.setMode(SEC_DESCRIPTION_NONE);
							
							break;


						case SEC_DESCRIPTION_WEP :
							sec.setMode("WEP");
						
							string secAuthType	= String.Format(SEC_AUTH_TYPE, index);
							string secKeyLength = String.Format(SEC_KEY_LENGTH, index);
							string secKey		= String.Format(SEC_KEY, index);
												
							// The WEP auth type must be 1 or 2; other values throw.
							switch(getValue(secAuthType)) {
								case SEC_AUTH_TYPE_OPEN : sec.setAuthType("Open"); break;
								case SEC_AUTH_TYPE_SHARE : sec.setAuthType("Share"); break;
								default:
									throw new InvalidDataException("Unsupported WEP authentication type: '" + getValue(secAuthType) + "'.");
							}

							// Key length must parse as an integer and be 5, 10, 13 or 26, e.g. 26
							// gives 128; other values throw.
							switch(Convert.ToInt32(getValue(secKeyLength))) {
								case 5 :
								case 10	: sec.setKeyLength(64); break;
								case 13 :
								case 26 : sec.setKeyLength(128); break;
								default :
									throw new InvalidDataException("Unsupported WEP key length: '" + getValue(secKeyLength) + "'.");
							}
							
							
							sec.setSecurityString(getValue(secKey));
							break;


						case SEC_MODE_WPA :
							string secStandard		= String.Format(SEC_STANDARD, index);
							string secWpaType		= String.Format(SEC_WPA_TYPE, index);
							
							// Inside this switch, continue moves on to the next index of the outer
							// for loop, so a type 1 profile is left out of the list while index
							// still advances.
							switch(getValue(secWpaType)) {
								case SEC_WPA_TYPE_WPA : continue;
								// These mode strings ("WPA2", "WPA2-Mix") are the ones
								// updateSecProfiles accepts back.
								case SEC_WPA_TYPE_WPA2 : sec.setMode(SEC_DESCRIPTION_WPA2); break;	
								case SEC_WPA_TYPE_WPA2_MIX : sec.setMode("WPA2-Mix"); break;
								default: throw new InvalidDataException("Unsupported WPA type: '" + getValue(secWpaType) + "'.");
							}
							
							// PSK keeps its name and reads the pre-shared key; EAP becomes
							// "802.1X" and reads RADIUS, reauthentication and group key settings.
							switch(getValue(secStandard)) {
								case SEC_STANDARD_PSK :
									sec.setStandard(SEC_STANDARD_PSK);

									string secPreSharedKey = String.Format(SEC_PRE_SHARED_KEY, index);
									sec.setPreSharedKey(getValue(secPreSharedKey));
									break;
								case SEC_STANDARD_EAP :
									sec.setStandard("802.1X");

									string secRadiusIndex = String.Format(SEC_RADIUS, index);
									string secReauthTime = String.Format(SEC_REAUTH_TIME, index);
									string secGroupKey = String.Format(SEC_GROUP_KEY, index);
									string radiusIndexString = getValue(secRadiusIndex);
									// A RADIUS number other than "0" is formatted as-is into
									// RAD_PRO_NAME_n to resolve the RADIUS profile's name.
									if (!radiusIndexString.Equals("0")) {
										string radiusProfileKeyword = String.Format(RAD_NAME, radiusIndexString);
										string radiusProfileName = getValue(radiusProfileKeyword);
										sec.setRadiusProfile(radiusProfileName);
									}	
										
									// Both periods must parse as integers or the whole read fails.
									sec.setReauthTime(Convert.ToInt32(getValue(secReauthTime)));
									sec.setGroupKey(Convert.ToInt32(getValue(secGroupKey)));

									break;
								default: throw new InvalidDataException("Unsupported standard: '" + getValue(secStandard) + "'.");
							}
							
							break;


						default: throw new InvalidDataException("Unsupported security mode: '" + getValue(secMode) + "'.");
					}
					
					list.Add(sec);
				}
				return list;			
			} catch(Exception e) {
				throw new InvalidDataException("Invalid configuration file.", e);
			}

		}
		/// <summary>
		/// Get RADIUS profiles from the configuration file.
		/// </summary>
		/// <returns>An array of RADIUS profiles.</returns>
		public List<RADIUSProfile> getRADIUSProfiles() {
			try {
				List<RADIUSProfile> list	= new List<RADIUSProfile>();			
				
				// RADIUS profiles are read from number 1 upward until RAD_PRO_NAME_n is missing.
				for(int index = START_INDEX; map.ContainsKey(String.Format(RAD_NAME, index)); index++) {
					string radName 		= String.Format(RAD_NAME, index);
					string radPriActive	= String.Format(RAD_PRI_ACTIVATION, index);
					string radPriAddr	= String.Format(RAD_PRI_ADDRESS, index);
					string radPriPort	= String.Format(RAD_PRI_PORT, index);
					string radPriSec	= String.Format(RAD_PRI_SECRET, index);
					string radSecActive	= String.Format(RAD_SEC_ACTIVATION, index);
					string radSecAddr	= String.Format(RAD_SEC_ADDRESS, index);
					string radSecPort	= String.Format(RAD_SEC_PORT, index);
					string radSecSec	= String.Format(RAD_SEC_SECRET, index);
					

					RADIUSProfile rad	= new RADIUSProfile();
					rad.setName(getValue(radName));
					
					// Address, port and secret are read only for an active server, so an inactive
					// server's keys may hold anything.
					rad.setActivePrimaryServer(getValue(radPriActive).Equals(RADIUS_ACTIVE));
					if(rad.getActivePrimaryServer()) {
						rad.setPrimaryServerAddress(new wrapper.IP(getValue(radPriAddr)));					
						rad.setPrimaryAuthPort(Convert.ToInt32(getValue(radPriPort)));					
						rad.setPrimarySecret(getValue(radPriSec));					
					}

					rad.setActiveSecondaryServer(getValue(radSecActive).Equals(RADIUS_ACTIVE));	
					if(rad.getActiveSecondaryServer()) {
						rad.setSecondaryServerAddress(new wrapper.IP(getValue(radSecAddr)));					
						rad.setSecondaryAuthPort(Convert.ToInt32(getValue(radSecPort)));					
						rad.setSecondarySecret(getValue(radSecSec));					
					}

					list.Add(rad);
				}
				return list;			
			} catch(Exception e) {
				throw new InvalidDataException("Invalid configuration file.", e);
			}

		}
		
		/// <summary>
		/// Get MAC filtering profiles from the configuration file.
		/// </summary>
		/// <returns>An array of MAC filtering profiles.</returns>
		public List<MACFilteringProfile> getMACFilteringProfiles() {
			try {
				List<MACFilteringProfile> list = new List<MACFilteringProfile>();

				// MAC profiles are read from number 1 upward until MAC_PRO_NAME_n is missing.
				for(int index = START_INDEX; map.ContainsKey(String.Format(MAC_NAME, index)); index++) {
					string macName			= String.Format(MAC_NAME, index);
					string macAccessControl	= String.Format(MAC_ACCESS_CONTROL, index);
				
					MACFilteringProfile mac = new MACFilteringProfile();
					mac.setName(getValue(macName));

					switch(getValue(macAccessControl)) {
						// Mode "0" skips the profile entirely via the outer loop, so only Allow
						// and Deny profiles are returned.
						case FALSE_OR_DISABLE	: { continue; }
						case MAC_ALLOW			: { mac.setAccessControlType("Allow"); break; }
						case MAC_DENY			: { mac.setAccessControlType("Deny"); break; }
						default					: { throw new InvalidDataException("Unknown access control type: '" + getValue(macAccessControl) + "'."); }
					}

					// Builds a 128-entry ';'-separated list in entry order, putting the all-zero
					// placeholder where an entry key is missing. E.g. with only MAC_ACL1_2
					// present, profile 2 gets that address followed by 127 placeholders.
					string		macList = string.Empty;
					const int	macMax = MAXIMUM_PROFILES_ALLOWED_TRIPLE_RADIOS;

					for(int macIndex = 1; macIndex <= macMax; macIndex++) {
						string keyword = String.Format(MAC_MAC_LIST, macIndex, index);
						macList += map.ContainsKey(keyword) ? getValue(keyword) : "00:00:00:00:00:00";
						macList += ";";
					}

					// Drops the final ';' so the list has exactly 128 entries, the count
					// updateMACProfiles indexes.
					mac.setMACList(macList.Substring(0, macList.Length - 1));
					list.Add(mac);
				}
				return list;
			} catch(Exception e) {
				throw new InvalidDataException("Invalid configuration file.", e);
			}
		}
		
		/// <summary>
		/// Get L2 isolation profiles from the configuration file.
		/// </summary>
		/// <returns>An array of L2 isolation profiles.</returns>
		public List<L2IsolationProfile> getL2IsolationProfiles() {
			try {
				List<L2IsolationProfile> list	= new List<L2IsolationProfile>();
				
				// One profile named ISO_PROFILE is always returned, whatever the file's SSIDs
				// reference.
				L2IsolationProfile l2			= new L2IsolationProfile();
				l2.setName(L2_NAME);
				
				string macList = string.Empty;
				const int macMax = MAXIMUM_PROFILES_ALLOWED_DUAL_RADIOS;

				// Reads L2_ISO_MAC_1 through L2_ISO_MAC_32 without a presence check and joins them
				// with ';', giving 32 entries after the trailing separator is dropped.
				for(int macIndex = 1; macIndex <= macMax; macIndex++) {
					string keyword = String.Format(L2_MAC_LIST, macIndex);
					macList += (getValue(keyword) + ";");
				}
				
				l2.setMACList(macList.Substring(0, macList.Length -1));
				list.Add(l2);
	
				return list;
			} catch(Exception e) {
				throw new InvalidDataException("Invalid configuration file.", e);
			}
		}

		/// <summary>
		/// Delegates to the base class with the same path; changes made by update are held there
		/// until this is called.
		/// </summary>
		public void save(string path) {
			base.save(path);
		}

		/// <summary>
		/// Writes SSID slots from ssidProfileList, where the entry at position i is slot i+1 and a
		/// null entry disables that slot. Then writes radio state, start modes, channels and output
		/// powers. selectedChannels and selectedOutputPowers are indexed without null checks, and
		/// each array needs an entry for every per-radio key present (e.g. activeRadios[2] when
		/// WLAN_UP_3 exists).
		/// </summary>
		public void update(List<SSIDProfile> ssidProfileList, bool[] activeRadios, string[] selectedChannels, string[] selectedOutputPowers) {
			if(ssidProfileList == null) {
				throw new ArgumentNullException("ssidProfileList");
			}
			if(activeRadios == null) {
				throw new ArgumentNullException("activeRadios");
			}

			// Full profile lists, looked up below by name and model.
			Resource res 					= Resource.getInstance();
			ProfileList<SecurityProfile> ssList	= res.getSecurityList();
			ProfileList<RADIUSProfile> rsList	= res.getRADIUSList();
			ProfileList<MACFilteringProfile> msList	= res.getMACFilterList();
			ProfileList<L2IsolationProfile> ls		= res.getL2IsolationList();

			// Profiles referenced by at least one SSID, in order of first use; position + 1 is the
			// profile number written both into SSID keys and into the profile sections.
			List<SecurityProfile> usedSsList	= new List<SecurityProfile>();
			List<RADIUSProfile> usedRsList		= new List<RADIUSProfile>();
			List<MACFilteringProfile> usedMsList	= new List<MACFilteringProfile>();
			List<L2IsolationProfile> usedLs		= new List<L2IsolationProfile>();



			// Bounded by both slot count and list length: with two radios, 20 entries write slots
			// 1..16 and 5 entries write slots 1..5, leaving other slots' keys untouched.
			for(int ssidIndex = 1; ssidIndex <= ssidProfileCount && ssidIndex <= ssidProfileList.Count; ssidIndex++) {
				int index		= ssidIndex - 1;
				string vapList 	= VAP_LIST;
				// Slot to radio: slots 1..8 are radio 0, 9..16 radio 1, 17..24 radio 2; e.g. slot
				// 10 gives radio 1 and VAP_LIST_2.
				int radio		= (ssidIndex - 1) / SSID_PROFILE_PER_RADIO;
				
				switch(radio) {
					case 0 :
						// The first radio's list is VAP_LIST when that key exists, otherwise
						// VAP_LIST_1.
						vapList = map.ContainsKey(VAP_LIST) ? VAP_LIST : VAP_LIST_1;
						break;
					case 1 :
						vapList = VAP_LIST_2;
						break;
					case 2 :
						vapList = VAP_LIST_3;
						break;
					default :
						throw new InvalidDataException("Too many SSID profiles: " + ssidIndex);
				}

				// The comma-separated VAP list must have a token at position (slot-1) % 8, e.g.
				// position 1 for slot 10, or the assignment below throws IndexOutOfRangeException.
				string[] tokens		= getValue(vapList).Split(",".ToCharArray());
				string tokenList	= string.Empty;

				if(ssidProfileList[index] == null) {
					// A disabled slot's token becomes "_" plus the slot number, e.g. "_3", instead
					// of "3"; its other SSID keys are left as they were.
					tokens[(ssidIndex - 1) % SSID_PROFILE_PER_RADIO]	= "_" + ssidIndex.ToString();

					foreach(string token in tokens) {
						tokenList = tokenList + token + ",";
					}

					// Rejoins the tokens, dropping the trailing comma.
					update(vapList, tokenList.Substring(0, tokenList.Length - 1));					
				} else {
					tokens[(ssidIndex - 1) % SSID_PROFILE_PER_RADIO]	= ssidIndex.ToString();

					foreach(string token in tokens) {
						tokenList = tokenList + token + ",";
					}
					update(vapList, tokenList.Substring(0, tokenList.Length - 1));


					L2IsolationProfile l2	= ls.getProfile(ssidProfileList[index].getL2IsolationProfile(), ssidProfileList[index].getModel());
					// At most one L2 profile is kept: the first one found; later different ones
					// are not added.
					if(l2 != null && usedLs.Count == 0) usedLs.Add(l2);


					MACFilteringProfile ms	= msList.getProfile(ssidProfileList[index].getMACFilteringProfile(), ssidProfileList[index].getModel());
					// Each MAC profile is added once, so SSIDs sharing it get the same number.
					if(ms != null && !usedMsList.Contains(ms)) usedMsList.Add(ms);


					RADIUSProfile rs		= null;
					SecurityProfile ss		= ssList.getProfile(ssidProfileList[index].getSecurityProfile(), ssidProfileList[index].getModel());
					// The RADIUS profile is looked up for every SSID, so SSIDs that share a
					// security profile all reference the same RADIUS profile.
					if(ss != null) rs = rsList.getProfile(ss.getRadiusProfile(), ss.getModel());
					// A security profile's RADIUS profile is collected only on that security
					// profile's first use, and only when its mode starts with "WPA" (WPA2 or
					// WPA2-Mix).
					if(ss != null && !usedSsList.Contains(ss)) {
						usedSsList.Add(ss);
						if(ss.getMode().StartsWith(SEC_MODE_WPA) && rs != null && !usedRsList.Contains(rs)) {
							usedRsList.Add(rs);
						}
					}

					string ssidName					= String.Format(SSID_NAME, ssidIndex);
					string ssidSSID					= String.Format(SSID_SSID, ssidIndex);
					string ssidVlan					= String.Format(SSID_VLAN, ssidIndex);
					string ssidStation				= String.Format(SSID_STATION, ssidIndex);
					string ssidSecurityProfile 		= String.Format(SSID_SECURITY, ssidIndex);
					string ssidMACFiltering 		= String.Format(SSID_MAC, ssidIndex);
					string ssidRadiusProfile 		= String.Format(SEC_RADIUS, ssidIndex);
					string ssidL2Isolation 			= String.Format(SSID_L2, ssidIndex);
					string ssidQoS					= String.Format(SSID_QOS, ssidIndex);
					string ssidIntraBSS 			= String.Format(SSID_BSS, ssidIndex);
					string ssidHidden 				= String.Format(SSID_HIDDEN, ssidIndex);
					SSIDProfile s					= ssidProfileList[index];

					update(ssidName, s.getName());
					update(ssidSSID, s.getSSID());
					update(ssidVlan, s.getVlanID().ToString());
					update(ssidStation, s.getMaxStationAllowed().ToString());

					// IndexOf gives -1 for a profile not in the list, including null, so a missing
					// profile is written as "0", the reader's "none".
					update(ssidSecurityProfile, (usedSsList.IndexOf(ss) + 1).ToString());
					update(ssidMACFiltering, (usedMsList.IndexOf(ms) + 1).ToString());

					// For models where the resource reports isSupportMaxStationAllowed and no
					// RADIUS profile is in use so far, "1" is written; otherwise the RADIUS
					// number, "0" when none.
					if(res.isSupportMaxStationAllowed(s.getModel())) {
						if(usedRsList.Count() == 0) {
							update(ssidRadiusProfile, "1");
						} else {
							update(ssidRadiusProfile, (usedRsList.IndexOf(rs) + 1).ToString());
						}
					} else {
						update(ssidRadiusProfile, (usedRsList.IndexOf(rs) + 1).ToString());
					}

					// The L2 flag is 1 when the SSID's L2 profile name resolves in the resource
					// list, regardless of which profile usedLs kept.
					bool isL2Enabled	= ls.getProfile(s.getL2IsolationProfile(), s.getModel()) != null;
					update(ssidL2Isolation, Convert.ToInt32(isL2Enabled).ToString());
					
					update(ssidQoS, s.getQoS().Equals("WMM_BEST_EFFORT") ? SSID_QOS_BEST_EFFORT : s.getQoS());
					
					// With L2 isolation on, "0" is always written, which getSSIDProfiles reads
					// back as blocking on; otherwise the flag is written inverted.
					if(isL2Enabled) {
						update(ssidIntraBSS, Convert.ToInt32(false).ToString());
					} else { 
						update(ssidIntraBSS, Convert.ToInt32(!s.getIntraBSSBlocking()).ToString());
					}
					
					update(ssidHidden, Convert.ToInt32(s.getHidden()).ToString());
				}


			}
			
			// Profile sections are written after the loop because their numbers are final only
			// once every SSID has been seen. These helpers write numbers 1..n and leave
			// higher-numbered profile keys already in the file alone.
			updateMACProfiles(usedMsList);
			updateRADProfiles(usedRsList);
			updateSecProfiles(usedSsList);
			updateL2Profiles(usedLs);
			
			// WLAN_UP and WLAN_UP_1 both take the first radio's state.
			if(map.ContainsKey(WLAN_UP)) {
				update(WLAN_UP, Convert.ToInt32(activeRadios[0]).ToString());
			}			

			if(map.ContainsKey(WLAN_UP_1)) {
				update(WLAN_UP_1, Convert.ToInt32(activeRadios[0]).ToString());
			}
			if(map.ContainsKey(WLAN_UP_2)) {
				update(WLAN_UP_2, Convert.ToInt32(activeRadios[1]).ToString());
			}
			if(map.ContainsKey(WLAN_UP_3)) {
				update(WLAN_UP_3, Convert.ToInt32(activeRadios[2]).ToString());
			}

			if(map.ContainsKey(AP_STARTMODE)) {
				update(AP_STARTMODE, AP_STARTMODE_MBSSID);
			}
			if(map.ContainsKey(AP_STARTMODE_1)) {
				update(AP_STARTMODE_1, AP_STARTMODE_MBSSID);
			}
			if(map.ContainsKey(AP_STARTMODE_2)) {
				update(AP_STARTMODE_2, AP_STARTMODE_MBSSID);
			}
			if(map.ContainsKey(AP_STARTMODE_3)) {
				update(AP_STARTMODE_3, AP_STARTMODE_MBSSID);
			}
			
			// Empty or null channel selections are skipped; others go through Convert.ToInt32, so
			// "06" is written as "6" and a non-numeric value throws FormatException here,
			// unwrapped.
			if(map.ContainsKey(AP_PRIMARY_CH) && !string.IsNullOrEmpty(selectedChannels[0])) {
				update(AP_PRIMARY_CH, Convert.ToInt32(selectedChannels[0]).ToString());
			}
			if(map.ContainsKey(AP_PRIMARY_CH_1) && !string.IsNullOrEmpty(selectedChannels[0])) {
				update(AP_PRIMARY_CH_1, Convert.ToInt32(selectedChannels[0]).ToString());
			}
			if(map.ContainsKey(AP_PRIMARY_CH_2) && !string.IsNullOrEmpty(selectedChannels[1])) {
				update(AP_PRIMARY_CH_2, Convert.ToInt32(selectedChannels[1]).ToString());
			}
			
			// Each power key takes the selection for its radio through OutputPowerValue, e.g.
			// "Min" writes "9"; an empty selection writes nothing, and a null selection throws
			// NullReferenceException.
			String powerA_value = String.Empty;
			if(map.ContainsKey(TXP_LEVEL)) {
				powerA_value = OutputPowerValue[selectedOutputPowers[0].ToString()];
				if(!string.IsNullOrEmpty(powerA_value)) {
					update(TXP_LEVEL, powerA_value);
				}
			}
			if(map.ContainsKey(TXP_LEVEL_1)) {
				powerA_value = OutputPowerValue[selectedOutputPowers[0].ToString()];
				if(!string.IsNullOrEmpty(powerA_value)) {
					update(TXP_LEVEL_1, powerA_value);
				}
			}
			if(map.ContainsKey(TXP_LEVEL_2)) {
				powerA_value = OutputPowerValue[selectedOutputPowers[1].ToString()];
				if(!string.IsNullOrEmpty(powerA_value)) {
					update(TXP_LEVEL_2, powerA_value);
				}
			}
		}

		/// <summary>
		/// Writes only when exactly one L2 profile is in use: one L2_ISO_MAC_n key per
		/// ';'-separated entry, so a 32-entry list writes keys 1..32; an empty list writes nothing.
		/// </summary>
		private void updateL2Profiles(List<L2IsolationProfile> l2List) {
			if(l2List == null) {
				throw new ArgumentNullException("l2List");
			}

			if(l2List.Count == 1) {
				string[] macs = l2List[0].getMACList().Split(";".ToCharArray());

				for(int profileIndex = 1; profileIndex <= macs.Length; profileIndex++) {
					string name		= String.Format(L2_MAC_LIST, profileIndex);
					update(name, macs[profileIndex - 1]);
				}
			}
		}

		/// <summary>
		/// Writes security sections 1..n for at most 8 profiles, mapping program modes back to file
		/// keys. No AP_RAD_PROFILE key is written here; update writes that per SSID.
		/// </summary>
		private void updateSecProfiles(List<SecurityProfile> secList) {
			if(secList == null) {
				throw new ArgumentNullException("secList");
			}
			
			for(int profileIndex = 1; profileIndex <= SSID_PROFILE_PER_RADIO && profileIndex <= secList.Count; profileIndex++) {
				string secName 			= String.Format(SEC_NAME, profileIndex);
				string secMode			= String.Format(SEC_MODE, profileIndex);
				string secStandard		= String.Format(SEC_STANDARD, profileIndex);
				string secManagement	= String.Format(SEC_MANAGEMENT, profileIndex);
				string secDescription	= String.Format(SEC_DESCRIPTION, profileIndex);
				SecurityProfile profile	= secList[profileIndex - 1];

				update(secName, profile.getName());
				// Modes accepted are those getSecurityProfiles produces: "None", "WEP", "WPA2" and
				// "WPA2-Mix"; anything else throws.
				switch(profile.getMode()) {
					case SEC_DESCRIPTION_NONE :
						update(secMode, SEC_DESCRIPTION_NONE);
						update(secStandard, SEC_STANDARD_OPEN);
						update(secManagement, SEC_MANAGEMENT_NONE);
						update(secDescription, SEC_DESCRIPTION_NONE);

						break;
						
						
					case SEC_DESCRIPTION_WEP :
						update(secMode, SEC_DESCRIPTION_WEP);
						update(secStandard, SEC_STANDARD_WEP);
						update(secManagement, SEC_MANAGEMENT_STATIC);
						update(secDescription, SEC_DESCRIPTION_WEP);

						string secAuthType	= String.Format(SEC_AUTH_TYPE, profileIndex);
						string secKeyLength = String.Format(SEC_KEY_LENGTH, profileIndex);
						string secKey		= String.Format(SEC_KEY, profileIndex);

						switch(profile.getAuthType()) {
							case "Open" : update(secAuthType, SEC_AUTH_TYPE_OPEN); break;
							case "Share" : update(secAuthType, SEC_AUTH_TYPE_SHARE); break;
							default: throw new InvalidDataException("Unknown authentication type: '" + profile.getAuthType());
						}
						
						switch(profile.getKeyLength()) {
							// 64 is always written as 5 and 128 as 13, so a file that held 10 or
							// 26 reads back with the same key length.
							case 64		: update(secKeyLength, 5.ToString()); break;
							case 128	: update(secKeyLength, 13.ToString()); break;
							default 	: { throw new InvalidDataException("Unknown WEP key length: '" + profile.getKeyLength() + "'."); }
						}
						
						update(secKey, profile.getSecurityString());

						break;
						
					
					case SEC_DESCRIPTION_WPA2 :
					case "WPA2-Mix" :
						string secWpaType		= String.Format(SEC_WPA_TYPE, profileIndex);

						switch(profile.getMode()) {
							case SEC_DESCRIPTION_WPA2 :
								update(secWpaType, SEC_WPA_TYPE_WPA2);
								// The description also depends on the standard, e.g. WPA2 with PSK
								// gives "WPA2-PSK" and with 802.1X gives "WPA2".
								update(secDescription, profile.getStandard().Equals(SEC_STANDARD_PSK) ? SEC_DESCRIPTION_WPA2_PSK : SEC_DESCRIPTION_WPA2);
								break;
							case "WPA2-Mix" :
								update(secWpaType, SEC_WPA_TYPE_WPA2_MIX);
								update(secDescription, profile.getStandard().Equals(SEC_STANDARD_PSK) ? SEC_DESCRIPTION_WPA2_PSK_MIX : SEC_DESCRIPTION_WPA2_MIX);
								break;
							default :	
								throw new InvalidDataException("Unsupported security mode: '" + profile.getMode());
						}
					
						// Both WPA2 variants are stored as file mode "WPA", which is the value the
						// reader checks before reading SEC_WPA_n.
						update(secMode, SEC_MODE_WPA);
						update(secManagement, SEC_MANAGEMENT_NONE);
						switch(profile.getStandard()) {
							case SEC_STANDARD_PSK :
								string secPreSharedKey = String.Format(SEC_PRE_SHARED_KEY, profileIndex);
								update(secPreSharedKey, profile.getPreSharedKey());
					
								update(secStandard, SEC_STANDARD_PSK);
								break;
							
							// 802.1X is stored as EAP with the reauthentication and group key
							// periods.
							case "802.1X" :
								update(secStandard, SEC_STANDARD_EAP);

								string secReauthTime = String.Format(SEC_REAUTH_TIME, profileIndex);
								string secGroupKey = String.Format(SEC_GROUP_KEY, profileIndex);
								update(secReauthTime, profile.getReauthTime().ToString());
								update(secGroupKey, profile.getGroupKey().ToString());
								break;
							default: throw new InvalidDataException("Unsupported statndard: '" + profile.getStandard() + "'.");
						}					
						break;


					default: throw new InvalidDataException("Unsupported security mode: '" + profile.getMode());
				}
			}
		}

		private void updateRADProfiles(List<RADIUSProfile> radList) {
			if(radList == null) {
				throw new ArgumentNullException("radList");
			}

			// More than 4 RADIUS profiles throws before anything is written.
			if(radList.Count > RADIUS_PROFILE_COUNT) {
				throw new InvalidDataException("Too many RADIUS profiles.");
			}

			for(int profileIndex = 1; profileIndex <= radList.Count && profileIndex <= RADIUS_PROFILE_COUNT; profileIndex++) {
				string radName 		= String.Format(RAD_NAME, profileIndex);
				string radPriActive	= String.Format(RAD_PRI_ACTIVATION, profileIndex);
				string radPriAddr	= String.Format(RAD_PRI_ADDRESS, profileIndex);
				string radPriPort	= String.Format(RAD_PRI_PORT, profileIndex);
				string radPriSec	= String.Format(RAD_PRI_SECRET, profileIndex);
				string radSecActive	= String.Format(RAD_SEC_ACTIVATION, profileIndex);
				string radSecAddr	= String.Format(RAD_SEC_ADDRESS, profileIndex);
				string radSecPort	= String.Format(RAD_SEC_PORT, profileIndex);
				string radSecSec	= String.Format(RAD_SEC_SECRET, profileIndex);
					
				int	index			= profileIndex - 1;
				update(radName, radList[index].getName());
				// Status is written as "Active"/"Inactive"; address, port and secret are written
				// only for an active server.
				update(radPriActive, radList[index].getActivePrimaryServer() ? RADIUS_ACTIVE : RADIUS_INACTIVE);
				if(radList[index].getActivePrimaryServer()) {
					update(radPriAddr, radList[index].getPrimaryServerAddress());
					update(radPriPort, radList[index].getPrimaryAuthPort().ToString());
					update(radPriSec, radList[index].getPrimarySecret());
				}


				update(radSecActive, radList[index].getActiveSecondaryServer() ? RADIUS_ACTIVE : RADIUS_INACTIVE);
				if(radList[index].getActiveSecondaryServer()) {
					update(radSecAddr, radList[index].getSecondaryServerAddress());
					update(radSecPort, radList[index].getSecondaryAuthPort().ToString());
					update(radSecSec, radList[index].getSecondarySecret());
				}
			}
		}
				
		/// <summary>
		/// Writes up to 8 MAC profiles, mapping "Disable"/"Allow"/"Deny" to 0/1/2, then syncs 128
		/// ACL entry keys per profile.
		/// </summary>
		private void updateMACProfiles(List<MACFilteringProfile> macList) {
			if(macList == null) {
				throw new ArgumentNullException("macList");
			}

			for(int profileIndex = 1; profileIndex <= SSID_PROFILE_PER_RADIO && profileIndex <= macList.Count; profileIndex++) {
				string macName				= String.Format(MAC_NAME, profileIndex);
				string macAccessControl		= String.Format(MAC_ACCESS_CONTROL, profileIndex);
				
				int index = profileIndex - 1;
				update(macName, macList[index].getName());

				switch(macList[index].getAccessControlType()) {
					case "Disable"	: update(macAccessControl, FALSE_OR_DISABLE); break;
					case "Allow"	: update(macAccessControl, MAC_ALLOW); break;
					case "Deny"		: update(macAccessControl, MAC_DENY); break;
					default			: throw new InvalidDataException("Unknown access control type");
				}
				
				// The list must have at least 128 ';'-separated entries, as
				// getMACFilteringProfiles produces, or indexing below throws
				// IndexOutOfRangeException.
				string[] macs 		= macList[index].getMACList().Split(";".ToCharArray());
				const int macMax	= MAXIMUM_PROFILES_ALLOWED_TRIPLE_RADIOS;

				for(int macIndex = 1; macIndex <= macMax; macIndex++) {
					string macVariable = String.Format(MAC_MAC_LIST, macIndex, profileIndex);

					// Per entry: an existing key whose new value is the all-zero placeholder is
					// removed, an existing key is otherwise updated, and a missing key is added
					// only for a real address, so placeholders never create keys.
					if(map.ContainsKey(macVariable)) {
						if(macs[macIndex - 1].Equals("00:00:00:00:00:00")) {
							remove(macVariable);
						} else {
							update(macVariable, macs[macIndex - 1]);
						}
					} else if(!macs[macIndex - 1].Equals("00:00:00:00:00:00")) {
						add(macVariable, macs[macIndex - 1]);
					}
				}
			}
		}
	}
}
