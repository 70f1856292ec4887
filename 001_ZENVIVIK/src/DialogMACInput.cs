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
        /// The form the CSV import accepts: six hex pairs joined all by colons or all by hyphens.
        /// </summary>
        private static readonly Regex MAC_FORMAT = new Regex("^[0-9a-fA-F]{2}(((:[0-9a-fA-F]{2}){5})|((-[0-9a-fA-F]{2}){5}))$");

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

    /// <summary>
    /// Layout and checks shared by the SSID, RADIUS, L2 isolation and MAC input dialogs, built in
    /// code in the look of the MAC filter and security dialogs: logo at the top, labels on the
    /// left, OK and Cancel centred in the button strip.
    /// </summary>
    internal static class ProfileDialogLayout
    {
        /// <summary>
        /// Texts are read from prefix + "FORM", "BTN_OK" and "BTN_CANCEL". Cancel only closes, so
        /// a profile dialog keeps createdProfile null.
        /// </summary>
        public static void setUp(CustomForm form, string prefix, int width, int height, EventHandler ok)
        {
            Resource resource = Resource.getInstance();
            form.AutoScaleMode = AutoScaleMode.None;
            form.ClientSize = new Size(width, height);
            form.Text = resource.getMsg(prefix + "FORM");
            form.ShowButtonPanel = true;
            form.ShowIcon = false;
            form.ShowInTaskbar = false;

            PictureBox logo = new PictureBox();
            logo.Image = Properties.Resources.logo_top;
            logo.Location = new Point(27, 3);
            logo.SizeMode = PictureBoxSizeMode.AutoSize;
            form.Controls.Add(logo);

            CustomButton btnOK = new CustomButton();
            btnOK.Name = "btnOK";
            btnOK.Text = resource.getMsg(prefix + "BTN_OK");
            btnOK.Click += ok;
            CustomButton btnCancel = new CustomButton();
            btnCancel.Name = "btnCancel";
            btnCancel.Text = resource.getMsg(prefix + "BTN_CANCEL");
            btnCancel.Click += (sender, e) => form.Close();
            foreach (CustomButton button in new CustomButton[] { btnOK, btnCancel })
            {
                button.Size = new Size(86, 27);
                button.Font = new Font("Arial", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
                button.Anchor = AnchorStyles.Bottom;
                form.Controls.Add(button);
                // Above the form's button strip, which was added first.
                button.BringToFront();
            }

            btnOK.Location = new Point(width / 2 - 101, height - 40);
            btnCancel.Location = new Point(width / 2 + 18, height - 40);
        }

        public static CustomLabel label(Control parent, string key, int x, int y)
        {
            CustomLabel label = new CustomLabel();
            label.AutoSize = true;
            label.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            label.Text = Resource.getInstance().getMsg(key);
            label.Location = new Point(x, y);
            parent.Controls.Add(label);
            return label;
        }

        public static CustomTextbox textbox(Control parent, int x, int y, int width, int maxLength)
        {
            CustomTextbox textbox = new CustomTextbox();
            textbox.Location = new Point(x, y);
            textbox.Size = new Size(width, 24);
            textbox.MaxLength = maxLength;
            parent.Controls.Add(textbox);
            return textbox;
        }

        /// <summary>
        /// Lets only digits and control keys such as Backspace through, as in the security dialog.
        /// </summary>
        public static CustomTextbox numberbox(Control parent, int x, int y, int width, int maxLength)
        {
            CustomTextbox textbox = ProfileDialogLayout.textbox(parent, x, y, width, maxLength);
            textbox.KeyPress += (sender, e) => e.Handled = !Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar);
            return textbox;
        }

        public static CustomPlainComboBox combo(Control parent, int x, int y, int width, params object[] items)
        {
            CustomPlainComboBox combo = new CustomPlainComboBox();
            combo.Location = new Point(x, y);
            combo.Size = new Size(width, 24);
            combo.Items.AddRange(items);
            combo.SelectedIndex = 0;
            parent.Controls.Add(combo);
            return combo;
        }

        /// <summary>
        /// A check box with its text label to the right.
        /// </summary>
        public static CustomCheckbox checkbox(Control parent, string key, int x, int y)
        {
            CustomCheckbox checkbox = new CustomCheckbox();
            checkbox.Location = new Point(x, y);
            parent.Controls.Add(checkbox);
            if (key != null)
            {
                label(parent, key, x + checkbox.Width + 6, y + 1);
            }
            return checkbox;
        }

        /// <summary>
        /// Shows the exclamation message read from key + "_MESSAGE", "_TITLE" and "_CAPTION", then
        /// puts the focus back on the field in error.
        /// </summary>
        public static void refuse(string key, CustomTextbox field)
        {
            Resource resource = Resource.getInstance();
            ZACMessageBox.Show(resource.getMsg(key + "_MESSAGE"), resource.getMsg(key + "_TITLE"),
                resource.getMsg(key + "_CAPTION"), MessageDialogButton.OK, MessageDialogIcon.Exclamation);
            if (field != null)
            {
                field.Focus();
                field.SelectAll();
            }
        }

        /// <summary>
        /// The name rules of the sibling dialogs, checked in their order: letters, digits, '_' and
        /// '-' only (so not empty), no leading digit, and not already used in the model unless it
        /// is the edited profile's own name. Messages are prefix + EMPTYPROFILE, STARTWITHDIGIT or
        /// EXISTEDPROFILE.
        /// </summary>
        public static bool validateName<T>(string prefix, CustomTextbox txtName, ProfileList<T> list, string model, string oldName) where T : ProfileTemplate
        {
            string name = txtName.TextTextBox;
            string error = !UtilCommon.isAlphaNumeric(name) ? "EMPTYPROFILE"
                : UtilCommon.isStartWithDigit(name) ? "STARTWITHDIGIT"
                : !name.Equals(oldName) && list.getIndexOf(name, model) != -1 ? "EXISTEDPROFILE"
                : null;
            if (error != null)
            {
                refuse(prefix + error, txtName);
            }
            return error == null;
        }

        /// <summary>
        /// Runs one setter of the profile being built; a value it refuses (ArgumentException) or a
        /// text that does not parse is reported with the message key and false is returned.
        /// </summary>
        public static bool apply(Action setter, string key, CustomTextbox field)
        {
            try
            {
                setter();
                return true;
            }
            catch (Exception)
            {
                refuse(key, field);
                return false;
            }
        }
    }
}
