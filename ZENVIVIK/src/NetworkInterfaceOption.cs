/*
 * Wraps one NetworkInterface as an item for a selection list, with a null interface standing for
 * the automatic choice shown as Auto. ToString supplies the display text. Equals matches options
 * by interface Description, so two wrappers of the same adapter compare equal.
 */
namespace ZENVIVIK
{
    using System;
    using System.Net.NetworkInformation;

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

        public override bool Equals(object obj)
        {
            NetworkInterfaceOption networkInterfaceOption = obj as NetworkInterfaceOption;
            if (networkInterfaceOption == null)
            {
                return false;
            }

            // Options compare by Description rather than by reference. An Auto option equals only
            // another Auto option.
            if (networkInterfaceOption.networkInterface != null)
            {
                return this.networkInterface != null && networkInterfaceOption.networkInterface.Description.Equals(this.networkInterface.Description);
            }
            else
            {
                return this.networkInterface == null;
            }
        }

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


    }
}
