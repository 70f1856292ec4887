/*
 * Sends SNMP requests from a socket bound to a chosen local network interface. Before each request
 * it reads the interface selected in the Resource singleton. When one is set, the inherited socket
 * is replaced by a new UDP socket bound to that interface's first non-loopback IPv4 address. The
 * request then goes through UdpTarget.Request.
 */
namespace ZENVIVIK
{
    using System;
    using System.Net;
    using SnmpSharpNet;
    using System.Net.Sockets;
    using System.Net.NetworkInformation;

    public class BoundUdpTarget : SnmpSharpNet.UdpTarget
    {
        public BoundUdpTarget(IPAddress peer, int port, int timeout, int retry)
            : base(peer, port, timeout, retry)
        {

        }

        /// <summary>
        ///   Send SNMP request and receive response
        /// </summary>
        /// <param name="pdu">PDU</param>
        /// <param name="agentParameters">Passing community name and SNMP version</param>
        /// <returns>SNMP response as SnmpPacket object (SnmpV2Packet or SnmpV1Packet)</returns>
        public new SnmpSharpNet.SnmpPacket Request(Pdu pdu, IAgentParameters agentParameters)
        {
            // With no interface selected, the request is sent exactly as UdpTarget would send it.
            NetworkInterface networkInterface = Resource.getInstance().getNetworkInterface();

            if (networkInterface != null)
            {

                // Any exception while enumerating addresses or binding is ignored, and the request
                // still goes ahead.
                try
                {
                    foreach (UnicastIPAddressInformation ip in networkInterface.GetIPProperties().UnicastAddresses)
                    {
                        if (ip.Address.AddressFamily == AddressFamily.InterNetwork && !System.Net.IPAddress.IsLoopback(ip.Address))
                        {
                            // Closing the previous socket first keeps one socket per target across
                            // repeated requests.
                            if (this._socket != null)
                            {
                                this.Close();
                            }

                            this._socket = new Socket(
                              AddressFamily.InterNetwork,
                              SocketType.Dgram,
                              ProtocolType.Udp);

                            // The local port is the same number as the target's Port, not an
                            // ephemeral one.
                            IPEndPoint endpoint = new IPEndPoint(ip.Address, this.Port);
                            this._socket.Bind((EndPoint)endpoint);

                            break;
                        }

                    }

                }
                catch (Exception)
                {

                }


            }

            // Because the method is declared with new, this binding step runs only when it is
            // called through a BoundUdpTarget reference.
            return base.Request(pdu, agentParameters);
        }


    }

}
