/*
 * Models one wireless network profile: the SSID name, the names of linked security, MAC filtering
 * and L2 isolation profiles, QoS, VLAN, station limit, several flags, a seven-day schedule and an
 * up/down traffic limit pair. Setters check each value and throw ArgumentException on bad input.
 * The nested structs take command tokens through their parse methods and are stored with the
 * indexer and setTraffic. save writes the base template and then every field in a fixed order. The
 * BinaryReader constructor reads them back, with the layout chosen by the Version the base
 * constructor has already read. The nested types are structs, so getters hand out copies that must
 * be stored back to take effect.
 */
using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;

namespace ZENVIVIK
{
    /// <summary>
    /// Adds network settings to ProfileTemplate and overrides its content comparison, save and
    /// clone, so each of these calls the base first and then handles its own fields.
    /// </summary>
    public class SSIDProfile : ProfileTemplate
    {

        /// <summary>
        /// Default for both the MAC filtering and L2 isolation profile names; it passes their
        /// setters' rules, since it is 7 characters and starts with a letter.
        /// </summary>
        public const string DISABLE = "Disable";
        public const string SSID_DEFAULT_NAME = "SSID";
        public const int SSID_NAME_MIN_LENGTH = 1;
        public const int SSID_NAME_MAX_LENGTH = 32;
        /// <summary>
        /// Codes 32 through 126 are printable ASCII from space to tilde; SSID and profile name
        /// setters pass this range to UtilCommon.checkASCII.
        /// </summary>
        public const int SSID_ASCII_CODE_MIN = 32;
        public const int SSID_ASCII_CODE_MAX = 126;
        public const string SECURITY_DEFAULT_VALUE = "";
        public const string MAC_FILTER_DEFAULT_VALUE = DISABLE;
        public const string QOS_DEFAULT = "WMM";
        public const string QOS_NONE = "None";
        public const string QOS_WMM = "WMM";
        public const string QOS_WMM_VOICE = "WMM_VOICE";
        public const string QOS_WMM_VIDEO = "WMM_VIDEO";
        public const string QOS_WMM_BEST_EFFORT = "WMM_BEST_EFFORT";
        public const string QOS_WMM_BACKGROUND = "WMM_BACKGROUND";
        public const int VLAN_ID_DEFAULT = 1;
        public const int VLAN_ID_MIN = 1;
        public const int VLAN_ID_MAX = 4094;
        public const int MAX_STATION_DEFAULT = 64;
        public const int MAX_STATION_MIN = 1;
        public const int MAX_STATION_MAX = 64;
        public const bool HIDDEN_SSID_DEFAULT = false;
        public const bool INTRA_BSS_BLOCKING_DEFAULT = false;
        public const bool UAPSD_DEFAULT = false;
        public const bool SSID_SCHEDULE_DEFAULT = false;
        public const string L2_ISOLATION_DEFAULT_VALUE = DISABLE;

        public const string KEEP_ORIGINAL = "Keep Original";

        /// <summary>
        /// Start or end time of one day's schedule. It holds Hour and Minute with no range check,
        /// so values come from dtSchedule.parse or load as given.
        /// </summary>
        public struct tSchedule
        {
            int hour;
            int minute;

            public int Hour
            {
                get { return hour; }
                set { hour = value; }
            }

            public int Minute
            {
                get { return minute; }
                set { minute = value; }
            }

            /// <summary>
            /// Writes Hour then Minute as two Int32 values, 8 bytes in all; load must read them
            /// back in the same order.
            /// </summary>
            public void save(BinaryWriter bw)
            {
                bw.Write(hour);
                bw.Write(minute);
            }

            public void load(BinaryReader br)
            {
                this.hour = br.ReadInt32();
                this.minute = br.ReadInt32();
            }

            /// <summary>
            /// Takes an object so a boxed value can be passed; anything that is not a tSchedule
            /// gives false, otherwise both Hour and Minute must match.
            /// </summary>
            public bool equal(object obj)
            {
                bool isSame = false;

                if (obj is SSIDProfile.tSchedule) {
                    SSIDProfile.tSchedule tSchedule = (SSIDProfile.tSchedule)obj;
                    isSame = (this.Hour == tSchedule.Hour) && (this.Minute == tSchedule.Minute);
                }

                return isSame;
            } // end equal

            public void reset()
            {
                Hour = 0;
                Minute = 0;
            } // end reset

        };

        /// <summary>
        /// One day's schedule entry, holding a Visible flag, an Active flag and start and end
        /// times; SSIDProfile keeps seven of these, indexed by SCHDAY.
        /// </summary>
        public struct dtSchedule
        {
            /// <summary>
            /// Token positions read by parse: 0 is not read, 1 is the active flag, 2 the start time
            /// and 3 the end time; FLD_MAX is 4 and ends the loop.
            /// </summary>
            public enum FLD_SCH { FLD_DAYS = 0, FLD_ACTIVE, FLD_HOUR, FLD_MINUTE, FLD_MAX };

            bool visible;
            bool active;
            tSchedule start;
            tSchedule end;

            public bool Visible
            {
                get { return visible; }
                set { visible = value; }

            }

            public bool Active
            {
                get { return active; }
                set { active = value; }
            }

            public tSchedule Start
            {
                get { return start; }
                set { start = value; }
            }

            public tSchedule End
            {
                get { return end; }
                set { end = value; }
            }

