namespace ZENVIVIK
{
    partial class DialogUpgradeFirmware
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DialogUpgradeFirmware));
            this.dgvUpgradeList = new CustomDataGridView();
            this.IpAddressCol = new TextBoxColumn();
            this.MacAddressCol = new TextBoxColumn();
            this.ProgressCol = new ProgressColumn();
            this.StatusCol = new TextBoxColumn();
            this.Column2 = new ScrollColumn();
            this.btnUpgradeStop = new CustomButton();
            this.label2 = new CustomLabel();
            this.btnBrowse = new CustomButton();
            this.label1 = new CustomLabel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.btnCancelDone = new CustomButton();
            this.Column1 = new ScrollColumn();
            this.txtFileUpgrade = new CustomTextbox();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUpgradeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvUpgradeList
            // 
            this.dgvUpgradeList.AllowUserToAddRows = false;
            this.dgvUpgradeList.AllowUserToDeleteRows = false;
            this.dgvUpgradeList.AllowUserToResizeColumns = false;
            this.dgvUpgradeList.AllowUserToResizeRows = false;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(249)))), ((int)(((byte)(251)))));
            this.dgvUpgradeList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvUpgradeList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvUpgradeList.ColumnHeadersHeight = 34;
            this.dgvUpgradeList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvUpgradeList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.IpAddressCol,
            this.MacAddressCol,
            this.ProgressCol,
            this.StatusCol,
            this.Column2});
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvUpgradeList.DefaultCellStyle = dataGridViewCellStyle5;
            this.dgvUpgradeList.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dgvUpgradeList.Location = new System.Drawing.Point(27, 113);
            this.dgvUpgradeList.MultiSelect = false;
            this.dgvUpgradeList.Name = "dgvUpgradeList";
            this.dgvUpgradeList.RowHeadersVisible = false;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(236)))), ((int)(((byte)(245)))));
            this.dgvUpgradeList.RowsDefaultCellStyle = dataGridViewCellStyle6;
            this.dgvUpgradeList.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgvUpgradeList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvUpgradeList.Size = new System.Drawing.Size(592, 326);
            this.dgvUpgradeList.TabIndex = 999;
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
            // Column2
            // 
            this.Column2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column2.HeaderText = "Column2";
            this.Column2.Name = "Column2";
            this.Column2.Width = 16;
            // 
            // btnUpgradeStop
            // 
            this.btnUpgradeStop.ActiveLeftImage = global::ZENVIVIK.Properties.Resources.btn_done_left;
            this.btnUpgradeStop.ActiveMidImage = global::ZENVIVIK.Properties.Resources.btn_done_mid;
            this.btnUpgradeStop.ActiveRightImage = global::ZENVIVIK.Properties.Resources.btn_done_right;
            this.btnUpgradeStop.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnUpgradeStop.DisableLeftImage = global::ZENVIVIK.Properties.Resources.btn_disable_left;
            this.btnUpgradeStop.DisableMidImage = global::ZENVIVIK.Properties.Resources.btn_disable_mid;
            this.btnUpgradeStop.DisableRightImage = global::ZENVIVIK.Properties.Resources.btn_disable_right;
            this.btnUpgradeStop.Enabled = false;
            this.btnUpgradeStop.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnUpgradeStop.ForeColor = System.Drawing.Color.White;
            this.btnUpgradeStop.HoverLeftImage = global::ZENVIVIK.Properties.Resources.btn_hover_left;
            this.btnUpgradeStop.HoverMidImage = global::ZENVIVIK.Properties.Resources.btn_hover_mid;
            this.btnUpgradeStop.HoverRightImage = global::ZENVIVIK.Properties.Resources.btn_hover_right;
            this.btnUpgradeStop.Location = new System.Drawing.Point(217, 475);
            this.btnUpgradeStop.Name = "btnUpgradeStop";
            this.btnUpgradeStop.PrimaryLeftImage = global::ZENVIVIK.Properties.Resources.btn_normal_left;
            this.btnUpgradeStop.PrimaryMidImage = global::ZENVIVIK.Properties.Resources.btn_normal_mid;
            this.btnUpgradeStop.PrimaryRightImage = global::ZENVIVIK.Properties.Resources.btn_normal_right;
            this.btnUpgradeStop.Size = new System.Drawing.Size(90, 27);
            this.btnUpgradeStop.TabIndex = 2;
            this.btnUpgradeStop.Text = "Upgrade";
            this.btnUpgradeStop.UseVisualStyleBackColor = true;
            this.btnUpgradeStop.Click += new System.EventHandler(this.btnUpgradeStop_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.BorderLabel = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(225)))), ((int)(((byte)(231)))));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(24, 95);
            this.label2.MaximumSize = new System.Drawing.Size(350, 15);
            this.label2.Name = "label2";
            this.label2.ShowBorder = false;
            this.label2.Size = new System.Drawing.Size(0, 15);
            this.label2.TabIndex = 22;
            // 
            // btnBrowse
            // 
            this.btnBrowse.ActiveLeftImage = ((System.Drawing.Image)(resources.GetObject("btnBrowse.ActiveLeftImage")));
            this.btnBrowse.ActiveMidImage = ((System.Drawing.Image)(resources.GetObject("btnBrowse.ActiveMidImage")));
            this.btnBrowse.ActiveRightImage = ((System.Drawing.Image)(resources.GetObject("btnBrowse.ActiveRightImage")));
            this.btnBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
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
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.BorderLabel = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(225)))), ((int)(((byte)(231)))));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(24, 55);
            this.label1.MaximumSize = new System.Drawing.Size(150, 15);
            this.label1.Name = "label1";
            this.label1.ShowBorder = false;
            this.label1.Size = new System.Drawing.Size(0, 15);
            this.label1.TabIndex = 20;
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
            // btnCancelDone
            // 
            this.btnCancelDone.ActiveLeftImage = global::ZENVIVIK.Properties.Resources.btn_done_left;
            this.btnCancelDone.ActiveMidImage = global::ZENVIVIK.Properties.Resources.btn_done_mid;
            this.btnCancelDone.ActiveRightImage = global::ZENVIVIK.Properties.Resources.btn_done_right;
            this.btnCancelDone.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnCancelDone.DisableLeftImage = global::ZENVIVIK.Properties.Resources.btn_disable_left;
            this.btnCancelDone.DisableMidImage = global::ZENVIVIK.Properties.Resources.btn_disable_mid;
            this.btnCancelDone.DisableRightImage = global::ZENVIVIK.Properties.Resources.btn_disable_right;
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
            // Column1
            // 
            this.Column1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column1.Name = "Column1";
            this.Column1.Width = 16;
            // 
            // txtFileUpgrade
            // 
            this.txtFileUpgrade.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFileUpgrade.DisableBackground = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(240)))), ((int)(((byte)(243)))));
            this.txtFileUpgrade.DisableBorder = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(216)))), ((int)(((byte)(222)))));
            this.txtFileUpgrade.FocusBackground = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.txtFileUpgrade.FocusBorder = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(180)))), ((int)(((byte)(234)))));
            this.txtFileUpgrade.Location = new System.Drawing.Point(106, 51);
            this.txtFileUpgrade.MaxLength = 0;
            this.txtFileUpgrade.Name = "txtFileUpgrade";
            this.txtFileUpgrade.NormalBackground = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.txtFileUpgrade.NormalBorder = System.Drawing.Color.FromArgb(((int)(((byte)(167)))), ((int)(((byte)(180)))), ((int)(((byte)(188)))));
            this.txtFileUpgrade.PasswordChar = '\0';
            this.txtFileUpgrade.ReadOnly = true;
            this.txtFileUpgrade.SelectionLength = 0;
            this.txtFileUpgrade.SelectionStart = 0;
            this.txtFileUpgrade.Size = new System.Drawing.Size(432, 24);
            this.txtFileUpgrade.TabIndex = 28;
            this.txtFileUpgrade.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtFileUpgrade.TextboxHeight = 24;
            this.txtFileUpgrade.TextTextBox = "";
            this.txtFileUpgrade.TextChanged += new System.EventHandler(this.txtFileUpgrade_TextChanged);
            // 
            // DialogUpgradeFirmware
            // 
            this.ClientSize = new System.Drawing.Size(646, 514);
            this.Controls.Add(this.txtFileUpgrade);
            this.Controls.Add(this.btnCancelDone);
            this.Controls.Add(this.dgvUpgradeList);
            this.Controls.Add(this.btnUpgradeStop);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.label1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DialogUpgradeFirmware";
            this.ShowButtonPanel = true;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Upgrade Firmware";
            this.Load += new System.EventHandler(this.UpgradeFirmwareDialog_Load);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.pictureBox2, 0);
            this.Controls.SetChildIndex(this.btnBrowse, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.btnUpgradeStop, 0);
            this.Controls.SetChildIndex(this.dgvUpgradeList, 0);
            this.Controls.SetChildIndex(this.btnCancelDone, 0);
            this.Controls.SetChildIndex(this.txtFileUpgrade, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dgvUpgradeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern void mouse_event(uint dwFlags, uint dx, uint dy, uint dwData, System.IntPtr dwExtraInfo);

        private CustomDataGridView dgvUpgradeList;
        private TextBoxColumn IpAddressCol;
        private TextBoxColumn MacAddressCol;
        private ProgressColumn ProgressCol;
        private TextBoxColumn StatusCol;
        private CustomButton btnUpgradeStop;
        private CustomLabel label2;
        private CustomButton btnBrowse;
        private CustomLabel label1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private CustomButton btnCancelDone;
        private ScrollColumn Column1;
        private CustomTextbox txtFileUpgrade;
        private ScrollColumn Column2;
    }
}
