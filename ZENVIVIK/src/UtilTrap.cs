/*
 * Waits until a device at a given IP address announces a restart by SNMP trap, or until a timeout,
 * whichever comes first. run binds a UDP socket to port 162, starts a WinForms timer and pumps
 * messages with Application.DoEvents. ReceiveCallback decodes each datagram, sets status to
 * TRAP_REBOOT on a cold or warm start trap from that address, and re-arms the receive. run returns
 * TRAP_REBOOT on such a trap or on timeout. It returns TRAP_CANNOT_OPEN when the socket cannot be
 * created, bound or armed.
 */
namespace ZENVIVIK
{
    using System;
    using System.Net;
    using System.Net.NetworkInformation;
    using System.Net.Sockets;
    using System.Threading;
    using SnmpSharpNet;
    using System.Windows.Forms;

    internal class UtilTrap
    {
        /// <summary>
        /// Results returned by run. status holds one of them and is written both by run and by
        /// ReceiveCallback.
        /// </summary>
        private const int TRAP_NOTHING = 0;
        private const int TRAP_REBOOT = 1;
        private const int TRAP_CANNOT_OPEN = 2;
        /// <summary>
        /// Timer intervals in milliseconds: 120000 is two minutes and 240000 is four.
        /// </summary>
        private const int DEFAULT_REBOOT_TIMEOUT = 120000; // for reboot by Web
        private const int DEFAULT_FIRMWARE_UPGRADE_TIMEOUT = 240000; // for upgrade new firmware
        private const string OID_TRAP_COLD_START = "1.3.6.1.6.3.1.1.5.1";
        private const string OID_TRAP_WARM_START = "1.3.6.1.6.3.1.1.5.2";
        

        private System.Windows.Forms.Timer timer;
        /// <summary>
        /// Compared with the host part of each trap's sender address.
        /// </summary>
        private string ip = "";
        /// <summary>
        /// Set only by timer_Tick, and it ends the wait loop in run.
        /// </summary>
        private bool timerStopping = false;
        private int status = TRAP_NOTHING;
        protected Socket _socket;
        protected byte[] _inbuffer;
        protected IPEndPoint _peerIP;


        /// <summary>
        /// Only creates and configures the timer; no socket is opened until run.
        /// </summary>
        public UtilTrap(string ip, bool isUpgradeFirmware)
        {
            _socket = null;
            this.ip = ip;

            this.timer = new System.Windows.Forms.Timer();

            if (isUpgradeFirmware)
            {
                this.timer.Interval = DEFAULT_FIRMWARE_UPGRADE_TIMEOUT;
            }
            else
            {
                this.timer.Interval = DEFAULT_REBOOT_TIMEOUT;
            }

            this.timer.Tick += new EventHandler(timer_Tick);
        }

        /// <summary>
        /// Stopping the timer here makes the timeout fire once.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            this.timer.Stop();
            this.timerStopping = true;
        }

        public int run()
        {
            // The timer starts only if the receiver is armed. On failure, status is already
            // TRAP_CANNOT_OPEN, so the loop exits on its first pass.
            if (InitializeReceiver())
            {
                this.timer.Start();
            }

            // A Forms timer ticks only while messages are pumped, so without DoEvents this loop
            // would never see the timeout.
            while (!this.timerStopping)
            {
                Application.DoEvents();
                
                if(this.status == TRAP_REBOOT || this.status == TRAP_CANNOT_OPEN)
                {
                    break;
                }
            }

            // A timeout is also reported as TRAP_REBOOT, so callers get the same result whether
            // the trap arrived or the wait ran out.
            if (this.timerStopping)
            {
                this.status = TRAP_REBOOT;
            }

            // Closing the socket completes the pending receive. ReceiveCallback then finds _socket
            // null and does not re-arm.
            StopReceiver();

            return this.status;

        }

        /// <summary>
        /// Each failure path closes what it opened and sets status to TRAP_CANNOT_OPEN before
        /// returning false.
        /// </summary>
        private bool InitializeReceiver()
        {
            // Shutdown the socket
            if (_socket != null)
            {
                StopReceiver();
            }

            // Open new socket
            try
            {
                this._socket = new Socket(
                  AddressFamily.InterNetwork,
                  SocketType.Dgram,
                  ProtocolType.Udp);
            }
            catch (Exception)
            {
                this._socket = null;
                this.status = TRAP_CANNOT_OPEN;
            }

            // Make sure socket is valid
            if (_socket == null)
            {
                return false;
            }

            // Bind to the SNMP trap port
            try
            {
                // Binding to IPAddress.Any accepts traps on every local interface. If the port is
                // already in use, Bind throws and the receiver reports TRAP_CANNOT_OPEN.
                EndPoint endpoint = new IPEndPoint(IPAddress.Any, 162);
                this._socket.Bind(endpoint);
            }
            catch (Exception)
            {
                this._socket.Close();
                this._socket = null;
                this.status = TRAP_CANNOT_OPEN;
            }

            if (_socket == null)
            {
                return false;
            }

            // Register receive operation
            if (!RegisterReceiveOperation())
            {
                return false;
            }

            return true;
        }

