using System.Drawing;
using System.Windows.Forms;
using ZENVIVIK.Properties;

namespace ZENVIVIK
{
    partial class DialogConfigurationBackup
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        private PictureBox pictureBox1;
        private CustomLabel label1;
        private CustomButton btnBrowse;
        private CustomLabel label2;
        private CustomButton btnCancelDone;
        private CustomButton btnBackupStop;
        private CustomDataGridView dgvBackupList;
        private TextBoxColumn IpAddressCol;
        private TextBoxColumn MacAddressCol;
        private ProgressColumn ProgressCol;
        private TextBoxColumn StatusCol;
        private CustomTextbox txtBackupLocation;
        private ScrollColumn Column1;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다.
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DialogConfigurationBackup));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label1 = new ZENVIVIK.CustomLabel();
            this.btnBrowse = new ZENVIVIK.CustomButton();
            this.label2 = new ZENVIVIK.CustomLabel();
            this.btnCancelDone = new ZENVIVIK.CustomButton();
            this.btnBackupStop = new ZENVIVIK.CustomButton();
            this.dgvBackupList = new ZENVIVIK.CustomDataGridView();
            this.IpAddressCol = new ZENVIVIK.TextBoxColumn();
            this.MacAddressCol = new ZENVIVIK.TextBoxColumn();
            this.ProgressCol = new ZENVIVIK.ProgressColumn();
            this.StatusCol = new ZENVIVIK.TextBoxColumn();
            this.Column1 = new ZENVIVIK.ScrollColumn();
            this.txtBackupLocation = new ZENVIVIK.CustomTextbox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBackupList)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.BackgroundImage = global::ZENVIVIK.Properties.Resources.logo_top;
            this.pictureBox1.Location = new System.Drawing.Point(27, 2);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(81, 35);
            this.pictureBox1.TabIndex = 9;
            this.pictureBox1.TabStop = false;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.BorderLabel = System.Drawing.Color.FromArgb(217, 225, 231);
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(24, 55);
            this.label1.MaximumSize = new System.Drawing.Size(150, 15);
            this.label1.Name = "label1";
            this.label1.ShowBorder = false;
            this.label1.Size = new System.Drawing.Size(0, 15);
            this.label1.TabIndex = 10;
            // 
            // btnBrowse
            // 
            this.btnBrowse.ActiveLeftImage = ((System.Drawing.Image)(resources.GetObject("btnBrowse.ActiveLeftImage")));
            this.btnBrowse.ActiveMidImage = ((System.Drawing.Image)(resources.GetObject("btnBrowse.ActiveMidImage")));
            this.btnBrowse.ActiveRightImage = ((System.Drawing.Image)(resources.GetObject("btnBrowse.ActiveRightImage")));
            this.btnBrowse.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnBrowse.DisableLeftImage = global::ZENVIVIK.Properties.Resources.btn_browse_left;
            this.btnBrowse.DisableMidImage = global::ZENVIVIK.Properties.Resources.btn_browse_mid;
            this.btnBrowse.DisableRightImage = global::ZENVIVIK.Properties.Resources.btn_browse_right;
            this.btnBrowse.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnBrowse.ForeColor = System.Drawing.Color.Black;
            this.btnBrowse.HoverLeftImage = ((System.Drawing.Image)(resources.GetObject("btnBrowse.HoverLeftImage")));
            this.btnBrowse.HoverMidImage = ((System.Drawing.Image)(resources.GetObject("btnBrowse.HoverMidImage")));
            this.btnBrowse.HoverRightImage = ((System.Drawing.Image)(resources.GetObject("btnBrowse.HoverRightImage")));
            this.btnBrowse.Location = new System.Drawing.Point(544, 51);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.PrimaryLeftImage = ((System.Drawing.Image)(resources.GetObject("btnBrowse.PrimaryLeftImage")));
            this.btnBrowse.PrimaryMidImage = ((System.Drawing.Image)(resources.GetObject("btnBrowse.PrimaryMidImage")));
            this.btnBrowse.PrimaryRightImage = ((System.Drawing.Image)(resources.GetObject("btnBrowse.PrimaryRightImage")));
            this.btnBrowse.Size = new System.Drawing.Size(75, 24);
            this.btnBrowse.TabIndex = 1;
            this.btnBrowse.Text = "Browse...";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.BorderLabel = System.Drawing.Color.FromArgb(217, 225, 231);
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(24, 95);
            this.label2.MaximumSize = new System.Drawing.Size(300, 15);
            this.label2.Name = "label2";
            this.label2.ShowBorder = false;
            this.label2.Size = new System.Drawing.Size(0, 15);
            this.label2.TabIndex = 13;
            // 
            // btnCancelDone
            // 
            this.btnCancelDone.ActiveLeftImage = global::ZENVIVIK.Properties.Resources.btn_done_left;
            this.btnCancelDone.ActiveMidImage = global::ZENVIVIK.Properties.Resources.btn_done_mid;
            this.btnCancelDone.ActiveRightImage = global::ZENVIVIK.Properties.Resources.btn_done_right;
            this.btnCancelDone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
            this.btnCancelDone.DisableLeftImage = ((System.Drawing.Image)(resources.GetObject("btnCancelDone.DisableLeftImage")));
            this.btnCancelDone.DisableMidImage = ((System.Drawing.Image)(resources.GetObject("btnCancelDone.DisableMidImage")));
            this.btnCancelDone.DisableRightImage = ((System.Drawing.Image)(resources.GetObject("btnCancelDone.DisableRightImage")));
            this.btnCancelDone.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCancelDone.ForeColor = System.Drawing.Color.White;
            this.btnCancelDone.HoverLeftImage = global::ZENVIVIK.Properties.Resources.btn_hover_left;
            this.btnCancelDone.HoverMidImage = global::ZENVIVIK.Properties.Resources.btn_hover_mid;
            this.btnCancelDone.HoverRightImage = global::ZENVIVIK.Properties.Resources.btn_hover_right;
            this.btnCancelDone.Location = new System.Drawing.Point(339, 475);
            this.btnCancelDone.Name = "btnCancelDone";
            this.btnCancelDone.PrimaryLeftImage = global::ZENVIVIK.Properties.Resources.btn_normal_left;
            this.btnCancelDone.PrimaryMidImage = global::ZENVIVIK.Properties.Resources.btn_normal_mid;
            this.btnCancelDone.PrimaryRightImage = global::ZENVIVIK.Properties.Resources.btn_normal_right;
            this.btnCancelDone.Size = new System.Drawing.Size(90, 27);
            this.btnCancelDone.TabIndex = 3;
            this.btnCancelDone.Text = "Cancel";
            this.btnCancelDone.UseVisualStyleBackColor = true;
            this.btnCancelDone.Click += new System.EventHandler(this.btnCancelDone_Click);
            // 
            // btnBackupStop
            // 
            this.btnBackupStop.ActiveLeftImage = global::ZENVIVIK.Properties.Resources.btn_done_left;
            this.btnBackupStop.ActiveMidImage = global::ZENVIVIK.Properties.Resources.btn_done_mid;
            this.btnBackupStop.ActiveRightImage = global::ZENVIVIK.Properties.Resources.btn_done_right;
            this.btnBackupStop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
            this.btnBackupStop.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnBackupStop.DisableLeftImage = ((System.Drawing.Image)(resources.GetObject("btnBackupStop.DisableLeftImage")));
            this.btnBackupStop.DisableMidImage = ((System.Drawing.Image)(resources.GetObject("btnBackupStop.DisableMidImage")));
            this.btnBackupStop.DisableRightImage = ((System.Drawing.Image)(resources.GetObject("btnBackupStop.DisableRightImage")));
            this.btnBackupStop.Enabled = false;
            this.btnBackupStop.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnBackupStop.ForeColor = System.Drawing.Color.White;
            this.btnBackupStop.HoverLeftImage = global::ZENVIVIK.Properties.Resources.btn_hover_left;
            this.btnBackupStop.HoverMidImage = global::ZENVIVIK.Properties.Resources.btn_hover_mid;
            this.btnBackupStop.HoverRightImage = global::ZENVIVIK.Properties.Resources.btn_hover_right;
            this.btnBackupStop.Location = new System.Drawing.Point(217, 475);
            this.btnBackupStop.Name = "btnBackupStop";
            this.btnBackupStop.PrimaryLeftImage = global::ZENVIVIK.Properties.Resources.btn_normal_left;
            this.btnBackupStop.PrimaryMidImage = global::ZENVIVIK.Properties.Resources.btn_normal_mid;
            this.btnBackupStop.PrimaryRightImage = global::ZENVIVIK.Properties.Resources.btn_normal_right;
            this.btnBackupStop.Size = new System.Drawing.Size(90, 27);
            this.btnBackupStop.TabIndex = 2;
            this.btnBackupStop.Text = "Backup";
            this.btnBackupStop.UseVisualStyleBackColor = true;
            this.btnBackupStop.Click += new System.EventHandler(this.btnBackupStop_Click);
            // 
            // dgvBackupList
            // 
            this.dgvBackupList.AllowUserToAddRows = false;
            this.dgvBackupList.AllowUserToDeleteRows = false;
            this.dgvBackupList.AllowUserToResizeColumns = false;
            this.dgvBackupList.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(247, 249, 251);
            this.dgvBackupList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvBackupList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvBackupList.ColumnHeadersHeight = 34;
            this.dgvBackupList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvBackupList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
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
            this.dgvBackupList.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvBackupList.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dgvBackupList.Location = new System.Drawing.Point(27, 113);
            this.dgvBackupList.MultiSelect = false;
            this.dgvBackupList.Name = "dgvBackupList";
            this.dgvBackupList.RowHeadersVisible = false;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(223, 236, 245);
            this.dgvBackupList.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvBackupList.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgvBackupList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvBackupList.Size = new System.Drawing.Size(592, 326);
            this.dgvBackupList.TabIndex = 999;
            // 
            // IpAddressCol
            // 
            this.IpAddressCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.IpAddressCol.HeaderText = "IP Address";
            this.IpAddressCol.Name = "IpAddressCol";
            this.IpAddressCol.ReadOnly = true;
            // 
            // MacAddressCol
            // 
            this.MacAddressCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.MacAddressCol.HeaderText = "MAC Address";
            this.MacAddressCol.Name = "MacAddressCol";
            this.MacAddressCol.ReadOnly = true;
            // 
            // ProgressCol
            // 
            this.ProgressCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ProgressCol.HeaderText = "Progress";
            this.ProgressCol.Name = "ProgressCol";
            // 
            // StatusCol
            // 
            this.StatusCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.StatusCol.HeaderText = "Status";
            this.StatusCol.Name = "StatusCol";
            this.StatusCol.ReadOnly = true;
            // 
            // Column1
            // 
            this.Column1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column1.HeaderText = "Column1";
            this.Column1.Name = "Column1";
            this.Column1.Width = 16;
            // 
            // txtBackupLocation
            // 
            this.txtBackupLocation.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.txtBackupLocation.BackColor = System.Drawing.SystemColors.Control;
            this.txtBackupLocation.DisableBackground = System.Drawing.Color.FromArgb(237, 240, 243);
            this.txtBackupLocation.DisableBorder = System.Drawing.Color.FromArgb(207, 216, 222);
            this.txtBackupLocation.FocusBackground = System.Drawing.Color.FromArgb(255, 255, 255);
            this.txtBackupLocation.FocusBorder = System.Drawing.Color.FromArgb(126, 180, 234);
            this.txtBackupLocation.Location = new System.Drawing.Point(95, 51);
            this.txtBackupLocation.MaxLength = 0;
            this.txtBackupLocation.Name = "txtBackupLocation";
            this.txtBackupLocation.NormalBackground = System.Drawing.Color.FromArgb(255, 255, 255);
            this.txtBackupLocation.NormalBorder = System.Drawing.Color.FromArgb(167, 180, 188);
            this.txtBackupLocation.PasswordChar = '\0';
            this.txtBackupLocation.ReadOnly = true;
            this.txtBackupLocation.SelectionLength = 0;
            this.txtBackupLocation.SelectionStart = 0;
            this.txtBackupLocation.Size = new System.Drawing.Size(443, 24);
            this.txtBackupLocation.TabIndex = 18;
            this.txtBackupLocation.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtBackupLocation.TextboxHeight = 24;
            this.txtBackupLocation.TextTextBox = "";
            this.txtBackupLocation.TextChanged += new System.EventHandler(this.txtBackupLocation_TextChanged);
            // 
            // DialogConfigurationBackup
            // 
            this.ClientSize = new System.Drawing.Size(646, 514);
            this.Controls.Add(this.txtBackupLocation);
            this.Controls.Add(this.dgvBackupList);
            this.Controls.Add(this.btnCancelDone);
            this.Controls.Add(this.btnBackupStop);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DialogConfigurationBackup";
            this.ShowButtonPanel = true;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Configuration Backup";
            this.Load += new System.EventHandler(this.ConfigurationBackupDialog_Load);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.pictureBox1, 0);
            this.Controls.SetChildIndex(this.btnBrowse, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.btnBackupStop, 0);
            this.Controls.SetChildIndex(this.btnCancelDone, 0);
            this.Controls.SetChildIndex(this.dgvBackupList, 0);
            this.Controls.SetChildIndex(this.txtBackupLocation, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBackupList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
