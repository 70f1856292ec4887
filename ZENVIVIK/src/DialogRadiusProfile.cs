/*
 * Shows a RADIUS profile in two server groups, checks the fields on OK and, when every check
 * passes, builds a fresh RADIUSProfile from them into createdProfile before closing. Each
 * constructor calls initialize first, because it creates the controls that setProfile and the
 * later assignments write to. The name check compares against oldProfileName from the base class,
 * so only the edit constructor lets an unchanged name through. The port boxes share one key filter
 * that drops all but digits and control keys. Cancel closes without setting createdProfile.
 */
namespace ZENVIVIK
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// Creates or edits a RADIUS profile of one model: a primary and a secondary server, each with
    /// an active flag, an address, a port and a shared secret. createdProfile is set when OK passes
    /// every check.
    /// </summary>
    internal class DialogRadiusProfile : ProfileDialog<RADIUSProfile>
    {
        /// <summary>
        /// The model name; it scopes the duplicate-name lookup.
        /// </summary>
        private string model;

        /// <summary>
        /// The come from of an edited profile; null for a new profile.
        /// </summary>
        private string comeFrom;

        /// <summary>
        /// Initializes a new instance of the <see cref="DialogRadiusProfile" /> class for a new
        /// profile, which shows the defaults of RADIUSProfile and an empty name.
        /// </summary>
        /// <param name="model">Relevant model name</param>
        public DialogRadiusProfile(string model)
            : base()
        {
            // Must come first: until InitializeComponent runs, every control field is null and
            // setProfile would fail on the first box.
            this.initialize();

            this.model = model;

            // A default RADIUSProfile fills both server groups. The name box is then blanked, so a
            // new profile is refused by the name check until the user types a name.
            this.setProfile(new RADIUSProfile());
            this.txtRadiusProfile.TextTextBox = string.Empty;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DialogRadiusProfile" /> class for editing
        /// an existing profile.
        /// </summary>
        /// <param name="profile">The old profile.</param>
        public DialogRadiusProfile(RADIUSProfile profile)
            : base(profile)
        {
            // Same order as the other constructor: build the controls, then fill them.
            this.initialize();

            // The model comes from the edited profile, so the duplicate lookup stays within that
            // profile's model.
            this.model = profile.getModel();
            // No control shows the come-from value. It is kept here and copied onto the rebuilt
            // profile on OK, so it survives the edit.
            this.comeFrom = profile.getComeFrom();

            this.setProfile(profile);
        }

        /// <summary>
        /// Initializes the components, localized texts and layout of the dialog.
        /// </summary>
        private void initialize()
        {
            // Set before InitializeComponent so the designer pixel sizes are not rescaled.
            this.AutoScaleMode = AutoScaleMode.None;
            // The designer assigns English texts. The localized assignments that follow overwrite
            // them.
            this.InitializeComponent();

            Resource resource = Resource.getInstance();

            // Localized texts are assigned before the measuring below, since LabelSize depends on
            // the text. Both server groups use the same label texts.
            this.btnOK.Text = resource.getMsg("IDS_DLG_RADIUS_PROF_BTN_OK");
            this.btnCancel.Text = resource.getMsg("IDS_DLG_RADIUS_PROF_BTN_CANCEL");
            this.label1.Text = resource.getMsg("IDS_DLG_RADIUS_PROF_LBL_1");
            this.grpPrimary.GroupName = resource.getMsg("IDS_DLG_RADIUS_PROF_GRP_PRIMARY");
            this.label2.Text = resource.getMsg("IDS_DLG_RADIUS_PROF_LBL_2");
            this.label3.Text = resource.getMsg("IDS_DLG_RADIUS_PROF_LBL_3");
            this.label4.Text = resource.getMsg("IDS_DLG_RADIUS_PROF_LBL_4");
            this.label5.Text = resource.getMsg("IDS_DLG_RADIUS_PROF_LBL_5");
            this.grpSecondary.GroupName = resource.getMsg("IDS_DLG_RADIUS_PROF_GRP_SECONDARY");
            this.label6.Text = resource.getMsg("IDS_DLG_RADIUS_PROF_LBL_2");
            this.label7.Text = resource.getMsg("IDS_DLG_RADIUS_PROF_LBL_3");
            this.label8.Text = resource.getMsg("IDS_DLG_RADIUS_PROF_LBL_4");
            this.label9.Text = resource.getMsg("IDS_DLG_RADIUS_PROF_LBL_5");
            this.Text = resource.getMsg("IDS_DLG_RADIUS_PROF_FORM");

            // Widens the form so a label keeps a 5 px gap before its field. The fields are
            // anchored Top|Right and the groups Top|Left|Right, so they follow the new width.
            // Example: label1 at X=27 and 150 wide ends at 182 > 170, so Width grows by 12.
            if ((this.label1.Location.X + this.label1.LabelSize.Width + 5) > this.txtRadiusProfile.Location.X)
            {
                this.Width += (this.label1.Location.X + this.label1.LabelSize.Width + 5) - this.txtRadiusProfile.Location.X;
            }

            // Takes the widest of the address, port and secret labels. Only the primary group is
            // measured. The secondary labels use the same text keys and the same positions inside
            // their group, so the same width covers them.
            int longLabelSize = (this.label3.LabelSize.Width > this.label4.LabelSize.Width) ? this.label3.LabelSize.Width : this.label4.LabelSize.Width;
            longLabelSize = (longLabelSize > this.label5.LabelSize.Width) ? longLabelSize : this.label5.LabelSize.Width;
            // Positions here are inside the group box. Example: label3 at X=12 with a widest label
            // of 140 ends at 157, past the fields at 143, so the form grows by 14.
            if ((this.label3.Location.X + longLabelSize + 5) > this.txtPrimaryAddress.Location.X)
            {
                // This adds to any widening from the name row. The groups stretch with the form,
                // and their right-anchored fields move right by the same amount.
                this.Width += (this.label3.Location.X + longLabelSize + 5) - this.txtPrimaryAddress.Location.X;
            }
        }

        /// <summary>
        /// Fills the controls from a profile.
        /// </summary>
        /// <param name="profile">The profile shown.</param>
        private void setProfile(RADIUSProfile profile)
        {
            // Each box gets the profile's value as is. Ports are written as decimal text, and
            // validateAuthPort parses that text back on OK.
            this.txtRadiusProfile.TextTextBox = profile.getName();

            this.chkPrimaryActive.Checked = profile.getActivePrimaryServer();
            this.txtPrimaryAddress.TextTextBox = profile.getPrimaryServerAddress();
            this.txtPrimaryPort.TextTextBox = profile.getPrimaryAuthPort().ToString();
            this.txtPrimarySecret.TextTextBox = profile.getPrimarySecret();

            this.chkSecondaryActive.Checked = profile.getActiveSecondaryServer();
            this.txtSecondaryAddress.TextTextBox = profile.getSecondaryServerAddress();
            this.txtSecondaryPort.TextTextBox = profile.getSecondaryAuthPort().ToString();
            this.txtSecondarySecret.TextTextBox = profile.getSecondarySecret();
        }

        /// <summary>
        /// The name rules of the sibling dialogs, checked in their order: letters, digits, '_' and
        /// '-' only (so not empty), no leading digit, and not already used in the model unless it
        /// is the edited profile's own name.
        /// </summary>
        private bool validateProfileName()
        {
            Resource resource = Resource.getInstance();

            // Each refusal below shows its own message, then focuses and selects the name box so
            // the user can retype it. The false result stops the check chain in btnOK_Click.
            if (!UtilCommon.isAlphaNumeric(this.txtRadiusProfile.TextTextBox))
            {
                ZACMessageBox.Show(resource.getMsg("IDS_MSG_DLG_RADIUS_PROF_BTN_OK_EMPTYPROFILE_MESSAGE"), resource.getMsg("IDS_MSG_DLG_RADIUS_PROF_BTN_OK_EMPTYPROFILE_TITLE"),
                    resource.getMsg("IDS_MSG_DLG_RADIUS_PROF_BTN_OK_EMPTYPROFILE_CAPTION"), MessageDialogButton.OK, MessageDialogIcon.Exclamation);
                this.txtRadiusProfile.Focus();
                this.txtRadiusProfile.SelectAll();
                return false;
            }

            if (UtilCommon.isStartWithDigit(this.txtRadiusProfile.TextTextBox))
            {
                ZACMessageBox.Show(resource.getMsg("IDS_MSG_DLG_RADIUS_PROF_BTN_OK_STARTWITHDIGIT_MESSAGE"), resource.getMsg("IDS_MSG_DLG_RADIUS_PROF_BTN_OK_STARTWITHDIGIT_TITLE"),
                    resource.getMsg("IDS_MSG_DLG_RADIUS_PROF_BTN_OK_STARTWITHDIGIT_CAPTION"), MessageDialogButton.OK, MessageDialogIcon.Exclamation);
                this.txtRadiusProfile.Focus();
                this.txtRadiusProfile.SelectAll();
                return false;
            }

            // The duplicate check is skipped when the name is unchanged, so editing a profile does
            // not collide with itself.
            if (!this.txtRadiusProfile.TextTextBox.Equals(this.oldProfileName) &&
                resource.getRADIUSList().getIndexOf(this.txtRadiusProfile.TextTextBox, this.model) != -1)
            {
                // The lookup found the name in this model's RADIUS list, and it differs from the
                // name the dialog opened with.
                ZACMessageBox.Show(resource.getMsg("IDS_MSG_DLG_RADIUS_PROF_BTN_OK_EXISTEDPROFILE_MESSAGE"), resource.getMsg("IDS_MSG_DLG_RADIUS_PROF_BTN_OK_EXISTEDPROFILE_TITLE"),
                    resource.getMsg("IDS_MSG_DLG_RADIUS_PROF_BTN_OK_EXISTEDPROFILE_CAPTION"), MessageDialogButton.OK, MessageDialogIcon.Exclamation);
                this.txtRadiusProfile.Focus();
                this.txtRadiusProfile.SelectAll();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Accepts what wrapper.IP takes, a dotted IPv4 address, after trimming. Used for both
        /// servers.
        /// </summary>
        /// <param name="txtAddress">txtPrimaryAddress or txtSecondaryAddress.</param>
        private bool validateServerAddress(CustomTextbox txtAddress)
        {
            try
            {
                // The IP object is built only to see whether construction throws. It is discarded,
                // and any exception type counts as a refusal.
                new wrapper.IP(txtAddress.TextTextBox.Trim());
                return true;
            }
            catch (Exception)
            {
                Resource resource = Resource.getInstance();
                ZACMessageBox.Show(resource.getMsg("IDS_MSG_DLG_RADIUS_PROF_BTN_OK_ADDRESS_MESSAGE"), resource.getMsg("IDS_MSG_DLG_RADIUS_PROF_BTN_OK_ADDRESS_TITLE"),
                    resource.getMsg("IDS_MSG_DLG_RADIUS_PROF_BTN_OK_ADDRESS_CAPTION"), MessageDialogButton.OK, MessageDialogIcon.Exclamation);
                txtAddress.Focus();
                txtAddress.SelectAll();
                return false;
            }
        }

        /// <summary>
        /// Accepts 1 to 65535, the range of RADIUSProfile. An empty box fails. Used for both
        /// servers.
        /// </summary>
        /// <param name="txtPort">txtPrimaryPort or txtSecondaryPort.</param>
        private bool validateAuthPort(CustomTextbox txtPort)
        {
            int port;
            // TryParse fails on empty or non-numeric text and on values beyond Int32, and the
            // range test follows. Example: the five-digit box allows 70000, which parses but is
            // above the maximum, so it is refused.
            if (!Int32.TryParse(txtPort.TextTextBox, out port) ||
                port < RADIUSProfile.PORT_MINIMUM || port > RADIUSProfile.PORT_MAXIMUM)
            {
                Resource resource = Resource.getInstance();
                ZACMessageBox.Show(resource.getMsg("IDS_MSG_DLG_RADIUS_PROF_BTN_OK_PORT_MESSAGE"), resource.getMsg("IDS_MSG_DLG_RADIUS_PROF_BTN_OK_PORT_TITLE"),
                    resource.getMsg("IDS_MSG_DLG_RADIUS_PROF_BTN_OK_PORT_CAPTION"), MessageDialogButton.OK, MessageDialogIcon.Exclamation);
                txtPort.Focus();
                txtPort.SelectAll();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Checks run in field order and stop at the first refusal, leaving the dialog open: the
        /// name, then for each server its address and its port.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // The || chain short-circuits. After the first refusal no later check runs, so only
            // one message appears per click.
            if (!this.validateProfileName()
                || !this.validateServerAddress(this.txtPrimaryAddress)
                || !this.validateAuthPort(this.txtPrimaryPort)
                || !this.validateServerAddress(this.txtSecondaryAddress)
                || !this.validateAuthPort(this.txtSecondaryPort))
            {
                return;
            }

            // The dialog fills a new object and never changes the profile it was opened with. A
            // refusal or Cancel therefore leaves the original untouched.
            RADIUSProfile profile = new RADIUSProfile();
            profile.setName(this.txtRadiusProfile.TextTextBox);
            // comeFrom is null for a new profile, so this step is skipped. An edited profile's
            // value is parsed back into wrapper.IP.
            if (!string.IsNullOrEmpty(this.comeFrom))
            {
                profile.setComeFrom(new wrapper.IP(this.comeFrom));
            }

            // The texts parse because the validators just accepted them.
            profile.setActivePrimaryServer(this.chkPrimaryActive.Checked);
            // This is the same trimmed text that validateServerAddress accepted, so this
            // construction matches the one that passed.
            profile.setPrimaryServerAddress(new wrapper.IP(this.txtPrimaryAddress.TextTextBox.Trim()));
            profile.setPrimaryAuthPort(Convert.ToInt32(this.txtPrimaryPort.TextTextBox));
            // The secret boxes hold at most 64 characters; an empty one is stored empty and read
            // back as the default secret.
            profile.setPrimarySecret(this.txtPrimarySecret.TextTextBox);

            // The secondary server is filled in the same order as the primary.
            profile.setActiveSecondaryServer(this.chkSecondaryActive.Checked);
            profile.setSecondaryServerAddress(new wrapper.IP(this.txtSecondaryAddress.TextTextBox.Trim()));
            profile.setSecondaryAuthPort(Convert.ToInt32(this.txtSecondaryPort.TextTextBox));
            profile.setSecondarySecret(this.txtSecondarySecret.TextTextBox);

            // createdProfile is assigned only here, so Cancel or a refused OK leaves it unset.
            this.createdProfile = profile;
            this.Close();
        }

        /// <summary>
        /// Closes without touching createdProfile.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void handleKeyPressEvent(object sender, KeyPressEventArgs e)
        {
            // Marking the event handled drops the key, so only digits and control keys such as
            // Backspace reach the port boxes.
            if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the component container when one exists, then lets the base form release
            // its own resources.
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
            this.label1 = new CustomLabel();
            this.txtRadiusProfile = new CustomTextbox();
            this.grpPrimary = new CustomGroupBox();
            this.chkPrimaryActive = new CustomCheckbox();
            this.label2 = new CustomLabel();
            this.label3 = new CustomLabel();
            this.label4 = new CustomLabel();
            this.label5 = new CustomLabel();
            this.txtPrimaryAddress = new CustomTextbox();
            this.txtPrimaryPort = new CustomTextbox();
            this.txtPrimarySecret = new CustomTextbox();
            this.grpSecondary = new CustomGroupBox();
            this.chkSecondaryActive = new CustomCheckbox();
            this.label6 = new CustomLabel();
            this.label7 = new CustomLabel();
            this.label8 = new CustomLabel();
            this.label9 = new CustomLabel();
            this.txtSecondaryAddress = new CustomTextbox();
            this.txtSecondaryPort = new CustomTextbox();
            this.txtSecondarySecret = new CustomTextbox();
            this.btnOK = new CustomButton();
            this.btnCancel = new CustomButton();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.grpPrimary.SuspendLayout();
            this.grpSecondary.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = Properties.Resources.logo_top;
            this.pictureBox1.Location = new System.Drawing.Point(27, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.Location = new System.Drawing.Point(27, 61);
            this.label1.Name = "label1";
            this.label1.Text = "Profile Name :";
            // 
            // txtRadiusProfile
            // 
            this.txtRadiusProfile.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.txtRadiusProfile.Location = new System.Drawing.Point(170, 56);
            this.txtRadiusProfile.MaxLength = 31;
            this.txtRadiusProfile.Name = "txtRadiusProfile";
            this.txtRadiusProfile.Size = new System.Drawing.Size(207, 24);
            this.txtRadiusProfile.TabIndex = 1;
            // 
            // grpPrimary
            // 
            this.grpPrimary.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.grpPrimary.Controls.Add(this.chkPrimaryActive);
            this.grpPrimary.Controls.Add(this.label2);
            this.grpPrimary.Controls.Add(this.label3);
            this.grpPrimary.Controls.Add(this.label4);
            this.grpPrimary.Controls.Add(this.label5);
            this.grpPrimary.Controls.Add(this.txtPrimaryAddress);
            this.grpPrimary.Controls.Add(this.txtPrimaryPort);
            this.grpPrimary.Controls.Add(this.txtPrimarySecret);
            this.grpPrimary.GroupName = "Primary Server";
            this.grpPrimary.Location = new System.Drawing.Point(27, 95);
            this.grpPrimary.Name = "grpPrimary";
            this.grpPrimary.Size = new System.Drawing.Size(350, 145);
            this.grpPrimary.TabIndex = 2;
            // 
            // chkPrimaryActive
            // 
            this.chkPrimaryActive.Location = new System.Drawing.Point(12, 28);
            this.chkPrimaryActive.Name = "chkPrimaryActive";
            this.chkPrimaryActive.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label2.Location = new System.Drawing.Point(31, 29);
            this.label2.Name = "label2";
            this.label2.Text = "Active";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label3.Location = new System.Drawing.Point(12, 59);
            this.label3.Name = "label3";
            this.label3.Text = "Server Address :";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label4.Location = new System.Drawing.Point(12, 87);
            this.label4.Name = "label4";
            this.label4.Text = "Port :";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label5.Location = new System.Drawing.Point(12, 115);
            this.label5.Name = "label5";
            this.label5.Text = "Shared Secret :";
            // 
            // txtPrimaryAddress
            // 
            this.txtPrimaryAddress.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.txtPrimaryAddress.Location = new System.Drawing.Point(143, 54);
            this.txtPrimaryAddress.MaxLength = 15;
            this.txtPrimaryAddress.Name = "txtPrimaryAddress";
            this.txtPrimaryAddress.Size = new System.Drawing.Size(195, 24);
            this.txtPrimaryAddress.TabIndex = 1;
            // 
            // txtPrimaryPort
            // 
            this.txtPrimaryPort.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.txtPrimaryPort.Location = new System.Drawing.Point(143, 82);
            this.txtPrimaryPort.MaxLength = 5;
            this.txtPrimaryPort.Name = "txtPrimaryPort";
            this.txtPrimaryPort.Size = new System.Drawing.Size(195, 24);
            this.txtPrimaryPort.TabIndex = 2;
            this.txtPrimaryPort.KeyPress += new KeyPressEventHandler(this.handleKeyPressEvent);
            // 
            // txtPrimarySecret
            // 
            this.txtPrimarySecret.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.txtPrimarySecret.Location = new System.Drawing.Point(143, 110);
            this.txtPrimarySecret.MaxLength = RADIUSProfile.SECRET_STRING_LENGTH_MAX;
            this.txtPrimarySecret.Name = "txtPrimarySecret";
            this.txtPrimarySecret.Size = new System.Drawing.Size(195, 24);
            this.txtPrimarySecret.TabIndex = 3;
            // 
            // grpSecondary
            // 
            this.grpSecondary.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.grpSecondary.Controls.Add(this.chkSecondaryActive);
            this.grpSecondary.Controls.Add(this.label6);
            this.grpSecondary.Controls.Add(this.label7);
            this.grpSecondary.Controls.Add(this.label8);
            this.grpSecondary.Controls.Add(this.label9);
            this.grpSecondary.Controls.Add(this.txtSecondaryAddress);
            this.grpSecondary.Controls.Add(this.txtSecondaryPort);
            this.grpSecondary.Controls.Add(this.txtSecondarySecret);
            this.grpSecondary.GroupName = "Secondary Server";
            this.grpSecondary.Location = new System.Drawing.Point(27, 250);
            this.grpSecondary.Name = "grpSecondary";
            this.grpSecondary.Size = new System.Drawing.Size(350, 145);
            this.grpSecondary.TabIndex = 3;
            // 
            // chkSecondaryActive
            // 
            this.chkSecondaryActive.Location = new System.Drawing.Point(12, 28);
            this.chkSecondaryActive.Name = "chkSecondaryActive";
            this.chkSecondaryActive.TabIndex = 0;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label6.Location = new System.Drawing.Point(31, 29);
            this.label6.Name = "label6";
            this.label6.Text = "Active";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label7.Location = new System.Drawing.Point(12, 59);
            this.label7.Name = "label7";
            this.label7.Text = "Server Address :";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label8.Location = new System.Drawing.Point(12, 87);
            this.label8.Name = "label8";
            this.label8.Text = "Port :";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label9.Location = new System.Drawing.Point(12, 115);
            this.label9.Name = "label9";
            this.label9.Text = "Shared Secret :";
            // 
            // txtSecondaryAddress
            // 
            this.txtSecondaryAddress.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.txtSecondaryAddress.Location = new System.Drawing.Point(143, 54);
            this.txtSecondaryAddress.MaxLength = 15;
            this.txtSecondaryAddress.Name = "txtSecondaryAddress";
            this.txtSecondaryAddress.Size = new System.Drawing.Size(195, 24);
            this.txtSecondaryAddress.TabIndex = 1;
            // 
            // txtSecondaryPort
            // 
            this.txtSecondaryPort.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.txtSecondaryPort.Location = new System.Drawing.Point(143, 82);
            this.txtSecondaryPort.MaxLength = 5;
            this.txtSecondaryPort.Name = "txtSecondaryPort";
            this.txtSecondaryPort.Size = new System.Drawing.Size(195, 24);
            this.txtSecondaryPort.TabIndex = 2;
            this.txtSecondaryPort.KeyPress += new KeyPressEventHandler(this.handleKeyPressEvent);
            // 
            // txtSecondarySecret
            // 
            this.txtSecondarySecret.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.txtSecondarySecret.Location = new System.Drawing.Point(143, 110);
            this.txtSecondarySecret.MaxLength = RADIUSProfile.SECRET_STRING_LENGTH_MAX;
            this.txtSecondarySecret.Name = "txtSecondarySecret";
            this.txtSecondarySecret.Size = new System.Drawing.Size(195, 24);
            this.txtSecondarySecret.TabIndex = 3;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = AnchorStyles.Bottom;
            this.btnOK.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnOK.Location = new System.Drawing.Point(101, 430);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(86, 27);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Bottom;
            this.btnCancel.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCancel.Location = new System.Drawing.Point(220, 430);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(86, 27);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // DialogRadiusProfile
            // 
            this.ClientSize = new System.Drawing.Size(404, 470);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtRadiusProfile);
            this.Controls.Add(this.grpPrimary);
            this.Controls.Add(this.grpSecondary);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Name = "DialogRadiusProfile";
            this.ShowButtonPanel = true;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "RADIUS Profile";
            // The buttons go above the form's button strip, which the base form added first.
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.grpPrimary.ResumeLayout(false);
            this.grpPrimary.PerformLayout();
            this.grpSecondary.ResumeLayout(false);
            this.grpSecondary.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Components
        /// </summary>
        private IContainer components = null;

        private PictureBox pictureBox1;
        /// <summary>
        /// Its measured width decides the first widening step in initialize.
        /// </summary>
        private CustomLabel label1;
        /// <summary>
        /// The designer limits the name to 31 characters. It is anchored Top|Right so it follows
        /// the form when initialize widens it.
        /// </summary>
        private CustomTextbox txtRadiusProfile;

        /// <summary>
        /// Anchored Left and Right, so the group stretches with every width increase and carries
        /// its right-anchored fields along.
        /// </summary>
        private CustomGroupBox grpPrimary;
        private CustomCheckbox chkPrimaryActive;
        private CustomLabel label2;
        /// <summary>
        /// label3, label4 and label5 are measured for the in-group widening step.
        /// </summary>
        private CustomLabel label3;
        private CustomLabel label4;
        private CustomLabel label5;
        /// <summary>
        /// Limited to 15 characters, the length of the longest dotted IPv4 address.
        /// </summary>
        private CustomTextbox txtPrimaryAddress;
        /// <summary>
        /// At most 5 characters, filtered to digits by handleKeyPressEvent.
        /// </summary>
        private CustomTextbox txtPrimaryPort;
        /// <summary>
        /// Its length limit is RADIUSProfile.SECRET_STRING_LENGTH_MAX.
        /// </summary>
        private CustomTextbox txtPrimarySecret;

        /// <summary>
        /// Same size and layout as the primary group, placed below it.
        /// </summary>
        private CustomGroupBox grpSecondary;
        private CustomCheckbox chkSecondaryActive;
        private CustomLabel label6;
        private CustomLabel label7;
        private CustomLabel label8;
        private CustomLabel label9;
        private CustomTextbox txtSecondaryAddress;
        /// <summary>
        /// Shares the digit-only key filter and 5-character limit with the primary port box.
        /// </summary>
        private CustomTextbox txtSecondaryPort;
        private CustomTextbox txtSecondarySecret;

        private CustomButton btnOK;
        private CustomButton btnCancel;

        #endregion
    }
}
