/*
 * Finds access points for the user to register, either by scanning an IP range or by re-checking
 * the addresses of a given AP list. After Load, one task pings the candidates one by one and feeds
 * reachable addresses into a blocking queue. A second task takes each address, reads SNMP values
 * through parseAp and adds unregistered matches to the grid on the UI thread. Both tasks share
 * ipCollection and pingedIpCount, and updateProgressBar completes the queue once every candidate
 * is counted, which ends the consumer. Stop or closing the form also completes it, and Next copies
 * the selected rows' APs into registeredAPList for the caller to read after the dialog closes.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Net.NetworkInformation;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using SnmpSharpNet;
using wrapper;

namespace ZENVIVIK
{
    /// <summary>
    /// Dialog that pings candidate addresses, queries each reachable host over SNMP and lists
    /// supported standalone APs that are not yet registered, for the user to pick from.
    /// </summary>
    internal class DialogAPDiscovering : CustomForm
    {
        /// <summary>
        /// Compared as text against the string form of the operation-mode varbind in parseAp.
        /// </summary>
        private const string OPERATION_MODE_STANDALONE = "1";

        /// <summary>
        /// Set by the constructor before Load starts the tasks. Its Count is both the progress
        /// denominator and the completion target in updateProgressBar.
        /// </summary>
        private List<IPAddress> candidatesIpAddresses;

        /// <summary>
        /// Unbounded queue of reachable addresses. Ping callbacks add to it and pollIps takes from
        /// it. Completing it is the stop signal for both sides.
        /// </summary>
        private BlockingCollection<IPAddress> ipCollection = new BlockingCollection<IPAddress>();

        /// <summary>
        /// Passed as the ping timeout in milliseconds in pingAsync and as the timeout of the SNMP
        /// target in parseAp.
        /// </summary>
        private int timeout;

        /// <summary>
        /// Filled only by btnNext_Click from row Tags. getRegisteredAPList returns this same list
        /// object.
        /// </summary>
        private List<AP> registeredAPList = new List<AP>();

        /// <summary>
        /// Number of candidates fully handled. It is changed only inside updateProgressBar's lock.
        /// </summary>
        private int pingedIpCount;

        /// <summary>
        /// True only through the AP-list constructor. It selects the label texts in initialize and
        /// the end-of-scan button layout in pollIps.
        /// </summary>
        private bool zonImport;

        /// <summary>
        /// Set only by btnBack_Click, so it stays false when the dialog closes any other way.
        /// </summary>
        private bool back;

        private System.ComponentModel.IContainer components;
        private PictureBox pictureBox2;
        private CustomProgressBar proDiscovering;
        private CustomLabel lblDiscoveringProgress;
        private CustomLabel lblDiscoveredAPs;
        private CustomDataGridView dgvDiscoveredAPs;
        private CustomButton btnBack;
        private CustomButton btnNext;
        private CustomButton btnStop;
        private CustomButton btnCancel;
        /// <summary>
        /// The order of these columns in InitializeComponent's AddRange fixes the positional cell
        /// order that Rows.Add in pollIps relies on.
        /// </summary>
        private CheckBoxColumn CheckCol;
        private TextBoxColumn ModelCol;
        private TextBoxColumn IPAddressCol;
        private TextBoxColumn MACAddressCol;
        private TextBoxColumn FirmwareCol;
        private TextBoxColumn SystemNameCol;
        private TextBoxColumn ChannelCol;
        private TextBoxColumn SupportChannel1Col;
        private TextBoxColumn SupportChannel2Col;
        private ScrollColumn Column1;

        /// <summary>
        /// Shared setup for both constructors, so zonImport must already be set when it runs.
        /// InitializeComponent runs first so that the controls exist before their designer texts
        /// are replaced by localized messages.
        /// </summary>
        private void initialize()
        {
            // Set before InitializeComponent so the controls keep the pixel positions assigned
            // there, which the width check below compares.
            AutoScaleMode = AutoScaleMode.None;
            InitializeComponent();

            Resource staticResource = Resource.getInstance();
            if (!zonImport)
            {
                this.lblDiscoveringProgress.Text = staticResource.getMsg("IDS_DLG_AP_DISCOVERING_LBL_DISCOVERING_PROGRESS");
                this.lblDiscoveredAPs.Text = staticResource.getMsg("IDS_DLG_AP_DISCOVERING_LBL_DISCOVERED_APS");
            }
            else
            {
                this.lblDiscoveringProgress.Text = staticResource.getMsg("IDS_DLG_AP_DISCOVERING_LBL_VERIFYING_PROGRESS");
                this.lblDiscoveredAPs.Text = staticResource.getMsg("IDS_DLG_AP_DISCOVERING_LBL_VERIFIED_APS");
            }

            this.btnBack.Text = staticResource.getMsg("IDS_DLG_AP_DISCOVERING_BTN_BACK");
            this.btnNext.Text = staticResource.getMsg("IDS_DLG_AP_DISCOVERING_BTN_NEXT");
            this.btnStop.Text = staticResource.getMsg("IDS_DLG_AP_DISCOVERING_BTN_STOP");
            this.btnCancel.Text = staticResource.getMsg("IDS_DLG_AP_DISCOVERING_BTN_CANCEL");

            Text = staticResource.getMsg("IDS_DLG_AP_DISCOVERING_FORM");
            // Columns are looked up by the Name values set in InitializeComponent. Renaming a
            // column there breaks these lookups.
            this.dgvDiscoveredAPs.Columns["ModelCol"].HeaderText = staticResource.getMsg("IDS_DLG_AP_DISCOVERING_DGV_DISCOVERED_APS_MODEL_COL");
            this.dgvDiscoveredAPs.Columns["IPAddressCol"].HeaderText = staticResource.getMsg("IDS_DLG_AP_DISCOVERING_DGV_DISCOVERED_APS_IP_ADDRESS_COL");
            this.dgvDiscoveredAPs.Columns["MACAddressCol"].HeaderText = staticResource.getMsg("IDS_DLG_AP_DISCOVERING_DGV_DISCOVERED_APS_MAC_ADDRESS_COL");

            // Widens the form when the label plus a 5 px gap does not fit left of the progress
            // bar. Example: bar X 97, label X 24 and label width 100 need 105 against 73, so Width
            // grows by 32.
            Point proDiscoveringLocation = this.proDiscovering.Location;
            if ((proDiscoveringLocation.X - this.lblDiscoveringProgress.Location.X) < (this.lblDiscoveringProgress.LabelSize.Width + 5))
            {
                Width = Width + ((this.lblDiscoveringProgress.LabelSize.Width + 5)
                    - (this.proDiscovering.Location.X - this.lblDiscoveringProgress.Location.X));
            }
        }

        /// <summary>
        /// Scan mode: probes every address from startIPstring to endIPstring inclusive, using the
        /// caller's timeout. Only Stop is shown until the scan ends.
        /// </summary>
        public DialogAPDiscovering(string startIPstring, string endIPstring, int timeOutValue)
        {
            // Set before initialize, which picks the label texts from it.
            this.zonImport = false;
            this.initialize();
            // The grid stays disabled while scanning, so no row can be selected early. pollIps or
            // btnStop_Click enables it when the scan ends.
            this.dgvDiscoveredAPs.Enabled = false;
            this.btnBack.Visible = false;
            this.btnNext.Visible = false;
            this.btnCancel.Visible = false;
            this.btnStop.Visible = true;
            // Only builds the list. Nothing is pinged until the Load handler starts the tasks.
            this.candidatesIpAddresses = this.getIpList(startIPstring, endIPstring);
            this.timeout = timeOutValue;
        }

        /// <summary>
        /// Verify mode: checks the addresses of the given APs with a fixed 5000 ms timeout. Next
        /// and Cancel stay disabled until verification ends.
        /// </summary>
        public DialogAPDiscovering(List<AP> apList)
        {
            this.zonImport = true;
            this.initialize();
            // In this mode rows can be selected as soon as they arrive. Next is then enabled by
            // dgvDiscoveredAPs_CellMouseUp once a row is selected.
            this.dgvDiscoveredAPs.Enabled = true;
            this.btnBack.Visible = false;
            this.btnNext.Visible = true;
            this.btnNext.Enabled = false;
            // With Back and Stop hidden, Next and Cancel take fixed positions at the same height
            // as the designer buttons.
            this.btnNext.Location = new Point(226, 477);
            this.btnCancel.Visible = true;
            this.btnCancel.Enabled = false;
            this.btnCancel.Location = new Point(348, 477);
            this.btnStop.Visible = false;
            this.candidatesIpAddresses = this.getIpList(apList);
            this.timeout = 5000;
        }

        /// <summary>
        /// Empty unless Next accepted a selection. After Cancel, Back or closing, the caller gets
        /// an empty list.
        /// </summary>
        public List<AP> getRegisteredAPList()
        {
            return this.registeredAPList;
        }

        /// <summary>
        /// True only after Back was clicked.
        /// </summary>
        public bool getBack()
        {
            return this.back;
        }

        /// <summary>
        /// Each stepped value is turned back into an IPAddress through its text form. Values that
        /// fail to parse are dropped instead of stopping the scan.
        /// </summary>
        private List<IPAddress> getIpList(string startIp, string endIp)
        {
            List<IPAddress> ipAdresses = new List<IPAddress>();
            // The stop value is the address after endIp, so endIp itself is included.
            IP endIPString = new IP(endIp).getNextIP();
            for (IP ipString = new IP(startIp); !ipString.equals(endIPString); ipString = ipString.getNextIP())
            {
                IPAddress ipAddress = null;
                // Addresses that fail to parse are skipped.
                bool result = IPAddress.TryParse(ipString.toString(), out ipAddress);
                if (result)
                {
                    ipAdresses.Add(ipAddress);
                }
            }

            return ipAdresses;
        }

        /// <summary>
        /// Keeps apList order without removing repeats, so an address listed twice is pinged and
        /// counted twice.
        /// </summary>
        private List<IPAddress> getIpList(List<AP> apList)
        {
            List<IPAddress> ipAdresses = new List<IPAddress>();
            foreach (AP apObj in apList)
            {
                // Null entries and entries without an IP are skipped.
                if (apObj == null || apObj.getIP() == null)
                {
                    continue;
                }

                IPAddress ipAddress = null;
                // The AP's address is reparsed from its string form. An entry whose text does not
                // parse is dropped, which also lowers the candidate total used for progress.
                bool result = IPAddress.TryParse(apObj.getIP().ToString(), out ipAddress);
                if (result)
                {
                    ipAdresses.Add(ipAddress);
                }
            }

            return ipAdresses;
        }

        /// <summary>
        /// Returns null when the host is not standalone, its model is not supported, or both SNMP
        /// attempts fail.
        /// </summary>
        private AP parseAp(IPAddress ip)
        {
            AP device = null;
            // Resource supplies each OID by key with "Unknown" as the fallback, plus the community
            // per SNMP version, the radio type per model and the supported-model check.
            Resource staticResource = Resource.getInstance();

            // The order of these Adds fixes the varbind indices read below: 0 name, 1-2 current
            // channels, 3 NWA1100-N channel, 4-5 supported channels, 6 NWA1100-N supported
            // channel, 7 model, 8 firmware, 9 operation mode, 10-15 MAC candidates. Inserting or
            // reordering entries breaks every index.
            VbCollection vbCollection = new VbCollection();
            vbCollection.Add(staticResource.getValue("AP_SYSTEM_NAME", "Unknown"));
            vbCollection.Add(staticResource.getValue("AP_CURRENT_CHANNEL1", "Unknown"));
            vbCollection.Add(staticResource.getValue("AP_CURRENT_CHANNEL2", "Unknown"));
            vbCollection.Add(staticResource.getValue("AP_CURRENT_CHANNEL_NWA1100N", "Unknown"));
            vbCollection.Add(staticResource.getValue("AP_SUPPORT_CHANNEL1", "Unknown"));
            vbCollection.Add(staticResource.getValue("AP_SUPPORT_CHANNEL2", "Unknown"));
            vbCollection.Add(staticResource.getValue("AP_SUPPORT_CHANNEL_NWA1100N", "Unknown"));
            vbCollection.Add(staticResource.getValue("AP_MODEL_NAME", "Unknown"));
            vbCollection.Add(staticResource.getValue("AP_FIRMWARE_VERSION", "Unknown"));
            vbCollection.Add(staticResource.getValue("AP_OPERATION_MODE", "Unknown"));
            vbCollection.Add(staticResource.getValue("AP_MAC_ADDRESS1", "Unknown"));
            vbCollection.Add(staticResource.getValue("AP_MAC_ADDRESS2", "Unknown"));
            vbCollection.Add(staticResource.getValue("AP_MAC_ADDRESS3", "Unknown"));
            vbCollection.Add(staticResource.getValue("AP_MAC_ADDRESS4", "Unknown"));
            vbCollection.Add(staticResource.getValue("AP_MAC_ADDRESS5", "Unknown"));
            vbCollection.Add(staticResource.getValue("AP_MAC_ADDRESS6", "Unknown"));

            // The PDU is built once and reused unchanged for the v1 retry.
            Pdu pdu = Pdu.GetPdu(vbCollection);
            SnmpVersion version = SnmpVersion.Ver2;
            while (true)
            {
                // Tries SNMP v2 first and falls back to v1 exactly once when v2 returns no reply,
                // a non-zero error status or throws. The v1 attempt always ends the loop, whatever
                // its result.
                using (BoundUdpTarget target = new BoundUdpTarget(ip, 161, timeout, 2))
                {
                    // The community is looked up per version, so the v2 and v1 attempts can use
                    // different communities.
                    AgentParameters parameters = new AgentParameters(version, new OctetString(staticResource.getCommunity(version)));
                    try
                    {
                        // Only a null response or a non-zero ErrorStatus reaches the retry branch
                        // below. A valid reply that fails the mode or model check returns null
                        // without trying v1.
                        SnmpPacket response = (SnmpPacket)target.Request(pdu, parameters);

                        if (response != null && response.Pdu.ErrorStatus == 0)
                        {
                            VbCollection vbList = response.Pdu.VbList;
                            // An agent that lacks the operation-mode object is treated as
                            // standalone. Otherwise the value must equal "1".
                            if (vbList[9].Value.Type == SnmpConstants.SMI_NOSUCHOBJECT || vbList[9].Value.ToString().Equals(OPERATION_MODE_STANDALONE))
                            {
                                // The model text drives three decisions: the radio type lookup,
                                // the supported check and the single-model override further down.
                                string model = vbList[7].Value.ToString();
                                // A model with no radio type entry gets an empty string here,
                                // which leaves the channel empty unless the override below sets
                                // it.
                                string radioType = staticResource.getValue("RADIO_TYPE_" + model, string.Empty);

                                if (staticResource.isSupportedModel(model))
                                {
                                    // Name and firmware fall back to "Unknown" only on
                                    // NoSuchObject, while the channel values use an empty string
                                    // on NoSuchObject or NoSuchInstance.
                                    string name = vbList[0].Value.Type == SnmpConstants.SMI_NOSUCHOBJECT ? "Unknown" : vbList[0].Value.ToString();
                                    string firmware = vbList[8].Value.Type == SnmpConstants.SMI_NOSUCHOBJECT ? "Unknown" : vbList[8].Value.ToString();
                                    string channel1 = ((vbList[1].Value.Type == SnmpConstants.SMI_NOSUCHOBJECT) || (vbList[1].Value.Type == SnmpConstants.SMI_NOSUCHINSTANCE)) ? string.Empty : vbList[1].Value.ToString();
                                    string channel2 = ((vbList[2].Value.Type == SnmpConstants.SMI_NOSUCHOBJECT) || (vbList[2].Value.Type == SnmpConstants.SMI_NOSUCHINSTANCE)) ? string.Empty : vbList[2].Value.ToString();
                                    string channel = string.Empty;
                                    string mac = "00:00:00:00:00:00";
                                    string supportCh1 = ((vbList[4].Value.Type == SnmpConstants.SMI_NOSUCHOBJECT) || (vbList[4].Value.Type == SnmpConstants.SMI_NOSUCHINSTANCE)) ? string.Empty : vbList[4].Value.ToString();
                                    string supportCh2 = ((vbList[5].Value.Type == SnmpConstants.SMI_NOSUCHOBJECT) || (vbList[5].Value.Type == SnmpConstants.SMI_NOSUCHINSTANCE)) ? string.Empty : vbList[5].Value.ToString();

                                    // Takes the first of the six MAC candidates that exists and is
                                    // non-empty, with spaces turned into colons. If none
                                    // qualifies, the all-zero default is kept.
                                    for (int i = 10; i < 16; i++)
                                    {
                                        if (vbList[i].Value.Type != SnmpConstants.SMI_NOSUCHOBJECT
                                            && !string.IsNullOrEmpty(vbList[i].Value.ToString()))
                                        {
                                            mac = vbList[i].Value.ToString().Replace(' ', ':');
                                            break;
                                        }
                                    }

                                    if (radioType == "1")
                                    {
                                        channel = channel1;
                                    }

                                    // Dual radio: "6" and "36" give "6/36", while "6" and "" give
                                    // "6". A radioType other than "1" or "2" leaves the channel
                                    // empty.
                                    if (radioType == "2")
                                    {
                                        if (!string.IsNullOrEmpty(channel1) && !string.IsNullOrEmpty(channel2))
                                        {
                                            channel = channel1 + "/" + channel2;
                                        }
                                        else
                                        {
                                            channel = channel1 + channel2;
                                        }
                                    }

                                    // This model reports its channel and second supported channel
                                    // under its own objects, so they override the values above.
                                    // supportCh1 is kept.
                                    if (model == "NWA1100-N")
                                    {
                                        channel = (vbList[3].Value.Type == SnmpConstants.SMI_NOSUCHOBJECT || (vbList[3].Value.Type == SnmpConstants.SMI_NOSUCHINSTANCE)) ? string.Empty : vbList[3].Value.ToString();
                                        supportCh2 = (vbList[6].Value.Type == SnmpConstants.SMI_NOSUCHOBJECT || (vbList[6].Value.Type == SnmpConstants.SMI_NOSUCHINSTANCE)) ? string.Empty : vbList[6].Value.ToString();
                                    }

                                    // Channel is the value chosen by radioType or the override,
                                    // while the supported channels are set separately afterwards.
                                    device = new AP(name, model, ip.ToString(), mac, firmware, channel);
                                    device.setSupportChannel1(supportCh1);
                                    device.setSupportChannel2(supportCh2);
                                }
                            }
                        }
                        else if (version == SnmpVersion.Ver2)
                        {
                            // Retries the same PDU with v1 on a fresh target created by the next
                            // pass of the loop.
                            version = SnmpVersion.Ver1;
                            continue;
                        }
                    }
                    catch (Exception)
                    {
                        // An exception from the v1 attempt falls through to the break, and device
                        // stays null.
                        if (version == SnmpVersion.Ver2)
                        {
                            version = SnmpVersion.Ver1;
                            continue;
                        }
                    }
                }

                // Reached after any v2 reply that is not retried and after every v1 attempt, so
                // the loop runs at most twice.
                break;
            }

            return device;
        }

        /// <summary>
        /// Runs on ping callbacks, the ping thread and the polling thread, so the counter is
        /// changed only under the lock. Each candidate is counted exactly once: unreachable ones
        /// here via addIp or pingAsync, reachable ones after parseAp. Example: 37 of 254 done gives
        /// 37 * 100 / 254 = 14 percent (integer division).
        /// </summary>
        private void updateProgressBar()
        {
            // The lock keeps the increment and the completion check together, so exactly one
            // caller sees the count reach the total and completes the queue.
            lock (this)
            {
                this.pingedIpCount++;

                // Invoke waits while this thread still holds the lock, so the UI reads the count
                // that was just incremented.
                MethodInvoker methodInvokerDelegate = () =>
                {
                    this.proDiscovering.Progress = (this.pingedIpCount * 100 / this.candidatesIpAddresses.Count);
                };

                this.updateView(methodInvokerDelegate);
                // Once every candidate is counted, completing the collection makes the blocked
                // Take in pollIps throw, which ends the scan.
                if (this.pingedIpCount == this.candidatesIpAddresses.Count)
                {
                    this.ipCollection.CompleteAdding();
                }
            }
        }

        /// <summary>
        /// Ping callback. Reachable addresses are queued but not counted here; pollIps counts them
        /// after querying.
        /// </summary>
        private void addIp(object sender, PingCompletedEventArgs e)
        {
            try
            {
                // Reply can be null when the ping ended with an error. Such candidates are counted
                // as unreachable.
                if (e.Reply != null)
                {
                    if (e.Reply.Status == IPStatus.Success)
                    {
                        // Add throws after CompleteAdding. The catch below then skips counting
                        // because adding is already completed.
                        this.ipCollection.Add(e.Reply.Address);
                    }
                    else
                    {
                        // After Stop or close the collection is completed, so the counter must not
                        // move any more.
                        if (!this.ipCollection.IsAddingCompleted)
                        {
                            this.updateProgressBar();
                        }
                    }
                }
                else if (!this.ipCollection.IsAddingCompleted)
                {
                    this.updateProgressBar();
                }
            }
            catch (Exception)
            {
                if (!this.ipCollection.IsAddingCompleted)
                {
                    this.updateProgressBar();
                }
            }
            finally
            {
                // Signalled in finally so pingAsync never stays blocked, even when Add throws
                // after completion.
                AutoResetEvent waiter = (AutoResetEvent)e.UserState;
                if (waiter != null)
                {
                    waiter.Set();
                }
            }
        }

        /// <summary>
        /// Invoke throws once the form's handle is gone, for example while closing. Such UI updates
        /// are dropped so the worker threads are not torn down.
        /// </summary>
        private void updateView(MethodInvoker methodInvoker)
        {
            try
            {
                // Invoke is synchronous, so the calling worker waits until the UI delegate has
                // run.
                this.Invoke(methodInvoker);
            }
            catch (Exception)
            {
                // ignored
            }
        }

        /// <summary>
        /// Consumer loop on its own task. It queries one queued address at a time until Take throws
        /// InvalidOperationException, which BlockingCollection does once adding is complete and the
        /// queue is empty.
        /// </summary>
        private void pollIps()
        {
            MethodInvoker methodInvokerDelegate = null;
            try
            {
                while (true)
                {
                    MethodInvoker updateData = null;
                    // Blocks while the queue is empty and adding is still open.
                    IPAddress ipAddress = this.ipCollection.Take();
                    AP device = this.parseAp(ipAddress);
                    // A reachable host is counted only after parseAp returns, so its progress step
                    // includes up to two SNMP request attempts.
                    this.updateProgressBar();

                    if (device != null)
                    {
                        // Devices already in getAPList() are counted but not listed.
                        if (!Resource.getInstance().getAPList().Contains(device))
                        {
                            if (updateData == null)
                            {
                                // device is declared inside the loop, so each delegate captures
                                // its own AP.
                                updateData = () =>
                                {
                                    // Cell values are positional and must follow the column order:
                                    // CheckCol first, unchecked.
                                    int row = this.dgvDiscoveredAPs.Rows.Add(false, device.getName(), device.getIP(), device.getMAC()
                                        , device.getFirmwareVersion(), device.getSystemName(), device.getChannel()
                                        , device.getSupportChannel1(), device.getSupportChannel2());
                                    // btnNext_Click reads the AP back from Tag.
                                    this.dgvDiscoveredAPs.Rows[row].Tag = device;
                                };
                            }

                            // updateView blocks until the row exists, so rows appear in the order
                            // the hosts were queried.
                            this.updateView(updateData);
                        }
                    }
                }
            }
            catch (InvalidOperationException)
            {
                // End of the scan: scan mode switches to the result buttons, while import mode
                // only enables Cancel, because Next is enabled by row selection.
                if (methodInvokerDelegate == null)
                {
                    methodInvokerDelegate = () =>
                    {
                        // Set to 100 even when Stop or closing ended the scan early.
                        this.proDiscovering.Progress = 100;
                        this.dgvDiscoveredAPs.Enabled = true;
                        if (!this.zonImport)
                        {
                            this.btnStop.Visible = false;
                            this.btnBack.Visible = true;
                            this.btnNext.Visible = true;
                            this.btnNext.Enabled = false;
                            this.btnCancel.Visible = true;
                        }
                        else
                        {
                            this.btnCancel.Enabled = true;
                        }
                    };
                }

                this.updateView(methodInvokerDelegate);
            }
        }

        /// <summary>
        /// Producer. It pings candidates one at a time, since WaitOne blocks until addIp signals.
        /// The Ping is disposed only after its callback has run.
        /// </summary>
        private void pingAsync()
        {
            int requestCount = 0;
            foreach (IPAddress candidatesIpAddress in this.candidatesIpAddresses)
            {
                // Set by Stop, by closing, or when all candidates are counted.
                if (this.ipCollection.IsAddingCompleted)
                {
                    break;
                }

                // Each candidate gets its own Ping, wait handle and handler registration.
                using (Ping ping = new Ping())
                {
                    // Passed as UserState, so addIp can release this loop from the callback
                    // thread.
                    AutoResetEvent waiter = new AutoResetEvent(false);

                    ping.PingCompleted += new PingCompletedEventHandler(this.addIp);

                    try
                    {
                        // Started from a pool task, so the PingCompleted handler runs on another
                        // thread while this one waits.
                        ping.SendAsync(candidatesIpAddress, this.timeout, waiter);
                        waiter.WaitOne();
                    }
                    catch (Exception)
                    {
                        // SendAsync threw, so no callback will come; the candidate is counted here
                        // and WaitOne is skipped.
                        this.updateProgressBar();
                    }
                }

                requestCount++;
                // The counter pauses 500 ms after every 257 pings.
                if (requestCount > 256)
                {
                    Thread.Sleep(500);
                    requestCount = 0;
                }
            }
        }

        private void APDiscoveringDialog_Load(object sender, EventArgs e)
        {
            // Clears leftover rows before either task can add to the grid.
            dgvDiscoveredAPs.Rows.Clear();
            // Pinging starts after one second. The polling task starts at once and blocks on Take
            // until the first address arrives.
            Task.Factory.StartNew(() =>
            {
                Thread.Sleep(1000);
                this.pingAsync();
            });

            // Runs beside the ping task, so SNMP queries of earlier hosts overlap with pinging of
            // later candidates.
            Task.Factory.StartNew(this.pollIps);
        }

        /// <summary>
        /// FormClosing fires on every close path, including Next, Back and Cancel, so the tasks are
        /// stopped whichever button closed the dialog.
        /// </summary>
        private void APDiscoveringDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Unblocks pollIps and stops pingAsync at its next candidate.
            this.ipCollection.CompleteAdding();
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            // Completing first stops new addresses. Draining then lets pollIps finish after the
            // address it is on, instead of querying the rest of the queue. That address may still
            // add one row.
            this.ipCollection.CompleteAdding();
            try
            {
                // Drained addresses are never counted, so pingedIpCount can stay below the total.
                // The end is signalled by the completed collection instead.
                while (this.ipCollection.Count > 0)
                {
                    IPAddress ipAddress;
                    this.ipCollection.TryTake(out ipAddress);
                }
            }
            catch (Exception)
            {
            }

            // The same end layout as pollIps' scan-mode branch is applied here at once, so the
            // buttons change without waiting for the current SNMP query.
            this.btnStop.Visible = false;
            this.btnBack.Visible = true;
            this.btnNext.Visible = true;
            this.btnNext.Enabled = false;
            this.btnCancel.Visible = true;
            this.dgvDiscoveredAPs.Enabled = true;
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            // Two limits apply: the selection may not exceed MAXIMUM_APs, nor the slots left after
            // the APs already registered. Example: maximum 32 with 30 registered leaves max2 = 2,
            // so selecting 3 shows the message with 30 and 2.
            int maxChoose = Resource.getInstance().MAXIMUM_APs;
            if ((this.dgvDiscoveredAPs.SelectedRows.Count > 0) && (this.dgvDiscoveredAPs.SelectedRows.Count <= maxChoose))
            {
                int max2 = maxChoose - Resource.getInstance().getAPList().Count;

                // When max2 is zero or less, every selection is rejected.
                if ((max2 > 0) && (this.dgvDiscoveredAPs.SelectedRows.Count <= max2))
                {
                    foreach (DataGridViewRow dataGridViewRow in this.dgvDiscoveredAPs.SelectedRows)
                    {
                        // Tag holds the AP that pollIps stored when it added the row.
                        AP ap = dataGridViewRow.Tag as AP;
                        // The caller reads these through getRegisteredAPList after the dialog
                        // closes.
                        this.registeredAPList.Add(ap);
                    }

                    // Close raises FormClosing, which completes the queue and stops both tasks.
                    Close();
                }
                else
                {
                    string message = Resource.getInstance().getMsg("IDS_MSG_DLG_AP_DISCOVERING_BTN_NEXT_CHOOSEMORE_AP_MESSAGE1") +
                        Resource.getInstance().getAPList().Count +
                        Resource.getInstance().getMsg("IDS_MSG_DLG_AP_DISCOVERING_BTN_NEXT_CHOOSEMORE_AP_MESSAGE2") +
                        max2 + Resource.getInstance().getMsg("IDS_MSG_DLG_AP_DISCOVERING_BTN_NEXT_CHOOSEMORE_AP_MESSAGE3");
                    ZACMessageBox.Show(message,
                        Resource.getInstance().getMsg("IDS_MSG_DLG_AP_DISCOVERING_BTN_NEXT_CHOOSEMORE_AP_TITLE"),
                        Resource.getInstance().getMsg("IDS_MSG_DLG_AP_DISCOVERING_BTN_NEXT_CHOOSEMORE_AP_CAPTION"),
                        MessageDialogButton.OK, MessageDialogIcon.Exclamation);
                    // Next stays disabled until dgvDiscoveredAPs_CellMouseUp sees a selection
                    // again.
                    this.dgvDiscoveredAPs.checkAll(false);
                    this.btnNext.Enabled = false;
                }
            }
            else if (this.dgvDiscoveredAPs.SelectedRows.Count > maxChoose)
            {
                string message =
                    Resource.getInstance().getMsg("IDS_MSG_DLG_AP_DISCOVERING_BTN_NEXT_CHOOSEOVERMAXIMUM_APS_MESSAGE1")
                    + maxChoose + Resource.getInstance().getMsg("IDS_MSG_DLG_AP_DISCOVERING_BTN_NEXT_CHOOSEOVERMAXIMUM_APS_MESSAGE2");

                ZACMessageBox.Show(message,
                    Resource.getInstance().getMsg("IDS_MSG_DLG_AP_DISCOVERING_BTN_NEXT_CHOOSEOVERMAXIMUM_APS_TITLE"),
                    Resource.getInstance().getMsg("IDS_MSG_DLG_AP_DISCOVERING_BTN_NEXT_CHOOSEOVERMAXIMUM_APS_CAPTION"),
                    MessageDialogButton.OK, MessageDialogIcon.Exclamation);
                this.dgvDiscoveredAPs.checkAll(false);
                this.btnNext.Enabled = false;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            // Read by the caller through getBack to return to the previous step.
            this.back = true;
            this.Close();
        }

        /// <summary>
        /// Only CellMouseUp is wired, so the check runs after mouse releases in the grid and not on
        /// keyboard selection changes.
        /// </summary>
        private void dgvDiscoveredAPs_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Next is enabled only while at least one row is selected.
            this.btnNext.Enabled = dgvDiscoveredAPs.SelectedRows.Count != 0;
        }

        /// <summary>
        /// Disposes the designer container when one exists, then lets the base form dispose its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls, images and layout. The column order passed to AddRange sets the
        /// cell positions that Rows.Add in pollIps depends on, and the column Name values are the
        /// keys initialize uses for header texts. Five columns are hidden but still receive values.
        /// The Load and FormClosing handlers that start and stop the tasks, the button clicks and
        /// the grid's CellMouseUp are all wired here.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DialogAPDiscovering));
            this.pictureBox2 = new PictureBox();
            this.proDiscovering = new CustomProgressBar();
            this.lblDiscoveringProgress = new CustomLabel();
            this.lblDiscoveredAPs = new CustomLabel();
            this.dgvDiscoveredAPs = new CustomDataGridView();
            this.btnBack = new CustomButton();
            this.btnNext = new CustomButton();
            this.btnStop = new CustomButton();
            this.btnCancel = new CustomButton();
            this.CheckCol = new CheckBoxColumn();
            this.ModelCol = new TextBoxColumn();
            this.IPAddressCol = new TextBoxColumn();
            this.MACAddressCol = new TextBoxColumn();
            this.FirmwareCol = new TextBoxColumn();
            this.SystemNameCol = new TextBoxColumn();
            this.ChannelCol = new TextBoxColumn();
            this.SupportChannel1Col = new TextBoxColumn();
            this.SupportChannel2Col = new TextBoxColumn();
            this.Column1 = new ScrollColumn();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDiscoveredAPs)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::ZENVIVIK.Properties.Resources.logo_top;
            this.pictureBox2.Location = new Point(27, 2);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new Size(81, 35);
            this.pictureBox2.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 5;
            this.pictureBox2.TabStop = false;
            // 
            // proDiscovering
            // 
            this.proDiscovering.Anchor = AnchorStyles.Right;
            this.proDiscovering.BackColor = Color.Transparent;
            this.proDiscovering.Location = new Point(97, 55);
            this.proDiscovering.Name = "proDiscovering";
            this.proDiscovering.Progress = 0;
            this.proDiscovering.Size = new Size(540, 19);
            this.proDiscovering.TabIndex = 6;
            // 
            // lblDiscoveringProgress
            // 
            this.lblDiscoveringProgress.Anchor = AnchorStyles.Left;
            this.lblDiscoveringProgress.AutoSize = true;
            this.lblDiscoveringProgress.BackColor = Color.Transparent;
            this.lblDiscoveringProgress.BorderLabel = Color.FromArgb(217, 225, 231);
            this.lblDiscoveringProgress.Font = new Font("Arial", 11F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            this.lblDiscoveringProgress.ForeColor = Color.Black;
            this.lblDiscoveringProgress.Location = new Point(24, 57);
            this.lblDiscoveringProgress.MaximumSize = new Size(200, 14);
            this.lblDiscoveringProgress.Name = "lblDiscoveringProgress";
            this.lblDiscoveringProgress.ShowBorder = false;
            this.lblDiscoveringProgress.Size = new Size(0, 14);
            this.lblDiscoveringProgress.TabIndex = 7;
            // 
            // lblDiscoveredAPs
            // 
            this.lblDiscoveredAPs.Anchor = AnchorStyles.Left;
            this.lblDiscoveredAPs.AutoSize = true;
            this.lblDiscoveredAPs.BackColor = Color.Transparent;
            this.lblDiscoveredAPs.BorderLabel = Color.FromArgb(217, 225, 231);
            this.lblDiscoveredAPs.ForeColor = Color.Black;
            this.lblDiscoveredAPs.Location = new Point(24, 95);
            this.lblDiscoveredAPs.MaximumSize = new Size(300, 15);
            this.lblDiscoveredAPs.Name = "lblDiscoveredAPs";
            this.lblDiscoveredAPs.ShowBorder = false;
            this.lblDiscoveredAPs.Size = new Size(0, 15);
            this.lblDiscoveredAPs.TabIndex = 8;
            // 
            // dgvDiscoveredAPs
            // 
            this.dgvDiscoveredAPs.AllowUserToAddRows = false;
            this.dgvDiscoveredAPs.AllowUserToDeleteRows = false;
            this.dgvDiscoveredAPs.AllowUserToResizeColumns = false;
            this.dgvDiscoveredAPs.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = Color.FromArgb(247, 249, 251);
            this.dgvDiscoveredAPs.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvDiscoveredAPs.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.dgvDiscoveredAPs.ColumnHeadersHeight = 34;
            this.dgvDiscoveredAPs.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvDiscoveredAPs.Columns.AddRange(new DataGridViewColumn[] {
            this.CheckCol,
            this.ModelCol,
            this.IPAddressCol,
            this.MACAddressCol,
            this.FirmwareCol,
            this.SystemNameCol,
            this.ChannelCol,
            this.SupportChannel1Col,
            this.SupportChannel2Col,
            this.Column1});
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.Padding = new Padding(9, 0, 0, 0);
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.dgvDiscoveredAPs.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvDiscoveredAPs.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.dgvDiscoveredAPs.Location = new Point(27, 116);
            this.dgvDiscoveredAPs.MultiSelect = false;
            this.dgvDiscoveredAPs.Name = "dgvDiscoveredAPs";
            this.dgvDiscoveredAPs.RowHeadersVisible = false;
            dataGridViewCellStyle3.SelectionBackColor = Color.FromArgb(223, 236, 245);
            this.dgvDiscoveredAPs.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvDiscoveredAPs.ScrollBars = ScrollBars.None;
            this.dgvDiscoveredAPs.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvDiscoveredAPs.Size = new Size(615, 326);
            this.dgvDiscoveredAPs.TabIndex = 999;
            this.dgvDiscoveredAPs.CellMouseUp += new DataGridViewCellMouseEventHandler(this.dgvDiscoveredAPs_CellMouseUp);
            // 
            // btnBack
            // 
            this.btnBack.ActiveLeftImage = global::ZENVIVIK.Properties.Resources.btn_done_left;
            this.btnBack.ActiveMidImage = global::ZENVIVIK.Properties.Resources.btn_done_mid;
            this.btnBack.ActiveRightImage = global::ZENVIVIK.Properties.Resources.btn_done_right;
            this.btnBack.Anchor = AnchorStyles.Bottom;
            this.btnBack.DisableLeftImage = ((Image)(resources.GetObject("btnBack.DisableLeftImage")));
            this.btnBack.DisableMidImage = ((Image)(resources.GetObject("btnBack.DisableMidImage")));
            this.btnBack.DisableRightImage = ((Image)(resources.GetObject("btnBack.DisableRightImage")));
            this.btnBack.Font = new Font("Arial", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnBack.ForeColor = Color.White;
            this.btnBack.HoverLeftImage = global::ZENVIVIK.Properties.Resources.btn_hover_left;
            this.btnBack.HoverMidImage = global::ZENVIVIK.Properties.Resources.btn_hover_mid;
            this.btnBack.HoverRightImage = global::ZENVIVIK.Properties.Resources.btn_hover_right;
            this.btnBack.Location = new Point(165, 477);
            this.btnBack.Name = "btnBack";
            this.btnBack.PrimaryLeftImage = global::ZENVIVIK.Properties.Resources.btn_normal_left;
            this.btnBack.PrimaryMidImage = global::ZENVIVIK.Properties.Resources.btn_normal_mid;
            this.btnBack.PrimaryRightImage = global::ZENVIVIK.Properties.Resources.btn_normal_right;
            this.btnBack.Size = new Size(90, 27);
            this.btnBack.TabIndex = 1;
            this.btnBack.TabStop = false;
            this.btnBack.Text = "Back";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new EventHandler(this.btnBack_Click);
            // 
            // btnNext
            // 
            this.btnNext.ActiveLeftImage = global::ZENVIVIK.Properties.Resources.btn_done_left;
            this.btnNext.ActiveMidImage = global::ZENVIVIK.Properties.Resources.btn_done_mid;
            this.btnNext.ActiveRightImage = global::ZENVIVIK.Properties.Resources.btn_done_right;
            this.btnNext.Anchor = AnchorStyles.Bottom;
            this.btnNext.DisableLeftImage = global::ZENVIVIK.Properties.Resources.btn_disable_left;
            this.btnNext.DisableMidImage = global::ZENVIVIK.Properties.Resources.btn_disable_mid;
            this.btnNext.DisableRightImage = global::ZENVIVIK.Properties.Resources.btn_disable_right;
            this.btnNext.Font = new Font("Arial", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnNext.ForeColor = Color.White;
            this.btnNext.HoverLeftImage = global::ZENVIVIK.Properties.Resources.btn_hover_left;
            this.btnNext.HoverMidImage = global::ZENVIVIK.Properties.Resources.btn_hover_mid;
            this.btnNext.HoverRightImage = global::ZENVIVIK.Properties.Resources.btn_hover_right;
            this.btnNext.Location = new Point(287, 477);
            this.btnNext.Name = "btnNext";
            this.btnNext.PrimaryLeftImage = global::ZENVIVIK.Properties.Resources.btn_normal_left;
            this.btnNext.PrimaryMidImage = global::ZENVIVIK.Properties.Resources.btn_normal_mid;
            this.btnNext.PrimaryRightImage = global::ZENVIVIK.Properties.Resources.btn_normal_right;
            this.btnNext.Size = new Size(90, 27);
            this.btnNext.TabIndex = 11;
            this.btnNext.TabStop = false;
            this.btnNext.Text = "Next";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new EventHandler(this.btnNext_Click);
            // 
            // btnStop
            // 
            this.btnStop.ActiveLeftImage = global::ZENVIVIK.Properties.Resources.btn_done_left;
            this.btnStop.ActiveMidImage = global::ZENVIVIK.Properties.Resources.btn_done_mid;
            this.btnStop.ActiveRightImage = global::ZENVIVIK.Properties.Resources.btn_done_right;
            this.btnStop.Anchor = AnchorStyles.Bottom;
            this.btnStop.DisableLeftImage = ((Image)(resources.GetObject("btnStop.DisableLeftImage")));
            this.btnStop.DisableMidImage = ((Image)(resources.GetObject("btnStop.DisableMidImage")));
            this.btnStop.DisableRightImage = ((Image)(resources.GetObject("btnStop.DisableRightImage")));
            this.btnStop.Font = new Font("Arial", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnStop.ForeColor = Color.White;
            this.btnStop.HoverLeftImage = global::ZENVIVIK.Properties.Resources.btn_hover_left;
            this.btnStop.HoverMidImage = global::ZENVIVIK.Properties.Resources.btn_hover_mid;
            this.btnStop.HoverRightImage = global::ZENVIVIK.Properties.Resources.btn_hover_right;
            this.btnStop.Location = new Point(287, 477);
            this.btnStop.Name = "btnStop";
            this.btnStop.PrimaryLeftImage = global::ZENVIVIK.Properties.Resources.btn_normal_left;
            this.btnStop.PrimaryMidImage = global::ZENVIVIK.Properties.Resources.btn_normal_mid;
            this.btnStop.PrimaryRightImage = global::ZENVIVIK.Properties.Resources.btn_normal_right;
            this.btnStop.Size = new Size(90, 27);
            this.btnStop.TabIndex = 2;
            this.btnStop.TabStop = false;
            this.btnStop.Text = "Stop";
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new EventHandler(this.btnStop_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.ActiveLeftImage = global::ZENVIVIK.Properties.Resources.btn_done_left;
            this.btnCancel.ActiveMidImage = global::ZENVIVIK.Properties.Resources.btn_done_mid;
            this.btnCancel.ActiveRightImage = global::ZENVIVIK.Properties.Resources.btn_done_right;
            this.btnCancel.Anchor = AnchorStyles.Bottom;
            this.btnCancel.DisableLeftImage = ((Image)(resources.GetObject("btnCancel.DisableLeftImage")));
            this.btnCancel.DisableMidImage = ((Image)(resources.GetObject("btnCancel.DisableMidImage")));
            this.btnCancel.DisableRightImage = ((Image)(resources.GetObject("btnCancel.DisableRightImage")));
            this.btnCancel.Font = new Font("Arial", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnCancel.ForeColor = Color.White;
            this.btnCancel.HoverLeftImage = global::ZENVIVIK.Properties.Resources.btn_hover_left;
            this.btnCancel.HoverMidImage = global::ZENVIVIK.Properties.Resources.btn_hover_mid;
            this.btnCancel.HoverRightImage = global::ZENVIVIK.Properties.Resources.btn_hover_right;
            this.btnCancel.Location = new Point(409, 477);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.PrimaryLeftImage = global::ZENVIVIK.Properties.Resources.btn_normal_left;
            this.btnCancel.PrimaryMidImage = global::ZENVIVIK.Properties.Resources.btn_normal_mid;
            this.btnCancel.PrimaryRightImage = global::ZENVIVIK.Properties.Resources.btn_normal_right;
            this.btnCancel.Size = new Size(90, 27);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.TabStop = false;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // CheckCol
            // 
            this.CheckCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.CheckCol.HeaderText = "";
            this.CheckCol.Name = "CheckCol";
            this.CheckCol.Width = 32;
            // 
            // ModelCol
            // 
            this.ModelCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.ModelCol.HeaderText = "ModelCol";
            this.ModelCol.Name = "ModelCol";
            this.ModelCol.ReadOnly = true;
            // 
            // IPAddressCol
            // 
            this.IPAddressCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.IPAddressCol.HeaderText = "IPAddressCol";
            this.IPAddressCol.Name = "IPAddressCol";
            this.IPAddressCol.ReadOnly = true;
            // 
            // MACAddressCol
            // 
            this.MACAddressCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.MACAddressCol.HeaderText = "MACAddressCol";
            this.MACAddressCol.Name = "MACAddressCol";
            this.MACAddressCol.ReadOnly = true;
            // 
            // FirmwareCol
            // 
            this.FirmwareCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.FirmwareCol.HeaderText = "Firmware Version";
            this.FirmwareCol.Name = "FirmwareCol";
            this.FirmwareCol.ReadOnly = true;
            this.FirmwareCol.Visible = false;
            // 
            // SystemNameCol
            // 
            this.SystemNameCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.SystemNameCol.HeaderText = "SystemName";
            this.SystemNameCol.Name = "SystemNameCol";
            this.SystemNameCol.ReadOnly = true;
            this.SystemNameCol.Visible = false;
            // 
            // ChannelCol
            // 
            this.ChannelCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.ChannelCol.HeaderText = "Channel";
            this.ChannelCol.Name = "ChannelCol";
            this.ChannelCol.ReadOnly = true;
            this.ChannelCol.Visible = false;
            // 
            // SupportChannel1Col
            // 
            this.SupportChannel1Col.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.SupportChannel1Col.HeaderText = "SupportChannel1";
            this.SupportChannel1Col.Name = "SupportChannel1Col";
            this.SupportChannel1Col.ReadOnly = true;
            this.SupportChannel1Col.Visible = false;
            // 
            // SupportChannel2Col
            // 
            this.SupportChannel2Col.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.SupportChannel2Col.HeaderText = "SupportChannel2";
            this.SupportChannel2Col.Name = "SupportChannel2Col";
            this.SupportChannel2Col.ReadOnly = true;
            this.SupportChannel2Col.Visible = false;
            // 
            // Column1
            // 
            this.Column1.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.Column1.HeaderText = "Column1";
            this.Column1.Name = "Column1";
            this.Column1.Width = 16;
            // 
            // DialogAPDiscovering
            // 
            this.ClientSize = new Size(668, 516);
            this.Controls.Add(this.proDiscovering);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnStop);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.dgvDiscoveredAPs);
            this.Controls.Add(this.lblDiscoveredAPs);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.lblDiscoveringProgress);
            this.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DialogAPDiscovering";
            this.ShowButtonPanel = true;
            this.Text = "AP discovery";
            this.FormClosing += new FormClosingEventHandler(this.APDiscoveringDialog_FormClosing);
            this.Load += new EventHandler(this.APDiscoveringDialog_Load);
            this.Controls.SetChildIndex(this.lblDiscoveringProgress, 0);
            this.Controls.SetChildIndex(this.pictureBox2, 0);
            this.Controls.SetChildIndex(this.lblDiscoveredAPs, 0);
            this.Controls.SetChildIndex(this.dgvDiscoveredAPs, 0);
            this.Controls.SetChildIndex(this.btnBack, 0);
            this.Controls.SetChildIndex(this.btnNext, 0);
            this.Controls.SetChildIndex(this.btnStop, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.proDiscovering, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDiscoveredAPs)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