            /// <summary>
            /// Layout per day is two booleans then start and end, 1 + 1 + 8 + 8 = 18 bytes; load
            /// reads the same order and the profile's save and load call these once per day, Monday
            /// first.
            /// </summary>
            public void save(BinaryWriter bw)
            {
                bw.Write(visible);
                bw.Write(active);

                start.save(bw);
                end.save(bw);
            }

            public void load(BinaryReader br)
            {
                this.visible = br.ReadBoolean();
                this.active = br.ReadBoolean();

                this.start.load(br);
                this.end.load(br);
            }

            /// <summary>
            /// Flags are compared first and the times only when both flags match, so start.equal
            /// and end.equal run only when needed.
            /// </summary>
            public bool equal(object obj)
            {
                bool isSame = false;
                if (obj is SSIDProfile.dtSchedule)
                {
                    SSIDProfile.dtSchedule dtSchedule = (SSIDProfile.dtSchedule)obj;
                    isSame = (this.Visible == dtSchedule.Visible) &&
                        (this.Active == dtSchedule.Active);

                    if (isSame)
                    {
                        isSame = this.start.equal(dtSchedule.start) && this.end.equal(dtSchedule.end);
                    }
                }
                return isSame;
            } // end equal

            /// <summary>
            /// Calls reset on the start and end fields directly, so those nested values are cleared
            /// in place inside this struct.
            /// </summary>
            public void reset()
            {
                Visible = false;
                Active = false;
                start.reset();
                end.reset();
            } // end reset

            /// <summary>
            /// Needs at least four tokens or the index throws. Example: tokens {x, "enable",
            /// "08:30", "17:00"} give Active true, Start 8:30, End 17:00. Any text other than
            /// exactly "enable" gives Active false. A time without ':' throws on the missing second
            /// part, and non-numeric parts make Int32.Parse throw. Hour and minute are not
            /// range-checked.
            /// </summary>
            public void parse(ref string[] commands)
            {
                for (FLD_SCH field = FLD_SCH.FLD_DAYS; field < FLD_SCH.FLD_MAX; field++)
                {
                    switch (field)
                    {
                        case FLD_SCH.FLD_ACTIVE:
                            // Lowercase match only, so "Enable" sets Active to false.
                            Active = commands[(int)field] == "enable" ? true : false;
                            break;
                        case FLD_SCH.FLD_HOUR:
                            // Builds a fresh tSchedule and assigns it through the Start property,
                            // because changing a struct returned by a property would only change a
                            // copy.
                            tSchedule start = new tSchedule();
                            string[] startTime = commands[(int)field].Split(':');
                            start.Hour = Int32.Parse(startTime[0]);
                            start.Minute = Int32.Parse(startTime[1]);
                            Start = start;
                            break;
                        case FLD_SCH.FLD_MINUTE:
                            tSchedule end = new tSchedule();
                            string[] endTime = commands[(int)field].Split(':');
                            end.Hour = Int32.Parse(endTime[0]);
                            end.Minute = Int32.Parse(endTime[1]);
                            End = end;
                            break;
                        default:
                            break;
                    } // end switch
                } // end for

                // Reached only when every token parsed, so Visible marks an entry filled by parse;
                // reset and a new struct leave it false.
                Visible = true;
            }

        };

        /// <summary>
        /// One direction of a traffic limit: which direction (RateIF), unit, amount (Trans) and a
        /// Visible flag; SSIDProfile keeps one per RATE_IF value.
        /// </summary>
        public struct trafficRate
        {
            /// <summary>
            /// IF_UP and IF_DOWN are array indexes into the profile's traffic array, and IF_COUNT
            /// (2) sizes that array.
            /// </summary>
            public enum RATE_IF { IF_UP = 0, IF_DOWN, IF_COUNT }
            /// <summary>
            /// Numbering starts at 1, so a zero-valued entry that was never parsed or loaded has a
            /// Unit that matches neither member.
            /// </summary>
            public enum RATE_UNIT { KBPS_RATE = 1, MBPS_RATE }

            /// <summary>
            /// Limits used by parse: 0 to 160 for Mbps and 0 to 160000 for Kbps, the same ceiling
            /// in both units.
            /// </summary>
            public const Int32 MIN_TRAFFIC_MBPS = 0;
            public const Int32 MAX_TRAFFIC_MBPS = 160;
            public const Int32 DEFAULT_TRAFFIC_MBPS = 0;

            public const Int32 MIN_TRAFFIC_KBPS = 0;
            public const Int32 MAX_TRAFFIC_KBPS = 160000;
            public const Int32 DEFAULT_TRAFFIC_KBPS = 0;

            RATE_IF rateif;
            RATE_UNIT unit;
            Int32 trans;
            bool visible;

            public RATE_IF RateIF
            {
                get { return rateif; }
                set { rateif = value; }
            }

            public RATE_UNIT Unit
            {
                get { return unit; }
                set { unit = value; }
            }

            public Int32 Trans
            {
                get { return trans; }
                set { trans = value; }
            }

            public bool Visible
            {
                get { return visible; }
                set { visible = value; }
            }

            /// <summary>
            /// Layout is RateIF and Unit as Int32, then Trans, then Visible, 4 + 4 + 4 + 1 = 13
            /// bytes; load reads the same order.
            /// </summary>
            public void save(BinaryWriter bw)
            {
                bw.Write((Int32) rateif);
                bw.Write((Int32) unit);
                bw.Write(trans);
                bw.Write(visible);
            }

            public void load(BinaryReader br)
            {
                this.rateif = (RATE_IF)br.ReadInt32();
                this.unit = (RATE_UNIT)br.ReadInt32();
                this.trans = br.ReadInt32();
                this.visible = br.ReadBoolean();
            }

