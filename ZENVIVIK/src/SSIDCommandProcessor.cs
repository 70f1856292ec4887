using System;
using System.Linq;

namespace ZENVIVIK {

	/**
	 * Document Describe at HiPath Wireless AP4137S IP, V7.5.  Issue 1, Mar 2014
	 * 
	 * Chapter 7.3.2 wlan-ssid-profile
	 */
	public class SSIDCommandProcessor : CommandProcessor {

		// wlan-ssid-profile		- configuration name
		public const string SSID_NAME   = "wlan-ssid-profile";

		// ssid						- ssid name
		public const string SSID_SSID   = "ssid";
		// vlan-id					- vlan id
		public const string SSID_VLAN   = "vlan-id";

		// security-profile			- security profile, must be created in advance, be careful by internal manage
		public const string SSID_PRO_SEC = "security";
		// macfilter				- MAC filter, must be created in advance, Disable or None
		public const string SSID_PRO_MAC = "macfilter";
		// l2isolation				- layer2 isolation, must be created in advance, Disable or None
		public const string SSID_PRO_L2  = "l2isolation";
		// qos						- qos, None or WMM
		public const string SSID_QOS     = "qos";
		// hide						- is hide ssid ? [yes or no]
		public const string SSID_HIDDEN  = "hide";
		// block-intra				- BSS traffic ? [yes or no]
		public const string SSID_BSS     = "block-intra";
		// uapsd					- is u-apsd ? [yes or no]
		public const string SSID_UAPSD   = "uapsd";

		public const string SSID_QOS_NONE       = "disable";
		public const string SSID_QOS_WMM        = "wmm";
		public const string SSID_QOS_WMM_BEST_EFFORT = "wmm_be";
		public const string SSID_QOS_WMM_BACKGROUND  = "wmm_bk";
		public const string SSID_QOS_WMM_VIDEO       = "wmm_vi";
		public const string SSID_QOS_WMM_VOICE       = "wmm_vo";

		// description				- comments for this configuration
		public const string SSID_DESCRIPTION = "description";

		/**
		 * Day of week, 
		 * 
		 * [enable|disable] - checking
		 * hh:mm hh:mm - time range
		 */
		public const string SSID_MON = "mon";
		public const string SSID_TUE = "tue";
		public const string SSID_WED = "wed";
		public const string SSID_THU = "thu";
		public const string SSID_FRI = "fri";
		public const string SSID_SAT = "sat";
		public const string SSID_SUN = "sun";

		/**
		 * Traffic Rate Limit
		 * 
		 * downlink-rate-limit	- traffic from externals to wireless
		 * uplink-rate-limit	- traffic from internals to external
		 * 
		 * Unit command
		 * 
		 * mbps <1-1000>		- mega bits per second
		 * kbps <1-100000>		- kilo bits per second
		 */
		public const string RATE_LIMIT_DOWNLINK = "downlink-rate-limit";
		public const string RATE_LIMIT_UPLINK   = "uplink-rate-limit";
		public const string RATE_LIMIT_MBPS_UNIT = "mbps";
		public const string RATE_LIMIT_KBPS_UNIT = "kbps";

		/**
		 * Proxy ARP switch, [no] prefix to disable, [yes] to enable
		 */
		public const string PROXY_ARP = "proxy-arp";

		/**
		 * Schedule enable, [no] prefix to disable, [yes] to enable
		 */
		public const string SSID_SCHEDULE = "ssid-schedule";

		/**
		 * Internal super class, a collection of pre-defined stringes and provided a easy method to
		 * map string into a class. 
		 * 
		 * Also it will create a class to indicate what data to save.
		 */
		private SSIDProfile profile;

		/**
		 * All unknown commands.
		 */
		private System.Collections.Generic.List<string> unknownCommands;


		/**
		 * Blank constructor.
		 */
		public SSIDCommandProcessor() {
			profile = new SSIDProfile();
			unknownCommands = new System.Collections.Generic.List<string>();
		}


		/**
		 * Minimal constructor.
		 * 
		 * @param	initialized	SSIDProfile.
		 */
		public SSIDCommandProcessor(SSIDProfile profile) {
			if (profile == null) {
				throw new System.ArgumentNullException("profile");
			}


			this.profile = profile;
			unknownCommands = new System.Collections.Generic.List<string>();
		}


