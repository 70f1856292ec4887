/*
 * Reads a MAC filter profile block from the device's command lines into a MACFilteringProfile and
 * writes it back in the same form. parse dispatches on the first token: the header line sets the
 * name, filter-action sets the access type, and any other non-empty token is taken as a MAC
 * address. Each address goes into the next slot of the profile's semicolon-separated list, counted
 * by macCount. writeToStream prints the header, the filter action, the addresses and a closing
 * "!".
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

namespace ZENVIVIK
{
    public class MACCommandProcessor : CommandProcessor
    {
        public const string MAC_NAME = "wlan-macfilter-profile";
        public const string MAC_FILTER ="filter-action";
        public const string MAC_FILTER_ALLOW = "allow";
        public const string MAC_FILTER_DENY = "deny";


        private MACFilteringProfile profile;
        /// <summary>
        /// Index of the next MAC-list slot to fill; it only grows, so each address line uses up one
        /// slot for the life of this processor.
        /// </summary>
        private int macCount;

        public MACCommandProcessor()
        {
            macCount = 0;
            profile = new MACFilteringProfile();
        }

        public MACCommandProcessor(MACFilteringProfile profile)
        {
            if (profile == null)
            {
                throw new ArgumentNullException("profile");
            }
            macCount = 0;
            this.profile = profile;
        }

        public override void parse(string command)
        {
            if (command == null)
            {
                throw new ArgumentNullException("command");
            }

            command = command.Trim();
            string[] c = command.Split(' ');

            switch (c[0])
            {
                case MAC_NAME:
                    profile.setName(c[1]);
                    break;
                case MAC_FILTER:
                    // The CLI words allow and deny are stored as "Allow" and "Deny", the labels
                    // writeToStream maps back; any other action throws InvalidDataException.
                    switch(c[1]){
                        case MAC_FILTER_ALLOW:
                            profile.setAccessControlType("Allow");
                            break;
                        case MAC_FILTER_DENY:
                            profile.setAccessControlType("Deny");
                            break;
                        default:
                            throw new System.IO.InvalidDataException("Unknown filter: '" + c[1] + "'.");
                    }
                    break;
                   
                case COMMAND_NO:
                case "":
                case COMMAND_EXIT:
                    break;
                default:   // to retrieve mac address
                    // Addresses fill the existing slots in order: with the list
                    // "00:00:00:00:00:00;00:00:00:00:00:00", a first address line X gives
                    // "X;00:00:00:00:00:00", and once both slots are used further addresses are
                    // dropped.
                    string[] macs = profile.getMACList().Split(";".ToCharArray());
                    if (macCount < macs.Length)
                    {
                        macs[macCount] = c[0];
                        macCount++;
                        string tmp = string.Empty;
                        foreach (string s in macs)
                        {
                            tmp += s + ";";
                        }
                        profile.setMACList(tmp.Substring(0, tmp.Length - 1));
                    }
                    break;
            }
        }

        public MACFilteringProfile getMACProfile()
        {
            return profile;
        }

        // don't output the "00:00:00:00:00:00" address, it is not on RFS
        private List<String> getMacList()
        {
            List<String> formatted = new List<String>();
            string[] macs = profile.getMACList().Split(";".ToCharArray());
            foreach (string unformatted in macs)
            {
                if (!unformatted.Equals("00:00:00:00:00:00"))
                {
                    formatted.Add(' ' + unformatted);
                }
            }
            return formatted;
        }

        protected override void writeToStream(StreamWriter writer)
        {
            writer.WriteLine(MAC_NAME + ' ' + profile.getName());

            // Only "Allow" and "Deny" produce a filter-action line; "Disable" and any other value
            // write none.
            switch (profile.getAccessControlType())
            {
                case "Disable":
                    break;
                case "Allow":
                    writer.WriteLine(' ' + MAC_FILTER + ' ' + MAC_FILTER_ALLOW);
                    break;
                case "Deny":
                    writer.WriteLine(' ' + MAC_FILTER + ' ' + MAC_FILTER_DENY);
                    break;
            }
            List<String> list = getMacList();
            // When every entry is the all-zero address, one all-zero line is still written, so the
            // block always lists at least one address.
            if (list.Count > 0)
            {
                foreach (string mac in list)
                {

                    writer.WriteLine(mac);
                }
            }
            else // default, if no macs are available
            {
                writer.WriteLine(' ' + "00:00:00:00:00:00");
            }

            writer.WriteLine("!");
        }
    }
}
