namespace ZENVIVIK
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Creates or edits an L2 isolation profile: a name and a list of 32 MAC addresses, shown in
    /// a grid laid out like the MAC filter dialog's (check box, order, address). Edit opens
    /// DialogMACInput on the checked row; Remove puts the padding address back.
    /// </summary>
    internal class DialogL2isolationProfile : ProfileDialog<L2IsolationProfile>
    {
        private const string MSG = "IDS_MSG_DLG_L2ISOLATION_PROF_BTN_OK_";

        private string model;
        private string comeFrom;
        private CustomTextbox txtName;
        private CustomDataGridView dgvMacAddress;
        private CustomUnfocusableButton btnEdit;
        private CustomUnfocusableButton btnRemove;

        public DialogL2isolationProfile(string model)
            : base()
        {
            this.model = model;
            this.initialize(new L2IsolationProfile().getMACList());
        }

        public DialogL2isolationProfile(L2IsolationProfile profile)
            : base(profile)
        {
            this.model = profile.getModel();
            this.comeFrom = profile.getComeFrom();
            this.initialize(profile.getMACList());
            this.txtName.TextTextBox = profile.getName();
        }

        private void initialize(string macList)
        {
            Resource resource = Resource.getInstance();
            ProfileDialogLayout.setUp(this, "IDS_DLG_L2ISOLATION_PROF_", 384, 500, this.btnOK_Click);
            ProfileDialogLayout.label(this, "IDS_DLG_L2ISOLATION_PROF_LBL_1", 26, 63);
            ProfileDialogLayout.label(this, "IDS_DLG_L2ISOLATION_PROF_LBL_2", 26, 99);
            this.txtName = ProfileDialogLayout.textbox(this, 135, 58, 222, 31);

            this.btnRemove = this.listButton(resource.getMsg("IDS_DLG_MACFILTER_PROF_BTN_REMOVE"), Properties.Resources.icon_remove,
                Properties.Resources.icon_remove_hover, Properties.Resources.icon_remove_gray, 357, this.btnRemove_Click);
            this.btnEdit = this.listButton(resource.getMsg("IDS_DLG_MACFILTER_PROF_BTN_EDIT"), Properties.Resources.icon_edit,
                Properties.Resources.icon_edit_hover, Properties.Resources.icon_edit_gray, this.btnRemove.Left - 4, this.btnEdit_Click);

            this.dgvMacAddress = new CustomDataGridView();
            this.dgvMacAddress.ColumnHeadersHeight = 34;
            this.dgvMacAddress.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            TextBoxColumn macCol = new TextBoxColumn();
            macCol.HeaderText = resource.getMsg("IDS_DLG_MACFILTER_PROF_DGV_MACFILTER_ADDRESS_MAC_COL");
            OrdinalColumn order = new OrdinalColumn();
            order.HeaderText = "#";
            this.dgvMacAddress.Columns.AddRange(new DataGridViewColumn[] { new CheckBoxColumn(), order, macCol, new ScrollColumn() });
            this.dgvMacAddress.Location = new Point(27, 124);
            this.dgvMacAddress.Size = new Size(330, 308);
            this.dgvMacAddress.CellMouseUp += (sender, e) => this.updateButtonState();
            this.Controls.Add(this.dgvMacAddress);

            // Entries past the 32nd are dropped and a shorter list is padded to 32 slots.
            string[] macs = macList.Split(new string[] { L2IsolationProfile.MAC_SEPARATOR }, StringSplitOptions.None);
            for (int index = 0; index < L2IsolationProfile.MAC_LIST_SIZE; index++)
            {
                this.dgvMacAddress.Rows.Add(new object[] { false, 0, index < macs.Length ? macs[index] : L2IsolationProfile.MAC_DEFAULT });
            }

            this.updateButtonState();
        }

        /// <summary>
        /// An icon button of the list, placed with its right edge at right on the label's line.
        /// </summary>
        private CustomUnfocusableButton listButton(string text, Image image, Image hover, Image gray, int right, EventHandler click)
        {
            CustomUnfocusableButton button = new CustomUnfocusableButton();
            button.Font = new Font("Arial", 11F, FontStyle.Regular, GraphicsUnit.Pixel);
            button.BackColor = Color.Transparent;
            button.Text = text;
            button.Image = image;
            button.ImageActive = image;
            button.ImageHover = hover;
            button.ImageInactive = gray;
            button.ImageAlign = ContentAlignment.BottomLeft;
            button.TextImageRelation = TextImageRelation.ImageBeforeText;
            button.TabStop = false;
            button.Height = 27;
            this.Controls.Add(button);
            button.Width = button.WidthImageText;
            button.Location = new Point(right - button.Width, 92);
            button.Click += click;
            return button;
        }

        private void updateButtonState()
        {
            bool active = this.dgvMacAddress.SelectedRows.Count > 0;
            this.btnEdit.Enabled = active;
            this.btnRemove.Enabled = active;
        }

        /// <summary>
        /// One checked row opens the MAC input dialog; more than one is refused as in the MAC filter
        /// dialog.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (this.dgvMacAddress.SelectedRows.Count > 1)
            {
                ProfileDialogLayout.refuse("IDS_MSG_DLG_MACFILTER_PROF_BTN_EDIT", null);
            }
            else if (this.dgvMacAddress.SelectedRows.Count == 1)
            {
                new DialogMACInput(this.dgvMacAddress.SelectedRows[0]).ShowDialog();
            }

            this.dgvMacAddress.checkAll(false);
            this.updateButtonState();
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            Resource resource = Resource.getInstance();
            if (this.dgvMacAddress.SelectedRows.Count > 0 &&
                ZACMessageBox.Show(resource.getMsg("IDS_MSG_DLG_MACFILTER_PROF_BTN_REMOVE_MESSAGE"),
                    resource.getMsg("IDS_MSG_DLG_MACFILTER_PROF_BTN_REMOVE_TITLE"),
                    resource.getMsg("IDS_MSG_DLG_MACFILTER_PROF_BTN_REMOVE_CAPTION"),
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

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!ProfileDialogLayout.validateName(MSG, this.txtName, Resource.getInstance().getL2IsolationList(), this.model, this.oldProfileName))
            {
                return;
            }

            L2IsolationProfile profile = new L2IsolationProfile();
            profile.setName(this.txtName.TextTextBox);
            if (!string.IsNullOrEmpty(this.comeFrom))
            {
                profile.setComeFrom(new wrapper.IP(this.comeFrom));
            }

            string[] macs = new string[this.dgvMacAddress.Rows.Count];
            for (int index = 0; index < macs.Length; index++)
            {
                macs[index] = this.dgvMacAddress.Rows[index].Cells[2].Value.ToString();
            }
            profile.setMACList(string.Join(L2IsolationProfile.MAC_SEPARATOR, macs));

            this.createdProfile = profile;
            this.Close();
        }
    }
}