            /// <summary>
            /// All four fields must match, RateIF included, so equal amounts stored for different
            /// directions compare unequal.
            /// </summary>
            public bool equal(object obj)
            {
                bool isSame = false;
                if (obj is SSIDProfile.trafficRate)
                {
                    SSIDProfile.trafficRate trafficRate = (SSIDProfile.trafficRate)obj;
                    isSame = (this.rateif == trafficRate.rateif) &&
                        (this.unit == trafficRate.unit) &&
                        (this.trans == trafficRate.trans) &&
                        (this.visible == trafficRate.visible);
                }
                return isSame;
            } // end equal

            /// <summary>
            /// Clears only Visible and Trans; RateIF and Unit keep their values.
            /// </summary>
            public void reset()
            {
                Visible = false;
                trans = 0;
            }

            /// <summary>
            /// Reads the amount from token 1 (IF_UP + 1) and the unit from token 2. Example: {x,
            /// "20", "mbps"} gives Mbps and Trans 20, while {x, "200", "mbps"} is above 160 and
            /// gives Trans 0 instead of throwing. A unit other than "mbps" or "kbps" leaves Unit
            /// and Trans as they were. RateIF is never set here, so the caller must set it before
            /// setTraffic.
            /// </summary>
            public void parse (ref string[] commands){
                // Int32.Parse throws on text that is not a number, before any field is changed.
                Int32 rate = Int32.Parse(commands[(int)trafficRate.RATE_IF.IF_UP + 1]);

                if (commands[2] == "mbps")
                {
                    Unit = RATE_UNIT.MBPS_RATE;

                    if (rate < MIN_TRAFFIC_MBPS || rate > MAX_TRAFFIC_MBPS)
                        Trans = 0;
                    else
                        Trans = rate;
                } // end if
                else if (commands[2] == "kbps") {
                    Unit = RATE_UNIT.KBPS_RATE;

                    if (rate < MIN_TRAFFIC_KBPS || rate > MAX_TRAFFIC_KBPS)
                        Trans = 0;
                    else
                        Trans = rate;
                } // end else if

                // Set even when the unit token matched neither branch.
                Visible = true;
            }
        }; // end struct

        /// <summary>
        /// Day order Monday through Sunday, 0 to 6; WK_MAX (7) sizes the scheduler array and ends
        /// every day loop in this class.
        /// </summary>
        public enum SCHDAY :int
        {
            WK_MON = 0,
            WK_TUE,
            WK_WED,
            WK_THU,
            WK_FRI,
            WK_SAT,
            WK_SUN,
            WK_MAX
        };

        /// <summary>
        /// Fields below are written by save in declaration order and read back in that order, so
        /// reordering them breaks existing binary data.
        /// </summary>
        string ssid;
        string securityProfile;
        string macFilteringProfile;
        string l2IsolationProfile;
        string qos;
        Int32 vlanID;
        Int32 maxStationAllowed;
        bool hidden;
        bool intraBSSBlocking;

        //---------new properties start from ZR100 v1.3.0---------
        bool uapsd;
        /// <summary>
        /// No setter turns this or proxyARP off; only the constructors give them other values than
        /// true from OnSchedule and OnProxyARP.
        /// </summary>
        bool ssidSchedule;
        bool proxyARP;
        /// <summary>
        /// Seven day entries indexed by SCHDAY; as structs they live inside the array, so the
        /// indexer returns copies.
        /// </summary>
        dtSchedule[] scheduler = new dtSchedule[(int)SCHDAY.WK_MAX];
        /// <summary>
        /// Two traffic entries indexed by RATE_IF, read with getTraffic and replaced with
        /// setTraffic.
        /// </summary>
        trafficRate[] lkTraffic = new trafficRate[(int)trafficRate.RATE_IF.IF_COUNT];
        //---------new properties end from ZR100 v1.3.0---------

        List<string> unknownQOS = new List<string>();   //store unknown qos from CLI

        /// <summary>
        /// Init
        /// </summary>
        public SSIDProfile(){

            // Starts every field at its default constant: SSID "SSID", an empty security profile,
            // "Disable" for MAC filtering and L2 isolation, WMM QoS, VLAN 1, 64 stations and every
            // flag false.
            ssid = SSID_DEFAULT_NAME;
            securityProfile = SECURITY_DEFAULT_VALUE;
            macFilteringProfile = MAC_FILTER_DEFAULT_VALUE;
            qos = QOS_DEFAULT;
            vlanID = VLAN_ID_DEFAULT;
            maxStationAllowed = MAX_STATION_DEFAULT;
            l2IsolationProfile = L2_ISOLATION_DEFAULT_VALUE;
            hidden = HIDDEN_SSID_DEFAULT;
            intraBSSBlocking = INTRA_BSS_BLOCKING_DEFAULT;
            uapsd = UAPSD_DEFAULT;
            ssidSchedule = SSID_SCHEDULE_DEFAULT;
            proxyARP = false;

            foreach (dtSchedule sch in scheduler)
            {
                sch.reset();
            }

            // Calling reset on the array elements updates them in place, leaving both traffic
            // entries with Visible false and Trans 0.
            lkTraffic[(int)trafficRate.RATE_IF.IF_UP].reset();
            lkTraffic[(int)trafficRate.RATE_IF.IF_DOWN].reset();

        } // end SSIDProfile contructor

