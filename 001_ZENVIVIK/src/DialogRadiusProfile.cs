namespace ZENVIVIK
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// Creates or edits a RADIUS profile of one model: a primary and a secondary server, each with
    /// an active flag, an address, a port and a shared secret. createdProfile is set when OK passes
    /// every check.
    /// </summary>
    internal class DialogRadiusProfile : ProfileDialog<RADIUSProfile>
    {
        private const string MSG = "IDS_MSG_DLG_RADIUS_PROF_BTN_OK_";

        private string model;
        private string comeFrom;
        private CustomTextbox txtName;

        /// <summary>
        /// Index 0 is the primary server, index 1 the secondary.
        /// </summary>
        private CustomCheckbox[] chkActive = new CustomCheckbox[2];
        private CustomTextbox[] txtAddress = new CustomTextbox[2];
        private CustomTextbox[] txtPort = new CustomTextbox[2];
        private CustomTextbox[] txtSecret = new CustomTextbox[2];

        public DialogRadiusProfile(string model)
            : base()
        {
            this.model = model;
            this.initialize();
            // A new profile shows the defaults of RADIUSProfile.
            this.show(new RADIUSProfile());
            this.txtName.TextTextBox = string.Empty;
        }

        public DialogRadiusProfile(RADIUSProfile profile)
            : base(profile)
        {
            this.model = profile.getModel();
            this.comeFrom = profile.getComeFrom();
            this.initialize();
            this.show(profile);
        }

        private void initialize()
        {
            ProfileDialogLayout.setUp(this, "IDS_DLG_RADIUS_PROF_", 404, 470, this.btnOK_Click);
            ProfileDialogLayout.label(this, "IDS_DLG_RADIUS_PROF_LBL_1", 27, 61);
            this.txtName = ProfileDialogLayout.textbox(this, 170, 56, 207, 31);

            // The two server groups share one layout; only the group title differs.
            for (int i = 0; i < 2; i++)
            {
                CustomGroupBox group = new CustomGroupBox();
                group.GroupName = Resource.getInstance().getMsg(i == 0 ? "IDS_DLG_RADIUS_PROF_GRP_PRIMARY" : "IDS_DLG_RADIUS_PROF_GRP_SECONDARY");
                group.Location = new System.Drawing.Point(27, 95 + i * 155);
                group.Size = new System.Drawing.Size(350, 145);
                this.Controls.Add(group);

                this.chkActive[i] = ProfileDialogLayout.checkbox(group, "IDS_DLG_RADIUS_PROF_LBL_2", 12, 28);
                ProfileDialogLayout.label(group, "IDS_DLG_RADIUS_PROF_LBL_3", 12, 59);
                ProfileDialogLayout.label(group, "IDS_DLG_RADIUS_PROF_LBL_4", 12, 87);
                ProfileDialogLayout.label(group, "IDS_DLG_RADIUS_PROF_LBL_5", 12, 115);
                this.txtAddress[i] = ProfileDialogLayout.textbox(group, 143, 54, 195, 15);
                this.txtPort[i] = ProfileDialogLayout.numberbox(group, 143, 82, 195, 5);
                this.txtSecret[i] = ProfileDialogLayout.textbox(group, 143, 110, 195, RADIUSProfile.SECRET_STRING_LENGTH_MAX);
            }
        }

        private void show(RADIUSProfile profile)
        {
            this.txtName.TextTextBox = profile.getName();
            this.chkActive[0].Checked = profile.getActivePrimaryServer();
            this.txtAddress[0].TextTextBox = profile.getPrimaryServerAddress();
            this.txtPort[0].TextTextBox = profile.getPrimaryAuthPort().ToString();
            this.txtSecret[0].TextTextBox = profile.getPrimarySecret();
            this.chkActive[1].Checked = profile.getActiveSecondaryServer();
            this.txtAddress[1].TextTextBox = profile.getSecondaryServerAddress();
            this.txtPort[1].TextTextBox = profile.getSecondaryAuthPort().ToString();
            this.txtSecret[1].TextTextBox = profile.getSecondarySecret();
        }

        /// <summary>
        /// Checks run in field order and stop at the first refusal, leaving the dialog open: the
        /// name, then for each server its address (through wrapper.IP) and its port (1 to 65535).
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!ProfileDialogLayout.validateName(MSG, this.txtName, Resource.getInstance().getRADIUSList(), this.model, this.oldProfileName))
            {
                return;
            }

            RADIUSProfile profile = new RADIUSProfile();
            profile.setName(this.txtName.TextTextBox);
            if (!string.IsNullOrEmpty(this.comeFrom))
            {
                profile.setComeFrom(new wrapper.IP(this.comeFrom));
            }

            if (!ProfileDialogLayout.apply(() => profile.setPrimaryServerAddress(new wrapper.IP(this.txtAddress[0].TextTextBox.Trim())), MSG + "ADDRESS", this.txtAddress[0])
                || !ProfileDialogLayout.apply(() => profile.setPrimaryAuthPort(int.Parse(this.txtPort[0].TextTextBox)), MSG + "PORT", this.txtPort[0])
                || !ProfileDialogLayout.apply(() => profile.setSecondaryServerAddress(new wrapper.IP(this.txtAddress[1].TextTextBox.Trim())), MSG + "ADDRESS", this.txtAddress[1])
                || !ProfileDialogLayout.apply(() => profile.setSecondaryAuthPort(int.Parse(this.txtPort[1].TextTextBox)), MSG + "PORT", this.txtPort[1]))
            {
                return;
            }

            // The secret boxes hold at most 64 characters; an empty one is stored empty and read
            // back as the default secret.
            profile.setActivePrimaryServer(this.chkActive[0].Checked);
            profile.setPrimarySecret(this.txtSecret[0].TextTextBox);
            profile.setActiveSecondaryServer(this.chkActive[1].Checked);
            profile.setSecondarySecret(this.txtSecret[1].TextTextBox);

            this.createdProfile = profile;
            this.Close();
        }
    }
}
