namespace ZENVIVIK
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// Creates or edits an L2 isolation profile: a name and a list of 32 MAC addresses, shown in
    /// a grid laid out like the MAC filter dialog's (check box, order, address). Edit opens
    /// DialogMACInput on the checked row; Remove puts the padding address back.
    /// </summary>
    internal class DialogL2isolationProfile : ProfileDialog<L2IsolationProfile>
    {
        /// <summary>
        /// The model name.
        /// </summary>
        private string model;

        /// <summary>
        /// The come from.
        /// </summary>
        private string comeFrom;

        /// <summary>
        /// Initializes a new instance of the <see cref="DialogL2isolationProfile" /> class for a
        /// new profile.
        /// </summary>
        /// <param name="model">Relevant model name</param>
        public DialogL2isolationProfile(string model)
            : base()
        {
            // This must come first, because the controls used below are only created inside
            // initialize.
            this.initialize();

            this.model = model;

            // default MAC addresses: 32 padding slots
            this.setMacAddress(new L2IsolationProfile().getMACList());

            this.updateButtonState();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DialogL2isolationProfile" /> class to edit
        /// a profile.
        /// </summary>
        /// <param name="profile">The old profile.</param>
        public DialogL2isolationProfile(L2IsolationProfile profile)
            : base(profile)
        {
            this.initialize();

            // The model scopes the duplicate-name lookup in validateProfileName.
            this.model = profile.getModel();
            this.comeFrom = profile.getComeFrom();

            // load mac address from profile
            this.setMacAddress(profile.getMACList());

            this.updateButtonState();

            this.txtL2isolationProfile.TextTextBox = profile.getName();
        }

        /// <summary>
        /// Initializes the components, localized texts and layout of the dialog.
        /// </summary>
        private void initialize()
        {
            // This is set before InitializeComponent so the designer's pixel sizes are used as
            // given.
            this.AutoScaleMode = AutoScaleMode.None;
            this.InitializeComponent();

            Resource resource = Resource.getInstance();

            this.Text = resource.getMsg("IDS_DLG_L2ISOLATION_PROF_FORM");
            this.btnOK.Text = resource.getMsg("IDS_DLG_L2ISOLATION_PROF_BTN_OK");
            this.btnCancel.Text = resource.getMsg("IDS_DLG_L2ISOLATION_PROF_BTN_CANCEL");
            this.label1.Text = resource.getMsg("IDS_DLG_L2ISOLATION_PROF_LBL_1");
            this.label2.Text = resource.getMsg("IDS_DLG_L2ISOLATION_PROF_LBL_2");
            // The list buttons and the address column read the MAC filter dialog's texts.
            this.btnRemove.Text = resource.getMsg("IDS_DLG_MACFILTER_PROF_BTN_REMOVE");
            this.btnEdit.Text = resource.getMsg("IDS_DLG_MACFILTER_PROF_BTN_EDIT");
            this.macCol.HeaderText = resource.getMsg("IDS_DLG_MACFILTER_PROF_DGV_MACFILTER_ADDRESS_MAC_COL");

            // fit buttons to their image and text
            this.btnRemove.Width = this.btnRemove.WidthImageText;
            this.btnEdit.Width = this.btnEdit.WidthImageText;

            // align buttons to the right edge of the grid, Edit 4 pixels left of Remove
            this.btnRemove.Location = new System.Drawing.Point(this.dgvMacAddress.Right - this.btnRemove.Width, this.btnRemove.Location.Y);
            this.btnEdit.Location = new System.Drawing.Point(this.btnRemove.Location.X - this.btnEdit.Width - 4, this.btnEdit.Location.Y);

            // widen the dialog when a label runs into what stands beside it: the profile name
            // label into the name box, or the MAC address label into the Edit button. 5 pixels
            // are kept after each label.
            int extraWidth = Math.Max(
                this.label1.Location.X + this.label1.LabelSize.Width + 5 - this.txtL2isolationProfile.Location.X,
                this.label2.Location.X + this.label2.LabelSize.Width + 5 - this.btnEdit.Location.X);
            if (extraWidth > 0)
            {
                // The name box, the grid and the list buttons keep their right edges together;
                // OK and Cancel, anchored to the bottom only, stay centred.
                this.Width += extraWidth;
                this.dgvMacAddress.Width += extraWidth;
                this.txtL2isolationProfile.Location = new System.Drawing.Point(this.txtL2isolationProfile.Location.X + extraWidth, this.txtL2isolationProfile.Location.Y);
                this.btnRemove.Location = new System.Drawing.Point(this.btnRemove.Location.X + extraWidth, this.btnRemove.Location.Y);
                this.btnEdit.Location = new System.Drawing.Point(this.btnEdit.Location.X + extraWidth, this.btnEdit.Location.Y);
            }
        }

        #region Control event handler

        /// <summary>
        /// Handles the Click event of the btnEdit control.
        /// One checked row opens the MAC input dialog; more than one is refused as in the MAC
        /// filter dialog.
        /// </summary>
        /// <param name="sender">Event came from.</param>
        /// <param name="e">Event args</param>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (this.dgvMacAddress.SelectedRows.Count > 1)
            {
                ZACMessageBox.Show(Resource.getInstance().getMsg("IDS_MSG_DLG_MACFILTER_PROF_BTN_EDIT_MESSAGE"),
                    Resource.getInstance().getMsg("IDS_MSG_DLG_MACFILTER_PROF_BTN_EDIT_TITLE"),
                    Resource.getInstance().getMsg("IDS_MSG_DLG_MACFILTER_PROF_BTN_EDIT_CAPTION"),
                    MessageDialogButton.OK, MessageDialogIcon.Exclamation);
            }
            else if (this.dgvMacAddress.SelectedRows.Count == 1)
            {
                new DialogMACInput(this.dgvMacAddress.SelectedRows[0]).ShowDialog();
            }

            this.dgvMacAddress.checkAll(false);
            this.updateButtonState();
        }

        /// <summary>
        /// Handles the Click event of the btnRemove control.
        /// Puts the padding address back in the checked rows.
        /// </summary>
        /// <param name="sender">Event came from.</param>
        /// <param name="e">Event args</param>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (this.dgvMacAddress.SelectedRows.Count > 0 &&
                ZACMessageBox.Show(Resource.getInstance().getMsg("IDS_MSG_DLG_MACFILTER_PROF_BTN_REMOVE_MESSAGE"),
                    Resource.getInstance().getMsg("IDS_MSG_DLG_MACFILTER_PROF_BTN_REMOVE_TITLE"),
                    Resource.getInstance().getMsg("IDS_MSG_DLG_MACFILTER_PROF_BTN_REMOVE_CAPTION"),
                    MessageDialogButton.YesNo, MessageDialogIcon.Exclamation) == MessageDialogResult.Accepted)
            {
                foreach (DataGridViewRow row in this.dgvMacAddress.SelectedRows)
                {
                    row.Cells[2].Value = L2IsolationProfile.MAC_DEFAULT;
                }
            }

            this.dgvMacAddress.checkAll(false);
            this.updateButtonState();
        }

        /// <summary>
        /// Handles the Click event of the btnOK control.
        /// </summary>
        /// <param name="sender">Event came from.</param>
        /// <param name="e">Event args</param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!this.validateProfileName())
            {
                return;
            }

            L2IsolationProfile profile = new L2IsolationProfile();
            profile.setName(this.txtL2isolationProfile.TextTextBox);
            if (!string.IsNullOrEmpty(this.comeFrom))
            {
                profile.setComeFrom(new wrapper.IP(this.comeFrom));
            }

            profile.setMACList(this.getMacAddress());

            this.createdProfile = profile;
            this.Close();
        }

        /// <summary>
        /// Handles the Click event of the btnCancel control.
        /// </summary>
        /// <param name="sender">Event came from.</param>
        /// <param name="e">Event args</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Handles the CellMouseUp event of the dgvMacAddress control: Edit and Remove follow the
        /// checked rows.
        /// </summary>
        /// <param name="sender">Event came from.</param>
        /// <param name="e">Event args</param>
        private void dgvMacAddress_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            this.updateButtonState();
        }

        #endregion

        /// <summary>
        /// Fills the grid from a MAC list. Entries past the 32nd are dropped and a shorter list is
        /// padded to 32 slots.
        /// </summary>
        /// <param name="macList">The addresses joined by the separator.</param>
        private void setMacAddress(string macList)
        {
            string[] macs = macList.Split(new string[] { L2IsolationProfile.MAC_SEPARATOR }, StringSplitOptions.None);
            for (int index = 0; index < L2IsolationProfile.MAC_LIST_SIZE; index++)
            {
                this.dgvMacAddress.Rows.Add(new object[] { false, 0, index < macs.Length ? macs[index] : L2IsolationProfile.MAC_DEFAULT });
            }
        }

        /// <summary>
        /// Gets the addresses of every row, padding included, joined by the separator.
        /// </summary>
        /// <returns><c>string</c></returns>
        private string getMacAddress()
        {
            string[] macs = new string[this.dgvMacAddress.Rows.Count];
            for (int index = 0; index < macs.Length; index++)
            {
                macs[index] = this.dgvMacAddress.Rows[index].Cells[2].Value.ToString();
            }

            return string.Join(L2IsolationProfile.MAC_SEPARATOR, macs);
        }

        /// <summary>
        /// Private method support update button state.
        /// </summary>
        private void updateButtonState()
        {
            bool active = this.dgvMacAddress.SelectedRows.Count > 0;

            this.btnEdit.Enabled = active;
            this.btnRemove.Enabled = active;
        }

        /// <summary>
        /// validate profile name: letters, digits, '_' and '-' only (so not empty), no leading
        /// digit, and not already used in the model unless it is the edited profile's own name.
        /// </summary>
        /// <returns>true if valid otherwise false</returns>
        private bool validateProfileName()
        {
            // check null and blank for input
            if (!UtilCommon.isAlphaNumeric(this.txtL2isolationProfile.TextTextBox))
            {
                ZACMessageBox.Show(Resource.getInstance().getMsg("IDS_MSG_DLG_L2ISOLATION_PROF_BTN_OK_EMPTYPROFILE_MESSAGE"),
                    Resource.getInstance().getMsg("IDS_MSG_DLG_L2ISOLATION_PROF_BTN_OK_EMPTYPROFILE_TITLE"),
                    Resource.getInstance().getMsg("IDS_MSG_DLG_L2ISOLATION_PROF_BTN_OK_EMPTYPROFILE_CAPTION"),
                    MessageDialogButton.OK, MessageDialogIcon.Exclamation);
                this.txtL2isolationProfile.Focus();
                this.txtL2isolationProfile.SelectAll();
                return false;
            }

            // check input does not start with a digit
            if (UtilCommon.isStartWithDigit(this.txtL2isolationProfile.TextTextBox))
            {
                ZACMessageBox.Show(Resource.getInstance().getMsg("IDS_MSG_DLG_L2ISOLATION_PROF_BTN_OK_STARTWITHDIGIT_MESSAGE"),
                    Resource.getInstance().getMsg("IDS_MSG_DLG_L2ISOLATION_PROF_BTN_OK_STARTWITHDIGIT_TITLE"),
                    Resource.getInstance().getMsg("IDS_MSG_DLG_L2ISOLATION_PROF_BTN_OK_STARTWITHDIGIT_CAPTION"),
                    MessageDialogButton.OK, MessageDialogIcon.Exclamation);
                this.txtL2isolationProfile.Focus();
                this.txtL2isolationProfile.SelectAll();
                return false;
            }

            // check profile already existed in this model's list; the edited profile's own name
            // does not count
            if (!this.txtL2isolationProfile.TextTextBox.Equals(this.oldProfileName) &&
                Resource.getInstance().getL2IsolationList().getIndexOf(this.txtL2isolationProfile.TextTextBox, this.model) != -1)
            {
                ZACMessageBox.Show(Resource.getInstance().getMsg("IDS_MSG_DLG_L2ISOLATION_PROF_BTN_OK_EXISTEDPROFILE_MESSAGE"),
                    Resource.getInstance().getMsg("IDS_MSG_DLG_L2ISOLATION_PROF_BTN_OK_EXISTEDPROFILE_TITLE"),
                    Resource.getInstance().getMsg("IDS_MSG_DLG_L2ISOLATION_PROF_BTN_OK_EXISTEDPROFILE_CAPTION"),
                    MessageDialogButton.OK, MessageDialogIcon.Exclamation);
                this.txtL2isolationProfile.Focus();
                this.txtL2isolationProfile.SelectAll();
                return false;
            }

            return true;
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used
        /// </summary>
        /// <param name="disposing">whether disposing any resources or not</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureBox1 = new PictureBox();
            this.btnOK = new CustomButton();
            this.btnCancel = new CustomButton();
            this.label1 = new CustomLabel();
            this.label2 = new CustomLabel();
            this.txtL2isolationProfile = new CustomTextbox();
            this.btnRemove = new CustomUnfocusableButton();
            this.btnEdit = new CustomUnfocusableButton();
            this.dgvMacAddress = new CustomDataGridView();
            this.checkboxMac = new CheckBoxColumn();
            this.order = new OrdinalColumn();
            this.macCol = new TextBoxColumn();
            this.Column1 = new ScrollColumn();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((ISupportInitialize)(this.dgvMacAddress)).BeginInit();
            this.SuspendLayout();

            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = Properties.Resources.logo_top;
            this.pictureBox1.Location = new System.Drawing.Point(27, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 1;

            // 
            // btnOK
            // 
            this.btnOK.Anchor = AnchorStyles.Bottom;
            this.btnOK.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnOK.Location = new System.Drawing.Point(91, 460);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(86, 27);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.Click += this.btnOK_Click;

            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Bottom;
            this.btnCancel.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCancel.Location = new System.Drawing.Point(210, 460);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(86, 27);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += this.btnCancel_Click;

            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.Location = new System.Drawing.Point(26, 63);
            this.label1.Name = "label1";
            this.label1.TabIndex = 4;
            this.label1.Text = "Profile Name :";

            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label2.Location = new System.Drawing.Point(26, 99);
            this.label2.Name = "label2";
            this.label2.TabIndex = 5;
            this.label2.Text = "MAC Addresses :";

            // 
            // txtL2isolationProfile
            // 
            this.txtL2isolationProfile.Location = new System.Drawing.Point(135, 58);
            this.txtL2isolationProfile.MaxLength = 31;
            this.txtL2isolationProfile.Name = "txtL2isolationProfile";
            this.txtL2isolationProfile.Size = new System.Drawing.Size(222, 24);
            this.txtL2isolationProfile.TabIndex = 6;

            // 
            // btnRemove
            // 
            this.btnRemove.BackColor = System.Drawing.Color.Transparent;
            this.btnRemove.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnRemove.Image = Properties.Resources.icon_remove;
            this.btnRemove.ImageActive = Properties.Resources.icon_remove;
            this.btnRemove.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.btnRemove.ImageHover = Properties.Resources.icon_remove_hover;
            this.btnRemove.ImageInactive = Properties.Resources.icon_remove_gray;
            this.btnRemove.Location = new System.Drawing.Point(283, 92);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(74, 27);
            this.btnRemove.TabIndex = 7;
            this.btnRemove.TabStop = false;
            this.btnRemove.Text = "Remove";
            this.btnRemove.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnRemove.Click += this.btnRemove_Click;

            // 
            // btnEdit
            // 
            this.btnEdit.BackColor = System.Drawing.Color.Transparent;
            this.btnEdit.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnEdit.Image = Properties.Resources.icon_edit;
            this.btnEdit.ImageActive = Properties.Resources.icon_edit;
            this.btnEdit.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.btnEdit.ImageHover = Properties.Resources.icon_edit_hover;
            this.btnEdit.ImageInactive = Properties.Resources.icon_edit_gray;
            this.btnEdit.Location = new System.Drawing.Point(222, 92);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(57, 27);
            this.btnEdit.TabIndex = 8;
            this.btnEdit.TabStop = false;
            this.btnEdit.Text = "Edit";
            this.btnEdit.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnEdit.Click += this.btnEdit_Click;

            // 
            // dgvMacAddress
            // 
            this.dgvMacAddress.ColumnHeadersHeight = 34;
            this.dgvMacAddress.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvMacAddress.Columns.AddRange(new DataGridViewColumn[] { this.checkboxMac, this.order, this.macCol, this.Column1 });
            this.dgvMacAddress.Location = new System.Drawing.Point(27, 124);
            this.dgvMacAddress.Name = "dgvMacAddress";
            this.dgvMacAddress.Size = new System.Drawing.Size(330, 308);
            this.dgvMacAddress.TabIndex = 9;
            this.dgvMacAddress.CellMouseUp += this.dgvMacAddress_CellMouseUp;

            // 
            // order
            // 
            this.order.HeaderText = "#";

            // 
            // macCol
            // 
            this.macCol.HeaderText = "MAC Address";

            // 
            // DialogL2isolationProfile
            // 
            this.ClientSize = new System.Drawing.Size(384, 500);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtL2isolationProfile);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.dgvMacAddress);
            this.Name = "DialogL2isolationProfile";
            this.ShowButtonPanel = true;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "L2 Isolation Profile";
            this.Controls.SetChildIndex(this.dgvMacAddress, 0);
            this.Controls.SetChildIndex(this.btnEdit, 0);
            this.Controls.SetChildIndex(this.btnRemove, 0);
            this.Controls.SetChildIndex(this.txtL2isolationProfile, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex(this.pictureBox1, 0);
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            ((ISupportInitialize)(this.dgvMacAddress)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Components
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// private class PictureBox1
        /// </summary>
        private PictureBox pictureBox1;

        /// <summary>
        /// private class CustomButton - OK
        /// </summary>
        private CustomButton btnOK;

        /// <summary>
        /// private class CustomButton - Cancel
        /// </summary>
        private CustomButton btnCancel;

        /// <summary>
        /// private class CustomLabel1
        /// </summary>
        private CustomLabel label1;

        /// <summary>
        /// private class CustomLabel2
        /// </summary>
        private CustomLabel label2;

        /// <summary>
        /// private class CustomTextBox
        /// </summary>
        private CustomTextbox txtL2isolationProfile;

        /// <summary>
        /// private class CustomButton : remove
        /// </summary>
        private CustomUnfocusableButton btnRemove;

        /// <summary>
        /// private class CustomButton : edit
        /// </summary>
        private CustomUnfocusableButton btnEdit;

        /// <summary>
        /// private class CustomDataGridView
        /// </summary>
        private CustomDataGridView dgvMacAddress;

        /// <summary>
        /// private class DataGridViewCheckBoxColumn
        /// </summary>
        private CheckBoxColumn checkboxMac;

        /// <summary>
        /// private class DataGridViewTextBoxColumn: order
        /// </summary>
        private OrdinalColumn order;

        /// <summary>
        /// private class DataGridViewTextBoxColumn: mac
        /// </summary>
        private TextBoxColumn macCol;

        /// <summary>
        /// Column1 object.
        /// </summary>
        private ScrollColumn Column1;

        #endregion
    }
}