        /// <summary>
        /// Copy Constructor
        /// </summary>
        /// <param name="profile"></param>
        private SSIDProfile(SSIDProfile profile) : base(profile)
        {
            // The base(profile) call has already copied the template part; these field assignments
            // copy the rest, and the strings can be shared because .NET strings are immutable.
            this.ssid = profile.ssid;
            this.securityProfile = profile.securityProfile;
            this.macFilteringProfile = profile.macFilteringProfile;
            this.l2IsolationProfile = profile.l2IsolationProfile;
            this.qos = profile.qos;
            this.vlanID = profile.vlanID;
            this.maxStationAllowed = profile.maxStationAllowed;
            this.hidden = profile.hidden;
            this.intraBSSBlocking = profile.intraBSSBlocking;
            this.uapsd = profile.uapsd;
            this.ssidSchedule = profile.ssidSchedule;
            this.proxyARP = profile.proxyARP;

            // Each day entry is a struct, so assigning it copies the value; changing the clone's
            // schedule later does not touch the source profile.
            for (SCHDAY day = SCHDAY.WK_MON; day < SCHDAY.WK_MAX; day++)
            {
                switch (day)
                {
                    case SCHDAY.WK_MON:
                        dtSchedule mon = profile.scheduler[(int)SCHDAY.WK_MON];
                        this.scheduler[(int)SCHDAY.WK_MON] = mon;
                        break;
                    case SCHDAY.WK_TUE:
                        dtSchedule tue = profile.scheduler[(int)SCHDAY.WK_TUE];
                        this.scheduler[(int)SCHDAY.WK_TUE] = tue;
                        break;
                    case SCHDAY.WK_WED:
                        dtSchedule wed = profile.scheduler[(int)SCHDAY.WK_WED];
                        this.scheduler[(int)SCHDAY.WK_WED] = wed;
                        break;
                    case SCHDAY.WK_THU:
                        dtSchedule thu = profile.scheduler[(int)SCHDAY.WK_THU];
                        this.scheduler[(int)SCHDAY.WK_THU] = thu;
                        break;
                    case SCHDAY.WK_FRI:
                        dtSchedule fri = profile.scheduler[(int)SCHDAY.WK_FRI];
                        this.scheduler[(int)SCHDAY.WK_FRI] = fri;
                        break;
                    case SCHDAY.WK_SAT:
                        dtSchedule sat = profile.scheduler[(int)SCHDAY.WK_SAT];
                        this.scheduler[(int)SCHDAY.WK_SAT] = sat;
                        break;
                    case SCHDAY.WK_SUN:
                        dtSchedule sun = profile.scheduler[(int)SCHDAY.WK_SUN];
                        this.scheduler[(int)SCHDAY.WK_SUN] = sun;
                        break;
                    default:
                        break;
                }
            }

            // getTraffic returns a struct copy, so the clone's traffic entries are independent of
            // the source as well.
            this.lkTraffic[(int)trafficRate.RATE_IF.IF_UP] = profile.getTraffic(trafficRate.RATE_IF.IF_UP);
            this.lkTraffic[(int)trafficRate.RATE_IF.IF_DOWN] = profile.getTraffic(trafficRate.RATE_IF.IF_DOWN);

            // Unknown QoS commands are not carried over; a clone always starts with an empty list.
            this.unknownQOS = new List<string>();
        }