		/**
		 * Parse SSID profile.
		 * 
		 * @param	command	Command in one line.
		 * @throw	ArgumentNullException
		 */
		public override void parse(string command) {
			if (command == null) {
				throw new System.ArgumentNullException("command");
			}
			
			// After Trim, a blank line becomes "" and splits to a single empty token, which the
			// COMMAND_EMPTY case then ignores.
			command = command.Trim();
			// Splitting on single spaces keeps empty tokens, so "vlan-id  5" gives an empty
			// split[1] and Convert.ToInt32 throws FormatException.
			string[] split = command.Split(' ');


			switch (split[0]) {
			case (SSID_NAME):
				// A keyword with no argument makes split[1] throw IndexOutOfRangeException; the
				// same holds for every case that reads split[1].
				profile.setName(split[1]);
				break;
			case (SSID_SSID):
				// Everything after the keyword goes to the profile, so an SSID containing spaces
				// arrives as several tokens.
				var final = split.Skip(1).ToArray();
				profile.setSSID(ref final);
				break;
			case (SSID_VLAN):
				int ID = Convert.ToInt32(split[1]);
				// Out-of-range IDs such as 0 or 5000 are replaced by 1 rather than rejected, so
				// the saved file always carries a valid VLAN.
				if (ID<1 || ID>4094) {
					profile.setVlanID(0x01);
					break;
				}

				profile.setVlanID(ID);
				break;
			case (SSID_PRO_SEC):
				profile.setSecurityProfile(split[1]);
				break;
			case (SSID_PRO_MAC):
				profile.setMACFilteringProfile(split[1]);
				break;
			case (SSID_PRO_L2):
				profile.setL2IsolationProfile(split[1]);
				break;
			case (SSID_QOS):
				// Device keywords are mapped to the display names that writeToStream maps back;
				// both switches must list the same six pairs.
				switch (split[1]) {
					case (SSID_QOS_NONE):
						profile.setQoS("None");
						break;
					case (SSID_QOS_WMM):
						profile.setQoS("WMM");
						break;
					case (SSID_QOS_WMM_BACKGROUND):
						profile.setQoS("WMM_BACKGROUND");
						break;
					case (SSID_QOS_WMM_BEST_EFFORT):
						profile.setQoS("WMM_BEST_EFFORT");
						break;
					case (SSID_QOS_WMM_VIDEO):
						profile.setQoS("WMM_VIDEO");
						break;
					case (SSID_QOS_WMM_VOICE):
						profile.setQoS("WMM_VOICE");
						break;
					default:
						// An unrecognised QoS keyword is kept in the profile and written back
						// after the known one.
						profile.addUnknownQOS(split[1]);
						break;
				}
				break;
			case (SSID_HIDDEN):
				// Only the bare keyword is matched; a "no hide" line starts with "no" and is
				// dropped by the COMMAND_NO case, leaving the flag false.
				profile.setHidden(true);
				break;
			case (SSID_BSS):
				profile.setIntraBSSBlocking(true);
				break;
			case (SSID_UAPSD):
				profile.setUAPSD(true);
				break;
			case (SSID_MON):
				{
					SSIDProfile.dtSchedule schedule = new SSIDProfile.dtSchedule();
					schedule.parse(ref split);
					// Index 0 to 6 is Monday to Sunday and must match the SCHDAY order used when
					// writing.
					profile[0] = schedule;
					break;
				}
			case (SSID_TUE):
				{
					SSIDProfile.dtSchedule schedule = new SSIDProfile.dtSchedule();
					schedule.parse(ref split);
					profile[1] = schedule;
					break;
				}
			case (SSID_WED):
				{
					SSIDProfile.dtSchedule schedule = new SSIDProfile.dtSchedule();
					schedule.parse(ref split);
					profile[2] = schedule;
					break;
				}
			case (SSID_THU):
				{
					SSIDProfile.dtSchedule schedule = new SSIDProfile.dtSchedule();
					schedule.parse(ref split);
					profile[3] = schedule;
					break;
				}
			case (SSID_FRI):
				{
					SSIDProfile.dtSchedule schedule = new SSIDProfile.dtSchedule();
					schedule.parse(ref split);
					profile[4] = schedule;
					break;
				}
			case (SSID_SAT):
				{
					SSIDProfile.dtSchedule schedule = new SSIDProfile.dtSchedule();
					schedule.parse(ref split);
					profile[5] = schedule;
					break;
				}
			case (SSID_SUN):
				{
					SSIDProfile.dtSchedule schedule = new SSIDProfile.dtSchedule();
					schedule.parse(ref split);
					profile[6] = schedule;
					break;
				}
			case PROXY_ARP:
				profile.OnProxyARP();
				break;
			case SSID_SCHEDULE:
				profile.OnSchedule();
				break;
			case RATE_LIMIT_UPLINK:
				{
					// Build
					SSIDProfile.trafficRate rate = new SSIDProfile.trafficRate();
					// The direction is set before parsing so setTraffic files the rate under
					// uplink.
					rate.RateIF = SSIDProfile.trafficRate.RATE_IF.IF_UP;

					// Parse
					rate.parse(ref split);

					// Setting
					profile.setTraffic(rate);
					break;
				}
			case RATE_LIMIT_DOWNLINK:
				{
					// Build
					SSIDProfile.trafficRate rate = new SSIDProfile.trafficRate();
					rate.RateIF = SSIDProfile.trafficRate.RATE_IF.IF_DOWN;

					// Parse
					rate.parse(ref split);

					// Setting
					profile.setTraffic(rate);
					break;
				}
			/**
			 * Internal filter, 
			 * - single command [no]
			 * - blank
			 * - terminated [!]
			 * - unknown root command 
			 * 
			 * Add an unknown text command for unknown, ensure the configuration that might be changed
			 */
			case (COMMAND_NO):
				// Ignore
				break;
			// An empty token also comes from a line that began with spaces before trimming removed
			// them.
			case (COMMAND_EMPTY):
				// Ignore
				break;
			// "exit" is dropped because writeToStream always ends the block with "!" instead.
			case (COMMAND_EXIT):
				// Ignore
				break;
			default:
				// The trimmed line is stored, so its original indentation is lost and one space is
				// added back when written.
				unknownCommands.Add(command);
				break;
			}
		}