        private void StopReceiver()
        {
            // Close the socket
            if (_socket != null)
            {
                _socket.Close();
                _socket = null;
            }
        }

        /// <summary>
        /// Arms one asynchronous receive into a fresh 0x10000-byte (64 KiB) buffer, enough for any
        /// UDP datagram. The socket itself is passed as state, so the callback ends the receive on
        /// the socket it started on.
        /// </summary>
        private bool RegisterReceiveOperation()
        {
            if (_socket == null)
            {
                return false;
            }

            try
            {
                // Build a peer identification
                _peerIP = new IPEndPoint(IPAddress.Any, 0);
                EndPoint ep = (EndPoint)_peerIP;

                // Allocate a buffer for receive
                _inbuffer = new byte[0x10000];

                // Register Receive operation
                _socket.BeginReceiveFrom(_inbuffer, 0, 0x10000,
                   SocketFlags.None, ref ep, new AsyncCallback(ReceiveCallback), _socket);
            }
            catch (Exception)
            {
                this._socket.Close();
                this._socket = null;
                this.status = TRAP_CANNOT_OPEN;
            }

            if (_socket == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Runs when a datagram arrives or the socket closes, off the UI thread. Its status writes
        /// are what the loop in run polls.
        /// </summary>
        private void ReceiveCallback(IAsyncResult result)
        {
            Socket s = (Socket)result.AsyncState;

            // Prepare peer identification
            _peerIP = new IPEndPoint(IPAddress.Any, 0);
            EndPoint ep = (EndPoint)_peerIP;

            int len = -1;

            // If there was no receive, socket is probably closed
            // leave it closed and exit
            try
            {
                // EndReceiveFrom throws once the socket is closed. len then stays -1, and the
                // checks below decide whether to stop or re-arm.
                len = s.EndReceiveFrom(result, ref ep);
                _peerIP = (IPEndPoint)ep;
            }
            catch (Exception)
            {
                len = -1;
            }

            // A null _socket means StopReceiver has run, so the callback ends without re-arming.
            if (_socket == null)
            {
                this.status = TRAP_CANNOT_OPEN;
                return;
            }

            // An empty or failed read re-arms the receive and skips parsing.
            if (len <= 0)
            {
                RegisterReceiveOperation();
                return;
            }

            // Try to determine the version of the packet
            int v = SnmpPacket.GetProtocolVersion(_inbuffer, len);

            // SNMPv1 and SNMPv2c datagrams are decoded by different packet classes. Any other
            // version is skipped, and the receive is re-armed below.
            if (v == (int)SnmpVersion.Ver1)
            {
                // Parse SNMP Version 1 TRAP packet
                SnmpV1TrapPacket pkt = new SnmpV1TrapPacket();

                try
                {
                    pkt.decode(_inbuffer, len);
                }
                catch (Exception)
                {
                    pkt = null;
                }

                if (pkt != null)
                {
                    string[] addr = _peerIP.ToString().Split(':');

                    // Generic trap types 0 and 1 are coldStart and warmStart in SNMPv1. Other
                    // traps, or traps from another address, leave status unchanged.
                    if (ip == addr[0] && (pkt.Pdu.Generic == 0 || pkt.Pdu.Generic == 1))
                    {
                        this.status = TRAP_REBOOT;
                        Thread.Sleep(100);
                    }
                }
            }
            else if (v == (int)SnmpVersion.Ver2)
            {
                // Parse SNMP Version 2 TRAP packet
                SnmpV2Packet pkt = new SnmpV2Packet();

                try
                {
                    pkt.decode(_inbuffer, len);
                }
                catch (Exception)
                {
                    pkt = null;
                }


                if (pkt != null)
                {

                    // Only V2Trap PDUs can signal a restart, matched against the cold and warm
                    // start trap OIDs.
                    if (pkt.Pdu.Type == PduType.V2Trap)
                    {
                        string[] addr = _peerIP.ToString().Split(':');

                        if (ip == addr[0] && (pkt.Pdu.TrapObjectID.ToString() == OID_TRAP_COLD_START || pkt.Pdu.TrapObjectID.ToString() == OID_TRAP_WARM_START))
                        {
                            this.status = TRAP_REBOOT;
                            Thread.Sleep(100);
                        }
                    }
                    else if (pkt.Pdu.Type == PduType.Inform)
                    {
                        // Prepare automatic response
                        SnmpV2Packet response = pkt.BuildInformResponse();
                        // An Inform expects an acknowledgement, so the response built from it is
                        // sent back to the sender on the same socket.
                        byte[] resp_msg = response.encode();
                        _socket.SendTo(resp_msg, _peerIP);
                    }
                    else
                    {
                        pkt = null;
                    }
                }
            }

            // Reinitialize receiver
            RegisterReceiveOperation();
        }

    }
}
