/*
 * Reads the lines of one radio profile block one at a time and writes them back out in a fixed
 * order. Each parse call trims a line, splits it on single spaces and dispatches on the first
 * word. Recognised settings go into fields, DCS lines go into a mode, a schedule or a list of raw
 * lines, and any other line is kept verbatim in unknownCommands. The public setters can change
 * channels, power and the SSID list between parsing and writing. isOldFW is set by parsing an
 * ssid-profile or output-power line, and it decides whether writeToStream emits SSID and power
 * lines or the dcs activate line.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace ZENVIVIK
{
    public class RadioCommandProcessor : CommandProcessor
    {
        /// <summary>
        /// dcsMode stays NOTSUPPORT until a "dcs mode interval" or "dcs mode schedule" line is
        /// parsed, and while it is NOTSUPPORT writeToStream emits neither a mode line nor a
        /// schedule line.
        /// </summary>
        public enum DCS_MODE
        {
            NOTSUPPORT = 0,
            INTERVAL,
            SCHEDULE,
        };

        /// <summary>
        /// These keywords are matched against the first token of each parsed line and reused as
        /// line prefixes when writing; in the channel setters, RADIO_CHANNEL_DCS also stands for
        /// automatic channel selection.
        /// </summary>
        public const string         RADIO_NAME = "wlan-radio-profile";
        public const string         RADIO_SSID = "ssid-profile";
        public const string         RADIO_OUTPUT_POWER = "output-power";
        public const string         RADIO_2G_CHANNEL = "2g-channel";
        public const string         RADIO_5G_CHANNEL = "5g-channel";
        public const string         RADIO_CHANNEL_DCS = "dcs";
        public const string         RADIO_CHANNEL_DCS_ACTIVATE = "dcs activate";
        public const string         RADIO_ACTIVATION = "activate";
        public const string         RADIO_CHANNEL_BAND = "band";
        public const string         RADIO_BAND_24G = "2.4G";
        public const string         RADIO_BAND_5G = "5G";
        public const string         RADIO_BANDMODE = "band-mode";
        /// <summary>
        /// This default matches the 2.4G band the constructor picks, and a parsed band line
        /// replaces both.
        /// </summary>
        public const string         DEFAULT_RADIO_BANDMODE_24G = "bgn";
        public const string         DEFAULT_RADIO_BANDMODE_5G = "ac";

        /// <summary>
        /// These words are matched against the second and third tokens of lines that start with
        /// "dcs".
        /// </summary>
        public const string         DCS_PREFIX = "dcs";
        public const string         szDCS_ACTIVE = "activate";
        public const string         szDCS_MODE = "mode";
        public const string         szDCS_MODE_INTERVAL = "interval";
        public const string         szDCS_MODE_SCHEDULE = "schedule";

        public enum CHANNEL_BAND
        {
            BAND_24G = 0,
            BAND_5G,
        } ;

        #region Private members

        private bool                isActivated;
        private List<string>        ssidList;
        private string              name;
        private string              channel2g;
        private string              channel5g;
        /// <summary>
        /// When true and isOldFW is false, writeToStream emits "dcs activate"; one flag covers both
        /// bands.
        /// </summary>
        private bool                isSetAutoChannel;
        /// <summary>
        /// Records that a "dcs activate" line was parsed, so channel setter calls with an empty
        /// value turn auto channel back on.
        /// </summary>
        private bool                isSetDcsActive;
        private string              outputPower;
        /// <summary>
        /// Set by parsing an ssid-profile or output-power line and never cleared here.
        /// </summary>
        private bool                isOldFW;
        private CHANNEL_BAND        band;
        private string              sBandMode;
        /// <summary>
        /// Holds whole dcs lines whose second token is not recognised; they are written back
        /// verbatim after the auto-channel line.
        /// </summary>
        private List<string>        dcsCommands;
        private DCS_MODE            dcsMode;
        private List<string>        unknownCommands;

        /// <summary>
        /// Start time of the DCS schedule; Valid defaults to false and must be set explicitly, so
        /// the schedule line is not written until a "dcs schedule" line has been parsed.
        /// </summary>
        public struct tSchTime
        {
            #region Properties
            private Int32 hour;
            private Int32 minute;
            private bool valid;

            public Int32 Hour
            {
                get
                {
                    return hour;
                }
                set
                {
                    hour = value;
                }
            }
            public Int32 Minute
            {
                get
                {
                    return minute;
                }
                set
                {
                    minute = value;
                }
            }
            public bool Valid
            {
                get
                {
                    return valid;
                }
                set
                {
                    valid = value;
                }
            }


            #endregion
            #region Memeber Functions
            public bool IsValid()
            {
                return Valid;
            }
            /// <summary>
            /// Compares Hour and Minute only and ignores Valid; any object that is not a tSchTime,
            /// including null, gives false.
            /// </summary>
            public Boolean equal(object obj)
            {
                Boolean ret = false;
                if (obj is tSchTime)
                {
                    tSchTime cmp = (tSchTime)obj;
                    ret = ((Hour == cmp.Hour) && (Minute == cmp.Minute));
                }
                return ret;
            }
             
             
            /// <summary>
            /// Zeroes the time but leaves Valid as it was.
            /// </summary>
            public void reset()
            {
                Hour = 0;
                Minute = 0;
            }
            #endregion

        }

        tSchTime start = new tSchTime();
        /// <summary>
        /// Stays null until a "dcs schedule" line is parsed; each such line builds a new list, so
        /// the last schedule line parsed supplies the days.
        /// </summary>
        List<string> dcsSchedule;

        /// <summary>
        /// tSchTime is a struct, so the getter returns a copy; to change the time, assign a whole
        /// value, as parse does.
        /// </summary>
        public tSchTime Start
        {
            get
            {
                return start;
            }
            set
            {
                start = value;
            }
        }


        #endregion

        #region Public memebr functions

        #region Constructor
        /// <summary>
        /// name is left null, so if no wlan-radio-profile line is parsed, the first written line is
        /// the keyword followed only by a space.
        /// </summary>
        public RadioCommandProcessor()
        {
            isActivated = false;
            ssidList = new List<string>();
            channel2g = "";
            channel5g = "";
            outputPower = "";
            isOldFW = false;
            isSetAutoChannel = false;
            isSetDcsActive = false;
            unknownCommands = new List<string>();

            dcsCommands = new List<string>();
            dcsMode = DCS_MODE.NOTSUPPORT;
            band = CHANNEL_BAND.BAND_24G;
            sBandMode = DEFAULT_RADIO_BANDMODE_24G;
        }
        #endregion

        #region Member functions
        public void         activate(bool activation)
        {
            isActivated = activation;
        }

        /// <summary>
        /// A null profile still adds an entry, so later SSIDs keep their positions: with [A, null,
        /// C] the writer emits "ssid-profile 1 A" and "ssid-profile 3 C".
        /// </summary>
        public void         addSSIDProfile(SSIDProfile profile)
        {
            ssidList.Add((profile == null) ? null : profile.getName());
        }

        /// <summary>
        /// A concrete channel sets channel2g and turns auto channel off for both bands. "dcs" turns
        /// it on and keeps the old channel. Null or empty turns it on only after a parsed "dcs
        /// activate".
        /// </summary>
        public void         setChannel2G(string channel)
        {
            if (!string.IsNullOrEmpty(channel))
            {
                if (channel != RADIO_CHANNEL_DCS)
                {
                    channel2g = channel;
                    this.isSetAutoChannel = false;
                }
                else
                {
                    isSetAutoChannel = true;
                }
            }
            else
            {
                if(isSetDcsActive)
                {
                    isSetAutoChannel = true;
                }
            }
        }

        /// <summary>
        /// Follows the same rules as setChannel2G and shares isSetAutoChannel with it, so whichever
        /// setter runs last decides auto channel for both bands.
        /// </summary>
        public void         setChannel5G(string channel)
        {
            if (!string.IsNullOrEmpty(channel))
            {
                if (channel != RADIO_CHANNEL_DCS)
                {
                    channel5g = channel;
                    this.isSetAutoChannel = false;
                }
                else
                {
                    isSetAutoChannel = true;
                }
            }
            else
            {
                if (isSetDcsActive)
                {
                    this.isSetAutoChannel = true;
                }
            }
        }

        /// <summary>
        /// Null or empty is ignored, so a parsed output-power value survives.
        /// </summary>
        public void     setOutputPower(string power)
        {
            if (!string.IsNullOrEmpty(power))
                this.outputPower = power;
        }

        public string    getRadioProfileName()
        {
            return name;
        }

        public CHANNEL_BAND getBand()
        {
            return band;
        }

        /// <summary>
        /// Because the split is on single spaces, doubled spaces yield empty tokens and shift
        /// positions, and keywords that expect a second token throw IndexOutOfRangeException when
        /// it is missing.
        /// </summary>
        public override void        parse(string command)
        {
            if (command == null)
                throw new ArgumentNullException(command);

            // Trimming strips the one-space indent that writeToStream adds, so written lines can
            // be parsed again.
            command = command.Trim();

            //split a command to sub-term;
            string[] cmdSplit = command.Split(' ');

            switch (cmdSplit [0]) 
            {
                case RADIO_NAME:
                    name = cmdSplit[1];
                    break;
                case RADIO_ACTIVATION:
                    isActivated = true;
                    break;
                // Only the flag is kept from this line; ssidList is filled solely through
                // addSSIDProfile.
                case RADIO_SSID:                 
                    isOldFW = true;               
                    break;

                // Unlike setChannel2G, a parsed channel line leaves isSetAutoChannel untouched.
                case RADIO_2G_CHANNEL:
                    channel2g = cmdSplit[1];
                    break;
                case RADIO_5G_CHANNEL:
                    channel5g = cmdSplit[1];
                    break;

                case RADIO_OUTPUT_POWER:
                    outputPower = cmdSplit[1];
                    isOldFW = true;     
                    break;
                // Expects four tokens: "band 5G band-mode ac" gives BAND_5G and sBandMode "ac".
                // The third token is not checked, and a band other than 2.4G or 5G leaves both
                // fields unchanged.
                case RADIO_CHANNEL_BAND:    //band 2.4G band-mode bgn
                    if (cmdSplit[1] == RADIO_BAND_24G)
                    {
                        band = CHANNEL_BAND.BAND_24G;
                        sBandMode = cmdSplit[3];
                    }

                    else if (cmdSplit[1] == RADIO_BAND_5G)
                    {
                        band = CHANNEL_BAND.BAND_5G;
                        sBandMode = cmdSplit[3];
                    }

                    break;

                case DCS_PREFIX:
                    if (cmdSplit[1] == szDCS_ACTIVE)
                    {
                        isSetDcsActive = true;
                        isSetAutoChannel = true;
                    }
                    else if (cmdSplit[1] == szDCS_MODE)
                    {
                        // A mode word other than interval or schedule leaves dcsMode unchanged,
                        // and the line is not kept anywhere.
                        if (cmdSplit[2] == szDCS_MODE_INTERVAL)
                            dcsMode = DCS_MODE.INTERVAL;
                        if (cmdSplit[2] == szDCS_MODE_SCHEDULE)
                            dcsMode = DCS_MODE.SCHEDULE;
                    }
                    else if (cmdSplit[1] == szDCS_MODE_SCHEDULE)
                    {
                         // For "dcs schedule 08:30 mon wed", Start becomes 8:30 and valid and
                         // dcsSchedule becomes [mon, wed]; a non-numeric hour or minute makes
                         // Int32.Parse throw FormatException.
                         tSchTime tSchTime = new tSchTime();
                         tSchTime.Valid = true;

                        string time = cmdSplit[2];
                        string[] timeSplit = time.Split(':');

                        tSchTime.Hour = Int32.Parse(timeSplit[0]);
                        tSchTime.Minute = Int32.Parse(timeSplit[1]);
                        Start = tSchTime;

                        dcsSchedule = new List<string>();
                        for (int i = 3; i < cmdSplit.Length; i++)
                        {
                            dcsSchedule.Add(cmdSplit[i]);
                        }
                    }
                    else
                    {
                        // The whole trimmed line is stored so it can be written back exactly.
                        dcsCommands.Add(command);
                    }
                    break;
                default:
                    unknownCommands.Add(command); 
                    break;
            };
        }

        /// <summary>
        /// Lines are written in a fixed order: name, activate, channels, band, old-firmware SSID
        /// and power, unknown lines, dcs activate, raw dcs lines, mode, schedule, then "!". Every
        /// line after the first is indented by one space.
        /// </summary>
        protected override void         writeToStream(StreamWriter writer)
        {
            writer.WriteLine(RADIO_NAME + ' ' + name);
            if (isActivated)
                writer.WriteLine(' ' + RADIO_ACTIVATION);

            //write 2.4 & 5 G channel
            if (!string.IsNullOrEmpty(channel2g))
            {
                writer.WriteLine(' ' + RADIO_2G_CHANNEL + ' ' + channel2g);
            }
            if (!string.IsNullOrEmpty(channel5g))
            {
                writer.WriteLine(' ' + RADIO_5G_CHANNEL + ' ' + channel5g);
            }

            //write band
            if (band == CHANNEL_BAND.BAND_24G)
            {
                writer.WriteLine(' ' + RADIO_CHANNEL_BAND + ' ' + RADIO_BAND_24G + ' ' + RADIO_BANDMODE + ' ' + sBandMode);
            }
            else
            {
                writer.WriteLine(' ' + RADIO_CHANNEL_BAND + ' ' + RADIO_BAND_5G + ' ' + RADIO_BANDMODE + ' ' + sBandMode);
            }

            //write SSID Profile - Old FW
            if (isOldFW)
            {
                // SSID numbers are 1-based list positions, and null entries are skipped without
                // renumbering the rest.
                for (int i = 1; i <= ssidList.Count; ++i)
                {
                    if (ssidList[i - 1] != null)
                    {
                        writer.WriteLine(' ' + RADIO_SSID + ' ' + i + ' ' + ssidList[i - 1]);
                    }
                }

                //write output-power - Old FW
                if (!string.IsNullOrEmpty(outputPower))
                {
                    writer.WriteLine(' ' + RADIO_OUTPUT_POWER + ' ' + outputPower);
                }
            }

            // Unknown lines come after the known settings in their parsed order, so where they sat
            // among the known lines is not kept.
            foreach (string uCommand in unknownCommands)
	        {
	            writer.WriteLine(' ' + uCommand);
	        }

            //write Auto Channel
            if (isSetAutoChannel && !isOldFW)
            {
                writer.WriteLine(' ' + RADIO_CHANNEL_DCS_ACTIVATE);
            }
            //write Mode & Schedule
            foreach (string cmd in dcsCommands)
            {
                writer.WriteLine(' ' + cmd);
            }
            // The schedule line is written only inside this branch, so a parsed schedule with no
            // mode line is dropped on output.
            if (dcsMode != DCS_MODE.NOTSUPPORT)
            {
                if(dcsMode == DCS_MODE.INTERVAL)
                    writer.WriteLine(' ' + DCS_PREFIX + ' ' + szDCS_MODE + ' ' + szDCS_MODE_INTERVAL);
                else if(dcsMode == DCS_MODE.SCHEDULE)
                    writer.WriteLine(' ' + DCS_PREFIX + ' ' + szDCS_MODE + ' ' + szDCS_MODE_SCHEDULE);
                // D2 pads to two digits, so 8 and 5 become "08:05", and the day tokens follow
                // separated by spaces.
                if(Start.IsValid())
                {
                    writer.Write(' ' + DCS_PREFIX + ' ' + szDCS_MODE_SCHEDULE + ' ' + Start.Hour.ToString("D2") + ':' + Start.Minute.ToString("D2"));
                    foreach (string day in dcsSchedule)
                    {
                        writer.Write(' ' + day);
                    }
                    // This ends the schedule line with a bare '\n' rather than the writer's
                    // NewLine string, which WriteLine uses.
                    writer.Write('\n');
                }
            }

            writer.WriteLine("!");
        }

        #endregion

        #endregion
    }
}
