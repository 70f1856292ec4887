using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using wrapper;

namespace ZENVIVIK
{
    /// <summary>
    /// Turns the AP addresses given on the command line into APs that discovery then verifies by
    /// SNMP. Only the IP is known here; the other AP values are filled in by discovery.
    /// </summary>
    public class ZON
    {
        private List<AP> zonApList = new List<AP>();

        public ZON(string[] args)
        {
            foreach (string arg in args)
            {
                // Arguments that are not IPv4 addresses are skipped.
                IPAddress ip;
                if (IPAddress.TryParse(arg.Trim(), out ip) && ip.AddressFamily == AddressFamily.InterNetwork)
                {
                    zonApList.Add(new AP("", "", ip.ToString(), "", "", ""));
                }
            }
        }

        /// <summary>
        /// Empty when no address was given, so the caller falls back to the IP range input.
        /// </summary>
        public List<AP> getZonApList()
        {
            return zonApList;
        }
    }
}