        /// <summary>
        /// Construct from binary
        /// </summary>
        /// <param name="br"></param>
        public SSIDProfile(BinaryReader br)
            : base(br)
        {

            // The base(br) call has already read the template fields and set Version, so the
            // stream is now at this class's first field.
            this.ssid = br.ReadString();
            this.securityProfile = br.ReadString();
            this.macFilteringProfile = br.ReadString();
            this.l2IsolationProfile = br.ReadString();
            this.qos = br.ReadString();
            this.vlanID = br.ReadInt32();
            this.maxStationAllowed = br.ReadInt32();
            this.hidden = br.ReadBoolean();
            this.intraBSSBlocking = br.ReadBoolean();

            // The V140 layout matches what save writes: the three flags, then seven 18-byte day
            // entries Monday to Sunday, then up and down traffic at 13 bytes each.
            if (this.Version == ProfileTemplate.PROFILE_VER.V140_PROFILE)
            {
                this.uapsd = br.ReadBoolean();
                this.ssidSchedule = br.ReadBoolean();
                this.proxyARP = br.ReadBoolean();

                dtSchedule mon = new dtSchedule();
                mon.load(br);
                this.scheduler[(int)SCHDAY.WK_MON] = mon;

                dtSchedule tue = new dtSchedule();
                tue.load(br);
                this.scheduler[(int)SCHDAY.WK_TUE] = tue;

                dtSchedule wed = new dtSchedule();
                wed.load(br);
                this.scheduler[(int)SCHDAY.WK_WED] = wed;

                dtSchedule thu = new dtSchedule();
                thu.load(br);
                this.scheduler[(int)SCHDAY.WK_THU] = thu;

                dtSchedule fri = new dtSchedule();
                fri.load(br);
                this.scheduler[(int)SCHDAY.WK_FRI] = fri;

                dtSchedule sat = new dtSchedule();
                sat.load(br);
                this.scheduler[(int)SCHDAY.WK_SAT] = sat;

                dtSchedule sun = new dtSchedule();
                sun.load(br);
                this.scheduler[(int)SCHDAY.WK_SUN] = sun;

                this.lkTraffic[(int)trafficRate.RATE_IF.IF_UP].load(br);
                this.lkTraffic[(int)trafficRate.RATE_IF.IF_DOWN].load(br);
            } // end else if
            else if (this.Version == ProfileTemplate.PROFILE_VER.V130_PROFILE) {
                // The V130 layout has no proxyARP byte, so proxyARP keeps its default false; the
                // rest follows the V140 order.
                this.uapsd = br.ReadBoolean();
                this.ssidSchedule = br.ReadBoolean();

                dtSchedule mon = new dtSchedule();
                mon.load(br);
                this.scheduler[(int)SCHDAY.WK_MON] = mon;

                dtSchedule tue = new dtSchedule();
                tue.load(br);
                this.scheduler[(int)SCHDAY.WK_TUE] = tue;

                dtSchedule wed = new dtSchedule();
                wed.load(br);
                this.scheduler[(int)SCHDAY.WK_WED] = wed;

                dtSchedule thu = new dtSchedule();
                thu.load(br);
                this.scheduler[(int)SCHDAY.WK_THU] = thu;

                dtSchedule fri = new dtSchedule();
                fri.load(br);
                this.scheduler[(int)SCHDAY.WK_FRI] = fri;

                dtSchedule sat = new dtSchedule();
                sat.load(br);
                this.scheduler[(int)SCHDAY.WK_SAT] = sat;

                dtSchedule sun = new dtSchedule();
                sun.load(br);
                this.scheduler[(int)SCHDAY.WK_SUN] = sun;

                this.lkTraffic[(int)trafficRate.RATE_IF.IF_UP].load(br);
                this.lkTraffic[(int)trafficRate.RATE_IF.IF_DOWN].load(br);
            }
            else if (this.Version == ProfileTemplate.PROFILE_VER.V120_PROFILE) {
                // The V120 layout holds only the schedule flag and the seven day entries; uapsd
                // and proxyARP stay false and both traffic entries keep their zero values.
                this.ssidSchedule = br.ReadBoolean();

                dtSchedule mon = new dtSchedule();
                mon.load(br);
                this.scheduler[(int)SCHDAY.WK_MON] = mon;

                dtSchedule tue = new dtSchedule();
                tue.load(br);
                this.scheduler[(int)SCHDAY.WK_TUE] = tue;

                dtSchedule wed = new dtSchedule();
                wed.load(br);
                this.scheduler[(int)SCHDAY.WK_WED] = wed;

                dtSchedule thu = new dtSchedule();
                thu.load(br);
                this.scheduler[(int)SCHDAY.WK_THU] = thu;

                dtSchedule fri = new dtSchedule();
                fri.load(br);
                this.scheduler[(int)SCHDAY.WK_FRI] = fri;

                dtSchedule sat = new dtSchedule();
                sat.load(br);
                this.scheduler[(int)SCHDAY.WK_SAT] = sat;

                dtSchedule sun = new dtSchedule();
                sun.load(br);
                this.scheduler[(int)SCHDAY.WK_SUN] = sun;                
            } // end else if
            else
            {
                // Any other version reads nothing past intraBSSBlocking, and the schedule flag
                // falls back to its default false.
                this.ssidSchedule = SSID_SCHEDULE_DEFAULT;

                dtSchedule mon = this.scheduler[(int)SCHDAY.WK_MON];
                mon.reset();

                dtSchedule tue = this.scheduler[(int)SCHDAY.WK_TUE];
                tue.reset();

                dtSchedule wed = this.scheduler[(int)SCHDAY.WK_WED];
                wed.reset();

                dtSchedule thu = this.scheduler[(int)SCHDAY.WK_THU];
                thu.reset();

                dtSchedule fri = this.scheduler[(int)SCHDAY.WK_FRI];
                fri.reset();

                dtSchedule sat = this.scheduler[(int)SCHDAY.WK_SAT];
                sat.reset();

                dtSchedule sun = this.scheduler[(int)SCHDAY.WK_SUN];
                sun.reset();
            }

            // Unknown QoS commands are not stored in the binary data, so a loaded profile starts
            // with none.
            this.unknownQOS = new List<string>();
        } // end deserializing construct

        /// <summary>
        /// Functions
        /// </summary>
        /// <returns></returns>
        public Int32 HasUnknownQOS() { 
            // Returns a count, not a flag: 0 means no unknown QoS command has been recorded, and
            // each addUnknownQOS call adds one, duplicates included.
            return (this.unknownQOS.Count());
        }

        /// <summary>
        /// Returns the list itself, so changes the caller makes show up in this profile.
        /// </summary>
        public List<string> getUnknownQOS() {
            return unknownQOS;
        }

        public string getSSID() {
            return ssid;
        }

        public string getSecurityProfile()
        {
            return securityProfile;
        }

        public string getMACFilteringProfile()
        {
            return macFilteringProfile;
        }

        public string getL2IsolationProfile()
        {
            return l2IsolationProfile;
        }

        public string getQoS()
        {
            return qos;
        }

        public Int32 getVlanID()
        {
            return vlanID;
        }

        public Int32 getMaxStationAllowed()
        {
            return maxStationAllowed;
        }

        public bool getHidden()
        {
            return hidden;
        }

        public bool getIntraBSSBlocking()
        {
            return intraBSSBlocking;
        }

        public bool getUAPSD()
        {
            return uapsd;
        }

        public bool IsOnSchedule() {
            return ssidSchedule;
        }

        public bool IsOnProxyARP() {
            return proxyARP;
        }

        /// <summary>
        /// Index 0 to 6 follows SCHDAY, Monday first; other values throw IndexOutOfRangeException.
        /// The getter returns a copy, so an edited entry must be assigned back through the setter.
        /// </summary>
        public dtSchedule this[int index]{
            get { return scheduler[index]; }
            set { scheduler[index] = value;  }
        }

