/*
 * Runs a firmware upgrade: the user picks a .bin or .img file, and Upgrade starts one background
 * thread per selected AP that uploads it by FTP, waits for the AP to reboot and reads its firmware
 * version by SNMP, writing progress and status into that AP's grid row. The UI thread spins on
 * Application.DoEvents until every thread has raised nFinished or a Stop click changes status,
 * then shows the finished buttons. All threads share the static semaphore _pool, which holds one
 * slot, so FTP uploads and credential flows run one AP at a time. status is never set back to
 * STARTING, so each dialog instance runs one upgrade.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using wrapper;
using System.IO;
using SnmpSharpNet;
using System.Net;

namespace ZENVIVIK
{
    partial class DialogUpgradeFirmware : CustomForm
    {
        /// <summary>
        /// Replaced by the constructor's list; each AP becomes one grid row, in list order, and one
        /// upload thread.
        /// </summary>
        private List<AP> selectedAPs = new List<AP>();
        /// <summary>
        /// Static, so the last browsed path carries over to later dialogs; after a pick it holds
        /// the chosen file's full path, not only its folder.
        /// </summary>
        private static string selectedDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
        /// <summary>
        /// Threads started by the Upgrade click; the list is cleared once the wait loop ends,
        /// without joining them.
        /// </summary>
        private List<Thread> lstThread = new List<Thread>();
        /// <summary>
        /// Run state of the Upgrade/Stop button (STARTING, RUNNING_UPGRADE or STOP_UPGRADE), kept
        /// apart from the layout codes passed to buttonStatus.
        /// </summary>
        private int status = STARTING;

        /// <summary>
        /// Full path of the chosen firmware file; set only when Browse picks a .bin or .img file,
        /// and read by every upload thread.
        /// </summary>
        private string srcFile = "";
        /// <summary>
        /// Shared by all upload threads and replaced by each new dialog.
        /// </summary>
        public static Semaphore _pool = null;

        /// <summary>
        /// Win32 mouse_event flags for a left-button press and release, used by SendSingleClick.
        /// </summary>
        private const uint MouseEventLeftDown = 0x02;
        private const uint MouseEventLeftUp = 0x04;

        private int nFinished;          // Number of all threads finished.

        //Status define for Upgrade/Stop button
        private const int BEFORE_UPGRADE = 3;
        private const int IN_PROGRESS_UPGRADE = 4;
        private const int AFTER_UPGRADE = 5;

        // Define receiving event ICMP
        private const int ICMP_NOTHING = 0;
        /// <summary>
        /// ICMP_REBOOT is the UtilICMP.run result that icmpTrap treats as a completed reboot; any
        /// other value fails the row.
        /// </summary>
        private const int ICMP_REBOOT = 1;
        
        // Define click Upgrade/Stop button
        private const int STOP_UPGRADE = 6;
        private const int RUNNING_UPGRADE = 7;
        private const int STARTING = 8;

        /// <summary>
        /// Localizes every caption, widens the form when the localized label1 text would reach the
        /// file box, and prepares the shared semaphore.
        /// </summary>
        public DialogUpgradeFirmware(List<AP> selectedAPs)
        {
            this.selectedAPs = selectedAPs;
            this.AutoScaleMode = AutoScaleMode.None;
            InitializeComponent();

            Resource res = Resource.getInstance();

            label1.Text = res.getMsg("IDS_DLG_UPGRADEFIRMWARE_LBL_1");
            label2.Text = res.getMsg("IDS_DLG_UPGRADEFIRMWARE_LBL_2");
            btnUpgradeStop.Text = res.getMsg("IDS_DLG_UPGRADEFIRMWARE_BTN_UPGRADESTOP_UPGRADE");
            btnCancelDone.Text = res.getMsg("IDS_DLG_UPGRADEFIRMWARE_BTN_CANCELDONE_CANCEL");
            btnBrowse.Text = res.getMsg("IDS_DLG_UPGRADEFIRMWARE_BTN_BROWSE");
            this.Text = res.getMsg("IDS_DLG_UPGRADEFIRMWARE_FORM");

            dgvUpgradeList.Columns["IpAddressCol"].HeaderText = res.getMsg("IDS_DLG_UPGRADEFIRMWARE_DGV_UPGRADELIST_IPADDRESS_COL");
            dgvUpgradeList.Columns["MacAddressCol"].HeaderText = res.getMsg("IDS_DLG_UPGRADEFIRMWARE_DGV_UPGRADELIST_MACADDRESS_COL");
            dgvUpgradeList.Columns["ProgressCol"].HeaderText = res.getMsg("IDS_DLG_UPGRADEFIRMWARE_DGV_UPGRADELIST_PROGRESS_COL");
            dgvUpgradeList.Columns["StatusCol"].HeaderText = res.getMsg("IDS_DLG_UPGRADEFIRMWARE_DGV_UPGRADELIST_STATUS_COL");

            // Example: label1 at X 24 with text 90 px wide needs 24 + 90 + 5 = 119, past the box
            // at 106, so the form grows by 13 px.
            if (label1.Location.X + label1.LabelSize.Width + 5 > txtFileUpgrade.Location.X)
            {
                this.Width = this.Width + (label1.Location.X + label1.LabelSize.Width + 5) - txtFileUpgrade.Location.X;
            }

            // Created with no free slot and then released once, so exactly one thread at a time
            // can pass WaitOne.
            _pool = new Semaphore(0, 1);
            _pool.Release();
        }

        /// <summary>
        /// Rebuilds the grid from selectedAPs with progress 0 and empty status, and resets the
        /// finished count that the wait loop compares to the row count.
        /// </summary>
        private void UpgradeFirmwareDialog_Load(object sender, EventArgs e)
        {
            dgvUpgradeList.Rows.Clear();
            nFinished = 0;                      // set value is 0

            foreach (AP ap in selectedAPs)
            {
                dgvUpgradeList.Rows.Add(ap.getIP(), ap.getMAC(), 0, "");
            }
        }

       
        /// <summary>
        /// Presses and releases the left button wherever the cursor currently is, through user32
        /// mouse_event.
        /// </summary>
        public void SendSingleClick()
        {
            mouse_event(MouseEventLeftDown, 0, 0, 0, IntPtr.Zero);
            mouse_event(MouseEventLeftUp, 0, 0, 0, IntPtr.Zero);
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog theDialog = new OpenFileDialog();
            theDialog.InitialDirectory = selectedDirectory;
            DialogResult result = theDialog.ShowDialog();

            if (result == DialogResult.OK)
            {
                // Stores the full file path; the next dialog opens with it as InitialDirectory.
                selectedDirectory = theDialog.FileName;
                String file_extension = Path.GetExtension(theDialog.SafeFileName);
                // Exact, case-sensitive match, so a name such as FW.BIN is rejected with an error
                // box and srcFile keeps its previous value.
                if (file_extension.Equals(".bin") || file_extension.Equals(".img"))
                {
                    txtFileUpgrade.TextTextBox = theDialog.FileName;
                    srcFile = txtFileUpgrade.TextTextBox;
                }
                else
                {
                    ZACMessageBox.Show(Resource.getInstance().getMsg("IDS_MSG_DLG_UPGRADEFIRMWARE_BTN_BROWSE_NONFIRMWARE_MESSAGE"),
                        Resource.getInstance().getMsg("IDS_MSG_DLG_UPGRADEFIRMWARE_BTN_BROWSE_NONFIRMWARE_TITLE"),
                        Resource.getInstance().getMsg("IDS_MSG_DLG_UPGRADEFIRMWARE_BTN_BROWSE_NONFIRMWARE_CAPTION"),
                       MessageDialogButton.OK, MessageDialogIcon.Error);
                }
            }
        }

        private void btnCancelDone_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void txtFileUpgrade_TextChanged(object sender, EventArgs e)
        {
            // The button is only ever enabled here; clearing the text does not disable it again.
            if (txtFileUpgrade.TextTextBox != "")
            {
                btnUpgradeStop.Enabled = true;
            }
        }

        /// <summary>
        /// The first click, in STARTING, runs the whole upgrade and stays in this handler until it
        /// ends; a click during RUNNING_UPGRADE reaches this method again through DoEvents and only
        /// changes status.
        /// </summary>
        private void btnUpgradeStop_Click(object sender, EventArgs e)
        {
            bool started = false;
            if (status == STARTING)
            {
                int row = 0;
                // Only when the cursor is over the button, as in the backup dialog.
                if (btnUpgradeStop.RectangleToScreen(btnUpgradeStop.ClientRectangle).Contains(Cursor.Position))
                {
                    // Clicks twice at a point 30 px above the cursor, putting the cursor back
                    // after each click, and only when the cursor is over the button.
                    Point pt = Cursor.Position;
                    int x = pt.X;
                    int y = Cursor.Position.Y;
                    Cursor.Position = new Point(x, y - 30);
                    SendSingleClick();
                    Cursor.Position = new Point(x, y);

                    Cursor.Position = new Point(x, y - 30);
                    SendSingleClick();
                    Cursor.Position = new Point(x, y);
                }

                // The Stop label is shown and Cancel and Browse are disabled before any thread
                // starts, so Stop is available during the wait below.
                status = RUNNING_UPGRADE;
                buttonStatus(IN_PROGRESS_UPGRADE);

                row = 0;
                foreach (AP ap in selectedAPs)
                {
                    // FTP Authentication: Overwrite Username and Password
                    if ((ap.getUsername() == "") && (ap.getPassword() == ""))
                    {
                        // Both blank means no credentials are stored for this AP, so the global
                        // defaults are written into it for the FTP login.
                        ap.setUsername(Resource.getInstance().getUsername());
                        ap.setPassword(Resource.getInstance().getPassword());
                    }
                    
                    started = false;

                    // The lambda captures the shared local row, not a copy; each thread reads it
                    // for upload and then increments it, which moves successive threads to the
                    // next grid row.
                    lstThread.Add(new Thread(() =>
                    {
                        started = true;
                        upload(ap, row++);
                        nFinished++;
                    }));
                    lstThread[row].IsBackground = true;
                    lstThread[row].Start();

                    // Busy-waits until the new thread has begun, then pauses 200 ms before the
                    // next AP's thread is created.
                    while (started == false)
                    {
                        Thread.Sleep(10);
                    }

                    Thread.Sleep(200);
                }

                // Keeps the dialog responsive while waiting; ends when every thread has
                // incremented nFinished or a Stop click has set status to STOP_UPGRADE.
                while (status == RUNNING_UPGRADE && nFinished < this.dgvUpgradeList.Rows.Count)
                {
                    Application.DoEvents();
                }

                lstThread.Clear();
                buttonStatus(AFTER_UPGRADE);
            }
            else if (status == RUNNING_UPGRADE)
            {
                // The loop still running in the first click's handler sees this on its next check
                // and moves to the finished layout.
                status = STOP_UPGRADE;
            }
        }


        /// <summary>
        /// The parameter shadows the field status and takes only the layout codes 3 to 5; any other
        /// value leaves the buttons unchanged.
        /// </summary>
        private void buttonStatus(int status)
        {
            Resource res = Resource.getInstance();
            string upgradeText = res.getMsg("IDS_DLG_UPGRADEFIRMWARE_BTN_UPGRADESTOP_UPGRADE");
            string stopText = res.getMsg("IDS_DLG_UPGRADEFIRMWARE_BTN_UPGRADESTOP_STOP");
            string cancelText = res.getMsg("IDS_DLG_UPGRADEFIRMWARE_BTN_CANCELDONE_CANCEL");
            string doneText = res.getMsg("IDS_DLG_UPGRADEFIRMWARE_BTN_CANCELDONE_DONE");

            switch (status)
            {
                // displays when running but before running software upgrade
                // show button Upgrade and Cancel
                case BEFORE_UPGRADE:
                    btnUpgradeStop.Text = upgradeText;
                    btnCancelDone.Text = cancelText;
                    btnUpgradeStop.Enabled = false;
                    btnBrowse.Enabled = true;
                    btnCancelDone.Enabled = true;
                    break;

                // displays when running upgrade
                // show button Stop and disable Cancel
                case IN_PROGRESS_UPGRADE:
                    btnUpgradeStop.Text = stopText;
                    btnCancelDone.Text = cancelText;
                    btnUpgradeStop.Enabled = true;
                    btnBrowse.Enabled = false;
                    btnCancelDone.Enabled = false;
                    break;

                // displays after running upgrade
                // show button Done and disable Stop
                case AFTER_UPGRADE:
                    // After the upgrade the left button keeps the Stop text but is disabled, and
                    // Cancel turns into an enabled Done.
                    btnUpgradeStop.Text = stopText;
                    btnCancelDone.Text = doneText;
                    btnUpgradeStop.Enabled = false;
                    btnBrowse.Enabled = false;
                    btnCancelDone.Enabled = true;
                    break;
            }
        }

        /// <summary>
        /// Runs on a worker thread for one AP: progress is 30 while transmitting, 70 after a good
        /// FTP upload, 90 once the reboot is seen, 95 before the SNMP read and 100 at any end.
        /// </summary>
        private void upload(AP ap, int row)
        {
            uint i = 0;                     // counter of changing to fail when having not responded
            uint times = 0;                 // Number of checking, carried into and out of FlowCredential

            string ipAddress = ap.getIP();
            // Expect Workflow: Dependence is on options of configuration
            string dstFile = Resource.getInstance().getValue("FIRMWARE_UPGRADE_" + ap.getName());
            // A per-AP name can be configured under FIRMWARE_UPGRADE_ plus the AP name; otherwise
            // the local name is kept, e.g. C:\fw\ap.bin is uploaded as ap.bin.
            if (string.IsNullOrEmpty(dstFile))
            {
                dstFile = Path.GetFileName(srcFile);
            }
            dgvUpgradeList.setCellValue(row, "ProgressCol", 30);
            dgvUpgradeList.setCellValue(row, "StatusCol", Resource.getInstance().getMsg("IDS_DLG_UPGRADEFIRMWARE_DGV_UPGRADELIST_STATUSCOL_TRANSMITTING"));
            
            int processFtp = 0;
            FlowCredential flow = new FlowCredential(ap);
            do {
                // Credentials are re-read on each pass, so values left on ap by the credential
                // flow are used for the retry.
                string userName = ap.getUsername();
                string password = ap.getPassword();

                UtilFTP utilFtp = new UtilFTP(ipAddress, srcFile, dstFile, userName, password);
                
                // Only one thread holds the slot at a time, so uploads to several APs run one
                // after another.
                _pool.WaitOne();
                processFtp = utilFtp.upload();
                _pool.Release();
                System.Threading.Thread.Yield();

                // Analyze and Rollback
                if (processFtp == 0)
                {
                    dgvUpgradeList.setCellValue(row, "ProgressCol", 70);
                    dgvUpgradeList.setCellValue(row, "StatusCol", Resource.getInstance().getMsg("IDS_DLG_UPGRADEFIRMWARE_DGV_UPGRADELIST_STATUSCOL_REBOOTING"));

                    // Wait until the AP reboots
                    if (icmpTrap(ap, row, true) == false)
                    {
                        // Reboot not seen: icmpTrap has already marked the row failed, so the
                        // thread leaves at once.
                        return;
                    }

                    // Show progress of updating and show new firmware version
                    dgvUpgradeList.setCellValue(row, "ProgressCol", 95);
                    string newFirmwareVersion = "";
                    newFirmwareVersion = this._getNewFirmwareVersion(ap);
                    // Empty after all SNMP attempts: the row is marked failed and the loop is left
                    // by break with processFtp still 0.
                    if (string.IsNullOrEmpty(newFirmwareVersion))
                    {
                        dgvUpgradeList.setCellValue(row, "ProgressCol", 100);
                        dgvUpgradeList.setCellValue(row, "StatusCol", Resource.getInstance().getMsg("IDS_DLG_UPGRADEFIRMWARE_DGV_UPGRADELIST_STATUSCOL_FAIL"));
                        break;
                    }
                    ap.setFirmwareVersion(newFirmwareVersion);
                    // Pushes the AP with its new version into the shared AP list.
                    Resource.getInstance().getAPList().Update(ap);
                    dgvUpgradeList.setCellValue(row, "ProgressCol", 100);
                    dgvUpgradeList.setCellValue(row, "StatusCol", Resource.getInstance().getMsg("IDS_DLG_UPGRADEFIRMWARE_DGV_UPGRADELIST_STATUSCOL_SUCCESS"));
                }
                else if (processFtp == 2)
                {
                    // Result 2 runs the credential flow under the same slot; times is handed in
                    // and read back so its count survives the new FlowCredential made on each
                    // pass.
                    _pool.WaitOne();
                    flow = new FlowCredential(ap);
                    flow.setTimes(times);
                    flow.run();
                    times = flow.getTimes();
                    _pool.Release();
                    System.Threading.Thread.Yield();
                }
                else    // Error connection
                {
                    // If the AP stays unreachable after all retries, set status to fail.
                    if (i > 120)
                    {
                        // Any other result retries the upload at once; the 122nd such failure,
                        // with i already at 121, ends the row as failed after a 500 ms pause.
                        Thread.Sleep(500);
                        dgvUpgradeList.setCellValue(row, "ProgressCol", 100);
                        dgvUpgradeList.setCellValue(row, "StatusCol", Resource.getInstance().getMsg("IDS_DLG_UPGRADEFIRMWARE_DGV_UPGRADELIST_STATUSCOL_FAIL"));
                        break;
                    }
                    else
                    {
                        i++;
                    }
                }

            } while(processFtp != 0 && flow.canceledInput != true);

            // The AP is dropped from the shared list only when the credential flow was cancelled
            // with its removal flag set.
            if ((flow.APRemoval == true) && (flow.canceledInput == true))
            {
                Resource.getInstance().getAPList().Remove(ap);
            }

            // Marks the row failed when the last FTP result differs from the library's success
            // code or input was cancelled, which can overwrite a status written in the loop.
            if (processFtp != FTPAPI.FTPAPI_SUCCESS || flow.canceledInput == true)
            {
                dgvUpgradeList.setCellValue(row, "ProgressCol", 100);
                dgvUpgradeList.setCellValue(row, "StatusCol", Resource.getInstance().getMsg("IDS_DLG_UPGRADEFIRMWARE_DGV_UPGRADELIST_STATUSCOL_FAIL"));
            }
        }

        /// <summary>
        /// Polls the AP's SNMP v2 agent on port 161 for the OID configured as AP_FIRMWARE_VERSION,
        /// with at most 121 requests; returns empty if none yields a value.
        /// </summary>
        private string _getNewFirmwareVersion(AP ap)
        {
            string _newFirmwareVersion = "";

            VbCollection collection = new VbCollection();
            collection.Add(Resource.getInstance().getValue("AP_FIRMWARE_VERSION", "Unknown"));
            Pdu pdu = Pdu.GetPdu(collection);
            BoundUdpTarget target = new BoundUdpTarget(IPAddress.Parse(ap.getIP()), 161, 1000, 3);

            AgentParameters param = new AgentParameters(SnmpVersion.Ver2,
                                            new OctetString(Resource.getInstance().getCommunity(SnmpVersion.Ver2)));

            int i = 0;
            while ((string.IsNullOrEmpty(_newFirmwareVersion) == true) && (i <= 120))
            {
                try
                {
                    // Any exception, including a failed cast or a timeout, waits 500 ms before the
                    // next try, while an error status or a NoSuchObject or NoSuchInstance value
                    // retries at once.
                    SnmpV2Packet response = (SnmpV2Packet)target.Request(pdu, param);
                    if ((response != null) && (response.Pdu.ErrorStatus == 0))
                    {
                        VbCollection variables = response.Pdu.VbList;
                        _newFirmwareVersion = (variables[0].Value.Type == SnmpConstants.SMI_NOSUCHOBJECT
                                           || variables[0].Value.Type == SnmpConstants.SMI_NOSUCHINSTANCE)
                                           ? "" : variables[0].Value.ToString();
                    }
                }
                catch (System.Exception)
                {
                    Thread.Sleep(500);
                }
                finally
                {
                    i++;
                }
            }
            target.Dispose();
       
            return _newFirmwareVersion;
        }

        /// <summary>
        /// Returns true and sets progress 90 only when UtilICMP reports ICMP_REBOOT;
        /// isUpgradeFirmware is passed through unchanged.
        /// </summary>
        private bool icmpTrap(AP ap, int row, bool isUpgradeFirmware)
        {
            // command ping/Icmp
            int icmpResult = ICMP_NOTHING;

            UtilICMP utilIcmp = new UtilICMP(ap.getIP(), isUpgradeFirmware);
            icmpResult = utilIcmp.run();
            
            if (icmpResult == ICMP_REBOOT)
            {
                dgvUpgradeList.setCellValue(row, "ProgressCol", 90);
                return true;
            }
            else
            {
                dgvUpgradeList.setCellValue(row, "ProgressCol", 100);
                dgvUpgradeList.setCellValue(row, "StatusCol", Resource.getInstance().getMsg("IDS_DLG_UPGRADEFIRMWARE_DGV_UPGRADELIST_STATUSCOL_FAIL"));
                return false;
            }
        }
    }
}
