using System;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace ZENVIVIK
{
    /// <summary>
    /// Edits the MAC address held in cell 2 of one row of a MAC list grid. The row changes only
    /// when OK accepts the address.
    /// </summary>
    class DialogMACInput : CustomForm
    {
        /// <summary>
        /// A MAC address as typed here and as the CSV import of DialogMacFilterProfile reads it: six
        /// hex pairs joined all by colons or all by hyphens.
        /// </summary>
        internal static readonly Regex MAC_FORMAT = new Regex("^[0-9a-fA-F]{2}(((:[0-9a-fA-F]{2}){5})|((-[0-9a-fA-F]{2}){5}))$");

        private DataGridViewRow row;

        public DialogMACInput(DataGridViewRow row)
        {
            initialize();
            this.row = row;
            txtMac.TextTextBox = row.Cells[2].Value.ToString();
        }

        private void initialize()
        {
            AutoScaleMode = AutoScaleMode.None;
            InitializeComponent();
            Resource r = Resource.getInstance();
            btnOK.Text = r.getMsg("IDS_DLG_MAC_INPUT_BTN_OK", "");
            btnCancel.Text = r.getMsg("IDS_DLG_MAC_INPUT_BTN_CANCEL", "");
            label1.Text = r.getMsg("IDS_DLG_MAC_INPUT_LBL_1", "");
            Text = r.getMsg("IDS_DLG_MAC_INPUT_FORM", "");

            // Widen the form so the label plus a 10 px gap ends before the textbox. For example,
            // label1 at X 27 and 110 wide ends at 147, which is past 130, so Width grows by 17.
            // The textbox is anchored Top|Right, so it shifts right with the widening.
            if (label1.Location.X + label1.LabelSize.Width + 10 > txtMac.Location.X)
                Width += label1.Location.X + label1.LabelSize.Width + 10 - txtMac.Location.X;
        }

        private bool validateMacAddress()
        {
            if (!MAC_FORMAT.IsMatch(txtMac.TextTextBox))
            {
                Resource r = Resource.getInstance();
                ZACMessageBox.Show(r.getMsg("IDS_MSG_DLG_MAC_INPUT_BTN_OK_INVALID_MAC_MESSAGE", ""), r.getMsg("IDS_MSG_DLG_MAC_INPUT_BTN_OK_INVALID_MAC_TITLE", ""),
                    r.getMsg("IDS_MSG_DLG_MAC_INPUT_BTN_OK_INVALID_MAC_CAPTION", ""), MessageDialogButton.OK, MessageDialogIcon.Exclamation);
                txtMac.Focus();
                txtMac.SelectAll();
                return false;
            }
            return true;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!validateMacAddress())
                return;
            // Hyphens become colons as in the import; letter case is kept.
            row.Cells[2].Value = txtMac.TextTextBox.Replace('-', ':');
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            pictureBox1 = new PictureBox();
            label1 = new CustomLabel();
            txtMac = new CustomTextbox();
            btnOK = new CustomButton();
            btnCancel = new CustomButton();
            ((ISupportInitialize)pictureBox1).BeginInit();
            SuspendLayout();

            pictureBox1.Image = Properties.Resources.logo_top;
            pictureBox1.Location = new Point(27, 3);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
            pictureBox1.TabStop = false;

            label1.AutoSize = true;
            label1.Font = new Font("Arial", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
            label1.Location = new Point(27, 63);
            label1.Name = "label1";
            label1.Text = "MAC Address :";

            txtMac.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            txtMac.Location = new Point(130, 58);
            txtMac.MaxLength = 17;
            txtMac.Name = "txtMac";
            txtMac.Size = new Size(170, 24);
            txtMac.TabIndex = 1;

            btnOK.Anchor = AnchorStyles.Bottom;
            btnOK.Font = new Font("Arial", 13f, FontStyle.Regular, GraphicsUnit.Pixel);
            btnOK.Location = new Point(64, 150);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(86, 27);
            btnOK.TabIndex = 2;
            btnOK.Text = "OK";
            btnOK.Click += new EventHandler(btnOK_Click);

            btnCancel.Anchor = AnchorStyles.Bottom;
            btnCancel.Font = new Font("Arial", 13f, FontStyle.Regular, GraphicsUnit.Pixel);
            btnCancel.Location = new Point(183, 150);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(86, 27);
            btnCancel.TabIndex = 3;
            btnCancel.Text = "Cancel";
            btnCancel.Click += new EventHandler(btnCancel_Click);

            ClientSize = new Size(330, 190);
            Controls.Add(pictureBox1);
            Controls.Add(label1);
            Controls.Add(txtMac);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            Name = "DialogMACInput";
            ShowButtonPanel = true;
            ShowIcon = false;
            ShowInTaskbar = false;
            Text = "MAC Address";
            // The buttons go above the form's button strip, which the base form added first.
            Controls.SetChildIndex(btnOK, 0);
            Controls.SetChildIndex(btnCancel, 0);
            ((ISupportInitialize)pictureBox1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private IContainer components = null;
        private PictureBox pictureBox1;
        private CustomLabel label1;
        private CustomTextbox txtMac;
        private CustomButton btnOK;
        private CustomButton btnCancel;

        #endregion
    }
}
