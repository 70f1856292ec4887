/*
 * Prompts for a username and password for one AP. The AP's IP is read once in the constructor and
 * shown in the title when the form loads. OK stores the entered values both on the AP and on the
 * shared Resource instance. Closing the form any other way leaves canceledInput true, so the
 * caller can read it after the dialog closes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using wrapper;

namespace ZENVIVIK
{
    class DialogCredential : CustomForm
    {
        string ip;
        AP ap;
        public bool APRemoval, canceledInput;
        /// <summary>
        /// Set only after OK accepts the input; FormClosing uses it to tell a confirmed close from
        /// any other close.
        /// </summary>
        bool okEvent = false;
        private FlowCredential credentialFlow;
        private IContainer components = null;
        private CustomButton btnOk;
        private CustomButton btnCancel;
        private CustomTextbox txtPassword;
        private CustomLabel label1;
        private CustomLabel label2;
        private PictureBox pictureBox1;
        private CustomTextbox txtUsername;
        private PictureBox pictureBox2;

        public DialogCredential(AP ap, FlowCredential credentialFlow)
        {
            AutoScaleMode = AutoScaleMode.None;
            InitializeComponent();
            Resource r = Resource.getInstance();
            btnOk.Text = r.getMsg("IDS_DLG_CREDENTIAL_BTN_OK", "");
            btnCancel.Text = r.getMsg("IDS_DLG_CREDENTIAL_BTN_CANCEL", "");
            label1.Text = r.getMsg("IDS_DLG_CREDENTIAL_LBL_1", "");
            label2.Text = r.getMsg("IDS_DLG_CREDENTIAL_LBL_2", "");
            Text = r.getMsg("IDS_DLG_CREDENTIAL_FORM", "");

            // Widens the form when a label's right edge plus a 10-pixel gap runs past its text
            // box. For example, label1 at X 128 with width 90 reaches 228, which is past 206, so
            // Width grows by 22. Each label is checked separately, so both can add width.
            if (label1.Location.X + label1.LabelSize.Width + 10 > txtUsername.Location.X)
                Width += label1.Location.X + label1.LabelSize.Width + 10 - txtUsername.Location.X;
            if (label2.Location.X + label2.LabelSize.Width + 10 > txtPassword.Location.X)
                Width += label2.Location.X + label2.LabelSize.Width + 10 - txtPassword.Location.X;
            this.ap = ap;
            ip = ap.getIP();
            this.credentialFlow = credentialFlow;
        }

        private void CredentialDialog_Load(object sender, EventArgs e)
        {
            // Replaces the title set in the constructor with a different message followed by the
            // AP's IP.
            Text = Resource.getInstance().getMsg("DialogCredential.form", "") + ip;
            canceledInput = false;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // TrimStart with an empty array trims white space, so a blank or spaces-only username
            // is cleared and refused. The password may be empty.
            if (string.IsNullOrEmpty(txtUsername.TextTextBox) || string.IsNullOrEmpty(txtUsername.TextTextBox.TrimStart(new char[] { })))
            {
                txtUsername.TextTextBox = "";
                txtUsername.Focus();
                return;
            }
            ap.setUsername(txtUsername.TextTextBox);
            ap.setPassword(txtPassword.TextTextBox);
            Resource.getInstance().setUsername(txtUsername.TextTextBox);
            Resource.getInstance().setPassword(txtPassword.TextTextBox);
            okEvent = true;
            Close();
        }
        
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Runs for every close, including Cancel and the window's close box.
        /// </summary>
        private void CredentialDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!okEvent)
                canceledInput = true;
        }

        /// <summary>
        /// Enter submits only when both fields hold text. Otherwise it moves focus to the empty
        /// field.
        /// </summary>
        private void txtUsername_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && !string.IsNullOrEmpty(txtUsername.TextTextBox))
            {
                if (string.IsNullOrEmpty(txtPassword.TextTextBox))
                    txtPassword.Focus();
                else
                    btnOk_Click(btnOk, EventArgs.Empty);
            }
        }

        private void txtPassword_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && !string.IsNullOrEmpty(txtPassword.TextTextBox))
            {
                if (string.IsNullOrEmpty(txtUsername.TextTextBox))
                    txtUsername.Focus();
                else
                    btnOk_Click(btnOk, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Passes the value through to the flow supplied at construction.
        /// </summary>
        public void setTimes(uint times)
        {
            credentialFlow.setTimes(times);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DialogCredential));
            btnOk = new CustomButton();
            btnCancel = new CustomButton();
            txtPassword = new CustomTextbox();
            label1 = new CustomLabel();
            label2 = new CustomLabel();
            pictureBox1 = new PictureBox();
            txtUsername = new CustomTextbox();
            pictureBox2 = new PictureBox();
            ((ISupportInitialize)pictureBox1).BeginInit();
            ((ISupportInitialize)pictureBox2).BeginInit();
            SuspendLayout();

            btnOk.ActiveLeftImage = Properties.Resources.btn_done_left;
            btnOk.ActiveMidImage = Properties.Resources.btn_done_mid;
            btnOk.ActiveRightImage = Properties.Resources.btn_done_right;
            btnOk.Anchor = AnchorStyles.Bottom;
            btnOk.DisableLeftImage = (Image)resources.GetObject("btnOk.DisableLeftImage");
            btnOk.DisableMidImage = (Image)resources.GetObject("btnOk.DisableMidImage");
            btnOk.DisableRightImage = (Image)resources.GetObject("btnOk.DisableRightImage");
            btnOk.Font = new Font("Arial", 13f, FontStyle.Regular, GraphicsUnit.Pixel);
            btnOk.ForeColor = Color.White;
            btnOk.HoverLeftImage = Properties.Resources.btn_hover_left;
            btnOk.HoverMidImage = Properties.Resources.btn_hover_mid;
            btnOk.HoverRightImage = Properties.Resources.btn_hover_right;
            btnOk.Location = new Point(129, 192);
            btnOk.Name = "btnOk";
            btnOk.PrimaryLeftImage = Properties.Resources.btn_normal_left;
            btnOk.PrimaryMidImage = Properties.Resources.btn_normal_mid;
            btnOk.PrimaryRightImage = Properties.Resources.btn_normal_right;
            btnOk.Size = new Size(90, 27);
            btnOk.TabIndex = 3;
            btnOk.UseVisualStyleBackColor = true;
            btnOk.Click += new EventHandler(btnOk_Click);

            btnCancel.ActiveLeftImage = Properties.Resources.btn_done_left;
            btnCancel.ActiveMidImage = Properties.Resources.btn_done_mid;
            btnCancel.ActiveRightImage = Properties.Resources.btn_done_right;
            btnCancel.Anchor = AnchorStyles.Bottom;
            btnCancel.DisableLeftImage = (Image)resources.GetObject("btnCancel.DisableLeftImage");
            btnCancel.DisableMidImage = (Image)resources.GetObject("btnCancel.DisableMidImage");
            btnCancel.DisableRightImage = (Image)resources.GetObject("btnCancel.DisableRightImage");
            btnCancel.Font = new Font("Arial", 13f, FontStyle.Regular, GraphicsUnit.Pixel);
            btnCancel.ForeColor = Color.White;
            btnCancel.HoverLeftImage = Properties.Resources.btn_hover_left;
            btnCancel.HoverMidImage = Properties.Resources.btn_hover_mid;
            btnCancel.HoverRightImage = Properties.Resources.btn_hover_right;
            btnCancel.Location = new Point(251, 192);
            btnCancel.Name = "btnCancel";
            btnCancel.PrimaryLeftImage = Properties.Resources.btn_normal_left;
            btnCancel.PrimaryMidImage = Properties.Resources.btn_normal_mid;
            btnCancel.PrimaryRightImage = Properties.Resources.btn_normal_right;
            btnCancel.Size = new Size(90, 27);
            btnCancel.TabIndex = 4;
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += new EventHandler(btnCancel_Click);

            txtPassword.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            txtPassword.DisableBackground = Color.FromArgb(237, 240, 243);
            txtPassword.DisableBorder = Color.FromArgb(207, 216, 222);
            txtPassword.FocusBackground = Color.FromArgb(255, 255, 255);
            txtPassword.FocusBorder = Color.FromArgb(126, 180, 234);
            txtPassword.Location = new Point(206, 97);
            txtPassword.MaxLength = 0;
            txtPassword.Name = "txtPassword";
            txtPassword.NormalBackground = Color.FromArgb(255, 255, 255);
            txtPassword.NormalBorder = Color.FromArgb(167, 180, 188);
            txtPassword.PasswordChar = '*';
            txtPassword.ReadOnly = false;
            txtPassword.SelectionLength = 0;
            txtPassword.SelectionStart = 0;
            txtPassword.Size = new Size(231, 24);
            txtPassword.TabIndex = 2;
            txtPassword.TabStop = true;
            txtPassword.TextAlign = HorizontalAlignment.Left;
            txtPassword.TextboxHeight = 24;
            txtPassword.TextTextBox = "";
            txtPassword.KeyDown += new KeyEventHandler(txtPassword_KeyDown);

            label1.AutoSize = true;
            label1.BackColor = Color.Transparent;
            label1.BorderLabel = Color.FromArgb(217, 225, 231);
            label1.ForeColor = Color.Black;
            label1.Location = new Point(128, 70);
            label1.MaximumSize = new Size(150, 15);
            label1.Name = "label1";
            label1.ShowBorder = false;
            label1.Size = new Size(0, 15);
            label1.TabIndex = 5;

            label2.AutoSize = true;
            label2.BackColor = Color.Transparent;
            label2.BorderLabel = Color.FromArgb(217, 225, 231);
            label2.ForeColor = Color.Black;
            label2.Location = new Point(128, 103);
            label2.MaximumSize = new Size(150, 15);
            label2.Name = "label2";
            label2.ShowBorder = false;
            label2.Size = new Size(0, 15);
            label2.TabIndex = 6;

            pictureBox1.BackColor = Color.Transparent;
            pictureBox1.BackgroundImage = Properties.Resources.icon_lock;
            pictureBox1.Location = new Point(38, 49);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(60, 110);
            pictureBox1.TabIndex = 7;
            pictureBox1.TabStop = false;

            txtUsername.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            txtUsername.DisableBackground = Color.FromArgb(237, 240, 243);
            txtUsername.DisableBorder = Color.FromArgb(207, 216, 222);
            txtUsername.FocusBackground = Color.FromArgb(255, 255, 255);
            txtUsername.FocusBorder = Color.FromArgb(126, 180, 234);
            txtUsername.Location = new Point(206, 65);
            txtUsername.MaxLength = 0;
            txtUsername.Name = "txtUsername";
            txtUsername.NormalBackground = Color.FromArgb(255, 255, 255);
            txtUsername.NormalBorder = Color.FromArgb(167, 180, 188);
            txtUsername.PasswordChar = '\0';
            txtUsername.ReadOnly = false;
            txtUsername.SelectionLength = 0;
            txtUsername.SelectionStart = 0;
            txtUsername.Size = new Size(231, 24);
            txtUsername.TabIndex = 1;
            txtUsername.TabStop = true;
            txtUsername.TextAlign = HorizontalAlignment.Left;
            txtUsername.TextboxHeight = 24;
            txtUsername.TextTextBox = "";
            txtUsername.KeyDown += new KeyEventHandler(txtUsername_KeyDown);

            pictureBox2.BackColor = Color.Transparent;
            pictureBox2.BackgroundImage = Properties.Resources.logo_top;
            pictureBox2.Location = new Point(27, 2);
            pictureBox2.Name = "pictureBox2";
            pictureBox2.Size = new Size(81, 35);
            pictureBox2.TabIndex = 8;
            pictureBox2.TabStop = false;

            ClientSize = new Size(469, 234);
            Controls.Add(txtPassword);
            Controls.Add(txtUsername);
            Controls.Add(pictureBox2);
            Controls.Add(pictureBox1);
            Controls.Add(btnCancel);
            Controls.Add(btnOk);
            Controls.Add(label2);
            Controls.Add(label1);
            Font = new Font("Arial", 12f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
            Icon = (Icon)resources.GetObject("$this.Icon");
            Name = "DialogCredential";
            ShowButtonPanel = true;
            ShowIcon = false;
            ShowInTaskbar = false;
            FormClosing += new FormClosingEventHandler(CredentialDialog_FormClosing);
            Load += new EventHandler(CredentialDialog_Load);
            Controls.SetChildIndex(label1, 0);
            Controls.SetChildIndex(label2, 0);
            Controls.SetChildIndex(btnOk, 0);
            Controls.SetChildIndex(btnCancel, 0);
            Controls.SetChildIndex(pictureBox1, 0);
            Controls.SetChildIndex(pictureBox2, 0);
            Controls.SetChildIndex(txtUsername, 0);
            Controls.SetChildIndex(txtPassword, 0);
            ((ISupportInitialize)pictureBox1).EndInit();
            ((ISupportInitialize)pictureBox2).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
