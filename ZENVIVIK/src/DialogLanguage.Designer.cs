namespace ZENVIVIK
{
    partial class DialogLanguage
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
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.grpEthernet = new ZENVIVIK.CustomGroupBox();
            this.cboEthernet = new ZENVIVIK.CustomPlainComboBox();
            this.lblEthernet = new ZENVIVIK.CustomLabel();
            this.grpLanguage = new ZENVIVIK.CustomGroupBox();
            this.cboLanguage = new ZENVIVIK.CustomPlainComboBox();
            this.lblLanguage = new ZENVIVIK.CustomLabel();
            this.btnOK = new ZENVIVIK.CustomButton();
            this.btnCancel = new ZENVIVIK.CustomButton();
            this.grpWebPort = new ZENVIVIK.CustomGroupBox();
            this.txtWebPort = new ZENVIVIK.CustomTextbox();
            this.lblWebPort = new ZENVIVIK.CustomLabel();
            this.grpSNMPCom = new ZENVIVIK.CustomGroupBox();
            this.txtSNMPv1Com = new ZENVIVIK.CustomTextbox();
            this.txtSNMPv2Com = new ZENVIVIK.CustomTextbox();
            this.lblSNMPv1Com = new ZENVIVIK.CustomLabel();
            this.lblSNMPv2Com = new ZENVIVIK.CustomLabel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.grpEthernet.SuspendLayout();
            this.grpLanguage.SuspendLayout();
            this.grpWebPort.SuspendLayout();
            this.grpSNMPCom.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox2.BackgroundImage = global::ZENVIVIK.Properties.Resources.logo_top;
            this.pictureBox2.Location = new System.Drawing.Point(27, 2);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(81, 35);
            this.pictureBox2.TabIndex = 14;
            this.pictureBox2.TabStop = false;
            // 
            // grpEthernet
            // 
            this.grpEthernet.BackColor = System.Drawing.Color.Transparent;
            this.grpEthernet.Controls.Add(this.cboEthernet);
            this.grpEthernet.Controls.Add(this.lblEthernet);
            this.grpEthernet.GroupName = "";
            this.grpEthernet.Location = new System.Drawing.Point(27, 51);
            this.grpEthernet.Name = "grpEthernet";
            this.grpEthernet.Size = new System.Drawing.Size(355, 104);
            this.grpEthernet.TabIndex = 15;
            // 
            // grpWebPort
            // 
            this.grpWebPort.BackColor = System.Drawing.Color.Transparent;
            this.grpWebPort.Controls.Add(this.txtWebPort);
            this.grpWebPort.Controls.Add(this.lblWebPort);
            this.grpWebPort.GroupName = "";
            this.grpWebPort.Location = new System.Drawing.Point(27, 167);
            this.grpWebPort.Name = "grpWebPort";
            this.grpWebPort.Size = new System.Drawing.Size(355, 104);
            this.grpWebPort.TabIndex = 16;
            // 
            // grpSNMPCom
            // 
            this.grpSNMPCom.BackColor = System.Drawing.Color.Transparent;
            this.grpSNMPCom.Controls.Add(this.txtSNMPv1Com);
            this.grpSNMPCom.Controls.Add(this.txtSNMPv2Com);
            this.grpSNMPCom.Controls.Add(this.lblSNMPv1Com);
            this.grpSNMPCom.Controls.Add(this.lblSNMPv2Com);
            this.grpSNMPCom.GroupName = "";
            this.grpSNMPCom.Location = new System.Drawing.Point(27, 283);
            this.grpSNMPCom.Name = "grpSNMPCom";
            this.grpSNMPCom.Size = new System.Drawing.Size(355, 104);
            this.grpSNMPCom.TabIndex = 17;
            // 
            // grpLanguage
            // 
            this.grpLanguage.BackColor = System.Drawing.Color.Transparent;
            this.grpLanguage.Controls.Add(this.cboLanguage);
            this.grpLanguage.Controls.Add(this.lblLanguage);
            this.grpLanguage.GroupName = "";
            this.grpLanguage.Location = new System.Drawing.Point(27, 399);
            this.grpLanguage.Name = "grpLanguage";
            this.grpLanguage.Size = new System.Drawing.Size(355, 104);
            this.grpLanguage.TabIndex = 18;
            // 
            // cboEthernet
            // 
            this.cboEthernet.Location = new System.Drawing.Point(16, 56);
            this.cboEthernet.Name = "cboEthernet";
            this.cboEthernet.SelectedIndex = -1;
            this.cboEthernet.SelectedItem = null;
            this.cboEthernet.Size = new System.Drawing.Size(324, 24);
            this.cboEthernet.TabIndex = 1;
            // 
            // lblEthernet
            // 
            this.lblEthernet.AutoSize = true;
            this.lblEthernet.BackColor = System.Drawing.Color.Transparent;
            this.lblEthernet.BorderLabel = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(225)))), ((int)(((byte)(231)))));
            this.lblEthernet.ForeColor = System.Drawing.Color.Black;
            this.lblEthernet.Location = new System.Drawing.Point(15, 33);
            this.lblEthernet.MaximumSize = new System.Drawing.Size(300, 15);
            this.lblEthernet.Name = "lblEthernet";
            this.lblEthernet.ShowBorder = false;
            this.lblEthernet.Size = new System.Drawing.Size(0, 15);
            this.lblEthernet.TabIndex = 0;
            // 
            // lblWebPort
            // 
            this.lblWebPort.AutoSize = true;
            this.lblWebPort.BackColor = System.Drawing.Color.Transparent;
            this.lblWebPort.BorderLabel = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(225)))), ((int)(((byte)(231)))));
            this.lblWebPort.ForeColor = System.Drawing.Color.Black;
            this.lblWebPort.Location = new System.Drawing.Point(15, 33);
            this.lblWebPort.MaximumSize = new System.Drawing.Size(300, 15);
            this.lblWebPort.Name = "lblWebPort";
            this.lblWebPort.ShowBorder = false;
            this.lblWebPort.Size = new System.Drawing.Size(0, 15);
            this.lblWebPort.TabIndex = 0;
            // 
            // lblSNMPv1Com
            // 
            this.lblSNMPv1Com.AutoSize = true;
            this.lblSNMPv1Com.BackColor = System.Drawing.Color.Transparent;
            this.lblSNMPv1Com.BorderLabel = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(225)))), ((int)(((byte)(231)))));
            this.lblSNMPv1Com.ForeColor = System.Drawing.Color.Black;
            this.lblSNMPv1Com.Location = new System.Drawing.Point(15, 33);
            this.lblSNMPv1Com.MaximumSize = new System.Drawing.Size(150, 15);
            this.lblSNMPv1Com.Name = "lblSNMPv1Com";
            this.lblSNMPv1Com.ShowBorder = false;
            this.lblSNMPv1Com.Size = new System.Drawing.Size(0, 15);
            this.lblSNMPv1Com.TabIndex = 0;
            // 
            // lblSNMPv2Com
            // 
            this.lblSNMPv2Com.AutoSize = true;
            this.lblSNMPv2Com.BackColor = System.Drawing.Color.Transparent;
            this.lblSNMPv2Com.BorderLabel = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(225)))), ((int)(((byte)(231)))));
            this.lblSNMPv2Com.ForeColor = System.Drawing.Color.Black;
            this.lblSNMPv2Com.Location = new System.Drawing.Point(185, 33);
            this.lblSNMPv2Com.MaximumSize = new System.Drawing.Size(150, 15);
            this.lblSNMPv2Com.Name = "lblSNMPv2Com";
            this.lblSNMPv2Com.ShowBorder = false;
            this.lblSNMPv2Com.Size = new System.Drawing.Size(0, 15);
            this.lblSNMPv2Com.TabIndex = 0;
            // 
            // lblLanguage
            // 
            this.lblLanguage.AutoSize = true;
            this.lblLanguage.BackColor = System.Drawing.Color.Transparent;
            this.lblLanguage.BorderLabel = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(225)))), ((int)(((byte)(231)))));
            this.lblLanguage.ForeColor = System.Drawing.Color.Black;
            this.lblLanguage.Location = new System.Drawing.Point(15, 33);
            this.lblLanguage.MaximumSize = new System.Drawing.Size(300, 15);
            this.lblLanguage.Name = "lblLanguage";
            this.lblLanguage.ShowBorder = false;
            this.lblLanguage.Size = new System.Drawing.Size(0, 15);
            this.lblLanguage.TabIndex = 0;
            // 
            // cboLanguage
            // 
            this.cboLanguage.Location = new System.Drawing.Point(16, 56);
            this.cboLanguage.Name = "cboLanguage";
            this.cboLanguage.SelectedIndex = -1;
            this.cboLanguage.SelectedItem = null;
            this.cboLanguage.Size = new System.Drawing.Size(324, 24);
            this.cboLanguage.TabIndex = 2;
            // 
            // btnOK
            // 
            this.btnOK.ActiveLeftImage = global::ZENVIVIK.Properties.Resources.btn_done_left;
            this.btnOK.ActiveMidImage = global::ZENVIVIK.Properties.Resources.btn_done_mid;
            this.btnOK.ActiveRightImage = global::ZENVIVIK.Properties.Resources.btn_done_right;
            this.btnOK.DisableLeftImage = global::ZENVIVIK.Properties.Resources.btn_disable_left;
            this.btnOK.DisableMidImage = global::ZENVIVIK.Properties.Resources.btn_disable_mid;
            this.btnOK.DisableRightImage = global::ZENVIVIK.Properties.Resources.btn_disable_right;
            this.btnOK.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.HoverLeftImage = global::ZENVIVIK.Properties.Resources.btn_hover_left;
            this.btnOK.HoverMidImage = global::ZENVIVIK.Properties.Resources.btn_hover_mid;
            this.btnOK.HoverRightImage = global::ZENVIVIK.Properties.Resources.btn_hover_right;
            this.btnOK.Location = new System.Drawing.Point(99, 538);
            this.btnOK.Name = "btnOK";
            this.btnOK.PrimaryLeftImage = global::ZENVIVIK.Properties.Resources.btn_normal_left;
            this.btnOK.PrimaryMidImage = global::ZENVIVIK.Properties.Resources.btn_normal_mid;
            this.btnOK.PrimaryRightImage = global::ZENVIVIK.Properties.Resources.btn_normal_right;
            this.btnOK.Size = new System.Drawing.Size(90, 27);
            this.btnOK.TabIndex = 3;
            this.btnOK.TabStop = false;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.ActiveLeftImage = global::ZENVIVIK.Properties.Resources.btn_done_left;
            this.btnCancel.ActiveMidImage = global::ZENVIVIK.Properties.Resources.btn_done_mid;
            this.btnCancel.ActiveRightImage = global::ZENVIVIK.Properties.Resources.btn_done_right;
            this.btnCancel.DisableLeftImage = global::ZENVIVIK.Properties.Resources.btn_disable_left;
            this.btnCancel.DisableMidImage = global::ZENVIVIK.Properties.Resources.btn_disable_mid;
            this.btnCancel.DisableRightImage = global::ZENVIVIK.Properties.Resources.btn_disable_right;
            this.btnCancel.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.HoverLeftImage = global::ZENVIVIK.Properties.Resources.btn_hover_left;
            this.btnCancel.HoverMidImage = global::ZENVIVIK.Properties.Resources.btn_hover_mid;
            this.btnCancel.HoverRightImage = global::ZENVIVIK.Properties.Resources.btn_hover_right;
            this.btnCancel.Location = new System.Drawing.Point(221, 538);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.PrimaryLeftImage = global::ZENVIVIK.Properties.Resources.btn_normal_left;
            this.btnCancel.PrimaryMidImage = global::ZENVIVIK.Properties.Resources.btn_normal_mid;
            this.btnCancel.PrimaryRightImage = global::ZENVIVIK.Properties.Resources.btn_normal_right;
            this.btnCancel.Size = new System.Drawing.Size(90, 27);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.TabStop = false;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // txtWebPort
            // 
            this.txtWebPort.DisableBackground = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(240)))), ((int)(((byte)(243)))));
            this.txtWebPort.DisableBorder = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(216)))), ((int)(((byte)(222)))));
            this.txtWebPort.FocusBackground = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.txtWebPort.FocusBorder = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(180)))), ((int)(((byte)(234)))));
            this.txtWebPort.Location = new System.Drawing.Point(16, 56);
            this.txtWebPort.MaxLength = 10;
            this.txtWebPort.Name = "txtWebPort";
            this.txtWebPort.NormalBackground = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.txtWebPort.NormalBorder = System.Drawing.Color.FromArgb(((int)(((byte)(167)))), ((int)(((byte)(180)))), ((int)(((byte)(188)))));
            this.txtWebPort.PasswordChar = '\0';
            this.txtWebPort.ReadOnly = false;
            this.txtWebPort.SelectionLength = 0;
            this.txtWebPort.SelectionStart = 0;
            this.txtWebPort.Size = new System.Drawing.Size(324, 24);
            this.txtWebPort.TabIndex = 1;
            this.txtWebPort.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtWebPort.TextboxHeight = 24;
            this.txtWebPort.TextTextBox = "";
            this.txtWebPort.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtWebPort_KeyPress);
            // 
            // txtSNMPv1Com
            // 
            this.txtSNMPv1Com.DisableBackground = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(240)))), ((int)(((byte)(243)))));
            this.txtSNMPv1Com.DisableBorder = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(216)))), ((int)(((byte)(222)))));
            this.txtSNMPv1Com.FocusBackground = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.txtSNMPv1Com.FocusBorder = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(180)))), ((int)(((byte)(234)))));
            this.txtSNMPv1Com.Location = new System.Drawing.Point(16, 56);
            this.txtSNMPv1Com.MaxLength = 64;
            this.txtSNMPv1Com.Name = "txtSNMPv1Com";
            this.txtSNMPv1Com.NormalBackground = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.txtSNMPv1Com.NormalBorder = System.Drawing.Color.FromArgb(((int)(((byte)(167)))), ((int)(((byte)(180)))), ((int)(((byte)(188)))));
            this.txtSNMPv1Com.PasswordChar = '\0';
            this.txtSNMPv1Com.ReadOnly = false;
            this.txtSNMPv1Com.SelectionLength = 0;
            this.txtSNMPv1Com.SelectionStart = 0;
            this.txtSNMPv1Com.Size = new System.Drawing.Size(154, 24);
            this.txtSNMPv1Com.TabIndex = 1;
            this.txtSNMPv1Com.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtSNMPv1Com.TextboxHeight = 24;
            this.txtSNMPv1Com.TextTextBox = "";
            this.txtSNMPv1Com.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSNMPCom_KeyPress);
            // 
            // txtSNMPv2Com
            // 
            this.txtSNMPv2Com.DisableBackground = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(240)))), ((int)(((byte)(243)))));
            this.txtSNMPv2Com.DisableBorder = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(216)))), ((int)(((byte)(222)))));
            this.txtSNMPv2Com.FocusBackground = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.txtSNMPv2Com.FocusBorder = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(180)))), ((int)(((byte)(234)))));
            this.txtSNMPv2Com.Location = new System.Drawing.Point(186, 56);
            this.txtSNMPv2Com.MaxLength = 64;
            this.txtSNMPv2Com.Name = "txtSNMPv2Com";
            this.txtSNMPv2Com.NormalBackground = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.txtSNMPv2Com.NormalBorder = System.Drawing.Color.FromArgb(((int)(((byte)(167)))), ((int)(((byte)(180)))), ((int)(((byte)(188)))));
            this.txtSNMPv2Com.PasswordChar = '\0';
            this.txtSNMPv2Com.ReadOnly = false;
            this.txtSNMPv2Com.SelectionLength = 0;
            this.txtSNMPv2Com.SelectionStart = 0;
            this.txtSNMPv2Com.Size = new System.Drawing.Size(154, 24);
            this.txtSNMPv2Com.TabIndex = 1;
            this.txtSNMPv2Com.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtSNMPv2Com.TextboxHeight = 24;
            this.txtSNMPv2Com.TextTextBox = "";
            this.txtSNMPv2Com.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSNMPCom_KeyPress);
            // 
            // DialogLanguage
            // 
            this.ClientSize = new System.Drawing.Size(411, 579);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.grpEthernet);
            this.Controls.Add(this.grpWebPort);
            this.Controls.Add(this.grpSNMPCom);
            this.Controls.Add(this.grpLanguage);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Name = "DialogLanguage";
            this.ShowButtonPanel = true;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.DialogLanguage_Load);
            this.Controls.SetChildIndex(this.pictureBox2, 0);
            this.Controls.SetChildIndex(this.grpEthernet, 0);
            this.Controls.SetChildIndex(this.grpWebPort, 0);
            this.Controls.SetChildIndex(this.grpSNMPCom, 0);
            this.Controls.SetChildIndex(this.grpLanguage, 0);
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.grpEthernet.ResumeLayout(false);
            this.grpEthernet.PerformLayout();
            this.grpWebPort.ResumeLayout(false);
            this.grpWebPort.PerformLayout();
            this.grpSNMPCom.ResumeLayout(false);
            this.grpSNMPCom.PerformLayout();
            this.grpLanguage.ResumeLayout(false);
            this.grpLanguage.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBox2;
        private CustomGroupBox grpEthernet;
        private CustomPlainComboBox cboEthernet;
        private CustomLabel lblEthernet;
        private CustomGroupBox grpLanguage;
        private CustomPlainComboBox cboLanguage;
        private CustomLabel lblLanguage;
        private CustomButton btnOK;
        private CustomButton btnCancel;
        private CustomGroupBox grpWebPort;
        private CustomTextbox txtWebPort;
        private CustomLabel lblWebPort;
        private CustomGroupBox grpSNMPCom;
        private CustomTextbox txtSNMPv1Com;
        private CustomTextbox txtSNMPv2Com;
        private CustomLabel lblSNMPv1Com;
        private CustomLabel lblSNMPv2Com;

    }
}