		/**
		 * Return SSID Profile.
		 * 
		 * @return	SSIDProfile
		 */
		public SSIDProfile getSSIDProfile() {
			return this.profile;
		}

		/**
		 * Handler for writing to configuration file.
		 * 
		 * @param	writer	Output stream to write
		 */
		protected override void writeToStream(System.IO.StreamWriter writer) {

			// write configuration, profile name
			writer.WriteLine(SSID_NAME + ' ' + profile.getName());

			// write configuration, ssid
			writer.WriteLine(' ' + SSID_SSID + ' ' + profile.getSSID());

			// write configuration, vlan-id, in range[1,4094]
			if (profile.getVlanID() >= 1 && profile.getVlanID() <= 4094) {
				// Only values inside 1 to 4094 are written; parse never stores anything else, but
				// a profile set from elsewhere may.
				writer.WriteLine(' ' + SSID_VLAN + ' ' + profile.getVlanID());
			}

			// write configuration, security profile
			if (!string.IsNullOrWhiteSpace(profile.getSecurityProfile()) && !profile.getSecurityProfile().Equals("")) {
				// The Equals("") test never changes the result since IsNullOrWhiteSpace already
				// rejects the empty string.
				writer.WriteLine(' ' + SSID_PRO_SEC + ' ' + profile.getSecurityProfile());
			}

			// write configuration, MAC filter
			if (!string.IsNullOrWhiteSpace(profile.getMACFilteringProfile()) && !profile.getMACFilteringProfile().Equals("Disable")) {
				// "Disable" is the default and is left out, so a profile that was read without a
				// macfilter line writes none back.
				writer.WriteLine(' ' + SSID_PRO_MAC + ' ' + profile.getMACFilteringProfile());
			}

			// write configuration, L2 isolation
			if (!string.IsNullOrWhiteSpace(profile.getL2IsolationProfile()) && !profile.getL2IsolationProfile().Equals("Disable")) {
				writer.WriteLine(' ' + SSID_PRO_L2 + ' ' + profile.getL2IsolationProfile());
			}

			// write qos [None|WMM]
			switch (profile.getQoS()) {
				case ("None"):
					writer.WriteLine(' ' + SSID_QOS + ' ' + SSID_QOS_NONE);
					break;
				case ("WMM"):
					writer.WriteLine(' ' + SSID_QOS + ' ' + SSID_QOS_WMM);
					break;
				case ("WMM_BACKGROUND"):
					writer.WriteLine(' ' + SSID_QOS + ' ' + SSID_QOS_WMM_BACKGROUND);
					break;
				case ("WMM_BEST_EFFORT"):
					writer.WriteLine(' ' + SSID_QOS + ' ' + SSID_QOS_WMM_BEST_EFFORT);
					break;
				case ("WMM_VIDEO"):
					writer.WriteLine(' ' + SSID_QOS + ' ' + SSID_QOS_WMM_VIDEO);
					break;
				case ("WMM_VOICE"):
					writer.WriteLine(' ' + SSID_QOS + ' ' + SSID_QOS_WMM_VOICE);
					break;
			}

			// write unknown qos
			if (profile.HasUnknownQOS() > 0) {
				var qos = profile.getUnknownQOS();
				foreach (var q in qos) {
					writer.WriteLine(' ' + SSID_QOS + ' ' + q);
				}
			}

			// write hidden
			if (profile.getHidden()) {
				writer.WriteLine(' ' + SSID_HIDDEN);
			}

			// write block intra
			if (profile.getIntraBSSBlocking()) {
				writer.WriteLine(' ' + SSID_BSS);
			}

			// write uapsd
			if (profile.getUAPSD()) {
				writer.WriteLine(' ' + SSID_UAPSD);
			}

			// write proxy ARP
			if (profile.IsOnProxyARP()) {
				writer.WriteLine(' ' + PROXY_ARP);
			}

			// write schedule
			if (profile.IsOnSchedule()) {
				writer.WriteLine(' ' + SSID_SCHEDULE);
			}

			// write schedule of each day
			for (var week = SSIDProfile.SCHDAY.WK_MON; (int)week < 7; week++) {
				// params not configured
				if (!profile[(int)week].Visible) {
					continue;
				}

				// D2 pads to two digits, for example 7:05 becomes "07:05", matching the hh:mm form
				// the device expects.
				var start = profile[(int)week].Start.Hour.ToString("D2") + ':'
							+
						profile[(int)week].Start.Minute.ToString("D2");
				var end   = profile[(int)week].End.Hour.ToString("D2") + ':'
							+
						profile[(int)week].End.Minute.ToString("D2");

				switch (week) {
					case (SSIDProfile.SCHDAY.WK_MON):
						// Mon
						writer.WriteLine(' '
										+ SSID_MON + ' '
										+ (profile[(int)week].Active ? "enable" : "disable") + ' '
										+ start + ' '
										+ end);
						break;
					case (SSIDProfile.SCHDAY.WK_TUE):
						// Tue
						writer.WriteLine(' '
										+ SSID_TUE + ' '
										+ (profile[(int)week].Active ? "enable" : "disable") + ' '
										+ start + ' '
										+ end);
						break;
					case (SSIDProfile.SCHDAY.WK_WED):
						// Wed
						writer.WriteLine(' '
										+ SSID_WED + ' '
										+ (profile[(int)week].Active ? "enable" : "disable") + ' '
										+ start + ' '
										+ end);
						break;
					case (SSIDProfile.SCHDAY.WK_THU):
						// Thu
						writer.WriteLine(' '
										+ SSID_THU + ' '
										+ (profile[(int)week].Active ? "enable" : "disable") + ' '
										+ start + ' '
										+ end);
						break;
					case (SSIDProfile.SCHDAY.WK_FRI):
						// Fri
						writer.WriteLine(' '
										+ SSID_FRI + ' '
										+ (profile[(int)week].Active ? "enable" : "disable") + ' '
										+ start + ' '
										+ end);
						break;
					case (SSIDProfile.SCHDAY.WK_SAT):
						// Sat
						writer.WriteLine(' '
										+ SSID_SAT + ' '
										+ (profile[(int)week].Active ? "enable" : "disable") + ' '
										+ start + ' '
										+ end);
						break;
					case (SSIDProfile.SCHDAY.WK_SUN):
						// Sun
						writer.WriteLine(' '
										+ SSID_SUN + ' '
										+ (profile[(int)week].Active ? "enable" : "disable") + ' '
										+ start + ' '
										+ end);
						break;
				}
			}

			// traffic rate [uplink-traffic]
			var up = profile.getTraffic(SSIDProfile.trafficRate.RATE_IF.IF_UP);
			// Rate lines are written only when marked Visible, so a profile that never read a rate
			// line writes none.
			if (up.Visible) {
				// unit
				var unit = (up.Unit == SSIDProfile.trafficRate.RATE_UNIT.MBPS_RATE
							? RATE_LIMIT_MBPS_UNIT : RATE_LIMIT_KBPS_UNIT);

				writer.WriteLine(' '
								+ RATE_LIMIT_UPLINK + ' '
								+ up.Trans + ' '
								+ unit);
			}

			// traffic rate [downlink-traffic]
			var down = profile.getTraffic(SSIDProfile.trafficRate.RATE_IF.IF_DOWN);
			if (down.Visible) {
				// unit
				var unit = (down.Unit == SSIDProfile.trafficRate.RATE_UNIT.MBPS_RATE
							? RATE_LIMIT_MBPS_UNIT : RATE_LIMIT_KBPS_UNIT);

				writer.WriteLine(' '
								+ RATE_LIMIT_DOWNLINK + ' '
								+ down.Trans + ' '
								+ unit);
			}

			// write configuration, unknown commands
			foreach (var command in this.unknownCommands) {
				// Unknown lines go last, just before "!", so their original position inside the
				// block is not kept.
				writer.WriteLine(' ' + command);
			}

			// write configuration, configuration end, with !
			writer.WriteLine(COMMAND_TERMINATOR);
		}
	}
}
