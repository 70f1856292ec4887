/*
 * Backs up the configuration file of each access point passed in, one grid row per AP, into a
 * dated subfolder of a folder the user picks. The Load handler fills one row per AP with progress
 * 0, and Browse sets path. The Backup/Stop button then walks the list: for each AP,
 * createDirectory names the subfolder and asks for overwrite consent, then download fetches the
 * file over FTP, asks for new credentials through FlowCredential when needed, and writes progress
 * and status into the row. The fields ip, srcFile, dstFile, times and newFileName carry per-AP
 * values into these calls, so they must be set before each one.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ZENVIVIK.Properties;
using wrapper;
using System.Globalization;

namespace ZENVIVIK
{
    internal partial class DialogConfigurationBackup : CustomForm
    {
        /// <summary>
        /// Win32 mouse_event import; only the button down and up flags are passed, so the events
        /// act at the cursor's current position.
        /// </summary>
        [DllImport("user32.dll")]
        static extern void mouse_event(uint dwFlags, uint dx, uint dy,
    uint dwData, IntPtr dwExtraInfo);

	private const uint MouseEventLeftDown = 0x02;
	private const uint MouseEventLeftUp = 0x04;

        public void SendSingleClick()
        {
            // A left button down followed by an up gives one click wherever the cursor is, so
            // callers must move the cursor first.
            mouse_event(MouseEventLeftDown, 0, 0, 0, new System.IntPtr());
            mouse_event(MouseEventLeftUp, 0, 0, 0, new System.IntPtr());
        }

        /// <summary>
        /// The constructor replaces this empty list with the caller's list, whose order also sets
        /// the grid row order.
        /// </summary>
        List<AP> selectedAPs = new List<AP>();
        /// <summary>
        /// Values 0 to 2 are the button layouts handled by buttonStatus; the status field itself
        /// only moves between STARTING, RUNNING_BACKUP and STOP_BACKUP.
        /// </summary>
        private const int BEFORE_BACKUP = 0;
        private const int IN_PROGRESS_BACKUP = 1;
        private const int AFTER_BACKUP = 2;
        private const int STOP_BACKUP = 3;
        private const int RUNNING_BACKUP = 4;
        private const int STARTING = 5;
        private int status= STARTING;
        /// <summary>
        /// Subfolder name built by createDirectory and then read by download for the same AP.
        /// </summary>
        private String newFileName = "";
        private String ip = "";        
        private String srcFile = "";
        private String temp = "";
        private String dstFile = "";
        private String path = "";      
        /// <summary>
        /// Passed to FlowCredential and read back from it; the backup loop resets it to 0 for each
        /// AP.
        /// </summary>
        private uint times = 0;
        AP ap;

        public DialogConfigurationBackup(List<AP> selectedAps)
        {
            selectedAPs = selectedAps;
            // Set before InitializeComponent so the designer's pixel sizes are laid out without
            // automatic scaling.
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            InitializeComponent();
            
            Resource resource = Resource.getInstance();
            label1.Text = resource.getMsg("IDS_DLG_CONFIG_BACKUP_LBL_1");
            btnBrowse.Text = resource.getMsg("IDS_DLG_CONFIG_BACKUP_BTN_BROWSE");
            label2.Text = resource.getMsg("IDS_DLG_CONFIG_BACKUP_LBL_2");
            btnCancelDone.Text = resource.getMsg("IDS_DLG_CONFIG_BACKUP_BTN_CANCELDONE_CANCEL");
            btnBackupStop.Text = resource.getMsg("IDS_DLG_CONFIG_BACKUP_BTN_BACKUPSTOP_BACKUP");
            this.Text = resource.getMsg("IDS_DLG_CONFIG_BACKUP_FORM");
            this.dgvBackupList.Columns["IpAddressCol"].HeaderText = resource.getMsg("IDS_DLG_CONFIG_BACKUP_DGV_BACKUPLIST_IPADDRESS_COL");
            this.dgvBackupList.Columns["MacAddressCol"].HeaderText = resource.getMsg("IDS_DLG_CONFIG_BACKUP_DGV_BACKUPLIST_MACADDRESS_COL");
            this.dgvBackupList.Columns["ProgressCol"].HeaderText = resource.getMsg("IDS_DLG_CONFIG_BACKUP_DGV_BACKUPLIST_PROGRESS_COL");
            this.dgvBackupList.Columns["StatusCol"].HeaderText = resource.getMsg("IDS_DLG_CONFIG_BACKUP_DGV_BACKUPLIST_STATUS_COL");
            
            // Widens the form when the localized label1 text would run into the text box. For
            // example, with label1 at X=24 and a LabelSize width of 80, 24 + 80 + 5 = 109 exceeds
            // the box's X of 95, so the form grows by 14 pixels.
            if (label1.Location.X + label1.LabelSize.Width + 5 > txtBackupLocation.Location.X)
            {
                this.Width = this.Width + (label1.Location.X + label1.LabelSize.Width + 5 - txtBackupLocation.Location.X);
            }           
        }

        private void ConfigurationBackupDialog_Load(object sender, EventArgs e)
        {
            foreach (AP ap in selectedAPs)
            {                
                // Progress starts at 0 in every row; the backup loop treats 0 as not yet
                // attempted.
                this.dgvBackupList.Rows.Add(ap.getIP(), ap.getMAC(), 0, "");               
            }            
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.FolderBrowserDialog FolderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            FolderBrowserDialog.ShowNewFolderButton = true;
            // On cancel, the earlier path is kept.
            if (FolderBrowserDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.txtBackupLocation.TextTextBox = FolderBrowserDialog.SelectedPath;
                // path is read back from the text box, whose change event enables the Backup
                // button.
                this.path = this.txtBackupLocation.TextTextBox;
            }
        }

        /// <summary>
        /// The first click in STARTING runs the whole backup synchronously on the UI thread. A
        /// click while status is RUNNING_BACKUP only sets STOP_BACKUP, which the loop checks after
        /// each AP.
        /// </summary>
        private void btnBackupStop_Click(object sender, EventArgs e)
        {
            Resource resource = Resource.getInstance();
            String BackupStatusBackup = resource.getMsg("IDS_DLG_CONFIG_BACKUP_BTN_BACKUPSTOP_BACKUP");
            String BackupStatusStop = resource.getMsg("IDS_DLG_CONFIG_BACKUP_BTN_BACKUPSTOP_STOP");
            String BtnStatusDone = resource.getMsg("IDS_DLG_CONFIG_BACKUP_BTN_CANCELDONE_DONE");
            
            if (this.status == STARTING)
            {
                // When the cursor is over the button, moves it 30 px up, clicks there twice, and
                // puts the cursor back where it was.
                if (this.btnBackupStop.RectangleToScreen(this.btnBackupStop.ClientRectangle).Contains(System.Windows.Forms.Cursor.Position))
                {
                    int px = System.Windows.Forms.Cursor.Position.X;
                    int py = System.Windows.Forms.Cursor.Position.Y;
                    System.Windows.Forms.Cursor.Position = new System.Drawing.Point(px, py - 30);
                    this.SendSingleClick();
                    System.Windows.Forms.Cursor.Position = new System.Drawing.Point(px, py);
                    System.Windows.Forms.Cursor.Position = new System.Drawing.Point(px, py - 30);
                    this.SendSingleClick();
                    System.Windows.Forms.Cursor.Position = new System.Drawing.Point(px, py);
                }

                // Set before the loop so the stop branch and the per-AP RUNNING_BACKUP check both
                // see a run in progress.
                this.status = RUNNING_BACKUP;
                this.buttonStatus(IN_PROGRESS_BACKUP);
                // i is the grid row of the current AP; this holds because Load added the rows in
                // selectedAPs order.
                int i = 0;
                
                foreach (AP ap in selectedAPs)
                {
                    times = 0;
                    this.ap = ap;
                    ip = ap.getIP();                    
                    
                    // The source path comes from a resource value keyed by the AP's name; dstFile
                    // keeps only its file name.
                    this.srcFile = Resource.getInstance().getValue("CONFIG_PATH_DOWNLOAD_" + ap.getName());                    
                    this.dstFile = Path.GetFileName(this.srcFile);
                   
                    // Rows not at 0 were handled by an earlier run and are skipped. A run cut
                    // short when the user refuses an overwrite therefore resumes with the
                    // remaining rows.
                    if (Convert.ToInt32(this.dgvBackupList.Rows[i].Cells["ProgressCol"].Value.ToString()) == 0)
                    {
                        if (this.status == RUNNING_BACKUP)
                        {
                            // createDirectory returns false only when the folder exists and the
                            // user declines. The location is then cleared and the dialog returns
                            // to its starting state.
                            if (createDirectory(ap, i) == true)
                            {
                                download(ap,i);
                            }
                            else
                            {
                                this.txtBackupLocation.TextTextBox = "";
                                this.buttonStatus(BEFORE_BACKUP);
                                this.status = STARTING;
                                return;
                            }
                        }
                        
                    }    
                    else
                    {
                        i++;
                        continue;
                    }
                    // Keeps i at the last row index at most.
                    if (i < selectedAPs.Count - 1)
                    {
                        i++;
                    }
                    
                    // Stop only takes effect between APs, after the current download has returned.
                    if(this.status == STOP_BACKUP)
                    {
                        break;
                    }
                }
                // Whether the loop finished or was stopped, Backup is now disabled and Cancel
                // becomes Done.
                this.buttonStatus(AFTER_BACKUP);
            }
            else if(this.status == RUNNING_BACKUP)
            {
                // Only sets the flag; the running loop in the branch above reads it.
                this.status = STOP_BACKUP;
            }   
        }

        private void btnCancelDone_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Enables Backup once a location is shown. Clearing the text does not disable it here;
        /// buttonStatus(BEFORE_BACKUP) does that.
        /// </summary>
        private void txtBackupLocation_TextChanged(object sender, EventArgs e)
        {
            if (this.txtBackupLocation.TextTextBox != "")
            {
                this.btnBackupStop.Enabled = true;
            }
        }

        /// <summary>
        /// Any value other than the three layout constants leaves the buttons unchanged.
        /// </summary>
        private void buttonStatus(int status)
        {
            Resource resource = Resource.getInstance();
            String BackupStatusBackup = resource.getMsg("IDS_DLG_CONFIG_BACKUP_BTN_BACKUPSTOP_BACKUP");
            String BackupStatusStop = resource.getMsg("IDS_DLG_CONFIG_BACKUP_BTN_BACKUPSTOP_STOP");
            String BtnStatusDone = resource.getMsg("IDS_DLG_CONFIG_BACKUP_BTN_CANCELDONE_DONE");
            String BtnStatusCancel = resource.getMsg("IDS_DLG_CONFIG_BACKUP_BTN_CANCELDONE_CANCEL");      

            switch (status)
            {
                case BEFORE_BACKUP:
                    this.btnBackupStop.Text = BackupStatusBackup;
                    this.btnCancelDone.Text = BtnStatusCancel;                    
                    this.btnBackupStop.Enabled = false;
                    this.btnBrowse.Enabled = true;
                    this.btnCancelDone.Enabled = true;
                    break;
                case IN_PROGRESS_BACKUP:
                    this.btnBackupStop.Text = BackupStatusStop;
                    this.btnCancelDone.Text = BtnStatusCancel;                    
                    this.btnBackupStop.Enabled = true;
                    this.btnBrowse.Enabled = false;
                    this.btnCancelDone.Enabled = false;
                    break;
                case AFTER_BACKUP:
                    this.btnBackupStop.Text = BackupStatusStop;
                    this.btnCancelDone.Text = BtnStatusDone;                    
                    this.btnBackupStop.Enabled = false;
                    this.btnBrowse.Enabled = false;
                    this.btnCancelDone.Enabled = true;
                    break;  
            }
        }

        /// <summary>
        /// Builds newFileName as name_MAC_yyyyMMdd and returns whether the backup may go on. It
        /// returns true when that folder does not exist yet, or when it exists and the user accepts
        /// the prompt. The folder itself is created later, in download.
        /// </summary>
        private bool createDirectory(AP ap, int row)
        {
            String name = ap.getName();
            // Invariant culture keeps the date digits the same whatever the system locale is.
            String time = (DateTime.Now).ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture);
            String macNoSeprator = "";
            String macAddress = ap.getMAC();

            // Drops ':' and '-' separators, so 00:11:22:33:44:55 becomes 001122334455.
            for (int i = 0; i < macAddress.Length; i++)
            {
                if (macAddress[i].ToString() != ":" && macAddress[i].ToString() != "-")
                {
                    macNoSeprator += macAddress[i];
                }
            }

            newFileName = name + "_" + macNoSeprator + "_" + time;          
            if (Directory.Exists(this.path + "/" + newFileName))
            {
                MessageDialogResult result = ZACMessageBox.Show(Resource.getInstance().getMsg("IDS_MSG_DLG_CONFIG_BACKUP_CREATEDIRECTORY_MESSAGE1") + macAddress + Resource.getInstance().getMsg("IDS_MSG_DLG_CONFIG_BACKUP_CREATEDIRECTORY_MESSAGE2"), Resource.getInstance().getMsg("IDS_MSG_DLG_CONFIG_BACKUP_CREATEDIRECTORY_TITLE"), Resource.getInstance().getMsg("IDS_MSG_DLG_CONFIG_BACKUP_CREATEDIRECTORY_CAPTION"), MessageDialogButton.YesNo, MessageDialogIcon.Exclamation);
                // Any result other than Accepted counts as declining.
                if (result == MessageDialogResult.Accepted)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return true;                                       
        }

        /// <summary>
        /// Downloads one AP's configuration file over FTP and records the outcome in the given row:
        /// 30 while working, then 100 with a success or failure text.
        /// </summary>
        private void download(AP ap, int row)
        {
            int retry = 0;
            int result = 0;      
     
            this.dgvBackupList.Rows[row].Cells["ProgressCol"].Value = 30;
            this.dgvBackupList.Rows[row].Cells["StatusCol"].Value = Resource.getInstance().getMsg("IDS_DLG_CONFIG_BACKUP_DGV_BACKUPLIST_STATUSCOL_PROGRESS");

            // The global credentials from Resource are used only when both the username and the
            // password are empty.
            if (ap.getUsername() == "" && ap.getPassword() == "")
            {
                ap.setUsername(Resource.getInstance().getUsername());
                ap.setPassword(Resource.getInstance().getPassword());
            }

            FlowCredential flowCredential = new FlowCredential(ap);


            // Each pass reads the AP's current credentials, so credentials stored by
            // FlowCredential are used on the next try. The loop runs until success or until
            // FlowCredential reports canceled input.
            do
            {   /* initial FTP ID/PW in ap class*/
                String username = ap.getUsername();
                String password = ap.getPassword();

                UtilFTP ftp = new UtilFTP(ip, srcFile, dstFile, username, password);
                result = ftp.download();
                
                // On success the dated folder is created and the downloaded file is copied into
                // it, overwriting any file of the same name; the local copy is then deleted.
                if (result == FTPAPI.FTPAPI_SUCCESS)
                {
                    Directory.CreateDirectory(this.path + "/" + newFileName);

                    this.temp = this.path + "\\" + this.newFileName + "\\" + this.dstFile;

                    // dstFile is a bare file name, so File.Copy and File.Delete resolve it against
                    // the process's current directory.
                    File.Copy(this.dstFile, this.temp, true);
                    File.Delete(this.dstFile);
                    this.dgvBackupList.Rows[row].Cells["ProgressCol"].Value = 100;
                    this.dgvBackupList.Rows[row].Cells["StatusCol"].Value = Resource.getInstance().getMsg("IDS_DLG_CONFIG_BACKUP_DGV_BACKUPLIST_STATUSCOL_SUCCESS");
                }
                else if (result == 2)
                {
                    // A result of 2 hands over to a new FlowCredential, carrying the times count
                    // across attempts.
                    flowCredential = new FlowCredential(ap); 
                    flowCredential.setTimes(times);
                    flowCredential.run();
                    times = flowCredential.getTimes();
                }
                else
                {

                    // Other failures are retried: retry counts up from 0 to 11, so the twelfth
                    // failure of this kind breaks out of the loop.
                    if (retry > 10)
                    {
                        break;
                    }
                    retry++;
                }

            } while (result != FTPAPI.FTPAPI_SUCCESS && flowCredential.canceledInput == false);

            // When the user canceled and FlowCredential flagged removal, the AP is removed from
            // the shared AP list held by Resource.
            if (flowCredential.APRemoval == true && flowCredential.canceledInput == true)
            {
                Resource.getInstance().getAPList().Remove(ap);
            }

            // A break after retries and canceled input both end here, and the row is marked as
            // failed at 100.
            if (result != FTPAPI.FTPAPI_SUCCESS || flowCredential.canceledInput == true)
            {
                this.dgvBackupList.Rows[row].Cells["ProgressCol"].Value = 100;
                   this.dgvBackupList.Rows[row].Cells["StatusCol"].Value = Resource.getInstance().getMsg("IDS_DLG_CONFIG_BACKUP_DGV_BACKUPLIST_STATUSCOL_FAIL");
            }
        }
    }

}
