namespace ZENVIVIK
{
    using System;
    using System.Collections.Generic;
    using System.Net;
    using System.Net.NetworkInformation;
    using System.Net.Sockets;

    /// <summary>
    /// Wraps one network interface for a selection list; a null interface stands for the automatic
    /// choice and displays as AUTO.
    /// </summary>
    public class NetworkInterfaceOption
    {
        public const string AUTO = "Auto";

        private NetworkInterface networkInterface = null;

        public NetworkInterfaceOption(NetworkInterface networkInterface)
        {
            this.networkInterface = networkInterface;
        }

        public NetworkInterface getNetworkInterface()
        {
            return this.networkInterface;
        }

        public override string ToString()
        {
            return this.networkInterface != null ? this.networkInterface.Description : AUTO;
        }

        /// <summary>
        /// Two options are equal when both are AUTO or both wrap interfaces with the same
        /// Description, so a re-enumerated interface still matches its saved option.
        /// </summary>
        public override bool Equals(object obj)
        {
            NetworkInterfaceOption networkInterfaceOption = obj as NetworkInterfaceOption;
            if (networkInterfaceOption == null)
            {
                return false;
            }

            if (networkInterfaceOption.networkInterface != null)
            {
                return this.networkInterface != null && networkInterfaceOption.networkInterface.Description.Equals(this.networkInterface.Description);
            }
            else
            {
                return this.networkInterface == null;
            }
        }

        /// <summary>
        /// Equal options whose interfaces are distinct objects with the same Description may hash
        /// differently here.
        /// </summary>
        public override int GetHashCode()
        {
            if (this.networkInterface != null)
            {
                return this.networkInterface.GetHashCode();
            }
            else
            {
                return base.GetHashCode();
            }
        }

        /// <summary>
        /// The adapters a user may choose from.
        /// </summary>
        public static List<NetworkInterfaceOption> getUsableOptions()
        {
            List<NetworkInterfaceOption> options = new List<NetworkInterfaceOption>();
            foreach (NetworkInterface n in NetworkInterface.GetAllNetworkInterfaces())
            {
                // Only adapters that are up, are not loopback, and have a non-loopback IPv4
                // address are listed.
                if (!n.NetworkInterfaceType.HasFlag(NetworkInterfaceType.Loopback) &&
                    n.OperationalStatus.HasFlag(OperationalStatus.Up))
                {
                    foreach (UnicastIPAddressInformation ip in n.GetIPProperties().UnicastAddresses)
                    {
                        if (ip.Address.AddressFamily == AddressFamily.InterNetwork && !IPAddress.IsLoopback(ip.Address))
                        {
                            options.Add(new NetworkInterfaceOption(n));
                            // Stop at the first matching address so an adapter with several
                            // addresses is listed only once.
                            break;
                        }
                    }
                }
            }
            return options;
        }


    }
}
