using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ZENVIVIK
{
	 partial class DialogIPInput
    {

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DialogIPInput));
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.lblStartAddress = new ZENVIVIK.CustomLabel();
            this.lblEndAddress = new ZENVIVIK.CustomLabel();
            this.lblTimeout = new ZENVIVIK.CustomLabel();
            this.txtStartOctet1 = new ZENVIVIK.CustomTextbox();
            this.txtStartOctet2 = new ZENVIVIK.CustomTextbox();
            this.txtStartOctet3 = new ZENVIVIK.CustomTextbox();
            this.txtStartOctet4 = new ZENVIVIK.CustomTextbox();
            this.txtEndOctet2 = new ZENVIVIK.CustomTextbox();
            this.txtEndOctet3 = new ZENVIVIK.CustomTextbox();
            this.txtEndOctet4 = new ZENVIVIK.CustomTextbox();
            this.txtTimeout = new ZENVIVIK.CustomTextbox();
            this.label1 = new ZENVIVIK.CustomLabel();
            this.label2 = new ZENVIVIK.CustomLabel();
            this.label3 = new ZENVIVIK.CustomLabel();
            this.label4 = new ZENVIVIK.CustomLabel();
            this.label5 = new ZENVIVIK.CustomLabel();
            this.label6 = new ZENVIVIK.CustomLabel();
            this.label7 = new ZENVIVIK.CustomLabel();
            this.btnNext = new ZENVIVIK.CustomButton();
            this.txtEndOctet1 = new ZENVIVIK.CustomTextbox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::ZENVIVIK.Properties.Resources.logo_top;
            this.pictureBox2.Location = new System.Drawing.Point(27, 4);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(81, 35);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 5;
            this.pictureBox2.TabStop = false;
            // 
            // lblStartAddress
            // 
            this.lblStartAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.lblStartAddress.BackColor = System.Drawing.Color.Transparent;
            this.lblStartAddress.BorderLabel = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(225)))), ((int)(((byte)(231)))));
            this.lblStartAddress.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lblStartAddress.ForeColor = System.Drawing.Color.Black;
            this.lblStartAddress.Location = new System.Drawing.Point(25, 60);
            this.lblStartAddress.MaximumSize = new System.Drawing.Size(200, 15);
            this.lblStartAddress.Name = "lblStartAddress";
            this.lblStartAddress.ShowBorder = false;
            this.lblStartAddress.Size = new System.Drawing.Size(85, 14);
            this.lblStartAddress.TabIndex = 16;
            this.lblStartAddress.Text = "Start Address :";
            // 
            // lblEndAddress
            // 
            this.lblEndAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.lblEndAddress.BackColor = System.Drawing.Color.Transparent;
            this.lblEndAddress.BorderLabel = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(225)))), ((int)(((byte)(231)))));
            this.lblEndAddress.ForeColor = System.Drawing.Color.Black;
            this.lblEndAddress.Location = new System.Drawing.Point(25, 95);
            this.lblEndAddress.MaximumSize = new System.Drawing.Size(200, 15);
            this.lblEndAddress.Name = "lblEndAddress";
            this.lblEndAddress.ShowBorder = false;
            this.lblEndAddress.Size = new System.Drawing.Size(81, 14);
            this.lblEndAddress.TabIndex = 17;
            this.lblEndAddress.Text = "End Address :";
            // 
            // lblTimeout
            // 
            this.lblTimeout.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.lblTimeout.BackColor = System.Drawing.Color.Transparent;
            this.lblTimeout.BorderLabel = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(225)))), ((int)(((byte)(231)))));
            this.lblTimeout.ForeColor = System.Drawing.Color.Black;
            this.lblTimeout.Location = new System.Drawing.Point(25, 143);
            this.lblTimeout.MaximumSize = new System.Drawing.Size(200, 15);
            this.lblTimeout.Name = "lblTimeout";
            this.lblTimeout.ShowBorder = false;
            this.lblTimeout.Size = new System.Drawing.Size(55, 14);
            this.lblTimeout.TabIndex = 18;
            this.lblTimeout.Text = "Timeout :";
            // 
            // txtStartOctet1
            // 
            this.txtStartOctet1.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Right));
            this.txtStartOctet1.DisableBackground = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(240)))), ((int)(((byte)(243)))));
            this.txtStartOctet1.DisableBorder = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(216)))), ((int)(((byte)(222)))));
            this.txtStartOctet1.FocusBackground = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.txtStartOctet1.FocusBorder = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(180)))), ((int)(((byte)(234)))));
            this.txtStartOctet1.Location = new System.Drawing.Point(111, 55);
            this.txtStartOctet1.MaxLength = 3;
            this.txtStartOctet1.Name = "txtStartOctet1";
            this.txtStartOctet1.NormalBackground = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.txtStartOctet1.NormalBorder = System.Drawing.Color.FromArgb(((int)(((byte)(167)))), ((int)(((byte)(180)))), ((int)(((byte)(188)))));
            this.txtStartOctet1.PasswordChar = '\0';
            this.txtStartOctet1.ReadOnly = false;
            this.txtStartOctet1.SelectionLength = 0;
            this.txtStartOctet1.SelectionStart = 0;
            this.txtStartOctet1.Size = new System.Drawing.Size(44, 24);
            this.txtStartOctet1.TabIndex = 1;
            this.txtStartOctet1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtStartOctet1.TextboxHeight = 24;
            this.txtStartOctet1.TextTextBox = "";
            this.txtStartOctet1.TextChanged += new System.EventHandler(this.txtStartOctet1_TextChanged);
            this.txtStartOctet1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtStartOctet1_KeyPress);
            this.txtStartOctet1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtStartOctet1_KeyDown);
            // 
            // txtStartOctet2
            // 
            this.txtStartOctet2.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Right));
            this.txtStartOctet2.DisableBackground = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(240)))), ((int)(((byte)(243)))));
            this.txtStartOctet2.DisableBorder = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(216)))), ((int)(((byte)(222)))));
            this.txtStartOctet2.FocusBackground = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.txtStartOctet2.FocusBorder = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(180)))), ((int)(((byte)(234)))));
            this.txtStartOctet2.Location = new System.Drawing.Point(169, 55);
            this.txtStartOctet2.MaxLength = 3;
            this.txtStartOctet2.Name = "txtStartOctet2";
            this.txtStartOctet2.NormalBackground = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.txtStartOctet2.NormalBorder = System.Drawing.Color.FromArgb(((int)(((byte)(167)))), ((int)(((byte)(180)))), ((int)(((byte)(188)))));
            this.txtStartOctet2.PasswordChar = '\0';
            this.txtStartOctet2.ReadOnly = false;
            this.txtStartOctet2.SelectionLength = 0;
            this.txtStartOctet2.SelectionStart = 0;
            this.txtStartOctet2.Size = new System.Drawing.Size(44, 24);
            this.txtStartOctet2.TabIndex = 2;
            this.txtStartOctet2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtStartOctet2.TextboxHeight = 24;
            this.txtStartOctet2.TextTextBox = "";
            this.txtStartOctet2.TextChanged += new System.EventHandler(this.txtStartOctet2_TextChanged);
            this.txtStartOctet2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtStartOctet2_KeyPress);
            this.txtStartOctet2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtStartOctet2_KeyDown);
            // 
            // txtStartOctet3
            // 
            this.txtStartOctet3.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Right));
            this.txtStartOctet3.DisableBackground = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(240)))), ((int)(((byte)(243)))));
            this.txtStartOctet3.DisableBorder = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(216)))), ((int)(((byte)(222)))));
            this.txtStartOctet3.FocusBackground = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.txtStartOctet3.FocusBorder = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(180)))), ((int)(((byte)(234)))));
            this.txtStartOctet3.Location = new System.Drawing.Point(227, 55);
            this.txtStartOctet3.MaxLength = 3;
            this.txtStartOctet3.Name = "txtStartOctet3";
            this.txtStartOctet3.NormalBackground = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.txtStartOctet3.NormalBorder = System.Drawing.Color.FromArgb(((int)(((byte)(167)))), ((int)(((byte)(180)))), ((int)(((byte)(188)))));
            this.txtStartOctet3.PasswordChar = '\0';
            this.txtStartOctet3.ReadOnly = false;
            this.txtStartOctet3.SelectionLength = 0;
            this.txtStartOctet3.SelectionStart = 0;
            this.txtStartOctet3.Size = new System.Drawing.Size(44, 24);
            this.txtStartOctet3.TabIndex = 3;
            this.txtStartOctet3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtStartOctet3.TextboxHeight = 24;
            this.txtStartOctet3.TextTextBox = "";
            this.txtStartOctet3.TextChanged += new System.EventHandler(this.txtStartOctet3_TextChanged);
            this.txtStartOctet3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtStartOctet3_KeyPress);
            this.txtStartOctet3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtStartOctet3_KeyDown);
            // 
            // txtStartOctet4
            // 
            this.txtStartOctet4.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Right));
            this.txtStartOctet4.DisableBackground = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(240)))), ((int)(((byte)(243)))));
            this.txtStartOctet4.DisableBorder = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(216)))), ((int)(((byte)(222)))));
            this.txtStartOctet4.FocusBackground = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.txtStartOctet4.FocusBorder = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(180)))), ((int)(((byte)(234)))));
            this.txtStartOctet4.Location = new System.Drawing.Point(285, 55);
            this.txtStartOctet4.MaxLength = 3;
            this.txtStartOctet4.Name = "txtStartOctet4";
            this.txtStartOctet4.NormalBackground = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.txtStartOctet4.NormalBorder = System.Drawing.Color.FromArgb(((int)(((byte)(167)))), ((int)(((byte)(180)))), ((int)(((byte)(188)))));
            this.txtStartOctet4.PasswordChar = '\0';
            this.txtStartOctet4.ReadOnly = false;
            this.txtStartOctet4.SelectionLength = 0;
            this.txtStartOctet4.SelectionStart = 0;
            this.txtStartOctet4.Size = new System.Drawing.Size(44, 24);
            this.txtStartOctet4.TabIndex = 4;
            this.txtStartOctet4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtStartOctet4.TextboxHeight = 24;
            this.txtStartOctet4.TextTextBox = "";
            this.txtStartOctet4.TextChanged += new System.EventHandler(this.txtStartOctet4_TextChanged);
            this.txtStartOctet4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtStartOctet4_KeyPress);
            this.txtStartOctet4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtStartOctet4_KeyDown);
            // 
            // txtEndOctet2
            // 
            this.txtEndOctet2.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Right));
            this.txtEndOctet2.BackColor = System.Drawing.SystemColors.MenuBar;
            this.txtEndOctet2.DisableBackground = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(240)))), ((int)(((byte)(243)))));
            this.txtEndOctet2.DisableBorder = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(216)))), ((int)(((byte)(222)))));
            this.txtEndOctet2.Enabled = false;
            this.txtEndOctet2.FocusBackground = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.txtEndOctet2.FocusBorder = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(180)))), ((int)(((byte)(234)))));
            this.txtEndOctet2.Location = new System.Drawing.Point(169, 90);
            this.txtEndOctet2.MaxLength = 3;
            this.txtEndOctet2.Name = "txtEndOctet2";
            this.txtEndOctet2.NormalBackground = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.txtEndOctet2.NormalBorder = System.Drawing.Color.FromArgb(((int)(((byte)(167)))), ((int)(((byte)(180)))), ((int)(((byte)(188)))));
            this.txtEndOctet2.PasswordChar = '\0';
            this.txtEndOctet2.ReadOnly = true;
            this.txtEndOctet2.SelectionLength = 0;
            this.txtEndOctet2.SelectionStart = 0;
            this.txtEndOctet2.Size = new System.Drawing.Size(44, 24);
            this.txtEndOctet2.TabIndex = 12;
            this.txtEndOctet2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtEndOctet2.TextboxHeight = 24;
            this.txtEndOctet2.TextTextBox = "";
            // 
            // txtEndOctet3
            // 
            this.txtEndOctet3.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Right));
            this.txtEndOctet3.DisableBackground = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(240)))), ((int)(((byte)(243)))));
            this.txtEndOctet3.DisableBorder = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(216)))), ((int)(((byte)(222)))));
            this.txtEndOctet3.FocusBackground = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.txtEndOctet3.FocusBorder = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(180)))), ((int)(((byte)(234)))));
            this.txtEndOctet3.Location = new System.Drawing.Point(227, 90);
            this.txtEndOctet3.MaxLength = 3;
            this.txtEndOctet3.Name = "txtEndOctet3";
            this.txtEndOctet3.NormalBackground = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.txtEndOctet3.NormalBorder = System.Drawing.Color.FromArgb(((int)(((byte)(167)))), ((int)(((byte)(180)))), ((int)(((byte)(188)))));
            this.txtEndOctet3.PasswordChar = '\0';
            this.txtEndOctet3.ReadOnly = false;
            this.txtEndOctet3.SelectionLength = 0;
            this.txtEndOctet3.SelectionStart = 0;
            this.txtEndOctet3.Size = new System.Drawing.Size(44, 24);
            this.txtEndOctet3.TabIndex = 5;
            this.txtEndOctet3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtEndOctet3.TextboxHeight = 24;
            this.txtEndOctet3.TextTextBox = "";
            this.txtEndOctet3.TextChanged += new System.EventHandler(this.txtEndOctet3_TextChanged);
            this.txtEndOctet3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtEndOctet3_KeyPress);
            this.txtEndOctet3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtEndOctet3_KeyDown);
            // 
            // txtEndOctet4
            // 
            this.txtEndOctet4.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Right));
            this.txtEndOctet4.DisableBackground = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(240)))), ((int)(((byte)(243)))));
            this.txtEndOctet4.DisableBorder = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(216)))), ((int)(((byte)(222)))));
            this.txtEndOctet4.FocusBackground = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.txtEndOctet4.FocusBorder = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(180)))), ((int)(((byte)(234)))));
            this.txtEndOctet4.Location = new System.Drawing.Point(285, 90);
            this.txtEndOctet4.MaxLength = 3;
            this.txtEndOctet4.Name = "txtEndOctet4";
            this.txtEndOctet4.NormalBackground = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.txtEndOctet4.NormalBorder = System.Drawing.Color.FromArgb(((int)(((byte)(167)))), ((int)(((byte)(180)))), ((int)(((byte)(188)))));
            this.txtEndOctet4.PasswordChar = '\0';
            this.txtEndOctet4.ReadOnly = false;
            this.txtEndOctet4.SelectionLength = 0;
            this.txtEndOctet4.SelectionStart = 0;
            this.txtEndOctet4.Size = new System.Drawing.Size(44, 24);
            this.txtEndOctet4.TabIndex = 6;
            this.txtEndOctet4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtEndOctet4.TextboxHeight = 24;
            this.txtEndOctet4.TextTextBox = "";
            this.txtEndOctet4.TextChanged += new System.EventHandler(this.txtEndOctet4_TextChanged);
            this.txtEndOctet4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtEndOctet4_KeyPress);
            this.txtEndOctet4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtEndOctet4_KeyDown);
            // 
            // txtTimeout
            // 
            this.txtTimeout.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Right));
            this.txtTimeout.DisableBackground = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(240)))), ((int)(((byte)(243)))));
            this.txtTimeout.DisableBorder = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(216)))), ((int)(((byte)(222)))));
            this.txtTimeout.FocusBackground = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.txtTimeout.FocusBorder = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(180)))), ((int)(((byte)(234)))));
            this.txtTimeout.Location = new System.Drawing.Point(111, 138);
            this.txtTimeout.MaxLength = 6;
            this.txtTimeout.Name = "txtTimeout";
            this.txtTimeout.NormalBackground = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.txtTimeout.NormalBorder = System.Drawing.Color.FromArgb(((int)(((byte)(167)))), ((int)(((byte)(180)))), ((int)(((byte)(188)))));
            this.txtTimeout.PasswordChar = '\0';
            this.txtTimeout.ReadOnly = false;
            this.txtTimeout.SelectionLength = 0;
            this.txtTimeout.SelectionStart = 0;
            this.txtTimeout.Size = new System.Drawing.Size(76, 24);
            this.txtTimeout.TabIndex = 7;
            this.txtTimeout.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtTimeout.TextboxHeight = 24;
            this.txtTimeout.TextTextBox = "";
            this.txtTimeout.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTimeout_KeyPress);
            this.txtTimeout.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTimeout_KeyDown);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Right));
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.BorderLabel = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(225)))), ((int)(((byte)(231)))));
            this.label1.Font = new System.Drawing.Font("Arial", 19F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(156, 54);
            this.label1.Name = "label1";
            this.label1.ShowBorder = false;
            this.label1.Size = new System.Drawing.Size(15, 22);
            this.label1.TabIndex = 16;
            this.label1.Text = ".";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Right));
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.BorderLabel = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(225)))), ((int)(((byte)(231)))));
            this.label2.Font = new System.Drawing.Font("Arial", 19F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(214, 54);
            this.label2.Name = "label2";
            this.label2.ShowBorder = false;
            this.label2.Size = new System.Drawing.Size(15, 22);
            this.label2.TabIndex = 17;
            this.label2.Text = ".";
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Right));
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.BorderLabel = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(225)))), ((int)(((byte)(231)))));
            this.label3.Font = new System.Drawing.Font("Arial", 19F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(272, 54);
            this.label3.Name = "label3";
            this.label3.ShowBorder = false;
            this.label3.Size = new System.Drawing.Size(15, 22);
            this.label3.TabIndex = 18;
            this.label3.Text = ".";
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Right));
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.BorderLabel = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(225)))), ((int)(((byte)(231)))));
            this.label4.Font = new System.Drawing.Font("Arial", 19F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(156, 89);
            this.label4.Name = "label4";
            this.label4.ShowBorder = false;
            this.label4.Size = new System.Drawing.Size(15, 22);
            this.label4.TabIndex = 19;
            this.label4.Text = ".";
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Right));
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.BorderLabel = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(225)))), ((int)(((byte)(231)))));
            this.label5.Font = new System.Drawing.Font("Arial", 19F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(214, 89);
            this.label5.Name = "label5";
            this.label5.ShowBorder = false;
            this.label5.Size = new System.Drawing.Size(15, 22);
            this.label5.TabIndex = 19;
            this.label5.Text = ".";
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Right));
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.BorderLabel = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(225)))), ((int)(((byte)(231)))));
            this.label6.Font = new System.Drawing.Font("Arial", 19F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(272, 89);
            this.label6.Name = "label6";
            this.label6.ShowBorder = false;
            this.label6.Size = new System.Drawing.Size(15, 22);
            this.label6.TabIndex = 20;
            this.label6.Text = ".";
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Right));
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.BorderLabel = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(225)))), ((int)(((byte)(231)))));
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(191, 143);
            this.label7.MaximumSize = new System.Drawing.Size(100, 15);
            this.label7.Name = "label7";
            this.label7.ShowBorder = false;
            this.label7.Size = new System.Drawing.Size(33, 15);
            this.label7.TabIndex = 21;
            this.label7.Text = "(ms)";
            // 
            // btnNext
            // 
            this.btnNext.ActiveLeftImage = global::ZENVIVIK.Properties.Resources.btn_done_left;
            this.btnNext.ActiveMidImage = global::ZENVIVIK.Properties.Resources.btn_done_mid;
            this.btnNext.ActiveRightImage = global::ZENVIVIK.Properties.Resources.btn_done_right;
            this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom));
            this.btnNext.DisableLeftImage = ((System.Drawing.Image)(resources.GetObject("btnNext.DisableLeftImage")));
            this.btnNext.DisableMidImage = ((System.Drawing.Image)(resources.GetObject("btnNext.DisableMidImage")));
            this.btnNext.DisableRightImage = ((System.Drawing.Image)(resources.GetObject("btnNext.DisableRightImage")));
            this.btnNext.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnNext.ForeColor = System.Drawing.Color.White;
            this.btnNext.HoverLeftImage = global::ZENVIVIK.Properties.Resources.btn_hover_left;
            this.btnNext.HoverMidImage = global::ZENVIVIK.Properties.Resources.btn_hover_mid;
            this.btnNext.HoverRightImage = global::ZENVIVIK.Properties.Resources.btn_hover_right;
            this.btnNext.Location = new System.Drawing.Point(134, 197);
            this.btnNext.Name = "btnNext";
            this.btnNext.PrimaryLeftImage = global::ZENVIVIK.Properties.Resources.btn_normal_left;
            this.btnNext.PrimaryMidImage = global::ZENVIVIK.Properties.Resources.btn_normal_mid;
            this.btnNext.PrimaryRightImage = global::ZENVIVIK.Properties.Resources.btn_normal_right;
            this.btnNext.Size = new System.Drawing.Size(90, 27);
            this.btnNext.TabIndex = 8;
            this.btnNext.TabStop = false;
            this.btnNext.Text = "Next";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // txtEndOctet1
            // 
            this.txtEndOctet1.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Right));
            this.txtEndOctet1.BackColor = System.Drawing.SystemColors.MenuBar;
            this.txtEndOctet1.DisableBackground = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(240)))), ((int)(((byte)(243)))));
            this.txtEndOctet1.DisableBorder = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(216)))), ((int)(((byte)(222)))));
            this.txtEndOctet1.Enabled = false;
            this.txtEndOctet1.FocusBackground = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.txtEndOctet1.FocusBorder = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(180)))), ((int)(((byte)(234)))));
            this.txtEndOctet1.Location = new System.Drawing.Point(111, 90);
            this.txtEndOctet1.MaxLength = 3;
            this.txtEndOctet1.Name = "txtEndOctet1";
            this.txtEndOctet1.NormalBackground = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.txtEndOctet1.NormalBorder = System.Drawing.Color.FromArgb(((int)(((byte)(167)))), ((int)(((byte)(180)))), ((int)(((byte)(188)))));
            this.txtEndOctet1.PasswordChar = '\0';
            this.txtEndOctet1.ReadOnly = true;
            this.txtEndOctet1.SelectionLength = 0;
            this.txtEndOctet1.SelectionStart = 0;
            this.txtEndOctet1.Size = new System.Drawing.Size(44, 24);
            this.txtEndOctet1.TabIndex = 13;
            this.txtEndOctet1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtEndOctet1.TextboxHeight = 24;
            this.txtEndOctet1.TextTextBox = "";
            // 
            // DialogIPInput
            // 
            this.BorderColor = System.Drawing.Color.Gray;
            this.ClientSize = new System.Drawing.Size(356, 238);
            this.Controls.Add(this.txtEndOctet1);
            this.Controls.Add(this.txtTimeout);
            this.Controls.Add(this.txtEndOctet4);
            this.Controls.Add(this.txtEndOctet3);
            this.Controls.Add(this.txtEndOctet2);
            this.Controls.Add(this.txtStartOctet4);
            this.Controls.Add(this.txtStartOctet3);
            this.Controls.Add(this.txtStartOctet2);
            this.Controls.Add(this.txtStartOctet1);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.lblTimeout);
            this.Controls.Add(this.lblEndAddress);
            this.Controls.Add(this.lblStartAddress);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label7);
            this.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DialogIPInput";
            this.ShowButtonPanel = true;
            this.Text = "Discovery AP Address Range";
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.lblStartAddress, 0);
            this.Controls.SetChildIndex(this.lblEndAddress, 0);
            this.Controls.SetChildIndex(this.lblTimeout, 0);
            this.Controls.SetChildIndex(this.pictureBox2, 0);
            this.Controls.SetChildIndex(this.btnNext, 0);
            this.Controls.SetChildIndex(this.txtStartOctet1, 0);
            this.Controls.SetChildIndex(this.txtStartOctet2, 0);
            this.Controls.SetChildIndex(this.txtStartOctet3, 0);
            this.Controls.SetChildIndex(this.txtStartOctet4, 0);
            this.Controls.SetChildIndex(this.txtEndOctet2, 0);
            this.Controls.SetChildIndex(this.txtEndOctet3, 0);
            this.Controls.SetChildIndex(this.txtEndOctet4, 0);
            this.Controls.SetChildIndex(this.txtTimeout, 0);
            this.Controls.SetChildIndex(this.txtEndOctet1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion
	}
}