        /// <summary>
        /// Always 7, the number of SCHDAY days, for loops over the indexer.
        /// </summary>
        public int Length {
            get { return scheduler.Length; }
        }

        /// <summary>
        /// Returns a copy of the entry; changes to it take effect only after setTraffic.
        /// </summary>
        public trafficRate getTraffic(trafficRate.RATE_IF rateif) {
            return lkTraffic[(int) rateif];
        }

        /// <summary>
        /// The slot comes from traffic.RateIF, not from a separate argument. An entry whose RateIF
        /// was never set has the zero value IF_UP and replaces the up entry.
        /// </summary>
        public void setTraffic(trafficRate traffic) {
            lkTraffic[(int) traffic.RateIF] = traffic;
        }

        /// <summary>
        /// Stores the command text as given, with no check or duplicate filtering.
        /// </summary>
        public void addUnknownQOS(string command)
        {
            this.unknownQOS.Add(command);
        }

        public void setSSID(string ssid)
        {
            _setSSID(ssid);
        } // end setSSID

        /// <summary>
        /// Joins tokens with single spaces and trims the ends, so {"My", "Net"} becomes "My Net"
        /// before the usual SSID checks run.
        /// </summary>
        public void setSSID(ref string[] ssids)
        {
            string strTemp = "";
            for (int index = 0; index < ssids.Length; index++)
            {
                strTemp += ssids[index];
                strTemp += ' ';
            }
            strTemp = strTemp.Trim();
            _setSSID(strTemp);
        } // end setSSID

        private void _setSSID(string ssid)
        {
            // Rejects leading or trailing white space by comparing lengths: " abc" has length 4
            // but trims to 3, so it throws.
            if (ssid.Length > ssid.Trim().Length)
            {
                throw new System.ArgumentException("SSID profile : Cannot use white space at the beginning or the end of a SSID string");
            }

            // Runs after the trim check, so an all-space string has already been rejected there
            // and only an empty string reaches this test.
            if (String.IsNullOrWhiteSpace(ssid))
            {
                throw new System.ArgumentException("SSID profile : ssid cannot be null or empty");
            }

            // Checked before the length, so a too-long name with a character outside 32 to 126
            // gets the ASCII message.
            if (UtilCommon.checkASCII(ssid, SSID_ASCII_CODE_MIN, SSID_ASCII_CODE_MAX) == false)
            {
                throw new System.ArgumentException("SSID profile : ssid can only have " +
                                        SSID_ASCII_CODE_MIN + " ~ " + SSID_ASCII_CODE_MAX + " ASCII characters");
            }

            // Length is counted in characters, 1 to 32; a 33-character name throws and the stored
            // SSID stays unchanged.
            if (ssid.Length < SSID_NAME_MIN_LENGTH || ssid.Length > SSID_NAME_MAX_LENGTH)
            {
                throw new System.ArgumentException("SSID profile : ssid must have " + SSID_NAME_MIN_LENGTH
                                    + " - " + SSID_NAME_MAX_LENGTH + " characters");
            }

            this.ssid = ssid;
        } // end setSSID

        /// <summary>
        /// An empty, whitespace or null name skips every check. Empty or whitespace is stored as
        /// given and null is stored as SECURITY_DEFAULT_VALUE. This is how the profile is cleared
        /// back to SECURITY_DEFAULT_VALUE.
        /// </summary>
        public void setSecurityProfile(string securityProfile)
        {
            if (String.IsNullOrWhiteSpace(securityProfile) == false)
            {
                if (UtilCommon.checkASCII(securityProfile, SSID_ASCII_CODE_MIN, SSID_ASCII_CODE_MAX) == false)
                {
                    throw new System.ArgumentException("SSID profile : security profile name can only have " +
                                            SSID_ASCII_CODE_MIN + " ~ " + SSID_ASCII_CODE_MAX + " ASCII characters");
                }

                if (securityProfile.Contains(' ') == true)
                {
                    throw new System.ArgumentException("SSID profile : security profile name cannot contain white space");
                }

                if (Char.IsDigit(securityProfile[0]) == true)
                {
                    throw new System.ArgumentException("SSID profile : security profile name cannot start with a digit");
                }

                // Only reached for a non-blank name, so the lower bound always holds; a
                // 32-character name fails the upper bound.
                if (securityProfile.Length < 1 || securityProfile.Length > 31)
                {
                    throw new System.ArgumentException("SSID profile : the security profile name must have 1" +
                                        " - 31 characters");
                }
            }

            // Replaces null with the default so save, which writes this field as a string, always
            // has a value to write.
            this.securityProfile = securityProfile ?? SECURITY_DEFAULT_VALUE;
        } // end setSecurityProfile

        public void setMACFilteringProfile(string macFilteringProfile)
        {
            // Checks run in order: not blank, ASCII 32 to 126, no space, no leading digit, then 1
            // to 31 characters; the first rule broken throws and the field stays unchanged.
            if (String.IsNullOrWhiteSpace(macFilteringProfile.Trim()) == true)
            {
                throw new System.ArgumentException("SSID profile : mac filtering profile cannot be null or empty");
            }

            if (UtilCommon.checkASCII(macFilteringProfile, SSID_ASCII_CODE_MIN, SSID_ASCII_CODE_MAX) == false)
            {
                throw new System.ArgumentException("SSID profile : mac filtering profile can only have " +
                                        SSID_ASCII_CODE_MIN + " ~ " + SSID_ASCII_CODE_MAX + " ASCII characters");
            }

            if (macFilteringProfile.Contains(' ') == true)
            {
                throw new System.ArgumentException("SSID profile : mac filtering profile cannot contain white space");
            }

            // Example: "1list" passes the earlier checks and throws here, while "list1" is
            // accepted.
            if (Char.IsDigit(macFilteringProfile[0]) == true)
            {
                throw new System.ArgumentException("SSID profile : mac filtering profile cannot start with a digit");
            }

            // Only the upper bound can fail after the blank check; a 32-character name throws.
            if (macFilteringProfile.Length < 1 || macFilteringProfile.Length > 31)
            {
                throw new System.ArgumentException("SSID profile : mac filtering profile must have 1" +
                                    " - 31 characters");
            }

            this.macFilteringProfile = macFilteringProfile;
        } // end setMACFilteringProfile

