/*
 * Builds a three-button alert in code and reports the choice only through the FlowCredential it
 * was given. Retry resets the flow's count, Remove sets APRemoval, and FormClosing sets
 * canceledInput on every close except Retry. The buttons come from addButton in one row at the
 * bottom.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZENVIVIK
{
    /// <summary>
    /// Shown by FlowCredential once the AP has refused the login MAX times. Its choice is written
    /// into the flow's public fields, which the FTP loops of the callers read: retry prompts again,
    /// skip gives up this AP, remove gives up and drops it from the AP list.
    /// </summary>
    class DialogCredentialWrong : CustomForm
    {
        private FlowCredential credentialFlow;
        /// <summary>
        /// Read by FormClosing, so it must be set before Close is called.
        /// </summary>
        private bool retry = false;
        private PictureBox pictureBox2;
        private PictureBox picIcon;
        private CustomLabel lblTitle;
        private CustomLabel lblMessage;
        private CustomButton btnRetry;
        private CustomButton btnSkip;
        private CustomButton btnRemove;

        public DialogCredentialWrong(FlowCredential credentialFlow)
        {
            // Set before InitializeComponent so its fixed pixel positions are not rescaled.
            AutoScaleMode = AutoScaleMode.None;
            this.credentialFlow = credentialFlow;
            InitializeComponent();
            Resource r = Resource.getInstance();
            Text = r.getMsg("IDS_DLG_CREDENTIAL_WRONG_FORM", "");
            lblTitle.Text = r.getMsg("IDS_DLG_CREDENTIAL_WRONG_LBL_TITLE", "");
            lblMessage.Text = r.getMsg("IDS_DLG_CREDENTIAL_WRONG_LBL_MESSAGE", "");
            btnRetry.Text = r.getMsg("IDS_DLG_CREDENTIAL_WRONG_BTN_RETRY", "");
            btnSkip.Text = r.getMsg("IDS_DLG_CREDENTIAL_WRONG_BTN_SKIP", "");
            btnRemove.Text = r.getMsg("IDS_DLG_CREDENTIAL_WRONG_BTN_REMOVE", "");
        }

        private void btnRetry_Click(object sender, EventArgs e)
        {
            // Counting starts again, so the caller's next round shows the login prompt instead of
            // this dialog.
            credentialFlow.setTimes(0);
            // Close raises FormClosing at once, so this flag has to be set first.
            retry = true;
            Close();
        }

        private void btnSkip_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            // Since retry stays false, FormClosing also sets canceledInput, so Remove acts like
            // Skip plus APRemoval.
            credentialFlow.APRemoval = true;
            Close();
        }

        private void DialogCredentialWrong_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Anything but retry, the title-bar close included, ends the AP's FTP loop.
            if (!retry)
                credentialFlow.canceledInput = true;
        }

        /// <summary>
        /// Buttons are 100 px wide at y 198. With x at 20, 138 and 256 this leaves 18 px gaps and a
        /// 20 px margin on each side of the 376 px client width. Child index 0 puts each button in
        /// front.
        /// </summary>
        private CustomButton addButton(string name, int x, EventHandler click)
        {
            CustomButton btn = new CustomButton();
            btn.Anchor = AnchorStyles.Bottom;
            btn.Font = new Font("Arial", 13f, FontStyle.Regular, GraphicsUnit.Pixel);
            btn.Location = new Point(x, 198);
            btn.Name = name;
            btn.Size = new Size(100, 27);
            btn.Click += click;
            Controls.Add(btn);
            Controls.SetChildIndex(btn, 0);
            return btn;
        }

        private void InitializeComponent()
        {
            pictureBox2 = new PictureBox();
            picIcon = new PictureBox();
            lblTitle = new CustomLabel();
            lblMessage = new CustomLabel();
            SuspendLayout();

            pictureBox2.Image = Properties.Resources.logo_top;
            pictureBox2.Location = new Point(27, 2);
            pictureBox2.Name = "pictureBox2";
            pictureBox2.Size = new Size(81, 35);
            pictureBox2.SizeMode = PictureBoxSizeMode.AutoSize;

            picIcon.BackColor = Color.Transparent;
            picIcon.Image = Properties.Resources.icon_alert;
            picIcon.Location = new Point(38, 53);
            picIcon.Name = "picIcon";
            picIcon.Size = new Size(60, 60);

            lblTitle.AutoSize = true;
            lblTitle.Font = new Font("Arial", 13f, FontStyle.Bold, GraphicsUnit.Pixel);
            lblTitle.Location = new Point(128, 55);
            lblTitle.MaximumSize = new Size(245, 16);
            lblTitle.Name = "lblTitle";

            // Not AutoSize: CustomLabel then sizes itself to the wrapped text when painted.
            lblMessage.Location = new Point(128, 82);
            lblMessage.MaximumSize = new Size(223, 0);
            lblMessage.Name = "lblMessage";

            ClientSize = new Size(376, 240);
            Controls.Add(pictureBox2);
            Controls.Add(picIcon);
            Controls.Add(lblTitle);
            Controls.Add(lblMessage);
            Controls.SetChildIndex(lblTitle, 0);
            Controls.SetChildIndex(lblMessage, 0);
            btnRetry = addButton("btnRetry", 20, new EventHandler(btnRetry_Click));
            btnSkip = addButton("btnSkip", 138, new EventHandler(btnSkip_Click));
            btnRemove = addButton("btnRemove", 256, new EventHandler(btnRemove_Click));
            Name = "DialogCredentialWrong";
            ShowButtonPanel = true;
            ShowIcon = false;
            ShowInTaskbar = false;
            FormClosing += new FormClosingEventHandler(DialogCredentialWrong_FormClosing);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
