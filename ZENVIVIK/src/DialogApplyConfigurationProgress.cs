/*
 * Downloads, edits, uploads and confirms a configuration for each selected access point, and shows
 * each one's progress in a grid row. When the dialog is shown, one background thread per AP runs
 * applyConfig. It chains download (FTP fetch into a per-IP folder), updateConfigFile (SSID
 * profiles, radios, channels and powers written into that file), upload, icmpTrap (waiting for the
 * reboot) and _getNewValueOfChannel (SNMP read of the resulting channel). The static semaphore
 * keeps FTP transfers to one at a time across workers. The Shown handler pumps UI messages until
 * every worker has counted itself finished, then enables Done.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using System.IO;
using SnmpSharpNet;
using wrapper;
using System.Threading;

namespace ZENVIVIK
{
    /// <summary>
    /// Progress dialog that applies one configuration to each selected AP on its own background
    /// thread, with one grid row per AP, in the order of selectedAPs.
    /// </summary>
    internal class DialogApplyConfigurationProgress : CustomForm
    {
        /// <summary>
        /// Compared with the result of UtilICMP.run; only ICMP_REBOOT counts as a completed reboot.
        /// </summary>
        private const int ICMP_NOTHING = 0;
        private const int ICMP_REBOOT = 1;

        /// <summary>
        /// Passed unchanged to ConfigFile.update together with selectedChannels and
        /// selectedOutputPowers; none of the three arrays is read anywhere else here.
        /// </summary>
        private bool[] activeRadios;
        private string[] selectedChannels;
        private string[] selectedOutputPowers;
        /// <summary>
        /// Model name used with each profile name to look up SSID profiles in updateConfigFile.
        /// </summary>
        private string model;
        /// <summary>
        /// Counts workers that have returned from applyConfig; the Shown handler waits until it
        /// reaches the number of grid rows.
        /// </summary>
        private int nFinished;
        /// <summary>
        /// Order decides row order: the AP at position i is shown, and updated, in grid row i.
        /// </summary>
        private List<AP> selectedAPs = new List<AP>();
        /// <summary>
        /// One entry per SSID slot; an entry may be the "Please select" placeholder, which leaves
        /// that slot empty.
        /// </summary>
        private List<string> selectedSSIDProfiles = new List<string>();
        /// <summary>
        /// Holds the worker threads started by the Shown handler; cleared once all of them are
        /// finished.
        /// </summary>
        private List<Thread> lstThread = new List<Thread>();

        /// <summary>
        /// Static and shared by all worker threads, so only one FTP download or upload runs at a
        /// time across every device.
        /// </summary>
        public static Semaphore _pool;

        /// <summary>
        /// Stores the selections for the workers and fills in the localized texts;
        /// InitializeComponent must run before the controls and columns are reached by name.
        /// </summary>
        public DialogApplyConfigurationProgress(List<string> selectedSSIDProfiles, List<AP> selectedAPs, bool[] activeRadios, string[] selectedChannels, string[] selectedOutputPowers, string modelName)
        {
            this.selectedSSIDProfiles = selectedSSIDProfiles;
            this.selectedAPs = selectedAPs;
            this.activeRadios = activeRadios;
            this.selectedChannels = selectedChannels;
            this.selectedOutputPowers = selectedOutputPowers;
            model = modelName;
            // Set before InitializeComponent so the designer layout is used at its fixed pixel
            // sizes.
            AutoScaleMode = AutoScaleMode.None;

            InitializeComponent();

            // Each text is looked up by key with an empty default, replacing the designer's
            // English text.
            Resource rm = Resource.getInstance();
            btnDone.Text = rm.getMsg("IDS_DLG_APPLY_CONFIG_PROGRESS_BTN_DONE", "");
            label2.Text = rm.getMsg("IDS_DLG_APPLY_CONFIG_PROGRESS_LBL_2", "");
            Text = rm.getMsg("IDS_DLG_APPLY_CONFIG_PROGRESS_FORM", "");

            dgvApplyConfigurationList.Columns["IpAddressCol"].HeaderText = rm.getMsg("IDS_DLG_APPLY_CONFIG_PROGRESS_DGV_APPLY_CONFIG_LIST_IPADDRESS_COL", "");
            dgvApplyConfigurationList.Columns["MacAddressCol"].HeaderText = rm.getMsg("IDS_DLG_APPLY_CONFIG_PROGRESS_DGV_APPLY_CONFIG_LIST_MACADDRESS_COL", "");
            dgvApplyConfigurationList.Columns["ProgressCol"].HeaderText = rm.getMsg("IDS_DLG_APPLY_CONFIG_PROGRESS_DGV_APPLY_CONFIG_LIST_PROGRESS_COL", "");
            dgvApplyConfigurationList.Columns["StatusCol"].HeaderText = rm.getMsg("IDS_DLG_APPLY_CONFIG_PROGRESS_DGV_APPLY_CONFIG_LIST_STATUS_COL", "");


            // Created with count 0 and max 1, then released once, so it starts with exactly one
            // free slot.
            _pool = new Semaphore(0, 1);
            _pool.Release();
        }

        /// <summary>
        /// Resets the state so Done stays off and the counter starts from zero, then adds one row
        /// per AP in list order. Each row starts with progress 0 and an empty status, and the cells
        /// follow the column order IP, MAC, Progress, Status.
        /// </summary>
        private void ApplyConfigurationProgressDialog_Load(object sender, EventArgs e)
        {
            btnDone.Enabled = false;
            dgvApplyConfigurationList.Rows.Clear();
            nFinished = 0;
            foreach (AP ap in selectedAPs)
                dgvApplyConfigurationList.Rows.Add(new object[] { ap.getIP(), ap.getMAC(), 0, "" });
        }

        /// <summary>
        /// Only reachable once the Shown handler has enabled Done after every worker finished.
        /// </summary>
        private void btnDone_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Starts one worker per AP after the dialog is visible, so the rows filled in Load already
        /// exist.
        /// </summary>
        private void ApplyConfigurationProgressDialog_Shown(object sender, EventArgs e)
        {
            bool started;
            // Counts the workers started so far; each worker reads its row index from this counter
            // and advances it as it calls applyConfig.
            int row = 0;
            foreach (var ap in selectedAPs)
            {
                // Only an AP with both username and password empty gets the default credentials;
                // one with a single field set keeps it as is.
                if (ap.getUsername() == "" && ap.getPassword() == "")
                {
                    ap.setUsername(Resource.getInstance().getUsername());
                    ap.setPassword(Resource.getInstance().getPassword());
                }
                started = false;
                // The delegate captures ap, row and started; the worker writes started and row
                // while this loop reads them.
                lstThread.Add(new Thread(delegate()
                    {
                        started = true;
                        applyConfig(ap, row++);
                        nFinished++;
                    }));
                
                // Background threads don't keep the process alive if the application exits while
                // an AP is still rebooting.
                lstThread[row].IsBackground = true;
                lstThread[row].Start();
                
                // Wait until the worker has entered its body before starting the next one, then
                // pause 200 ms so device starts are staggered.
                while (!started)
                    Thread.Sleep(10);

                Thread.Sleep(200);
            }
            // Pumps UI messages until every row's worker has counted itself finished; Done stays
            // disabled until then.
            while (nFinished < dgvApplyConfigurationList.Rows.Count)
                Application.DoEvents();
            btnDone.Enabled = true;

            // Threads are only forgotten here, not joined; by this point each has passed its last
            // statement.
            lstThread.Clear();
        }

        /// <summary>
        /// Progress steps: 30 download, 40 edit, 50 upload, 70 waiting for reboot, 90 reboot seen,
        /// 95 reading channel. Every path that ends the row sets it to 100 with a status.
        /// </summary>
        private void applyConfig(AP ap, int row)
        {
            // The row moves to 30 with the compiling status before any network work begins.
            dgvApplyConfigurationList.setCellValue(row, "ProgressCol", 30);
            dgvApplyConfigurationList.setCellValue(row, "StatusCol", Resource.getInstance().getMsg("IDS_DLG_APPLY_CONFIG_PROGRESS_DGV_APPLY_CONFIG_LIST_STATUSCOL_COMPILING", ""));

            string configFilePath = "";

            // Yields between stages so other workers and the UI thread get time between long
            // network steps.
            Thread.Yield();
            configFilePath = download(ap);
            // download returns an empty path on any failure, including a cancelled credential
            // prompt.
            if (!string.IsNullOrEmpty(configFilePath))
            {
                // Any exception while editing, such as an unknown SSID profile name, fails this
                // row only.
                try
                {
                    dgvApplyConfigurationList.setCellValue(row, "ProgressCol", 40);
                    updateConfigFile(ap, configFilePath);
                }
                catch (Exception)
                {
                    dgvApplyConfigurationList.setCellValue(row, "ProgressCol", 100);
                    dgvApplyConfigurationList.setCellValue(row, "StatusCol", Resource.getInstance().getMsg("IDS_DLG_APPLY_CONFIG_PROGRESS_DGV_APPLY_CONFIG_LIST_STATUSCOL_FAIL", ""));
                    return;
                }
                // Reached only if the edit succeeded; the applying status covers the upload.
                dgvApplyConfigurationList.setCellValue(row, "ProgressCol", 50);
                dgvApplyConfigurationList.setCellValue(row, "StatusCol", Resource.getInstance().getMsg("IDS_DLG_APPLY_CONFIG_PROGRESS_DGV_APPLY_CONFIG_LIST_STATUSCOL_APPLYING", ""));
                Thread.Yield();
                if (upload(ap, configFilePath))
                {
                    dgvApplyConfigurationList.setCellValue(row, "ProgressCol", 70);
                    dgvApplyConfigurationList.setCellValue(row, "StatusCol", Resource.getInstance().getMsg("IDS_DLG_APPLY_CONFIG_PROGRESS_DGV_APPLY_CONFIG_LIST_STATUSCOL_REBOOTING", ""));
                    Thread.Yield();
                    // When icmpTrap returns false it has already marked the row failed.
                    if (icmpTrap(ap, row))
                    {
                        dgvApplyConfigurationList.setCellValue(row, "ProgressCol", 95);

                        // Empty means no channel was read; it is tested right after the poll.
                        string newChannelValue = "";
                        newChannelValue = _getNewValueOfChannel(ap);
                        // A channel that can't be read back after the reboot counts as failure,
                        // and the shared AP list is left unchanged.
                        if (string.IsNullOrEmpty(newChannelValue))
                        {
                            dgvApplyConfigurationList.setCellValue(row, "ProgressCol", 100);
                            dgvApplyConfigurationList.setCellValue(row, "StatusCol", Resource.getInstance().getMsg("IDS_DLG_APPLY_CONFIG_PROGRESS_DGV_APPLY_CONFIG_LIST_STATUSCOL_FAIL", ""));
                            return;
                        }
                        // Only a fully confirmed AP gets its new channel written back to the
                        // shared AP list.
                        ap.setChannel(newChannelValue);
                        Resource.getInstance().getAPList().Update(ap);

                        dgvApplyConfigurationList.setCellValue(row, "ProgressCol", 100);
                        dgvApplyConfigurationList.setCellValue(row, "StatusCol", Resource.getInstance().getMsg("IDS_DLG_APPLY_CONFIG_PROGRESS_DGV_APPLY_CONFIG_LIST_STATUSCOL_SUCCESS", ""));
                    }
                }
                else
                {
                    dgvApplyConfigurationList.setCellValue(row, "ProgressCol", 100);
                    dgvApplyConfigurationList.setCellValue(row, "StatusCol", Resource.getInstance().getMsg("IDS_DLG_APPLY_CONFIG_PROGRESS_DGV_APPLY_CONFIG_LIST_STATUSCOL_FAIL", ""));
                }
            }
            else
            {
                dgvApplyConfigurationList.setCellValue(row, "ProgressCol", 100);
                dgvApplyConfigurationList.setCellValue(row, "StatusCol", Resource.getInstance().getMsg("IDS_DLG_APPLY_CONFIG_PROGRESS_DGV_APPLY_CONFIG_LIST_STATUSCOL_FAIL", ""));
            }
        }

        /// <summary>
        /// Polls the AP over SNMP v2 after the reboot until the first channel value is non-empty,
        /// at most trycount + 1 requests. When the model's RADIO_TYPE setting is "2", the second
        /// value is appended, e.g. "6" and "36" give "6/36".
        /// </summary>
        private string _getNewValueOfChannel(AP ap)
        {
            // Stays empty until a poll returns a usable first value, which ends the loop.
            string newChannelValue = "";
            // Second radio's channel; used only when the model's RADIO_TYPE setting is "2".
            string radioType2KnChannelValue = "";

            // The order matters: index 0 is the first channel, 1 the second, 2 the value used only
            // for NWA1100-N.
            VbCollection vb = new VbCollection();
            vb.Add(Resource.getInstance().getValue("AP_CURRENT_CHANNEL1", "Unknown"));
            vb.Add(Resource.getInstance().getValue("AP_CURRENT_CHANNEL2", "Unknown"));
            vb.Add(Resource.getInstance().getValue("AP_CURRENT_CHANNEL_NWA1100N", "Unknown"));

            // Major and minor firmware version select the polling budget below.
            var apFirmware = ap.getVersion();
            
            // One GET request for all three OIDs, so a single response gives every channel value.
            var snmpCommand = Pdu.GetPdu(vb);
            // Assigned on every branch below and disposed once polling ends.
            BoundUdpTarget response;
            var trycount = 0;
            // Firmware 4.3 gets more attempts and a longer timeout and retry count than other
            // versions. Port 161 is the SNMP agent port.
            if ((apFirmware.vMajor == AP_MAJOR_VERSION.MAJOR_4) && (apFirmware.vMinor == AP_MINOR_VERSION.MINOR_3))
            {
                trycount = 200;
                response = new BoundUdpTarget(IPAddress.Parse(ap.getIP()), 161, 2000, 6);
            }
            else
            {
                switch (apFirmware.vMajor)
                {
                    case AP_MAJOR_VERSION.MAJOR_4:
                        {
                            trycount = 120;
                            response = new BoundUdpTarget(IPAddress.Parse(ap.getIP()), 161, 1000, 3);
                            break;
                        }
                    case AP_MAJOR_VERSION.MAJOR_5:
                    case AP_MAJOR_VERSION.MAJOR_6:
                    case AP_MAJOR_VERSION.MAJOR_7:
                    case AP_MAJOR_VERSION.MAJOR_8:
                    case AP_MAJOR_VERSION.MAJOR_9:
                        {
                            trycount = 180;
                            response = new BoundUdpTarget(IPAddress.Parse(ap.getIP()), 161, 1000, 3);
                            break;
                        }
                    default:
                        {
                            trycount = 120;
                            response = new BoundUdpTarget(IPAddress.Parse(ap.getIP()), 161, 1000, 3);
                            break;
                        }
                }
            }
            
            // The community string comes from the resource settings for SNMP v2, matching the v2
            // packet cast below.
            var agentParameters = new AgentParameters(SnmpVersion.Ver2, new OctetString(Resource.getInstance().getCommunity(SnmpVersion.Ver2)));
            var retrycount = 0;
            // Sleeps 500 ms only after an exception; a null or error response is retried at once.
            while (string.IsNullOrEmpty(newChannelValue) && retrycount <= trycount)
            {
                try
                {
                    // Request blocks up to the target's timeout and retry settings, e.g. 2000 ms
                    // with 6 retries for firmware 4.3.
                    var result = (SnmpV2Packet)response.Request(snmpCommand, agentParameters);
                    if (result != null && result.Pdu.ErrorStatus == 0)
                    {
                        var vbColResult = result.Pdu.VbList;
                        // noSuchObject and noSuchInstance become empty strings, so a missing value
                        // keeps the loop polling.
                        newChannelValue = vbColResult[0].Value.Type == SnmpConstants.SMI_NOSUCHOBJECT || vbColResult[0].Value.Type == SnmpConstants.SMI_NOSUCHINSTANCE ? "" : vbColResult[0].Value.ToString();
                        radioType2KnChannelValue = vbColResult[1].Value.Type == SnmpConstants.SMI_NOSUCHOBJECT || vbColResult[1].Value.Type == SnmpConstants.SMI_NOSUCHINSTANCE ? "" : vbColResult[1].Value.ToString();
                        
                        // On NWA1100-N the third value replaces the first.
                        if (ap.getName().Equals("NWA1100-N"))
                        {
                            newChannelValue = vbColResult[2].Value.Type == SnmpConstants.SMI_NOSUCHOBJECT || vbColResult[2].Value.Type == SnmpConstants.SMI_NOSUCHINSTANCE ? "" : vbColResult[2].Value.ToString();
                        }
                        
                    }
                }
                catch (System.Exception)
                {
                    Thread.Sleep(500);
                }
                finally
                {
                    retrycount++;
                }
            }
            // Disposed whether polling succeeded or ran out of attempts.
            response.Dispose();
            // channels parsing
            // as purpose of apply-configuration
            if (Resource.getInstance().getValue("RADIO_TYPE_" + ap.getName(), "") == "2")
            {
                // With only one value present, the result is that value alone: "" and "36" give
                // "36", which still counts as success in applyConfig.
                if (!string.IsNullOrEmpty(newChannelValue) && !string.IsNullOrEmpty(radioType2KnChannelValue))
                {
                    newChannelValue += ("/" + radioType2KnChannelValue);
                }
                else
                {
                    newChannelValue += radioType2KnChannelValue;
                }
            }
            return newChannelValue;
        }
        /// <summary>
        /// Builds a profile list aligned by index with selectedSSIDProfiles, then rewrites the
        /// downloaded file in place.
        /// </summary>
        private void updateConfigFile(AP ap, string filePath)
        {
            // The creator picks a parser for the model name; the file must already exist at
            // filePath.
            ConfigFile cfgFile = ConfigFileCreator.create(filePath, ap.getName());
            List<SSIDProfile> newSSIDProfiles = new List<SSIDProfile>();

            // Slot i in the result matches slot i in selectedSSIDProfiles, so ConfigFile.update
            // can pair them by position.
            for (int i = 0; i < selectedSSIDProfiles.Count; i++)
            {
                // The "Please select" placeholder becomes a null entry so later profiles keep
                // their positions.
                if (!selectedSSIDProfiles[i].Equals("Please select"))
                {
                    // Looked up by name within the current model; a name not found throws, and
                    // applyConfig marks the row failed.
                    var profile = Resource.getInstance().getSSIDList().getProfile(selectedSSIDProfiles[i], model);
                    if (profile == null) throw new InvalidDataException("Could not find any SSID profile with name '" + selectedSSIDProfiles[i] + "'.");
                    
                    newSSIDProfiles.Add(Resource.getInstance().getSSIDList().getProfile(selectedSSIDProfiles[i], model));
                }
                else newSSIDProfiles.Add(null);
            }
            // Writes the profiles, radio states, channels and output powers into the parsed file.
            cfgFile.update(newSSIDProfiles, activeRadios, selectedChannels, selectedOutputPowers);
            // Saved over the downloaded file, so upload sends the edited copy from the same path.
            cfgFile.save(filePath);
        }
        /// <summary>
        /// Holds the shared semaphore for the whole retry loop. Retries every 500 ms and gives up
        /// after 122 failed attempts, about 60 s of waiting.
        /// </summary>
        private bool upload(AP ap, string filePath)
        {
            // Counts failed attempts; the check runs before the increment, so giving up happens on
            // the 122nd failure.
            uint times = 0;

            string strHost = ap.getIP();
            // Holds the local file path passed in, which is sent as the source of the upload.
            string strRemotePath = filePath;
            // Target path on the device comes from a per-model setting keyed by the AP name.
            string strDestinationPath = Resource.getInstance().getValue("CONFIG_PATH_UPLOAD_" + ap.getName(), "");

            int res = -1;
            // Waits for the one free slot, so a download or upload for another AP must finish
            // first.
            _pool.WaitOne();
            do
            {
                // Credentials are read on every attempt, so values set on the AP object during a
                // download prompt are used here.
                string strID = ap.getUsername();
                string strPassword = ap.getPassword();

                UtilFTP ftp = new UtilFTP(strHost, strRemotePath, strDestinationPath, strID, strPassword);
                // 0 means success; any other value is treated as a failed attempt and retried.
                res = ftp.upload();
                if (res == 0)
                {
                    // On success the local copy and its per-IP directory are removed.
                    // Directory.Delete without recursion throws if the directory still has other
                    // files.
                    File.Delete(strRemotePath);
                    string pDir = Path.GetDirectoryName(filePath);
                    if (Directory.Exists(pDir))
                    {
                        Directory.Delete(pDir);
                    }
                }
                else
                {
                    if (times > 120)
                    {
                        // On giving up, the file is deleted but its directory stays.
                        File.Delete(strRemotePath);
                        break;
                    }
                    Thread.Sleep(500);
                    times++;
                }
            } while (res != 0);

            // Released on both the success and give-up paths, since both leave the loop.
            _pool.Release();

            Thread.Yield();
            if (res != 0) return false;
            
            return true;
        }
        /// <summary>
        /// Fetches the config into a directory named after the AP's IP and returns the local path,
        /// or an empty string on failure.
        /// </summary>
        private string download(AP ap)
        {
            // Relative name, so the folder is created under the process's current directory.
            string dirName = ap.getIP();
            if (!Directory.Exists(dirName))
            {
                var tmp_di = Directory.CreateDirectory(dirName);
                // A folder that still doesn't exist after creation ends the download with an empty
                // path.
                if (!tmp_di.Exists) return "";
            }

            // Passed into each FlowCredential round and read back, so its count continues across
            // prompts.
            uint timesForICMP = 0;

            string strHost = ap.getIP();
            // Source path on the device comes from a per-model setting; its file name is reused
            // locally, e.g. a remote ".../ap.conf" is saved under the IP folder as ap.conf.
            string remotePath = Resource.getInstance().getValue("CONFIG_PATH_DOWNLOAD_" + ap.getName(), "");
            string destinationPath = Path.Combine(dirName, Path.GetFileName(remotePath));

            uint times = 0;

            int res = -1;
            // Held across retries and credential prompts, so other devices' transfers wait until
            // this one ends.
            _pool.WaitOne();
            // Created before the loop so the loop condition can read canceledInput even when no
            // prompt was needed.
            FlowCredential flow = new FlowCredential(ap);
            do
            {
                string strID = ap.getUsername();
                string strPassword = ap.getPassword();

                UtilFTP ftp = new UtilFTP(strHost, remotePath, destinationPath, strID, strPassword);
                // 0 is success and 2 starts the credential flow; other values count toward the
                // retry limit.
                res = ftp.download();

                if (res == 0)
                {
                    // Released before returning on success, so the next AP's transfer can start
                    // while this one is edited.
                    _pool.Release();

                    Thread.Yield();
                    return destinationPath;
                }
                // Result 2 hands over to FlowCredential. timesForICMP carries over between rounds,
                // and these rounds don't count toward the 120 limit.
                if (res == 2)
                {
                    flow = new FlowCredential(ap);
                    flow.setTimes(timesForICMP);
                    flow.run();

                    timesForICMP = flow.getTimes();
                }
                else
                {
                    // Other failures retry every 500 ms, for up to 122 attempts.
                    if (times > 120)
                    {
                        break;
                    }

                    Thread.Sleep(500);
                    times++;
                }
            } while (res != 0 && !flow.canceledInput);

            // The AP is dropped from the shared list only when the prompt was cancelled and
            // removal was chosen.
            if (flow.APRemoval && flow.canceledInput)
                Resource.getInstance().getAPList().Remove(ap);

            // Released on every failure path, including a cancelled prompt.
            _pool.Release();
            Thread.Yield();
            // An empty path tells applyConfig to mark the row failed.
            return "";
        }

        /// <summary>
        /// Waits for the AP to go through its reboot. Any result other than ICMP_REBOOT marks the
        /// row failed here.
        /// </summary>
        private bool icmpTrap(AP ap, int row)
        {
            // Compared with ICMP_REBOOT; the other values all lead to the failure path.
            int flowICMP = 0;

            UtilICMP ui = new UtilICMP(ap.getIP(), false);
            // Blocks this worker until UtilICMP reports a result for the AP's IP.
            flowICMP = ui.run();
            if (flowICMP == ICMP_REBOOT)
            {
                // 90 shows the reboot was seen; applyConfig then sets 95 while reading the
                // channel.
                dgvApplyConfigurationList.setCellValue(row, "ProgressCol", 90);
                return true;
            }
            dgvApplyConfigurationList.setCellValue(row, "ProgressCol", 100);
            dgvApplyConfigurationList.setCellValue(row, "StatusCol", Resource.getInstance().getMsg("IDS_DLG_APPLY_CONFIG_PROGRESS_DGV_APPLY_CONFIG_LIST_STATUSCOL_FAIL", ""));

            return false;
        }

        /// <summary>
        /// Releases designer components when present, then lets the base form dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a Done button, logo, label and a grid whose columns are IP, MAC,
        /// Progress, Status and a 16-pixel Column1. It also wires the Load, Shown and Done click
        /// handlers, which is why Load runs before Shown and the rows exist when workers start.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DialogApplyConfigurationProgress));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnDone = new ZENVIVIK.CustomButton();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.label2 = new ZENVIVIK.CustomLabel();
            this.StatusCol = new ZENVIVIK.TextBoxColumn();
            this.ProgressCol = new ZENVIVIK.ProgressColumn();
            this.MacAddressCol = new ZENVIVIK.TextBoxColumn();
            this.IpAddressCol = new ZENVIVIK.TextBoxColumn();
            this.dgvApplyConfigurationList = new ZENVIVIK.CustomDataGridView();
            this.Column1 = new ZENVIVIK.ScrollColumn();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvApplyConfigurationList)).BeginInit();
            this.SuspendLayout();
            // 
            // btnDone
            // 
            this.btnDone.ActiveLeftImage = global::ZENVIVIK.Properties.Resources.btn_done_left;
            this.btnDone.ActiveMidImage = global::ZENVIVIK.Properties.Resources.btn_done_mid;
            this.btnDone.ActiveRightImage = global::ZENVIVIK.Properties.Resources.btn_done_right;
            this.btnDone.DisableLeftImage = ((System.Drawing.Image)(resources.GetObject("btnDone.DisableLeftImage")));
            this.btnDone.DisableMidImage = ((System.Drawing.Image)(resources.GetObject("btnDone.DisableMidImage")));
            this.btnDone.DisableRightImage = ((System.Drawing.Image)(resources.GetObject("btnDone.DisableRightImage")));
            this.btnDone.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnDone.ForeColor = System.Drawing.Color.White;
            this.btnDone.HoverLeftImage = global::ZENVIVIK.Properties.Resources.btn_hover_left;
            this.btnDone.HoverMidImage = global::ZENVIVIK.Properties.Resources.btn_hover_mid;
            this.btnDone.HoverRightImage = global::ZENVIVIK.Properties.Resources.btn_hover_right;
            this.btnDone.Location = new System.Drawing.Point(278, 435);
            this.btnDone.Name = "btnDone";
            this.btnDone.PrimaryLeftImage = global::ZENVIVIK.Properties.Resources.btn_normal_left;
            this.btnDone.PrimaryMidImage = global::ZENVIVIK.Properties.Resources.btn_normal_mid;
            this.btnDone.PrimaryRightImage = global::ZENVIVIK.Properties.Resources.btn_normal_right;
            this.btnDone.Size = new System.Drawing.Size(90, 27);
            this.btnDone.TabIndex = 1;
            this.btnDone.Text = "Done";
            this.btnDone.UseVisualStyleBackColor = true;
            this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox2.BackgroundImage = global::ZENVIVIK.Properties.Resources.logo_top;
            this.pictureBox2.Location = new System.Drawing.Point(27, 2);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(81, 35);
            this.pictureBox2.TabIndex = 19;
            this.pictureBox2.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.BorderLabel = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(225)))), ((int)(((byte)(231)))));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(24, 55);
            this.label2.MaximumSize = new System.Drawing.Size(250, 15);
            this.label2.Name = "label2";
            this.label2.ShowBorder = false;
            this.label2.Size = new System.Drawing.Size(0, 15);
            this.label2.TabIndex = 22;
            // 
            // StatusCol
            // 
            this.StatusCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.StatusCol.HeaderText = "Status";
            this.StatusCol.Name = "StatusCol";
            this.StatusCol.ReadOnly = true;
            // 
            // ProgressCol
            // 
            this.ProgressCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ProgressCol.HeaderText = "Progress";
            this.ProgressCol.Name = "ProgressCol";
            // 
            // MacAddressCol
            // 
            this.MacAddressCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.MacAddressCol.HeaderText = "MAC Address";
            this.MacAddressCol.Name = "MacAddressCol";
            this.MacAddressCol.ReadOnly = true;
            // 
            // IpAddressCol
            // 
            this.IpAddressCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.IpAddressCol.HeaderText = "IP Address";
            this.IpAddressCol.Name = "IpAddressCol";
            this.IpAddressCol.ReadOnly = true;
            // 
            // dgvApplyConfigurationList
            // 
            this.dgvApplyConfigurationList.AllowUserToAddRows = false;
            this.dgvApplyConfigurationList.AllowUserToDeleteRows = false;
            this.dgvApplyConfigurationList.AllowUserToResizeColumns = false;
            this.dgvApplyConfigurationList.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(249)))), ((int)(((byte)(251)))));
            this.dgvApplyConfigurationList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvApplyConfigurationList.ColumnHeadersHeight = 34;
            this.dgvApplyConfigurationList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvApplyConfigurationList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.IpAddressCol,
            this.MacAddressCol,
            this.ProgressCol,
            this.StatusCol,
            this.Column1});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvApplyConfigurationList.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvApplyConfigurationList.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dgvApplyConfigurationList.Location = new System.Drawing.Point(27, 73);
            this.dgvApplyConfigurationList.MultiSelect = false;
            this.dgvApplyConfigurationList.Name = "dgvApplyConfigurationList";
            this.dgvApplyConfigurationList.RowHeadersVisible = false;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(236)))), ((int)(((byte)(245)))));
            this.dgvApplyConfigurationList.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvApplyConfigurationList.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgvApplyConfigurationList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvApplyConfigurationList.Size = new System.Drawing.Size(592, 326);
            this.dgvApplyConfigurationList.TabIndex = 999;
            // 
            // Column1
            // 
            this.Column1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column1.HeaderText = "Column1";
            this.Column1.Name = "Column1";
            this.Column1.Width = 16;
            // 
            // DialogApplyConfigurationProgress
            // 
            this.ClientSize = new System.Drawing.Size(646, 474);
            this.Controls.Add(this.btnDone);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.dgvApplyConfigurationList);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DialogApplyConfigurationProgress";
            this.ShowButtonPanel = true;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Apply Configuration";
            this.Load += new System.EventHandler(this.ApplyConfigurationProgressDialog_Load);
            this.Shown += new System.EventHandler(this.ApplyConfigurationProgressDialog_Shown);
            this.Controls.SetChildIndex(this.dgvApplyConfigurationList, 0);
            this.Controls.SetChildIndex(this.pictureBox2, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.btnDone, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvApplyConfigurationList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Designer container; Dispose checks it for null before disposing.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private CustomButton btnDone;
        private System.Windows.Forms.PictureBox pictureBox2;
        private CustomLabel label2;
        private TextBoxColumn StatusCol;
        /// <summary>
        /// Progress cells take the integer values 0 to 100 set by applyConfig and icmpTrap.
        /// </summary>
        private ProgressColumn ProgressCol;
        private TextBoxColumn MacAddressCol;
        private TextBoxColumn IpAddressCol;
        /// <summary>
        /// Every row read and written by the workers lives in this grid; rows are addressed by
        /// index and cells by column name.
        /// </summary>
        private CustomDataGridView dgvApplyConfigurationList;
        private ScrollColumn Column1;
    }
}