        public void setL2IsolationProfile(string l2IsolationProfile)
        {
            // Same rule order as setMACFilteringProfile: not blank, ASCII 32 to 126, no space, no
            // leading digit, then 1 to 31 characters.
            if (String.IsNullOrWhiteSpace(l2IsolationProfile.Trim()) == true)
            {
                throw new System.ArgumentException("SSID profile : L2 isolation profile cannot be null or empty");
            }

            if (UtilCommon.checkASCII(l2IsolationProfile, SSID_ASCII_CODE_MIN, SSID_ASCII_CODE_MAX) == false)
            {
                throw new System.ArgumentException("SSID profile : L2 isolation profile can only have " +
                                        SSID_ASCII_CODE_MIN + " ~ " + SSID_ASCII_CODE_MAX + " ASCII characters");
            }

            if (l2IsolationProfile.Contains(' ') == true)
            {
                throw new System.ArgumentException("SSID profile : L2 isolation profile cannot contain white space");
            }

            if (Char.IsDigit(l2IsolationProfile[0]) == true)
            {
                throw new System.ArgumentException("SSID profile : L2 isolation profile cannot start with a digit");
            }

            if (l2IsolationProfile.Length < 1 || l2IsolationProfile.Length > 31)
            {
                throw new System.ArgumentException("SSID profile : L2 isolation profile must have 1" +
                                    " - 31 characters");
            }

            this.l2IsolationProfile = l2IsolationProfile;
        } // end setL2IsolationProfile

        public void setQoS(string qos)
        {
            // The only check is for blank text; any other string is stored, even one that matches
            // none of the QOS_ constants.
            if (String.IsNullOrWhiteSpace(qos.Trim()) == true)
            {
                throw new System.ArgumentException("SSID profile : qos cannot be null or empty");
            }

            this.qos = qos;
        } // end setQoS

        public void setVlanID(Int32 vlanID)
        {

            // Accepts 1 to 4094 inclusive, so 0 and 4095 both throw and the stored VLAN stays
            // unchanged.
            if (vlanID < VLAN_ID_MIN || vlanID > VLAN_ID_MAX)
            {
                throw new System.ArgumentException("SSID profile : vlanID's value must be between " + VLAN_ID_MIN +
                                        " and " + VLAN_ID_MAX);
            }

            this.vlanID = vlanID;
        } // end setVlanID

        public void setMaxStationAllowed(Int32 maxStationAllowed)
        {
            // Accepts 1 to 64 inclusive; 0 or 65 throws and the previous limit is kept.
            if (maxStationAllowed < MAX_STATION_MIN || maxStationAllowed > MAX_STATION_MAX)
            {
                throw new System.ArgumentException("SSID profile : max station allowed must be between " +
                                        MAX_STATION_MIN + " and " + MAX_STATION_MAX);
            }

            this.maxStationAllowed = maxStationAllowed;
        } // end setMaxStationAllowed

        public void setHidden(bool hidden) {
            this.hidden = hidden;
        }

        public void setUAPSD(bool uapsd) {
            this.uapsd = uapsd;
        }

        public void setIntraBSSBlocking(bool intraBSSBlocking) {
            this.intraBSSBlocking = intraBSSBlocking;
        }

        /// <summary>
        /// Only sets the flag to true; the flag is also saved and compared, and the per-day entries
        /// are handled separately through the indexer.
        /// </summary>
        public void OnSchedule() {
            ssidSchedule = true;
        }

        /// <summary>
        /// Only sets the flag to true; the value is saved only in the V140 layout and restored only
        /// when that layout is loaded.
        /// </summary>
        public void OnProxyARP() {
            proxyARP = true;
        }

