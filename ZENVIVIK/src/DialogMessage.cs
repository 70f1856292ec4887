/*
 * A message dialog form: the constructor fills caption, title and message, picks an icon, then
 * sizes the window and lays out one or two buttons for the requested button set. Clicking the
 * accept button records Accepted and the other button records Refused, and either click closes the
 * form; closing it any other way leaves Closed. Callers read the outcome through getResult once
 * the form has closed. Button captions come from the Resource string table when it has been
 * initialized, and from English literals otherwise.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZENVIVIK.Properties;

namespace ZENVIVIK
{
    internal class DialogMessage : CustomForm
    {
        /// <summary>
        /// Outcome read by getResult. The constructor sets it to Closed, and only the two click
        /// handlers overwrite it.
        /// </summary>
        private MessageDialogResult accepted;
        private IContainer components;
        private PictureBox pictureBox2;
        private PictureBox picIcon;
        private CustomLabel lblTitle;
        private CustomLabel lblMessage;
        private CustomButton btnNo;
        private CustomButton btnAccept;

        public DialogMessage(string message, string title, string dialogCaption, MessageDialogButton button,
            MessageDialogIcon icon)
        {
            // Scaling is turned off so that the fixed pixel sizes and positions used by drawButton
            // apply unchanged.
            this.AutoScaleMode = AutoScaleMode.None;
            InitializeComponent();
            this.Text = dialogCaption;
            lblTitle.Text = title;
            // The message must be set before drawButton runs, because drawButton reads the label's
            // height to size the form.
            lblMessage.Text = message;
            // An icon value without a case in showIcon leaves picIcon with no image.
            showIcon(icon);
            drawButton(button);
            // Closed is the result if the user dismisses the form without pressing either button.
            accepted = MessageDialogResult.Closed;
        }

        private void showIcon(MessageDialogIcon icon)
        {
            switch (icon)
            {
                case MessageDialogIcon.Error:
                    picIcon.Image = Resources.icon_error;
                    break;
                case MessageDialogIcon.Exclamation:
                    picIcon.Image = Resources.icon_alert;
                    break;
                case MessageDialogIcon.Information:
                    picIcon.Image = Resources.icon_info;
                    break;
            }
        }

        private void drawButton(MessageDialogButton button)
        {
            // Each caption below comes from the string table when it is ready, and from a literal
            // otherwise.
            bool res = Resource.hasBeenInitialized();

            string strOK = res
                ? Resource.getInstance().getMsg("IDS_DLG_MESSAGE_DRAWBUTTON_OK", "")
                : "OK";
            string strYES = res
                ? Resource.getInstance().getMsg("IDS_DLG_MESSAGE_DRAWBUTTON_YES", "")
                : "Yes";
            string strCANCEL = res
                ? Resource.getInstance().getMsg("IDS_DLG_MESSAGE_DRAWBUTTON_CANCEL", "")
                : "Cancel";
            string strNO = res
                ? Resource.getInstance().getMsg("IDS_DLG_MESSAGE_DRAWBUTTON_NO", "")
                : "No";
            string strLATER = res
                ? Resource.getInstance().getMsg("IDS_DLG_MESSAGE_DRAWBUTTON_LATER", "")
                : "Later";

            int msgLabelHeigt;
            // The message height has a floor of 40. A 25-pixel label gives a 382x220 form; a
            // 70-pixel label gives 382x250.
            if(lblMessage.LabelSize.Height > 40){
                msgLabelHeigt = lblMessage.LabelSize.Height;
            }
            else
            {
                msgLabelHeigt = 40;
            }
            // The form is resized before any buttons are placed, because each button's y position
            // is computed from the new client height.
            this.Size = new Size(382, 180+msgLabelHeigt);
            // btnNo is reused for Cancel, No and Later, so each of those captions returns Refused.
            // A lone button sits at x 143, whose 90-pixel width centres it at 188, half of the
            // designer's 376-pixel client width. A pair at x 82 and 204 keeps the same centre with
            // a 32-pixel gap.
            switch (button)
            {
                case MessageDialogButton.OK:
                    btnNo.Visible = false;
                    btnAccept.Visible = true;
                    btnAccept.Text = strOK;
                    // The button's top edge is placed 42 pixels above the bottom of the client
                    // area.
                    btnAccept.Location = new Point(143, this.ClientRectangle.Height - 42);
                    break;
                case MessageDialogButton.OKCancel:
                    btnNo.Visible = true;
                    btnAccept.Visible = true;
                    btnNo.Text = strCANCEL;
                    btnAccept.Text = strOK;
                    btnNo.Location = new Point(204, this.ClientRectangle.Height - 42);
                    btnAccept.Location = new Point(82, this.ClientRectangle.Height - 42);
                    break;
                case MessageDialogButton.Yes:
                    btnNo.Visible = false;
                    btnAccept.Visible = true;
                    btnAccept.Text = strYES;
                    btnAccept.Location = new Point(143, this.ClientRectangle.Height - 42);
                    break;
                case MessageDialogButton.YesCancel:
                    btnNo.Visible = true;
                    btnAccept.Visible = true;
                    btnNo.Text = strCANCEL;
                    btnAccept.Text = strYES;
                    btnNo.Location = new Point(204, this.ClientRectangle.Height - 42);
                    btnAccept.Location = new Point(82, this.ClientRectangle.Height - 42);
                    break;
                case MessageDialogButton.YesNo:
                    btnNo.Visible = true;
                    btnAccept.Visible = true;
                    btnNo.Text = strNO;
                    btnAccept.Text = strYES;
                    btnNo.Location = new Point(204, this.ClientRectangle.Height - 42);
                    btnAccept.Location = new Point(82, this.ClientRectangle.Height - 42);
                    break;
                case MessageDialogButton.OKLater:
                    btnNo.Visible = true;
                    btnAccept.Visible = true;
                    btnNo.Text = strLATER;
                    btnAccept.Text = strOK;
                    btnNo.Location = new Point(204, this.ClientRectangle.Height - 42);
                    btnAccept.Location = new Point(82, this.ClientRectangle.Height -42);
                    break;
            }
        }

        /// <summary>
        /// Meaningful once the form has closed. Before any button click it returns Closed.
        /// </summary>
        public MessageDialogResult getResult()
        {
            return accepted;
        }

        /// <summary>
        /// Records acceptance before Close, so the result is set by the time the form closes.
        /// </summary>
        private void btnAccept_Click(object sender, EventArgs e)
        {
            accepted = MessageDialogResult.Accepted;
            Close();
        }

        /// <summary>
        /// Records refusal for whatever caption the secondary button shows.
        /// </summary>
        private void btnNo_Click(object sender, EventArgs e)
        {
            accepted = MessageDialogResult.Refused;
            Close();
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DialogMessage));
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.picIcon = new System.Windows.Forms.PictureBox();
            this.lblTitle = new ZENVIVIK.CustomLabel();
            this.lblMessage = new ZENVIVIK.CustomLabel();
            this.btnNo = new ZENVIVIK.CustomButton();
            this.btnAccept = new ZENVIVIK.CustomButton();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::ZENVIVIK.Properties.Resources.logo_top;
            this.pictureBox2.Location = new System.Drawing.Point(27, 2);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(81, 35);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 5;
            this.pictureBox2.TabStop = false;
            // 
            // picIcon
            // 
            this.picIcon.BackColor = System.Drawing.Color.Transparent;
            this.picIcon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picIcon.Location = new System.Drawing.Point(38, 53);
            this.picIcon.Name = "picIcon";
            this.picIcon.Size = new System.Drawing.Size(60, 60);
            this.picIcon.TabIndex = 6;
            this.picIcon.TabStop = false;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.BorderLabel = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(225)))), ((int)(((byte)(231)))));
            this.lblTitle.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.Black;
            this.lblTitle.Location = new System.Drawing.Point(128, 55);
            this.lblTitle.MaximumSize = new System.Drawing.Size(245, 16);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.ShowBorder = false;
            this.lblTitle.Size = new System.Drawing.Size(36, 16);
            this.lblTitle.TabIndex = 7;
            this.lblTitle.Text = "Title";
            // 
            // lblMessage
            // 
            this.lblMessage.BackColor = System.Drawing.Color.Transparent;
            this.lblMessage.BorderLabel = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(225)))), ((int)(((byte)(231)))));
            this.lblMessage.ForeColor = System.Drawing.Color.Black;
            this.lblMessage.Location = new System.Drawing.Point(128, 82);
            this.lblMessage.MaximumSize = new System.Drawing.Size(223, 0);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.ShowBorder = false;
            this.lblMessage.Size = new System.Drawing.Size(54, 14);
            this.lblMessage.TabIndex = 8;
            this.lblMessage.Text = "Message";
            // 
            // btnNo
            // 
            this.btnNo.ActiveLeftImage = global::ZENVIVIK.Properties.Resources.btn_done_left;
            this.btnNo.ActiveMidImage = global::ZENVIVIK.Properties.Resources.btn_done_mid;
            this.btnNo.ActiveRightImage = global::ZENVIVIK.Properties.Resources.btn_done_right;
            this.btnNo.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnNo.DisableLeftImage = global::ZENVIVIK.Properties.Resources.btn_disable_left;
            this.btnNo.DisableMidImage = global::ZENVIVIK.Properties.Resources.btn_disable_mid;
            this.btnNo.DisableRightImage = global::ZENVIVIK.Properties.Resources.btn_disable_right;
            this.btnNo.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnNo.ForeColor = System.Drawing.Color.White;
            this.btnNo.HoverLeftImage = global::ZENVIVIK.Properties.Resources.btn_hover_left;
            this.btnNo.HoverMidImage = global::ZENVIVIK.Properties.Resources.btn_hover_mid;
            this.btnNo.HoverRightImage = global::ZENVIVIK.Properties.Resources.btn_hover_right;
            this.btnNo.Location = new System.Drawing.Point(202, 197);
            this.btnNo.Name = "btnNo";
            this.btnNo.PrimaryLeftImage = global::ZENVIVIK.Properties.Resources.btn_normal_left;
            this.btnNo.PrimaryMidImage = global::ZENVIVIK.Properties.Resources.btn_normal_mid;
            this.btnNo.PrimaryRightImage = global::ZENVIVIK.Properties.Resources.btn_normal_right;
            this.btnNo.Size = new System.Drawing.Size(90, 27);
            this.btnNo.TabIndex = 2;
            this.btnNo.UseVisualStyleBackColor = true;
            this.btnNo.Click += new System.EventHandler(this.btnNo_Click);
            // 
            // btnAccept
            // 
            this.btnAccept.ActiveLeftImage = global::ZENVIVIK.Properties.Resources.btn_done_left;
            this.btnAccept.ActiveMidImage = global::ZENVIVIK.Properties.Resources.btn_done_mid;
            this.btnAccept.ActiveRightImage = global::ZENVIVIK.Properties.Resources.btn_done_right;
            this.btnAccept.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnAccept.DisableLeftImage = global::ZENVIVIK.Properties.Resources.btn_disable_left;
            this.btnAccept.DisableMidImage = global::ZENVIVIK.Properties.Resources.btn_disable_mid;
            this.btnAccept.DisableRightImage = global::ZENVIVIK.Properties.Resources.btn_disable_right;
            this.btnAccept.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnAccept.ForeColor = System.Drawing.Color.White;
            this.btnAccept.HoverLeftImage = global::ZENVIVIK.Properties.Resources.btn_hover_left;
            this.btnAccept.HoverMidImage = global::ZENVIVIK.Properties.Resources.btn_hover_mid;
            this.btnAccept.HoverRightImage = global::ZENVIVIK.Properties.Resources.btn_hover_right;
            this.btnAccept.Location = new System.Drawing.Point(80, 197);
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.PrimaryLeftImage = global::ZENVIVIK.Properties.Resources.btn_normal_left;
            this.btnAccept.PrimaryMidImage = global::ZENVIVIK.Properties.Resources.btn_normal_mid;
            this.btnAccept.PrimaryRightImage = global::ZENVIVIK.Properties.Resources.btn_normal_right;
            this.btnAccept.Size = new System.Drawing.Size(90, 27);
            this.btnAccept.TabIndex = 1;
            this.btnAccept.UseVisualStyleBackColor = true;
            this.btnAccept.Click += new System.EventHandler(this.btnAccept_Click);
            // 
            // DialogMessage
            // 
            this.ClientSize = new System.Drawing.Size(376, 240);
            this.Controls.Add(this.btnNo);
            this.Controls.Add(this.btnAccept);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.picIcon);
            this.Controls.Add(this.pictureBox2);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DialogMessage";
            this.ShowButtonPanel = true;
            this.ShowInTaskbar = false;
            this.Controls.SetChildIndex(this.pictureBox2, 0);
            this.Controls.SetChildIndex(this.picIcon, 0);
            this.Controls.SetChildIndex(this.lblTitle, 0);
            this.Controls.SetChildIndex(this.lblMessage, 0);
            this.Controls.SetChildIndex(this.btnAccept, 0);
            this.Controls.SetChildIndex(this.btnNo, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
