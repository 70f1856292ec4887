namespace ZENVIVIK
{
    partial class DialogApplyConfiguration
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
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.grpRadio1 = new ZENVIVIK.CustomGroupBox();
            this.chkRadio1 = new ZENVIVIK.CustomCheckbox();
            this.lblActive1 = new ZENVIVIK.CustomLabel();
            this.lblChannel1 = new ZENVIVIK.CustomLabel();
            this.cboChannel1 = new ZENVIVIK.CustomPlainComboBox();
            this.lblOutputPower1 = new ZENVIVIK.CustomLabel();
            this.cboOutputPower1 = new ZENVIVIK.CustomPlainComboBox();
            this.lblSSID1_1 = new ZENVIVIK.CustomLabel();
            this.cboSSID1_1 = new ZENVIVIK.CustomPlainComboBox();
            this.lblSSID1_2 = new ZENVIVIK.CustomLabel();
            this.cboSSID1_2 = new ZENVIVIK.CustomPlainComboBox();
            this.lblSSID1_3 = new ZENVIVIK.CustomLabel();
            this.cboSSID1_3 = new ZENVIVIK.CustomPlainComboBox();
            this.lblSSID1_4 = new ZENVIVIK.CustomLabel();
            this.cboSSID1_4 = new ZENVIVIK.CustomPlainComboBox();
            this.lblSSID1_5 = new ZENVIVIK.CustomLabel();
            this.cboSSID1_5 = new ZENVIVIK.CustomPlainComboBox();
            this.lblSSID1_6 = new ZENVIVIK.CustomLabel();
            this.cboSSID1_6 = new ZENVIVIK.CustomPlainComboBox();
            this.lblSSID1_7 = new ZENVIVIK.CustomLabel();
            this.cboSSID1_7 = new ZENVIVIK.CustomPlainComboBox();
            this.lblSSID1_8 = new ZENVIVIK.CustomLabel();
            this.cboSSID1_8 = new ZENVIVIK.CustomPlainComboBox();
            this.grpRadio2 = new ZENVIVIK.CustomGroupBox();
            this.chkRadio2 = new ZENVIVIK.CustomCheckbox();
            this.lblActive2 = new ZENVIVIK.CustomLabel();
            this.lblChannel2 = new ZENVIVIK.CustomLabel();
            this.cboChannel2 = new ZENVIVIK.CustomPlainComboBox();
            this.lblOutputPower2 = new ZENVIVIK.CustomLabel();
            this.cboOutputPower2 = new ZENVIVIK.CustomPlainComboBox();
            this.lblSSID2_1 = new ZENVIVIK.CustomLabel();
            this.cboSSID2_1 = new ZENVIVIK.CustomPlainComboBox();
            this.lblSSID2_2 = new ZENVIVIK.CustomLabel();
            this.cboSSID2_2 = new ZENVIVIK.CustomPlainComboBox();
            this.lblSSID2_3 = new ZENVIVIK.CustomLabel();
            this.cboSSID2_3 = new ZENVIVIK.CustomPlainComboBox();
            this.lblSSID2_4 = new ZENVIVIK.CustomLabel();
            this.cboSSID2_4 = new ZENVIVIK.CustomPlainComboBox();
            this.lblSSID2_5 = new ZENVIVIK.CustomLabel();
            this.cboSSID2_5 = new ZENVIVIK.CustomPlainComboBox();
            this.lblSSID2_6 = new ZENVIVIK.CustomLabel();
            this.cboSSID2_6 = new ZENVIVIK.CustomPlainComboBox();
            this.lblSSID2_7 = new ZENVIVIK.CustomLabel();
            this.cboSSID2_7 = new ZENVIVIK.CustomPlainComboBox();
            this.lblSSID2_8 = new ZENVIVIK.CustomLabel();
            this.cboSSID2_8 = new ZENVIVIK.CustomPlainComboBox();
            this.btnOk = new ZENVIVIK.CustomButton();
            this.btnCancel = new ZENVIVIK.CustomButton();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            this.grpRadio1.SuspendLayout();
            this.grpRadio2.SuspendLayout();
            this.SuspendLayout();
            // 
            // picLogo
            // 
            this.picLogo.BackColor = System.Drawing.Color.Transparent;
            this.picLogo.BackgroundImage = global::ZENVIVIK.Properties.Resources.logo_top;
            this.picLogo.Location = new System.Drawing.Point(27, 2);
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new System.Drawing.Size(81, 35);
            this.picLogo.TabIndex = 0;
            this.picLogo.TabStop = false;
            // 
            // grpRadio1
            // 
            this.grpRadio1.Controls.Add(this.chkRadio1);
            this.grpRadio1.Controls.Add(this.lblActive1);
            this.grpRadio1.Controls.Add(this.lblChannel1);
            this.grpRadio1.Controls.Add(this.cboChannel1);
            this.grpRadio1.Controls.Add(this.lblOutputPower1);
            this.grpRadio1.Controls.Add(this.cboOutputPower1);
            this.grpRadio1.Controls.Add(this.lblSSID1_1);
            this.grpRadio1.Controls.Add(this.cboSSID1_1);
            this.grpRadio1.Controls.Add(this.lblSSID1_2);
            this.grpRadio1.Controls.Add(this.cboSSID1_2);
            this.grpRadio1.Controls.Add(this.lblSSID1_3);
            this.grpRadio1.Controls.Add(this.cboSSID1_3);
            this.grpRadio1.Controls.Add(this.lblSSID1_4);
            this.grpRadio1.Controls.Add(this.cboSSID1_4);
            this.grpRadio1.Controls.Add(this.lblSSID1_5);
            this.grpRadio1.Controls.Add(this.cboSSID1_5);
            this.grpRadio1.Controls.Add(this.lblSSID1_6);
            this.grpRadio1.Controls.Add(this.cboSSID1_6);
            this.grpRadio1.Controls.Add(this.lblSSID1_7);
            this.grpRadio1.Controls.Add(this.cboSSID1_7);
            this.grpRadio1.Controls.Add(this.lblSSID1_8);
            this.grpRadio1.Controls.Add(this.cboSSID1_8);
            this.grpRadio1.GroupName = "";
            this.grpRadio1.Location = new System.Drawing.Point(27, 51);
            this.grpRadio1.Name = "grpRadio1";
            this.grpRadio1.Size = new System.Drawing.Size(340, 420);
            this.grpRadio1.TabIndex = 1;
            // 
            // chkRadio1
            // 
            this.chkRadio1.Checked = true;
            this.chkRadio1.Location = new System.Drawing.Point(16, 36);
            this.chkRadio1.Name = "chkRadio1";
            this.chkRadio1.TabIndex = 0;
            // 
            // lblActive1
            // 
            this.lblActive1.AutoSize = true;
            this.lblActive1.Location = new System.Drawing.Point(40, 36);
            this.lblActive1.MaximumSize = new System.Drawing.Size(110, 15);
            this.lblActive1.Name = "lblActive1";
            this.lblActive1.TabIndex = 1;
            // 
            // lblChannel1
            // 
            this.lblChannel1.AutoSize = true;
            this.lblChannel1.Location = new System.Drawing.Point(16, 72);
            this.lblChannel1.MaximumSize = new System.Drawing.Size(110, 15);
            this.lblChannel1.Name = "lblChannel1";
            this.lblChannel1.TabIndex = 2;
            // 
            // cboChannel1
            // 
            this.cboChannel1.Location = new System.Drawing.Point(130, 66);
            this.cboChannel1.Name = "cboChannel1";
            this.cboChannel1.Size = new System.Drawing.Size(194, 24);
            this.cboChannel1.TabIndex = 3;
            // 
            // lblOutputPower1
            // 
            this.lblOutputPower1.AutoSize = true;
            this.lblOutputPower1.Location = new System.Drawing.Point(16, 104);
            this.lblOutputPower1.MaximumSize = new System.Drawing.Size(110, 15);
            this.lblOutputPower1.Name = "lblOutputPower1";
            this.lblOutputPower1.TabIndex = 4;
            // 
            // cboOutputPower1
            // 
            this.cboOutputPower1.Location = new System.Drawing.Point(130, 98);
            this.cboOutputPower1.Name = "cboOutputPower1";
            this.cboOutputPower1.Size = new System.Drawing.Size(194, 24);
            this.cboOutputPower1.TabIndex = 5;
            // 
            // lblSSID1_1
            // 
            this.lblSSID1_1.AutoSize = true;
            this.lblSSID1_1.Location = new System.Drawing.Point(16, 142);
            this.lblSSID1_1.MaximumSize = new System.Drawing.Size(110, 15);
            this.lblSSID1_1.Name = "lblSSID1_1";
            this.lblSSID1_1.TabIndex = 6;
            // 
            // cboSSID1_1
            // 
            this.cboSSID1_1.Location = new System.Drawing.Point(130, 136);
            this.cboSSID1_1.Name = "cboSSID1_1";
            this.cboSSID1_1.Size = new System.Drawing.Size(194, 24);
            this.cboSSID1_1.TabIndex = 7;
            // 
            // lblSSID1_2
            // 
            this.lblSSID1_2.AutoSize = true;
            this.lblSSID1_2.Location = new System.Drawing.Point(16, 175);
            this.lblSSID1_2.MaximumSize = new System.Drawing.Size(110, 15);
            this.lblSSID1_2.Name = "lblSSID1_2";
            this.lblSSID1_2.TabIndex = 8;
            // 
            // cboSSID1_2
            // 
            this.cboSSID1_2.Location = new System.Drawing.Point(130, 169);
            this.cboSSID1_2.Name = "cboSSID1_2";
            this.cboSSID1_2.Size = new System.Drawing.Size(194, 24);
            this.cboSSID1_2.TabIndex = 9;
            // 
            // lblSSID1_3
            // 
            this.lblSSID1_3.AutoSize = true;
            this.lblSSID1_3.Location = new System.Drawing.Point(16, 208);
            this.lblSSID1_3.MaximumSize = new System.Drawing.Size(110, 15);
            this.lblSSID1_3.Name = "lblSSID1_3";
            this.lblSSID1_3.TabIndex = 10;
            // 
            // cboSSID1_3
            // 
            this.cboSSID1_3.Location = new System.Drawing.Point(130, 202);
            this.cboSSID1_3.Name = "cboSSID1_3";
            this.cboSSID1_3.Size = new System.Drawing.Size(194, 24);
            this.cboSSID1_3.TabIndex = 11;
            // 
            // lblSSID1_4
            // 
            this.lblSSID1_4.AutoSize = true;
            this.lblSSID1_4.Location = new System.Drawing.Point(16, 241);
            this.lblSSID1_4.MaximumSize = new System.Drawing.Size(110, 15);
            this.lblSSID1_4.Name = "lblSSID1_4";
            this.lblSSID1_4.TabIndex = 12;
            // 
            // cboSSID1_4
            // 
            this.cboSSID1_4.Location = new System.Drawing.Point(130, 235);
            this.cboSSID1_4.Name = "cboSSID1_4";
            this.cboSSID1_4.Size = new System.Drawing.Size(194, 24);
            this.cboSSID1_4.TabIndex = 13;
            // 
            // lblSSID1_5
            // 
            this.lblSSID1_5.AutoSize = true;
            this.lblSSID1_5.Location = new System.Drawing.Point(16, 274);
            this.lblSSID1_5.MaximumSize = new System.Drawing.Size(110, 15);
            this.lblSSID1_5.Name = "lblSSID1_5";
            this.lblSSID1_5.TabIndex = 14;
            // 
            // cboSSID1_5
            // 
            this.cboSSID1_5.Location = new System.Drawing.Point(130, 268);
            this.cboSSID1_5.Name = "cboSSID1_5";
            this.cboSSID1_5.Size = new System.Drawing.Size(194, 24);
            this.cboSSID1_5.TabIndex = 15;
            // 
            // lblSSID1_6
            // 
            this.lblSSID1_6.AutoSize = true;
            this.lblSSID1_6.Location = new System.Drawing.Point(16, 307);
            this.lblSSID1_6.MaximumSize = new System.Drawing.Size(110, 15);
            this.lblSSID1_6.Name = "lblSSID1_6";
            this.lblSSID1_6.TabIndex = 16;
            // 
            // cboSSID1_6
            // 
            this.cboSSID1_6.Location = new System.Drawing.Point(130, 301);
            this.cboSSID1_6.Name = "cboSSID1_6";
            this.cboSSID1_6.Size = new System.Drawing.Size(194, 24);
            this.cboSSID1_6.TabIndex = 17;
            // 
            // lblSSID1_7
            // 
            this.lblSSID1_7.AutoSize = true;
            this.lblSSID1_7.Location = new System.Drawing.Point(16, 340);
            this.lblSSID1_7.MaximumSize = new System.Drawing.Size(110, 15);
            this.lblSSID1_7.Name = "lblSSID1_7";
            this.lblSSID1_7.TabIndex = 18;
            // 
            // cboSSID1_7
            // 
            this.cboSSID1_7.Location = new System.Drawing.Point(130, 334);
            this.cboSSID1_7.Name = "cboSSID1_7";
            this.cboSSID1_7.Size = new System.Drawing.Size(194, 24);
            this.cboSSID1_7.TabIndex = 19;
            // 
            // lblSSID1_8
            // 
            this.lblSSID1_8.AutoSize = true;
            this.lblSSID1_8.Location = new System.Drawing.Point(16, 373);
            this.lblSSID1_8.MaximumSize = new System.Drawing.Size(110, 15);
            this.lblSSID1_8.Name = "lblSSID1_8";
            this.lblSSID1_8.TabIndex = 20;
            // 
            // cboSSID1_8
            // 
            this.cboSSID1_8.Location = new System.Drawing.Point(130, 367);
            this.cboSSID1_8.Name = "cboSSID1_8";
            this.cboSSID1_8.Size = new System.Drawing.Size(194, 24);
            this.cboSSID1_8.TabIndex = 21;
            // 
            // grpRadio2
            // 
            this.grpRadio2.Controls.Add(this.chkRadio2);
            this.grpRadio2.Controls.Add(this.lblActive2);
            this.grpRadio2.Controls.Add(this.lblChannel2);
            this.grpRadio2.Controls.Add(this.cboChannel2);
            this.grpRadio2.Controls.Add(this.lblOutputPower2);
            this.grpRadio2.Controls.Add(this.cboOutputPower2);
            this.grpRadio2.Controls.Add(this.lblSSID2_1);
            this.grpRadio2.Controls.Add(this.cboSSID2_1);
            this.grpRadio2.Controls.Add(this.lblSSID2_2);
            this.grpRadio2.Controls.Add(this.cboSSID2_2);
            this.grpRadio2.Controls.Add(this.lblSSID2_3);
            this.grpRadio2.Controls.Add(this.cboSSID2_3);
            this.grpRadio2.Controls.Add(this.lblSSID2_4);
            this.grpRadio2.Controls.Add(this.cboSSID2_4);
            this.grpRadio2.Controls.Add(this.lblSSID2_5);
            this.grpRadio2.Controls.Add(this.cboSSID2_5);
            this.grpRadio2.Controls.Add(this.lblSSID2_6);
            this.grpRadio2.Controls.Add(this.cboSSID2_6);
            this.grpRadio2.Controls.Add(this.lblSSID2_7);
            this.grpRadio2.Controls.Add(this.cboSSID2_7);
            this.grpRadio2.Controls.Add(this.lblSSID2_8);
            this.grpRadio2.Controls.Add(this.cboSSID2_8);
            this.grpRadio2.GroupName = "";
            this.grpRadio2.Location = new System.Drawing.Point(379, 51);
            this.grpRadio2.Name = "grpRadio2";
            this.grpRadio2.Size = new System.Drawing.Size(340, 420);
            this.grpRadio2.TabIndex = 2;
            // 
            // chkRadio2
            // 
            this.chkRadio2.Checked = true;
            this.chkRadio2.Location = new System.Drawing.Point(16, 36);
            this.chkRadio2.Name = "chkRadio2";
            this.chkRadio2.TabIndex = 0;
            // 
            // lblActive2
            // 
            this.lblActive2.AutoSize = true;
            this.lblActive2.Location = new System.Drawing.Point(40, 36);
            this.lblActive2.MaximumSize = new System.Drawing.Size(110, 15);
            this.lblActive2.Name = "lblActive2";
            this.lblActive2.TabIndex = 1;
            // 
            // lblChannel2
            // 
            this.lblChannel2.AutoSize = true;
            this.lblChannel2.Location = new System.Drawing.Point(16, 72);
            this.lblChannel2.MaximumSize = new System.Drawing.Size(110, 15);
            this.lblChannel2.Name = "lblChannel2";
            this.lblChannel2.TabIndex = 2;
            // 
            // cboChannel2
            // 
            this.cboChannel2.Location = new System.Drawing.Point(130, 66);
            this.cboChannel2.Name = "cboChannel2";
            this.cboChannel2.Size = new System.Drawing.Size(194, 24);
            this.cboChannel2.TabIndex = 3;
            // 
            // lblOutputPower2
            // 
            this.lblOutputPower2.AutoSize = true;
            this.lblOutputPower2.Location = new System.Drawing.Point(16, 104);
            this.lblOutputPower2.MaximumSize = new System.Drawing.Size(110, 15);
            this.lblOutputPower2.Name = "lblOutputPower2";
            this.lblOutputPower2.TabIndex = 4;
            // 
            // cboOutputPower2
            // 
            this.cboOutputPower2.Location = new System.Drawing.Point(130, 98);
            this.cboOutputPower2.Name = "cboOutputPower2";
            this.cboOutputPower2.Size = new System.Drawing.Size(194, 24);
            this.cboOutputPower2.TabIndex = 5;
            // 
            // lblSSID2_1
            // 
            this.lblSSID2_1.AutoSize = true;
            this.lblSSID2_1.Location = new System.Drawing.Point(16, 142);
            this.lblSSID2_1.MaximumSize = new System.Drawing.Size(110, 15);
            this.lblSSID2_1.Name = "lblSSID2_1";
            this.lblSSID2_1.TabIndex = 6;
            // 
            // cboSSID2_1
            // 
            this.cboSSID2_1.Location = new System.Drawing.Point(130, 136);
            this.cboSSID2_1.Name = "cboSSID2_1";
            this.cboSSID2_1.Size = new System.Drawing.Size(194, 24);
            this.cboSSID2_1.TabIndex = 7;
            // 
            // lblSSID2_2
            // 
            this.lblSSID2_2.AutoSize = true;
            this.lblSSID2_2.Location = new System.Drawing.Point(16, 175);
            this.lblSSID2_2.MaximumSize = new System.Drawing.Size(110, 15);
            this.lblSSID2_2.Name = "lblSSID2_2";
            this.lblSSID2_2.TabIndex = 8;
            // 
            // cboSSID2_2
            // 
            this.cboSSID2_2.Location = new System.Drawing.Point(130, 169);
            this.cboSSID2_2.Name = "cboSSID2_2";
            this.cboSSID2_2.Size = new System.Drawing.Size(194, 24);
            this.cboSSID2_2.TabIndex = 9;
            // 
            // lblSSID2_3
            // 
            this.lblSSID2_3.AutoSize = true;
            this.lblSSID2_3.Location = new System.Drawing.Point(16, 208);
            this.lblSSID2_3.MaximumSize = new System.Drawing.Size(110, 15);
            this.lblSSID2_3.Name = "lblSSID2_3";
            this.lblSSID2_3.TabIndex = 10;
            // 
            // cboSSID2_3
            // 
            this.cboSSID2_3.Location = new System.Drawing.Point(130, 202);
            this.cboSSID2_3.Name = "cboSSID2_3";
            this.cboSSID2_3.Size = new System.Drawing.Size(194, 24);
            this.cboSSID2_3.TabIndex = 11;
            // 
            // lblSSID2_4
            // 
            this.lblSSID2_4.AutoSize = true;
            this.lblSSID2_4.Location = new System.Drawing.Point(16, 241);
            this.lblSSID2_4.MaximumSize = new System.Drawing.Size(110, 15);
            this.lblSSID2_4.Name = "lblSSID2_4";
            this.lblSSID2_4.TabIndex = 12;
            // 
            // cboSSID2_4
            // 
            this.cboSSID2_4.Location = new System.Drawing.Point(130, 235);
            this.cboSSID2_4.Name = "cboSSID2_4";
            this.cboSSID2_4.Size = new System.Drawing.Size(194, 24);
            this.cboSSID2_4.TabIndex = 13;
            // 
            // lblSSID2_5
            // 
            this.lblSSID2_5.AutoSize = true;
            this.lblSSID2_5.Location = new System.Drawing.Point(16, 274);
            this.lblSSID2_5.MaximumSize = new System.Drawing.Size(110, 15);
            this.lblSSID2_5.Name = "lblSSID2_5";
            this.lblSSID2_5.TabIndex = 14;
            // 
            // cboSSID2_5
            // 
            this.cboSSID2_5.Location = new System.Drawing.Point(130, 268);
            this.cboSSID2_5.Name = "cboSSID2_5";
            this.cboSSID2_5.Size = new System.Drawing.Size(194, 24);
            this.cboSSID2_5.TabIndex = 15;
            // 
            // lblSSID2_6
            // 
            this.lblSSID2_6.AutoSize = true;
            this.lblSSID2_6.Location = new System.Drawing.Point(16, 307);
            this.lblSSID2_6.MaximumSize = new System.Drawing.Size(110, 15);
            this.lblSSID2_6.Name = "lblSSID2_6";
            this.lblSSID2_6.TabIndex = 16;
            // 
            // cboSSID2_6
            // 
            this.cboSSID2_6.Location = new System.Drawing.Point(130, 301);
            this.cboSSID2_6.Name = "cboSSID2_6";
            this.cboSSID2_6.Size = new System.Drawing.Size(194, 24);
            this.cboSSID2_6.TabIndex = 17;
            // 
            // lblSSID2_7
            // 
            this.lblSSID2_7.AutoSize = true;
            this.lblSSID2_7.Location = new System.Drawing.Point(16, 340);
            this.lblSSID2_7.MaximumSize = new System.Drawing.Size(110, 15);
            this.lblSSID2_7.Name = "lblSSID2_7";
            this.lblSSID2_7.TabIndex = 18;
            // 
            // cboSSID2_7
            // 
            this.cboSSID2_7.Location = new System.Drawing.Point(130, 334);
            this.cboSSID2_7.Name = "cboSSID2_7";
            this.cboSSID2_7.Size = new System.Drawing.Size(194, 24);
            this.cboSSID2_7.TabIndex = 19;
            // 
            // lblSSID2_8
            // 
            this.lblSSID2_8.AutoSize = true;
            this.lblSSID2_8.Location = new System.Drawing.Point(16, 373);
            this.lblSSID2_8.MaximumSize = new System.Drawing.Size(110, 15);
            this.lblSSID2_8.Name = "lblSSID2_8";
            this.lblSSID2_8.TabIndex = 20;
            // 
            // cboSSID2_8
            // 
            this.cboSSID2_8.Location = new System.Drawing.Point(130, 367);
            this.cboSSID2_8.Name = "cboSSID2_8";
            this.cboSSID2_8.Size = new System.Drawing.Size(194, 24);
            this.cboSSID2_8.TabIndex = 21;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnOk.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnOk.Location = new System.Drawing.Point(267, 498);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(90, 27);
            this.btnOk.TabIndex = 3;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnCancel.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCancel.Location = new System.Drawing.Point(389, 498);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 27);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // DialogApplyConfiguration
            // 
            this.ClientSize = new System.Drawing.Size(746, 540);
            this.Controls.Add(this.picLogo);
            this.Controls.Add(this.grpRadio1);
            this.Controls.Add(this.grpRadio2);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Name = "DialogApplyConfiguration";
            this.ShowButtonPanel = true;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            // The button strip of CustomForm lies under the buttons.
            this.Controls.SetChildIndex(this.btnOk, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            this.grpRadio1.ResumeLayout(false);
            this.grpRadio1.PerformLayout();
            this.grpRadio2.ResumeLayout(false);
            this.grpRadio2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox picLogo;
        private CustomGroupBox grpRadio1;
        private CustomCheckbox chkRadio1;
        private CustomLabel lblActive1;
        private CustomLabel lblChannel1;
        private CustomPlainComboBox cboChannel1;
        private CustomLabel lblOutputPower1;
        private CustomPlainComboBox cboOutputPower1;
        private CustomLabel lblSSID1_1;
        private CustomPlainComboBox cboSSID1_1;
        private CustomLabel lblSSID1_2;
        private CustomPlainComboBox cboSSID1_2;
        private CustomLabel lblSSID1_3;
        private CustomPlainComboBox cboSSID1_3;
        private CustomLabel lblSSID1_4;
        private CustomPlainComboBox cboSSID1_4;
        private CustomLabel lblSSID1_5;
        private CustomPlainComboBox cboSSID1_5;
        private CustomLabel lblSSID1_6;
        private CustomPlainComboBox cboSSID1_6;
        private CustomLabel lblSSID1_7;
        private CustomPlainComboBox cboSSID1_7;
        private CustomLabel lblSSID1_8;
        private CustomPlainComboBox cboSSID1_8;
        private CustomGroupBox grpRadio2;
        private CustomCheckbox chkRadio2;
        private CustomLabel lblActive2;
        private CustomLabel lblChannel2;
        private CustomPlainComboBox cboChannel2;
        private CustomLabel lblOutputPower2;
        private CustomPlainComboBox cboOutputPower2;
        private CustomLabel lblSSID2_1;
        private CustomPlainComboBox cboSSID2_1;
        private CustomLabel lblSSID2_2;
        private CustomPlainComboBox cboSSID2_2;
        private CustomLabel lblSSID2_3;
        private CustomPlainComboBox cboSSID2_3;
        private CustomLabel lblSSID2_4;
        private CustomPlainComboBox cboSSID2_4;
        private CustomLabel lblSSID2_5;
        private CustomPlainComboBox cboSSID2_5;
        private CustomLabel lblSSID2_6;
        private CustomPlainComboBox cboSSID2_6;
        private CustomLabel lblSSID2_7;
        private CustomPlainComboBox cboSSID2_7;
        private CustomLabel lblSSID2_8;
        private CustomPlainComboBox cboSSID2_8;
        private CustomButton btnOk;
        private CustomButton btnCancel;

    }
}