        /// <summary>
        /// Returns false unless obj is an SSIDProfile whose base content, scalar fields, seven day
        /// entries and both traffic entries all match; each stage runs only if the previous one
        /// matched. Unknown QoS commands are not compared.
        /// </summary>
        public override bool isSameContent(object obj)
        {
            bool isSame = false;

            SSIDProfile ssidProfile = obj as SSIDProfile;

            if (ssidProfile == null)
                return isSame;

            // The template part is compared first, so a mismatch there skips every field
            // comparison below.
            isSame = base.isSameContent(obj);

            if (isSame)
            {
                // String fields are compared with ==, which compares text, so equal names held in
                // different string objects count as the same.
                isSame = (this.ssid == ssidProfile.ssid) &&
                        (this.securityProfile == ssidProfile.securityProfile) &&
                        (this.macFilteringProfile == ssidProfile.macFilteringProfile) &&
                        (this.l2IsolationProfile == ssidProfile.l2IsolationProfile) &&
                        (this.qos == ssidProfile.qos) &&
                        (this.vlanID == ssidProfile.vlanID) &&
                        (this.maxStationAllowed == ssidProfile.maxStationAllowed) &&
                        (this.hidden == ssidProfile.hidden) &&
                        (this.intraBSSBlocking == ssidProfile.intraBSSBlocking) &&
                        (this.uapsd == ssidProfile.uapsd) &&
                        (this.ssidSchedule == ssidProfile.ssidSchedule) &&
                        (this.proxyARP == ssidProfile.proxyARP);
            }

            //compare schedule
            if (isSame)
            {
                // Walks Monday to Sunday and stops at the first day whose entry differs, leaving
                // isSame false.
                for (SCHDAY day = SCHDAY.WK_MON; day < SCHDAY.WK_MAX; day++)
                {
                    switch (day)
                    {
                        case SCHDAY.WK_MON:
                            dtSchedule monSch = this.scheduler[(int)SCHDAY.WK_MON];
                            isSame = monSch.equal(ssidProfile.scheduler[(int)SCHDAY.WK_MON]);
                            break;
                        case SCHDAY.WK_TUE:
                            dtSchedule tueSch = this.scheduler[(int)SCHDAY.WK_TUE];
                            isSame = tueSch.equal(ssidProfile.scheduler[(int)SCHDAY.WK_TUE]);
                            break;
                        case SCHDAY.WK_WED:
                            dtSchedule wedSch = this.scheduler[(int)SCHDAY.WK_WED];
                            isSame = wedSch.equal(ssidProfile.scheduler[(int)SCHDAY.WK_WED]);
                            break;
                        case SCHDAY.WK_THU:
                            dtSchedule thuSch = this.scheduler[(int)SCHDAY.WK_THU];
                            isSame = thuSch.equal(ssidProfile.scheduler[(int)SCHDAY.WK_THU]);
                            break;
                        case SCHDAY.WK_FRI:
                            dtSchedule friSch = this.scheduler[(int)SCHDAY.WK_FRI];
                            isSame = friSch.equal(ssidProfile.scheduler[(int)SCHDAY.WK_FRI]);
                            break;
                        case SCHDAY.WK_SAT:
                            dtSchedule satSch = this.scheduler[(int)SCHDAY.WK_SAT];
                            isSame = satSch.equal(ssidProfile.scheduler[(int)SCHDAY.WK_SAT]);
                            break;
                        case SCHDAY.WK_SUN:
                            isSame = this.scheduler[(int)SCHDAY.WK_SUN].equal(ssidProfile.scheduler[(int)SCHDAY.WK_SUN]);
                            break;
                        default:
                            break;
                    }

                    if (!isSame)
                    {
                        break;
                    }
                }
            }

            //compare traffic
            if (isSame)
            {
                // Each direction is compared with trafficRate.equal, which also checks RateIF,
                // Unit and Visible, not just the amount.
                isSame = this.lkTraffic[(int)trafficRate.RATE_IF.IF_UP].equal(ssidProfile.getTraffic(trafficRate.RATE_IF.IF_UP));
            }

            if (isSame)
            {
                isSame = this.lkTraffic[(int)trafficRate.RATE_IF.IF_DOWN].equal(ssidProfile.getTraffic(trafficRate.RATE_IF.IF_DOWN));
            }

            return isSame;
        } // end isSameContent

        /// <summary>
        /// Always writes the full field set, including uapsd, ssidSchedule, proxyARP, the seven day
        /// entries and both traffic entries, in the same order as the V140 branch of the
        /// BinaryReader constructor.
        /// </summary>
        public override void save(BinaryWriter bw)
        {
            // saving order should follow serializing order

            base.save(bw);

            // BinaryWriter writes each string with a length prefix, which the BinaryReader
            // constructor's ReadString calls use to split the fields.
            bw.Write(this.ssid);
            bw.Write(this.securityProfile);
            bw.Write(this.macFilteringProfile);
            bw.Write(this.l2IsolationProfile);
            bw.Write(this.qos);
            bw.Write(this.vlanID);
            bw.Write(this.maxStationAllowed);
            bw.Write(this.hidden);
            bw.Write(this.intraBSSBlocking);
            bw.Write(this.uapsd);
            bw.Write(this.ssidSchedule);
            bw.Write(this.proxyARP);

            // Days are written Monday to Sunday at 18 bytes each, the order the reading
            // constructor expects.
            dtSchedule mon = this.scheduler[(int)SCHDAY.WK_MON];
            mon.save(bw);

            dtSchedule tue = this.scheduler[(int)SCHDAY.WK_TUE];
            tue.save(bw);

            dtSchedule wed = this.scheduler[(int)SCHDAY.WK_WED];
            wed.save(bw);

            dtSchedule thu = this.scheduler[(int)SCHDAY.WK_THU];
            thu.save(bw);

            dtSchedule fri = this.scheduler[(int)SCHDAY.WK_FRI];
            fri.save(bw);

            dtSchedule sat = this.scheduler[(int)SCHDAY.WK_SAT];
            sat.save(bw);

            dtSchedule sun = this.scheduler[(int)SCHDAY.WK_SUN];
            sun.save(bw);

            // Up is written before down, 13 bytes each, matching the read order.
            this.lkTraffic[(int)trafficRate.RATE_IF.IF_UP].save(bw);
            this.lkTraffic[(int)trafficRate.RATE_IF.IF_DOWN].save(bw);

        }

        /// <summary>
        /// Creates the copy through the private copy constructor, so the clone shares no day or
        /// traffic entries with this profile and starts with no unknown QoS commands.
        /// </summary>
        public override ProfileTemplate clone()
        {
            SSIDProfile profile = new SSIDProfile(this);

            return profile;
        }

    } // end classSSIDProfile
} // end namespace
