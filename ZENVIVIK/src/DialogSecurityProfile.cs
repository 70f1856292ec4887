/*
 * Windows Forms dialog that gathers a security profile for one model: a name plus None, WEP, WPA2
 * or WPA2-Mix settings. When OK passes validation, it leaves a new SecurityProfile in
 * createdProfile. Both constructors call initialize first, which builds the controls, fits the
 * localized labels and fills the combos; the edit constructor then copies an existing profile into
 * the controls. The mode combo's handler shows one settings group and sets the form height, and
 * the radio, text and combo handlers keep the OK button's enabled state in step with the inputs.
 * The OK handler checks the name, then the chosen mode's fields, and builds a fresh profile from
 * the controls; choosing the CREATE entry in the RADIUS combo runs a creation flow and merges its
 * result back into that combo.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ZENVIVIK
{
    /// <summary>
    /// Dialog that creates or edits a security profile for one device model; the result is left in
    /// createdProfile when OK succeeds.
    /// </summary>
    class DialogSecurityProfile : ProfileDialog<SecurityProfile>
    {
        /// <summary>
        /// HEIGHT_SHORT is static and shared by every instance; HEIGHT_TALL is per instance because
        /// initialize can enlarge it. WEP uses HEIGHT_TALL because it also shows the note group.
        /// </summary>
        private static int HEIGHT_SHORT = 449;
        private int HEIGHT_TALL = 495;

        /// <summary>
        /// Text of the first RADIUS combo item. In 802.1X mode, OK stays disabled while this item
        /// is selected.
        /// </summary>
        private const string PLEASE_SELECT = "Please select";
        /// <summary>
        /// Text of the last RADIUS combo item. Selecting it starts the RADIUS creation flow in
        /// cboSecRadiusProfile_SelectedItemChanged instead of naming a real profile.
        /// </summary>
        private const string CREATE = "- Create -";

        /// <summary>
        /// Model this dialog works for. It scopes the duplicate-name lookup, the RADIUS list
        /// rebuilt by loadProfile and the model handed to the RADIUS creation flow.
        /// </summary>
        private string createModel;
        /// <summary>
        /// Origin of an edited profile, kept as a string. It stays null for a new profile, so the
        /// OK handler skips setComeFrom.
        /// </summary>
        private string comeFrom;

        /// <summary>
        /// New-profile mode. The controls keep the selections initialize makes: the first mode,
        /// authentication type and key length, and PLEASE_SELECT in the RADIUS combo.
        /// </summary>
        public DialogSecurityProfile(String model)
            : base()
        {
            // Must run before the next lines, because InitializeComponent inside initialize
            // creates the text boxes they write to.
            initialize(model);

            // Defaults match the reset values used by the validators: the reauth minimum and the
            // group-key maximum.
            txtSecReauthenTime.TextTextBox = 100.ToString();
            txtSecGroupKeyPeriod.TextTextBox = 30000.ToString();

            // Assigned only after initialize, which takes the model as a parameter rather than
            // reading this field.
            this.createModel = model;
        }

        /// <summary>
        /// Edit mode: the controls are filled from an existing profile, and its model scopes both
        /// the RADIUS list and the name check.
        /// </summary>
        public DialogSecurityProfile(SecurityProfile profile)
            : base(profile)
        {
            // Same order as the other constructor: the controls must exist before any value is
            // copied into them.
            initialize(profile.getModel());

            txtSecReauthenTime.TextTextBox = 100.ToString();
            txtSecGroupKeyPeriod.TextTextBox = 30000.ToString();

            txtSecProfile.TextTextBox = profile.getName();
            // The mode is selected before the per-mode fields are filled.
            cboSecMode.SelectedItem = profile.getMode();
            // Taking the edited profile's model lets the duplicate check and the RADIUS creation
            // flow work within the same model.
            createModel = profile.getModel();
            // Kept so a saved edit carries the same origin; the OK handler turns it back into a
            // wrapper.IP.
            comeFrom = profile.getComeFrom();

            switch (profile.getMode())
            {
                // No settings beyond the name and mode are stored for None.
                case "None":
                    break;
                case "WEP":
                    cboSecAuthenType.SelectedItem = profile.getAuthType();
                    // Rebuilds the item text from the stored number, so only 128 and 64 match an
                    // item of cboSecKeyLen.
                    cboSecKeyLen.SelectedItem = profile.getKeyLength() + " bit";
                    // For WEP the key is kept in the profile's security string.
                    txtSecWepKey1.TextTextBox = profile.getSecurityString();
                    break;
                case "WPA2":
                case "WPA2-Mix":
                    // Any standard other than "PSK" is loaded as 802.1X, matching the two values
                    // the OK handler writes.
                    if (profile.getStandard() == "PSK")
                    {
                        rdoSecPSK.Checked = true;
                        // Setting this text also fires customTextbox5_TextChanged, which updates
                        // the OK button.
                        customTextbox5.TextTextBox = profile.getPreSharedKey();
                    }
                    else
                    {
                        // Checking this radio unchecks rdoSecPSK and fires both CheckedChanged
                        // handlers. The RADIUS, reauth and group-key fields are enabled and the
                        // PSK box is disabled.
                        rdoSecRadiusProfile.Checked = true;
                        // A stored RADIUS profile that is not in this model's list leaves the
                        // combo on PLEASE_SELECT.
                        if (cboSecRadiusProfile.Items.Contains(profile.getRadiusProfile()))
                        {
                            cboSecRadiusProfile.SelectedItem = profile.getRadiusProfile();
                        }
                        // Reauth time and group key are read only for 802.1X; PSK profiles keep
                        // the defaults set above.
                        txtSecReauthenTime.TextTextBox = profile.getReauthTime().ToString();
                        txtSecGroupKeyPeriod.TextTextBox = profile.getGroupKey().ToString();
                    }
                    break;
                default:
                    // An unrecognised stored mode makes construction fail.
                    throw new NotImplementedException("Unknown security mode");
            }
        }

        /// <summary>
        /// Cancel closes without touching createdProfile.
        /// </summary>
        private void customButton2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Runs three checks in order and stops at the first that fails: alphanumeric text, no
        /// leading digit, no other profile of the same model with this name. Each failure shows its
        /// own localized message and puts focus back on the name box.
        /// </summary>
        private bool validateProfileName()
        {
            if (!UtilCommon.isAlphaNumeric(txtSecProfile.TextTextBox))
            {
                String msg = Resource.getInstance().getMsg("IDS_MSG_DLG_SECURITY_PROF_BTN_OK_VALIDATE_PROFILENAME_EMPTYPROFILE_MESSAGE");

                ZACMessageBox.Show(msg, Resource.getInstance().getMsg("IDS_MSG_DLG_SECURITY_PROF_BTN_OK_VALIDATE_PROFILENAME_EMPTYPROFILE_TITLE"),
                    Resource.getInstance().getMsg("IDS_MSG_DLG_SECURITY_PROF_BTN_OK_VALIDATE_PROFILENAME_EMPTYPROFILE_CAPTION"), MessageDialogButton.OK, MessageDialogIcon.Exclamation);
                txtSecProfile.Focus();
                return false;
            }

            if (UtilCommon.isStartWithDigit(txtSecProfile.TextTextBox))
            {
                String msg = Resource.getInstance().getMsg("IDS_MSG_DLG_SECURITY_PROF_BTN_OK_VALIDATE_PROFILENAME_STARTWITHDIGIT_MESSAGE");

                ZACMessageBox.Show(msg, Resource.getInstance().getMsg("IDS_MSG_DLG_SECURITY_PROF_BTN_OK_VALIDATE_PROFILENAME_STARTWITHDIGIT_TITLE"),
                    Resource.getInstance().getMsg("IDS_MSG_DLG_SECURITY_PROF_BTN_OK_VALIDATE_PROFILENAME_STARTWITHDIGIT_CAPTION"), MessageDialogButton.OK, MessageDialogIcon.Exclamation);
                txtSecProfile.Focus();
                return false;
            }

            // The duplicate check is skipped when the name is unchanged, so editing a profile does
            // not collide with itself. Lookup is per model, so the same name under another model
            // is allowed.
            if (!txtSecProfile.TextTextBox.Equals(oldProfileName) &&
                Resource.getInstance().getSecurityList().getIndexOf(txtSecProfile.TextTextBox, createModel) != -1)
            {
                String msg = Resource.getInstance().getMsg("IDS_MSG_DLG_SECURITY_PROF_BTN_OK_VALIDATE_PROFILENAME_EXISTEDPROFILE_MESSAGE");

                ZACMessageBox.Show(msg, Resource.getInstance().getMsg("IDS_MSG_DLG_SECURITY_PROF_BTN_OK_VALIDATE_PROFILENAME_EXISTEDPROFILE_TITLE"),
                    Resource.getInstance().getMsg("IDS_MSG_DLG_SECURITY_PROF_BTN_OK_VALIDATE_PROFILENAME_EXISTEDPROFILE_CAPTION"), MessageDialogButton.OK, MessageDialogIcon.Exclamation);
                txtSecProfile.Focus();
                txtSecProfile.SelectAll();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Shared by both constructors. It creates the controls, assigns localized texts, moves
        /// fields or widens the form so labels fit, grows the note area for wrapped text, and fills
        /// the combos.
        /// </summary>
        private void initialize(String model)
        {
            // Set before InitializeComponent so the designer pixel sizes are not rescaled. The
            // fixed heights and the layout arithmetic below depend on those sizes.
            this.AutoScaleMode = AutoScaleMode.None;
            InitializeComponent();

            Resource resource = Resource.getInstance();

            // Localized texts are assigned before the measuring below, since LabelSize depends on
            // the text.
            customButton1.Text = resource.getMsg("IDS_DLG_SECURITY_PROF_CUSTOMBUTTON_1");
            customButton2.Text = resource.getMsg("IDS_DLG_SECURITY_PROF_CUSTOMBUTTON_2");

            lblSecNone.Text = resource.getMsg("IDS_DLG_SECURITY_PROF_LBL_SECNONE");

            label1.Text = resource.getMsg("IDS_DLG_SECURITY_PROF_LBL_1");
            label2.Text = resource.getMsg("IDS_DLG_SECURITY_PROF_LBL_2");
            label3.Text = resource.getMsg("IDS_DLG_SECURITY_PROF_LBL_3");
            label4.Text = resource.getMsg("IDS_DLG_SECURITY_PROF_LBL_4");
            label6.Text = resource.getMsg("IDS_DLG_SECURITY_PROF_LBL_6");
            label7.Text = resource.getMsg("IDS_DLG_SECURITY_PROF_LBL_7");
            label8.Text = resource.getMsg("IDS_DLG_SECURITY_PROF_LBL_8");
            label9.Text = resource.getMsg("IDS_DLG_SECURITY_PROF_LBL_9");
            label10.Text = resource.getMsg("IDS_DLG_SECURITY_PROF_LBL_10");
            label11.Text = resource.getMsg("IDS_DLG_SECURITY_PROF_LBL_11");
            label12.Text = resource.getMsg("IDS_DLG_SECURITY_PROF_LBL_12");

            this.Text = resource.getMsg("IDS_DLG_SECURITY_PROF_FORM");

            // Reused below: first as a new left edge for the top fields, later as a pixel amount
            // of height growth.
            int newLabelSize;

            // Keeps a 5 px gap between the wider of label1/label2 and the fields. Example: label1
            // at X=24 with a widest label of 100 gives 129 > 116, so both fields move to X=129.
            int longLabelSize = (label1.LabelSize.Width > label2.LabelSize.Width) ? label1.LabelSize.Width : label2.LabelSize.Width;
            if ((label1.Location.X + longLabelSize + 5) > txtSecProfile.Location.X)
            { // need to change left boundary for new dropdown list
                newLabelSize = label1.Location.X + longLabelSize + 5;
                txtSecProfile.Location = new Point(newLabelSize, txtSecProfile.Location.Y);
                cboSecMode.Location = new Point(newLabelSize, cboSecMode.Location.Y);
            }

            // Widest of the three WEP labels, compared with the left edge of the WEP combos.
            longLabelSize = (label3.LabelSize.Width > label4.LabelSize.Width) ? label3.LabelSize.Width : label4.LabelSize.Width;
            longLabelSize = (longLabelSize > label6.LabelSize.Width) ? longLabelSize : label6.LabelSize.Width;
            // Here the form is widened instead of moving fields; the group and its right-anchored
            // fields shift right with it. Example: label3 at 12, widest label 200 gives 217 - 194
            // = 23 px added to Width.
            if ((label3.Location.X + longLabelSize + 5) > cboSecAuthenType.Location.X)
            {
                this.Width += (label3.Location.X + longLabelSize + 5) - cboSecAuthenType.Location.X;
            }

            // Widest of the three 802.1X labels, compared with the left edge of the RADIUS combo.
            // Each of these checks adds to Width on its own, so a WEP shortfall and an 802.1X
            // shortfall stack.
            longLabelSize = (label7.LabelSize.Width > label8.LabelSize.Width) ? label7.LabelSize.Width : label8.LabelSize.Width;
            longLabelSize = (longLabelSize > label9.LabelSize.Width) ? longLabelSize : label9.LabelSize.Width;
            if ((label7.Location.X + longLabelSize + 5) > cboSecRadiusProfile.Location.X)
            {
                this.Width += (label7.Location.X + longLabelSize + 5) - cboSecRadiusProfile.Location.X;
            }

            // Here the value is the label's right edge plus the 5 px gap, not a width. Example:
            // label10 at X=31 and 110 wide gives 146 > 135, so the form grows by 11.
            longLabelSize = label10.Location.X + label10.LabelSize.Width + 5;
            if (longLabelSize > customTextbox5.Location.X)
            {
                this.Width += (label10.Location.X + label10.LabelSize.Width + 5) - customTextbox5.Location.X;
            }

            // Caps the note labels at the group's inner width (26 px less) so long text wraps and
            // grows in height instead of width.
            label11.MaximumSize = new Size(grpNote.Width - 26, 100);
            label12.MaximumSize = new Size(grpNote.Width - 26, 100);

            // Pushes label12 to 10 px below label11. Example: label11 at Y=22 with height 60 needs
            // Y=92; label12 sits at 73, so the form, the group and HEIGHT_TALL all grow by 19.
            if ((label11.Location.Y + label11.LabelSize.Height + 10) > label12.Location.Y)
            {
                newLabelSize = (label11.Location.Y + label11.LabelSize.Height + 10) - label12.Location.Y; // find gap
                this.Height += newLabelSize;
                HEIGHT_TALL += newLabelSize;
                grpNote.Height += newLabelSize;
                label12.Location = new Point(label12.Location.X, label11.Location.Y + label11.LabelSize.Height + 10);
            }

            // Keeps 15 px below label12 inside grpNote, growing the form by the same amount.
            if (label12.Location.Y + label12.LabelSize.Height + 15 > grpNote.Height)
            {
                newLabelSize = (label12.Location.Y + label12.LabelSize.Height + 15) - grpNote.Height;
                this.Height += newLabelSize;
                HEIGHT_TALL += newLabelSize;
                grpNote.Height += newLabelSize;
            }

            // Centering is done after all width changes so it uses the final form width.
            lblSecNone.Location = new Point((this.Width - lblSecNone.LabelSize.Width) / 2, lblSecNone.Location.Y);

            // These texts are matched verbatim by the switches in the edit constructor, the OK
            // handler and cboSecMode_SelectedItemChanged. A mode added here without a case in each
            // of them reaches their throwing default.
            cboSecMode.Items.AddRange(new Object[] { "None", "WEP", "WPA2", "WPA2-Mix" });
            cboSecMode.SelectedIndex = 0;

            // The chosen text is stored unchanged as the profile's auth type and matched back when
            // a WEP profile is loaded.
            cboSecAuthenType.Items.AddRange(new Object[] { "Open", "Share" });
            cboSecAuthenType.SelectedIndex = 0;

            // Item texts "128 bit" and "64 bit" are matched verbatim in validateWEPKey, in
            // customButton1_Click and when loading a WEP profile.
            cboSecKeyLen.Items.AddRange(new Object[] { 128.ToString() + " bit", 64.ToString() + " bit" });
            cboSecKeyLen.SelectedIndex = 0;

            // List layout: PLEASE_SELECT first, then this model's RADIUS profile names, then
            // CREATE last.
            cboSecRadiusProfile.Items.Add(PLEASE_SELECT);
            // Only RADIUS profiles of this model are offered, so a stored RADIUS name from another
            // model finds no item.
            foreach (var profile in Resource.getInstance().getRADIUSList().getProfilesByModel(model))
            {
                cboSecRadiusProfile.Items.Add(profile.getName());
            }
            cboSecRadiusProfile.Items.Add(CREATE);
            // Starting on PLEASE_SELECT means OK is disabled as soon as 802.1X is chosen until a
            // real profile is picked.
            cboSecRadiusProfile.SelectedIndex = 0;

            // Overrides the designer's limit of 30.
            txtSecProfile.MaxLength = 31;
        }

        /// <summary>
        /// Called from the OK handler only for 802.1X. It parses the reauth time and shows a
        /// localized message when the value is not a number in range.
        /// </summary>
        private bool validateReauthTime()
        {
            int tmpReauthTime;
            // Accepts 100 to 3600; on failure the field is reset to 100, the lower bound.
            if (!Int32.TryParse(txtSecReauthenTime.TextTextBox, out tmpReauthTime) ||
                tmpReauthTime < 100 || tmpReauthTime > 3600)
            {
                String msg = Resource.getInstance().getMsg("IDS_MSG_DLG_SECURITY_PROF_BTN_OK_VALIDATE_REAUTHTIME_MESSAGE");

                ZACMessageBox.Show(msg, Resource.getInstance().getMsg("IDS_MSG_DLG_SECURITY_PROF_BTN_OK_VALIDATE_REAUTHTIME_TITLE"),
                    Resource.getInstance().getMsg("IDS_MSG_DLG_SECURITY_PROF_BTN_OK_VALIDATE_REAUTHTIME_CAPTION"), MessageDialogButton.OK, MessageDialogIcon.Exclamation);
                txtSecReauthenTime.Focus();
                // Putting the value back to 100 also fires txtSecReauthenTime_TextChanged, which
                // parses it and does nothing more.
                txtSecReauthenTime.TextTextBox = 100.ToString();
                txtSecReauthenTime.SelectAll();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Called from the OK handler only for 802.1X, after validateReauthTime has passed.
        /// </summary>
        private bool validateGroupKeyUpdatePeriod()
        {
            int tmpGroupKeyPeriod;
            // Accepts 30 to 30000; on failure the field is reset to 30000, the upper bound.
            if (!Int32.TryParse(txtSecGroupKeyPeriod.TextTextBox, out tmpGroupKeyPeriod) ||
                tmpGroupKeyPeriod < 30 || tmpGroupKeyPeriod > 30000)
            {
                String msg = Resource.getInstance().getMsg("IDS_MSG_DLG_SECURITY_PROF_BTN_OK_VALIDATE_GROUPKEY_MESSAGE");

                ZACMessageBox.Show(msg, Resource.getInstance().getMsg("IDS_MSG_DLG_SECURITY_PROF_BTN_OK_VALIDATE_GROUPKEY_TITLE"),
                    Resource.getInstance().getMsg("IDS_MSG_DLG_SECURITY_PROF_BTN_OK_VALIDATE_GROUPKEY_CAPTION"), MessageDialogButton.OK, MessageDialogIcon.Exclamation);
                txtSecGroupKeyPeriod.Focus();
                // As with the reauth time, the reset text parses, so the TextChanged handler stays
                // quiet.
                txtSecGroupKeyPeriod.TextTextBox = 30000.ToString();
                txtSecGroupKeyPeriod.SelectAll();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Example: a 7-character key fails and a 63-character key passes. The designer's MaxLength
        /// of 63 already stops longer typed input.
        /// </summary>
        private bool validatePreSharedKey()
        {
            // Length is checked against 8 to 63 characters; the content is not checked.
            if (customTextbox5.TextTextBox.Length < 8 || customTextbox5.TextTextBox.Length > 63)
            {
                String msg = Resource.getInstance().getMsg("IDS_MSG_DLG_SECURITY_PROF_BTN_OK_VALIDATE_PRESHAREDKEY_MESSAGE");

                ZACMessageBox.Show(msg, Resource.getInstance().getMsg("IDS_MSG_DLG_SECURITY_PROF_BTN_OK_VALIDATE_PRESHAREDKEY_TITLE"),
                    Resource.getInstance().getMsg("IDS_MSG_DLG_SECURITY_PROF_BTN_OK_VALIDATE_PRESHAREDKEY_CAPTION"), MessageDialogButton.OK, MessageDialogIcon.Exclamation);
                customTextbox5.Focus();
                customTextbox5.SelectAll();
                return false;
            }

            return true;
        }

        private bool validateWEPKey()
        {
            // Trimmed here and also when stored on OK, so leading or trailing spaces never count
            // toward the key length.
            string tmpKey = txtSecWepKey1.TextTextBox.Trim();
            // These cases must match the item texts built in initialize, or the default throws.
            switch (cboSecKeyLen.SelectedItem.ToString().Trim())
            {
                case "128 bit":
                    // 128 bit accepts 13 characters of any kind or 26 hex digits.
                    if (!checkKey(tmpKey, 13, 26))
                    {
                        String msg = Resource.getInstance().getMsg("IDS_MSG_DLG_SECURITY_PROF_BTN_OK_VALIDATE_WEPKEY_128BIT_MESSAGE");

                        ZACMessageBox.Show(msg, Resource.getInstance().getMsg("IDS_MSG_DLG_SECURITY_PROF_BTN_OK_VALIDATE_WEPKEY_128BIT_TITLE"),
                            Resource.getInstance().getMsg("IDS_MSG_DLG_SECURITY_PROF_BTN_OK_VALIDATE_WEPKEY_128BIT_CAPTION"), MessageDialogButton.OK, MessageDialogIcon.Exclamation);
                        txtSecWepKey1.Focus();
                        txtSecWepKey1.SelectAll();
                        return false;
                    }
                    break;
                case "64 bit":
                    // 64 bit accepts 5 characters of any kind or 10 hex digits.
                    if (!checkKey(tmpKey, 5, 10))
                    {
                        String msg = Resource.getInstance().getMsg("IDS_MSG_DLG_SECURITY_PROF_BTN_OK_VALIDATE_WEPKEY_64BIT_MESSAGE");

                        ZACMessageBox.Show(msg, Resource.getInstance().getMsg("IDS_MSG_DLG_SECURITY_PROF_BTN_OK_VALIDATE_WEPKEY_64BIT_TITLE"),
                            Resource.getInstance().getMsg("IDS_MSG_DLG_SECURITY_PROF_BTN_OK_VALIDATE_WEPKEY_64BIT_CAPTION"), MessageDialogButton.OK, MessageDialogIcon.Exclamation);
                        txtSecWepKey1.Focus();
                        txtSecWepKey1.SelectAll();
                        return false;
                    }
                    break;
                default:
                    throw new NotImplementedException("Unknown key length");
            }

            return true;
        }

        /// <summary>
        /// Accepts a key of exactly asciiKeyLength characters of any kind, or exactly hexKeyLength
        /// characters that are all hex digits. Any other length, including empty, fails. For 64
        /// bit, "abcde" (5) passes, as does "0123456789" (10), but "012345678g" fails.
        /// </summary>
        private bool checkKey(string key, int asciiKeyLength, int hexKeyLength)
        {
            // At the ASCII length the characters are not inspected at all.
            if (key.Length == asciiKeyLength)
            {
                return true;
            }

            if (key.Length == hexKeyLength)
            {
                // Each character is parsed on its own, so a single non-hex character anywhere
                // rejects the whole key.
                for (int i = 0; i < hexKeyLength; i++)
                {
                    try
                    {
                        // Convert.ToInt32 with base 16 throws on a non-hex character; the catch
                        // turns that into a rejection.
                        Convert.ToInt32(key[i].ToString(), 16);
                    }
                    catch (Exception)
                    {
                        return false;
                    }
                }
                return true;
            }

            return false;
        }

        /// <summary>
        /// Switching radios fires both handlers, one checked and one unchecked. Only the checked
        /// side updates the OK button.
        /// </summary>
        private void rdoSecPSK_CheckedChanged(object sender, EventArgs e)
        {
            // Enabled follows Checked, so the handler for the unchecked radio disables its own
            // fields.
            customTextbox5.Enabled = rdoSecPSK.Checked;
            if (rdoSecPSK.Checked)
            {
                customButton1.Enabled = !string.IsNullOrEmpty(customTextbox5.TextTextBox);
            }
        }

        private void rdoSecRadiusProfile_CheckedChanged(object sender, EventArgs e)
        {
            // The three 802.1X fields are enabled and disabled together. The designer starts them
            // disabled to match rdoSecPSK being checked.
            cboSecRadiusProfile.Enabled = rdoSecRadiusProfile.Checked;
            txtSecReauthenTime.Enabled = rdoSecRadiusProfile.Checked;
            txtSecGroupKeyPeriod.Enabled = rdoSecRadiusProfile.Checked;
            if (rdoSecRadiusProfile.Checked)
            {
                // The same rule as in cboSecMode_SelectedItemChanged and
                // cboSecRadiusProfile_SelectedItemChanged: no real RADIUS profile means no OK.
                customButton1.Enabled = cboSecRadiusProfile.SelectedItem.ToString() != PLEASE_SELECT;
            }
        }

        /// <summary>
        /// The name is validated first for every mode. createdProfile is set and the dialog closed
        /// only after the mode's checks pass; on failure the dialog stays open.
        /// </summary>
        private void customButton1_Click(object sender, EventArgs e)
        {
            // A failed name check returns before any profile is built, so createdProfile is
            // untouched.
            if (!validateProfileName())
            {
                return;
            }

            // A new instance is built on every OK, even when editing. Fields that do not belong to
            // the chosen mode are never set on it.
            SecurityProfile profile = new SecurityProfile();

            profile.setName(txtSecProfile.TextTextBox);
            // The trimmed mode text chooses the case below, so it must be one of the four items
            // added in initialize.
            profile.setMode(cboSecMode.SelectedItem.ToString().Trim());
            // Carries the origin of an edited profile into the new instance; left unset for a new
            // profile.
            if (!string.IsNullOrEmpty(comeFrom))
            {
                profile.setComeFrom(new wrapper.IP(comeFrom));
            }

            switch (profile.getMode())
            {
                case "None":
                    createdProfile = profile;
                    this.Close();
                    break;
                case "WEP":
                    if (!validateWEPKey())
                    {
                        break;
                    }

                    // The item text "Open" or "Share" is stored unchanged.
                    profile.setAuthType(cboSecAuthenType.SelectedItem.ToString());
                    // Stores the number taken from the item text; anything other than "128 bit" is
                    // stored as 64.
                    profile.setKeyLength(cboSecKeyLen.SelectedItem.ToString() == 128 + " bit" ? 128 : 64);
                    profile.setSecurityString(txtSecWepKey1.TextTextBox.Trim());
                    createdProfile = profile;
                    this.Close();
                    break;
                case "WPA2":
                case "WPA2-Mix":
                    // The radios decide the standard; the group fields of the other radio are
                    // ignored.
                    if (rdoSecPSK.Checked)
                    {
                        if (!validatePreSharedKey())
                        {
                            break;
                        }

                        // This exact text is what the edit constructor tests for when deciding
                        // between PSK and 802.1X.
                        profile.setStandard("PSK");
                        profile.setPreSharedKey(customTextbox5.TextTextBox);
                        createdProfile = profile;
                        this.Close();
                    }
                    else
                    {
                        // Short-circuit: the group-key period is checked only when the reauth time
                        // passed.
                        if (!validateReauthTime() || !validateGroupKeyUpdatePeriod())
                        {
                            break;
                        }

                        // Any standard not equal to "PSK" is read back as 802.1X by the edit
                        // constructor.
                        profile.setStandard("802.1X");
                        // The combo text is stored as the RADIUS profile name. OK is disabled
                        // while PLEASE_SELECT is chosen, and loadProfile moves the selection off
                        // CREATE.
                        profile.setRadiusProfile(cboSecRadiusProfile.SelectedItem.ToString());
                        // These texts parse because the validators just accepted them.
                        profile.setReauthTime(Convert.ToInt32(txtSecReauthenTime.TextTextBox));
                        profile.setGroupKey(Convert.ToInt32(txtSecGroupKeyPeriod.TextTextBox));
                        createdProfile = profile;
                        this.Close();
                    }
                    break;
                default:
                    throw new NotImplementedException("Unknown security mode");
            }
        }

        /// <summary>
        /// None and WEP always enable OK. For WPA2 modes the PSK case checks the key; with 802.1X
        /// OK follows the RADIUS profile choice.
        /// </summary>
        private void cboSecMode_SelectedItemChanged(object sender, EventArgs e)
        {
            // Also fires when initialize and the edit constructor set the mode, so the form height
            // and visible group follow every mode change.
            switch (cboSecMode.SelectedItem.ToString().Trim())
            {
                case "None":
                    customButton1.Enabled = true;

                    lblSecNone.Visible = true;
                    grpWepSetting.Visible = false;
                    grpNote.Visible = false;
                    grpOtherSetting.Visible = false;

                    // None and the WPA2 modes share the static short height. Only WEP uses the
                    // instance height that initialize may have enlarged for the note text.
                    this.Height = HEIGHT_SHORT;

                    break;

                case "WEP":
                    customButton1.Enabled = true;

                    lblSecNone.Visible = false;
                    grpWepSetting.Visible = true;
                    grpNote.Visible = true;
                    grpOtherSetting.Visible = false;

                    this.Height = HEIGHT_TALL;

                    break;

                case "WPA2":
                case "WPA2-Mix":

                    // The group caption shows the selected mode name.
                    grpOtherSetting.GroupName = cboSecMode.SelectedItem.ToString();

                    lblSecNone.Visible = false;
                    grpWepSetting.Visible = false;
                    grpNote.Visible = false;
                    grpOtherSetting.Visible = true;

                    this.Height = HEIGHT_SHORT;

                    // The radio state survives mode changes, so OK is recomputed from whichever
                    // side is currently checked.
                    if (rdoSecPSK.Checked)
                    {
                        customButton1.Enabled = !string.IsNullOrEmpty(customTextbox5.TextTextBox);
                    }
                    else
                    {
                        customButton1.Enabled = cboSecRadiusProfile.SelectedItem.ToString() != PLEASE_SELECT;
                    }

                    break;

                default:
                    throw new NotImplementedException("Unknown security mode");
            }
        }

        /// <summary>
        /// Lets only digits and control keys such as Backspace through.
        /// </summary>
        private void handleKeyPressEvent(object sender, KeyPressEventArgs e)
        {
            // Setting Handled drops the keystroke before it reaches the text.
            if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Also fires on programmatic sets such as the constructor defaults. Those parse, so no
        /// message appears.
        /// </summary>
        private void txtSecReauthenTime_TextChanged(object sender, EventArgs e)
        {
            int tmpSecReauthenTime;

            // An empty field is allowed while typing. Non-numeric text is reset to the default,
            // and the range is checked only on OK.
            if (txtSecReauthenTime.TextTextBox.Length > 0 && !Int32.TryParse(txtSecReauthenTime.TextTextBox, out tmpSecReauthenTime))
            {
                String msg = Resource.getInstance().getMsg("IDS_MSG_DLG_SECURITY_PROF_BTN_OK_VALIDATE_REAUTHTIME_MESSAGE");

                ZACMessageBox.Show(msg, Resource.getInstance().getMsg("IDS_MSG_DLG_SECURITY_PROF_BTN_OK_VALIDATE_REAUTHTIME_TITLE"),
                    Resource.getInstance().getMsg("IDS_MSG_DLG_SECURITY_PROF_BTN_OK_VALIDATE_REAUTHTIME_CAPTION"), MessageDialogButton.OK, MessageDialogIcon.Exclamation);
                txtSecReauthenTime.TextTextBox = 100.ToString();
                txtSecReauthenTime.SelectAll();
            }
        }

        /// <summary>
        /// Same pattern as the reauth handler. Example: "0" parses and is left alone here, but
        /// validateGroupKeyUpdatePeriod rejects it on OK; "9x" is replaced by "30000" at once.
        /// </summary>
        private void txtSecGroupKeyPeriod_TextChanged(object sender, EventArgs e)
        {
            int tmpGroupKeyPeriod;

            // Empty text is allowed so the user can clear the field before typing a new number.
            if (txtSecGroupKeyPeriod.TextTextBox.Length > 0 && !Int32.TryParse(txtSecGroupKeyPeriod.TextTextBox, out tmpGroupKeyPeriod))
            {
                String msg = Resource.getInstance().getMsg("IDS_MSG_DLG_SECURITY_PROF_BTN_OK_VALIDATE_GROUPKEY_MESSAGE");

                ZACMessageBox.Show(msg, Resource.getInstance().getMsg("IDS_MSG_DLG_SECURITY_PROF_BTN_OK_VALIDATE_GROUPKEY_TITLE"),
                    Resource.getInstance().getMsg("IDS_MSG_DLG_SECURITY_PROF_BTN_OK_VALIDATE_GROUPKEY_CAPTION"), MessageDialogButton.OK, MessageDialogIcon.Exclamation);
                txtSecGroupKeyPeriod.TextTextBox = 30000.ToString();
                txtSecGroupKeyPeriod.SelectAll();
            }
        }

        /// <summary>
        /// Runs for every selection change, including the ones initialize, the edit constructor and
        /// loadProfile make.
        /// </summary>
        private void cboSecRadiusProfile_SelectedItemChanged(object sender, EventArgs e)
        {
            // OK depends on the RADIUS choice only in the WPA2 modes.
            if (cboSecMode.SelectedItem.ToString() == "WPA2" ||
                cboSecMode.SelectedItem.ToString() == "WPA2-Mix")
            {
                customButton1.Enabled = cboSecRadiusProfile.SelectedItem.ToString() != PLEASE_SELECT;
            }

            // Picking CREATE runs the RADIUS creation flow for this dialog's model, then rebuilds
            // the combo from the shared RADIUS list.
            if (cboSecRadiusProfile.SelectedItem.ToString() == CREATE)
            {
                // The flow receives this dialog's model, so a profile it creates can appear in the
                // list loadProfile builds for the same model.
                FlowProfileTemplate<RADIUSProfile> flowProfileTemplate = new FlowRadiusProfile(createModel);
                createProfile(Resource.getInstance().getRADIUSList(), flowProfileTemplate);
                // Rebuilding after the flow both shows a newly created profile and moves the
                // selection off CREATE.
                loadProfile(cboSecRadiusProfile, Resource.getInstance().getRADIUSList(), PLEASE_SELECT);
            }
        }

        /// <summary>
        /// Non-empty text is enough to enable OK; the 8 to 63 length rule is applied only by
        /// validatePreSharedKey on OK.
        /// </summary>
        private void customTextbox5_TextChanged(object sender, EventArgs e)
        {
            customButton1.Enabled = !string.IsNullOrEmpty(customTextbox5.TextTextBox);
        }

        /// <summary>
        /// The flow's result is added only when it is not null, so a flow that creates nothing
        /// leaves the list untouched.
        /// </summary>
        private void createProfile<T>(ProfileList<T> dataSource, FlowProfileTemplate<T> flow) where T : ProfileTemplate
        {
            flow.run();
            // The created profile is read from the flow after run returns and added through
            // addWithoutShowChanged.
            if (flow.getCreatedProfile() != null)
                dataSource.addWithoutShowChanged(flow.getCreatedProfile());
        }

        /// <summary>
        /// Merges the model's RADIUS profiles back into the combo after the create flow. A name not
        /// yet listed is added and selected, so a newly created profile ends up chosen. If the name
        /// is already listed and the default entry is missing, the default is put back at the top.
        /// </summary>
        private void loadProfile<T>(CustomComboBox cboProfile, ProfileList<T> dataSource, String defaultValue) where T : ProfileTemplate
        {
            // Example: items [Please select, A, - Create -] with CREATE selected and a flow that
            // made B. B is not listed, so it is added and selected; CREATE is then moved last,
            // giving [Please select, A, B, - Create -] with B chosen.
            foreach (var profile in dataSource.getProfilesByModel(createModel))
            {
                if (!cboProfile.Items.Contains(profile.getName()))
                {
                    cboProfile.Items.Add(profile.getName());
                    cboProfile.SelectedItem = profile.getName();
                }
                else if ( !cboProfile.Items.Contains(defaultValue) )
                {
                    // Each later name that is already listed finds the default present again, so
                    // it is inserted at most once.
                    cboProfile.Items.Insert(0, defaultValue);
                    cboProfile.SelectedItem = defaultValue;
                }
            }

            // The flow produced nothing new, so the selection is still on CREATE. It is moved to
            // the default so CREATE is not left selected.
            if (cboProfile.SelectedItem.ToString() == CREATE)
                cboProfile.SelectedItem = defaultValue;

            // Removing and re-adding keeps CREATE as the last item after new names were appended.
            cboProfile.Items.Remove(CREATE);
            // Re-adding after the removal keeps exactly one CREATE entry.
            cboProfile.Items.Add(CREATE);
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit Dispose, not from a
            // finalizer pass.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DialogSecurityProfile));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label1 = new ZENVIVIK.CustomLabel();
            this.txtSecProfile = new ZENVIVIK.CustomTextbox();
            this.label2 = new ZENVIVIK.CustomLabel();
            this.cboSecMode = new ZENVIVIK.CustomPlainComboBox();
            this.customButton1 = new ZENVIVIK.CustomButton();
            this.customButton2 = new ZENVIVIK.CustomButton();
            this.lblSecNone = new ZENVIVIK.CustomLabel();
            this.customTextbox5 = new ZENVIVIK.CustomTextbox();
            this.txtSecReauthenTime = new ZENVIVIK.CustomTextbox();
            this.txtSecGroupKeyPeriod = new ZENVIVIK.CustomTextbox();
            this.cboSecRadiusProfile = new ZENVIVIK.CustomPlainComboBox();
            this.customPlainComboBox3 = new ZENVIVIK.CustomPlainComboBox();
            this.label10 = new ZENVIVIK.CustomLabel();
            this.label9 = new ZENVIVIK.CustomLabel();
            this.label8 = new ZENVIVIK.CustomLabel();
            this.label7 = new ZENVIVIK.CustomLabel();
            this.rdoSecPSK = new System.Windows.Forms.RadioButton();
            this.rdoSecRadiusProfile = new System.Windows.Forms.RadioButton();
            this.cboSecKeyLen = new ZENVIVIK.CustomPlainComboBox();
            this.label6 = new ZENVIVIK.CustomLabel();
            this.label4 = new ZENVIVIK.CustomLabel();
            this.label3 = new ZENVIVIK.CustomLabel();
            this.txtSecWepKey1 = new ZENVIVIK.CustomTextbox();
            this.cboSecAuthenType = new ZENVIVIK.CustomPlainComboBox();
            this.grpWepSetting = new ZENVIVIK.CustomGroupBox();
            this.grpNote = new ZENVIVIK.CustomGroupBox();
            this.label12 = new ZENVIVIK.CustomLabel();
            this.label11 = new ZENVIVIK.CustomLabel();
            this.grpOtherSetting = new ZENVIVIK.CustomGroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.cboSecRadiusProfile.SuspendLayout();
            this.grpWepSetting.SuspendLayout();
            this.grpNote.SuspendLayout();
            this.grpOtherSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(27, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(81, 35);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 5;
            this.pictureBox1.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.BorderLabel = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(225)))), ((int)(((byte)(231)))));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(24, 57);
            this.label1.MaximumSize = new System.Drawing.Size(150, 15);
            this.label1.Name = "label1";
            this.label1.ShowBorder = false;
            this.label1.Size = new System.Drawing.Size(73, 13);
            this.label1.TabIndex = 15;
            this.label1.Text = "Profile Name :";
            // 
            // txtSecProfile
            // 
            this.txtSecProfile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSecProfile.DisableBackground = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(240)))), ((int)(((byte)(243)))));
            this.txtSecProfile.DisableBorder = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(216)))), ((int)(((byte)(222)))));
            this.txtSecProfile.FocusBackground = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.txtSecProfile.FocusBorder = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(180)))), ((int)(((byte)(234)))));
            this.txtSecProfile.Location = new System.Drawing.Point(116, 54);
            this.txtSecProfile.MaxLength = 30;
            this.txtSecProfile.Name = "txtSecProfile";
            this.txtSecProfile.NormalBackground = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.txtSecProfile.NormalBorder = System.Drawing.Color.FromArgb(((int)(((byte)(167)))), ((int)(((byte)(180)))), ((int)(((byte)(188)))));
            this.txtSecProfile.PasswordChar = '\0';
            this.txtSecProfile.ReadOnly = false;
            this.txtSecProfile.SelectionLength = 0;
            this.txtSecProfile.SelectionStart = 0;
            this.txtSecProfile.Size = new System.Drawing.Size(172, 24);
            this.txtSecProfile.TabIndex = 1;
            this.txtSecProfile.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtSecProfile.TextboxHeight = 24;
            this.txtSecProfile.TextTextBox = "";
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.BorderLabel = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(225)))), ((int)(((byte)(231)))));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(24, 88);
            this.label2.MaximumSize = new System.Drawing.Size(150, 15);
            this.label2.Name = "label2";
            this.label2.ShowBorder = false;
            this.label2.Size = new System.Drawing.Size(82, 13);
            this.label2.TabIndex = 17;
            this.label2.Text = "Security Mode :";
            // 
            // cboSecMode
            // 
            this.cboSecMode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cboSecMode.Location = new System.Drawing.Point(116, 86);
            this.cboSecMode.Name = "cboSecMode";
            this.cboSecMode.SelectedIndex = -1;
            this.cboSecMode.SelectedItem = null;
            this.cboSecMode.Size = new System.Drawing.Size(172, 24);
            this.cboSecMode.TabIndex = 2;
            this.cboSecMode.SelectedItemChanged += new System.EventHandler(this.cboSecMode_SelectedItemChanged);
            // 
            // customButton1
            // 
            this.customButton1.ActiveLeftImage = global::ZENVIVIK.Properties.Resources.btn_done_left;
            this.customButton1.ActiveMidImage = global::ZENVIVIK.Properties.Resources.btn_done_mid;
            this.customButton1.ActiveRightImage = global::ZENVIVIK.Properties.Resources.btn_done_right;
            this.customButton1.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.customButton1.DisableLeftImage = global::ZENVIVIK.Properties.Resources.btn_disable_left;
            this.customButton1.DisableMidImage = global::ZENVIVIK.Properties.Resources.btn_disable_mid;
            this.customButton1.DisableRightImage = global::ZENVIVIK.Properties.Resources.btn_disable_right;
            this.customButton1.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.customButton1.ForeColor = System.Drawing.Color.White;
            this.customButton1.HoverLeftImage = global::ZENVIVIK.Properties.Resources.btn_hover_left;
            this.customButton1.HoverMidImage = global::ZENVIVIK.Properties.Resources.btn_hover_mid;
            this.customButton1.HoverRightImage = global::ZENVIVIK.Properties.Resources.btn_hover_right;
            this.customButton1.Location = new System.Drawing.Point(101, 379);
            this.customButton1.Name = "customButton1";
            this.customButton1.PrimaryLeftImage = global::ZENVIVIK.Properties.Resources.btn_normal_left;
            this.customButton1.PrimaryMidImage = global::ZENVIVIK.Properties.Resources.btn_normal_mid;
            this.customButton1.PrimaryRightImage = global::ZENVIVIK.Properties.Resources.btn_normal_right;
            this.customButton1.Size = new System.Drawing.Size(86, 27);
            this.customButton1.TabIndex = 9;
            this.customButton1.Text = "OK";
            this.customButton1.UseVisualStyleBackColor = true;
            this.customButton1.Click += new System.EventHandler(this.customButton1_Click);
            // 
            // customButton2
            // 
            this.customButton2.ActiveLeftImage = global::ZENVIVIK.Properties.Resources.btn_done_left;
            this.customButton2.ActiveMidImage = global::ZENVIVIK.Properties.Resources.btn_done_mid;
            this.customButton2.ActiveRightImage = global::ZENVIVIK.Properties.Resources.btn_done_right;
            this.customButton2.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.customButton2.DisableLeftImage = global::ZENVIVIK.Properties.Resources.btn_disable_left;
            this.customButton2.DisableMidImage = global::ZENVIVIK.Properties.Resources.btn_disable_mid;
            this.customButton2.DisableRightImage = global::ZENVIVIK.Properties.Resources.btn_disable_right;
            this.customButton2.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.customButton2.ForeColor = System.Drawing.Color.White;
            this.customButton2.HoverLeftImage = global::ZENVIVIK.Properties.Resources.btn_hover_left;
            this.customButton2.HoverMidImage = global::ZENVIVIK.Properties.Resources.btn_hover_mid;
            this.customButton2.HoverRightImage = global::ZENVIVIK.Properties.Resources.btn_hover_right;
            this.customButton2.Location = new System.Drawing.Point(219, 379);
            this.customButton2.Name = "customButton2";
            this.customButton2.PrimaryLeftImage = global::ZENVIVIK.Properties.Resources.btn_normal_left;
            this.customButton2.PrimaryMidImage = global::ZENVIVIK.Properties.Resources.btn_normal_mid;
            this.customButton2.PrimaryRightImage = global::ZENVIVIK.Properties.Resources.btn_normal_right;
            this.customButton2.Size = new System.Drawing.Size(86, 27);
            this.customButton2.TabIndex = 10;
            this.customButton2.Text = "Cancel";
            this.customButton2.UseVisualStyleBackColor = true;
            this.customButton2.Click += new System.EventHandler(this.customButton2_Click);
            // 
            // lblSecNone
            // 
            this.lblSecNone.AutoSize = true;
            this.lblSecNone.BackColor = System.Drawing.Color.Transparent;
            this.lblSecNone.BorderLabel = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(225)))), ((int)(((byte)(231)))));
            this.lblSecNone.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblSecNone.ForeColor = System.Drawing.Color.Black;
            this.lblSecNone.Location = new System.Drawing.Point(123, 226);
            this.lblSecNone.MaximumSize = new System.Drawing.Size(300, 150);
            this.lblSecNone.Name = "lblSecNone";
            this.lblSecNone.ShowBorder = false;
            this.lblSecNone.Size = new System.Drawing.Size(160, 15);
            this.lblSecNone.TabIndex = 11;
            this.lblSecNone.Text = "No Security Setting for None";
            this.lblSecNone.Visible = false;
            // 
            // customTextbox5
            // 
            this.customTextbox5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.customTextbox5.DisableBackground = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(240)))), ((int)(((byte)(243)))));
            this.customTextbox5.DisableBorder = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(216)))), ((int)(((byte)(222)))));
            this.customTextbox5.FocusBackground = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.customTextbox5.FocusBorder = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(180)))), ((int)(((byte)(234)))));
            this.customTextbox5.Location = new System.Drawing.Point(135, 174);
            this.customTextbox5.MaxLength = 63;
            this.customTextbox5.Name = "customTextbox5";
            this.customTextbox5.NormalBackground = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.customTextbox5.NormalBorder = System.Drawing.Color.FromArgb(((int)(((byte)(167)))), ((int)(((byte)(180)))), ((int)(((byte)(188)))));
            this.customTextbox5.PasswordChar = '\0';
            this.customTextbox5.ReadOnly = false;
            this.customTextbox5.SelectionLength = 0;
            this.customTextbox5.SelectionStart = 0;
            this.customTextbox5.Size = new System.Drawing.Size(201, 24);
            this.customTextbox5.TabIndex = 8;
            this.customTextbox5.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.customTextbox5.TextboxHeight = 24;
            this.customTextbox5.TextTextBox = "";
            this.customTextbox5.TextChanged += new System.EventHandler(this.customTextbox5_TextChanged);
            // 
            // txtSecReauthenTime
            // 
            this.txtSecReauthenTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSecReauthenTime.DisableBackground = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(240)))), ((int)(((byte)(243)))));
            this.txtSecReauthenTime.DisableBorder = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(216)))), ((int)(((byte)(222)))));
            this.txtSecReauthenTime.Enabled = false;
            this.txtSecReauthenTime.FocusBackground = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.txtSecReauthenTime.FocusBorder = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(180)))), ((int)(((byte)(234)))));
            this.txtSecReauthenTime.Location = new System.Drawing.Point(188, 84);
            this.txtSecReauthenTime.MaxLength = 4;
            this.txtSecReauthenTime.Name = "txtSecReauthenTime";
            this.txtSecReauthenTime.NormalBackground = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.txtSecReauthenTime.NormalBorder = System.Drawing.Color.FromArgb(((int)(((byte)(167)))), ((int)(((byte)(180)))), ((int)(((byte)(188)))));
            this.txtSecReauthenTime.PasswordChar = '\0';
            this.txtSecReauthenTime.ReadOnly = false;
            this.txtSecReauthenTime.SelectionLength = 0;
            this.txtSecReauthenTime.SelectionStart = 0;
            this.txtSecReauthenTime.Size = new System.Drawing.Size(148, 24);
            this.txtSecReauthenTime.TabIndex = 5;
            this.txtSecReauthenTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtSecReauthenTime.TextboxHeight = 24;
            this.txtSecReauthenTime.TextTextBox = "";
            this.txtSecReauthenTime.TextChanged += new System.EventHandler(this.txtSecReauthenTime_TextChanged);
            // 
            // txtSecGroupKeyPeriod
            // 
            this.txtSecGroupKeyPeriod.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSecGroupKeyPeriod.DisableBackground = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(240)))), ((int)(((byte)(243)))));
            this.txtSecGroupKeyPeriod.DisableBorder = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(216)))), ((int)(((byte)(222)))));
            this.txtSecGroupKeyPeriod.Enabled = false;
            this.txtSecGroupKeyPeriod.FocusBackground = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.txtSecGroupKeyPeriod.FocusBorder = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(180)))), ((int)(((byte)(234)))));
            this.txtSecGroupKeyPeriod.Location = new System.Drawing.Point(188, 115);
            this.txtSecGroupKeyPeriod.MaxLength = 5;
            this.txtSecGroupKeyPeriod.Name = "txtSecGroupKeyPeriod";
            this.txtSecGroupKeyPeriod.NormalBackground = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.txtSecGroupKeyPeriod.NormalBorder = System.Drawing.Color.FromArgb(((int)(((byte)(167)))), ((int)(((byte)(180)))), ((int)(((byte)(188)))));
            this.txtSecGroupKeyPeriod.PasswordChar = '\0';
            this.txtSecGroupKeyPeriod.ReadOnly = false;
            this.txtSecGroupKeyPeriod.SelectionLength = 0;
            this.txtSecGroupKeyPeriod.SelectionStart = 0;
            this.txtSecGroupKeyPeriod.Size = new System.Drawing.Size(148, 24);
            this.txtSecGroupKeyPeriod.TabIndex = 6;
            this.txtSecGroupKeyPeriod.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtSecGroupKeyPeriod.TextboxHeight = 24;
            this.txtSecGroupKeyPeriod.TextTextBox = "";
            this.txtSecGroupKeyPeriod.TextChanged += new System.EventHandler(this.txtSecGroupKeyPeriod_TextChanged);
            // 
            // cboSecRadiusProfile
            // 
            this.cboSecRadiusProfile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cboSecRadiusProfile.Controls.Add(this.customPlainComboBox3);
            this.cboSecRadiusProfile.Enabled = false;
            this.cboSecRadiusProfile.Location = new System.Drawing.Point(188, 52);
            this.cboSecRadiusProfile.Name = "cboSecRadiusProfile";
            this.cboSecRadiusProfile.SelectedIndex = -1;
            this.cboSecRadiusProfile.SelectedItem = null;
            this.cboSecRadiusProfile.Size = new System.Drawing.Size(148, 24);
            this.cboSecRadiusProfile.TabIndex = 4;
            this.cboSecRadiusProfile.SelectedItemChanged += new System.EventHandler(this.cboSecRadiusProfile_SelectedItemChanged);
            // 
            // customPlainComboBox3
            // 
            this.customPlainComboBox3.Enabled = false;
            this.customPlainComboBox3.Location = new System.Drawing.Point(0, 2);
            this.customPlainComboBox3.Name = "customPlainComboBox3";
            this.customPlainComboBox3.SelectedIndex = -1;
            this.customPlainComboBox3.SelectedItem = null;
            this.customPlainComboBox3.Size = new System.Drawing.Size(142, 24);
            this.customPlainComboBox3.TabIndex = 13;
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.BorderLabel = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(225)))), ((int)(((byte)(231)))));
            this.label10.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label10.ForeColor = System.Drawing.Color.Black;
            this.label10.Location = new System.Drawing.Point(31, 180);
            this.label10.Name = "label10";
            this.label10.ShowBorder = false;
            this.label10.Size = new System.Drawing.Size(96, 14);
            this.label10.TabIndex = 14;
            this.label10.Text = "Pre-shared Key :";
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.BorderLabel = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(225)))), ((int)(((byte)(231)))));
            this.label9.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Location = new System.Drawing.Point(31, 120);
            this.label9.Name = "label9";
            this.label9.ShowBorder = false;
            this.label9.Size = new System.Drawing.Size(151, 14);
            this.label9.TabIndex = 15;
            this.label9.Text = "Group-Key update Period :";
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.BorderLabel = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(225)))), ((int)(((byte)(231)))));
            this.label8.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Location = new System.Drawing.Point(31, 89);
            this.label8.Name = "label8";
            this.label8.ShowBorder = false;
            this.label8.Size = new System.Drawing.Size(134, 14);
            this.label8.TabIndex = 16;
            this.label8.Text = "Reauthentication Time :";
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.BorderLabel = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(225)))), ((int)(((byte)(231)))));
            this.label7.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(31, 59);
            this.label7.Name = "label7";
            this.label7.ShowBorder = false;
            this.label7.Size = new System.Drawing.Size(87, 14);
            this.label7.TabIndex = 17;
            this.label7.Text = "Radius Profile :";
            // 
            // rdoSecPSK
            // 
            this.rdoSecPSK.AutoSize = true;
            this.rdoSecPSK.Checked = true;
            this.rdoSecPSK.Location = new System.Drawing.Point(15, 149);
            this.rdoSecPSK.Name = "rdoSecPSK";
            this.rdoSecPSK.Size = new System.Drawing.Size(46, 17);
            this.rdoSecPSK.TabIndex = 7;
            this.rdoSecPSK.TabStop = true;
            this.rdoSecPSK.Text = "PSK";
            this.rdoSecPSK.UseVisualStyleBackColor = true;
            this.rdoSecPSK.CheckedChanged += new System.EventHandler(this.rdoSecPSK_CheckedChanged);
            // 
            // rdoSecRadiusProfile
            // 
            this.rdoSecRadiusProfile.AutoSize = true;
            this.rdoSecRadiusProfile.Location = new System.Drawing.Point(15, 27);
            this.rdoSecRadiusProfile.Name = "rdoSecRadiusProfile";
            this.rdoSecRadiusProfile.Size = new System.Drawing.Size(59, 17);
            this.rdoSecRadiusProfile.TabIndex = 3;
            this.rdoSecRadiusProfile.Text = "802.1X";
            this.rdoSecRadiusProfile.UseVisualStyleBackColor = true;
            this.rdoSecRadiusProfile.CheckedChanged += new System.EventHandler(this.rdoSecRadiusProfile_CheckedChanged);
            // 
            // cboSecKeyLen
            // 
            this.cboSecKeyLen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cboSecKeyLen.Location = new System.Drawing.Point(194, 57);
            this.cboSecKeyLen.Name = "cboSecKeyLen";
            this.cboSecKeyLen.SelectedIndex = -1;
            this.cboSecKeyLen.SelectedItem = null;
            this.cboSecKeyLen.Size = new System.Drawing.Size(142, 24);
            this.cboSecKeyLen.TabIndex = 4;
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.BorderLabel = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(225)))), ((int)(((byte)(231)))));
            this.label6.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(12, 90);
            this.label6.Name = "label6";
            this.label6.ShowBorder = false;
            this.label6.Size = new System.Drawing.Size(107, 15);
            this.label6.TabIndex = 11;
            this.label6.Text = "Security WEP key :";
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.BorderLabel = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(225)))), ((int)(((byte)(231)))));
            this.label4.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(12, 59);
            this.label4.Name = "label4";
            this.label4.ShowBorder = false;
            this.label4.Size = new System.Drawing.Size(74, 15);
            this.label4.TabIndex = 12;
            this.label4.Text = "Key Length :";
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.BorderLabel = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(225)))), ((int)(((byte)(231)))));
            this.label3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(12, 30);
            this.label3.Name = "label3";
            this.label3.ShowBorder = false;
            this.label3.Size = new System.Drawing.Size(118, 15);
            this.label3.TabIndex = 13;
            this.label3.Text = "Authentication Type :";
            // 
            // txtSecWepKey1
            // 
            this.txtSecWepKey1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSecWepKey1.DisableBackground = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(240)))), ((int)(((byte)(243)))));
            this.txtSecWepKey1.DisableBorder = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(216)))), ((int)(((byte)(222)))));
            this.txtSecWepKey1.FocusBackground = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.txtSecWepKey1.FocusBorder = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(180)))), ((int)(((byte)(234)))));
            this.txtSecWepKey1.Location = new System.Drawing.Point(194, 88);
            this.txtSecWepKey1.MaxLength = 26;
            this.txtSecWepKey1.Name = "txtSecWepKey1";
            this.txtSecWepKey1.NormalBackground = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.txtSecWepKey1.NormalBorder = System.Drawing.Color.FromArgb(((int)(((byte)(167)))), ((int)(((byte)(180)))), ((int)(((byte)(188)))));
            this.txtSecWepKey1.PasswordChar = '\0';
            this.txtSecWepKey1.ReadOnly = false;
            this.txtSecWepKey1.SelectionLength = 0;
            this.txtSecWepKey1.SelectionStart = 0;
            this.txtSecWepKey1.Size = new System.Drawing.Size(142, 24);
            this.txtSecWepKey1.TabIndex = 5;
            this.txtSecWepKey1.TabStop = true;
            this.txtSecWepKey1.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtSecWepKey1.TextboxHeight = 24;
            this.txtSecWepKey1.TextTextBox = "";
            // 
            // cboSecAuthenType
            // 
            this.cboSecAuthenType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cboSecAuthenType.Location = new System.Drawing.Point(194, 27);
            this.cboSecAuthenType.Name = "cboSecAuthenType";
            this.cboSecAuthenType.SelectedIndex = -1;
            this.cboSecAuthenType.SelectedItem = null;
            this.cboSecAuthenType.Size = new System.Drawing.Size(142, 24);
            this.cboSecAuthenType.TabIndex = 3;
            // 
            // grpWepSetting
            // 
            this.grpWepSetting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpWepSetting.BackColor = System.Drawing.Color.Transparent;
            this.grpWepSetting.Controls.Add(this.txtSecWepKey1);
            this.grpWepSetting.Controls.Add(this.cboSecKeyLen);
            this.grpWepSetting.Controls.Add(this.cboSecAuthenType);
            this.grpWepSetting.Controls.Add(this.label3);
            this.grpWepSetting.Controls.Add(this.label6);
            this.grpWepSetting.Controls.Add(this.label4);
            this.grpWepSetting.GroupName = "WEP Setting";
            this.grpWepSetting.Location = new System.Drawing.Point(27, 130);
            this.grpWepSetting.Name = "grpWepSetting";
            this.grpWepSetting.Size = new System.Drawing.Size(351, 134);
            this.grpWepSetting.TabIndex = 5;
            this.grpWepSetting.Visible = false;
            // 
            // grpNote
            // 
            this.grpNote.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpNote.BackColor = System.Drawing.Color.Transparent;
            this.grpNote.Controls.Add(this.label12);
            this.grpNote.Controls.Add(this.label11);
            this.grpNote.GroupName = "Note";
            this.grpNote.Location = new System.Drawing.Point(27, 276);
            this.grpNote.Name = "grpNote";
            this.grpNote.Size = new System.Drawing.Size(351, 116);
            this.grpNote.TabIndex = 6;
            this.grpNote.Visible = false;
            // 
            // label12
            // 
            this.label12.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.BorderLabel = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(225)))), ((int)(((byte)(231)))));
            this.label12.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label12.ForeColor = System.Drawing.Color.Black;
            this.label12.Location = new System.Drawing.Point(12, 73);
            this.label12.Name = "label12";
            this.label12.ShowBorder = false;
            this.label12.Size = new System.Drawing.Size(0, 15);
            this.label12.TabIndex = 7;
            // 
            // label11
            // 
            this.label11.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.BorderLabel = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(225)))), ((int)(((byte)(231)))));
            this.label11.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label11.ForeColor = System.Drawing.Color.Black;
            this.label11.Location = new System.Drawing.Point(12, 22);
            this.label11.Name = "label11";
            this.label11.ShowBorder = false;
            this.label11.Size = new System.Drawing.Size(0, 15);
            this.label11.TabIndex = 8;
            // 
            // grpOtherSetting
            // 
            this.grpOtherSetting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpOtherSetting.BackColor = System.Drawing.Color.Transparent;
            this.grpOtherSetting.Controls.Add(this.customTextbox5);
            this.grpOtherSetting.Controls.Add(this.txtSecGroupKeyPeriod);
            this.grpOtherSetting.Controls.Add(this.txtSecReauthenTime);
            this.grpOtherSetting.Controls.Add(this.cboSecRadiusProfile);
            this.grpOtherSetting.Controls.Add(this.label9);
            this.grpOtherSetting.Controls.Add(this.rdoSecRadiusProfile);
            this.grpOtherSetting.Controls.Add(this.label10);
            this.grpOtherSetting.Controls.Add(this.rdoSecPSK);
            this.grpOtherSetting.Controls.Add(this.label7);
            this.grpOtherSetting.Controls.Add(this.label8);
            this.grpOtherSetting.GroupName = "";
            this.grpOtherSetting.Location = new System.Drawing.Point(27, 130);
            this.grpOtherSetting.Name = "grpOtherSetting";
            this.grpOtherSetting.Size = new System.Drawing.Size(351, 216);
            this.grpOtherSetting.TabIndex = 9;
            this.grpOtherSetting.Visible = false;
            // 
            // DialogSecurityProfile
            // 
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(404, 421);
            this.Controls.Add(this.grpOtherSetting);
            this.Controls.Add(this.cboSecMode);
            this.Controls.Add(this.txtSecProfile);
            this.Controls.Add(this.customButton2);
            this.Controls.Add(this.customButton1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.lblSecNone);
            this.Controls.Add(this.grpWepSetting);
            this.Controls.Add(this.grpNote);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DialogSecurityProfile";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Security Profile";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.cboSecRadiusProfile.ResumeLayout(false);
            this.grpWepSetting.ResumeLayout(false);
            this.grpNote.ResumeLayout(false);
            this.grpNote.PerformLayout();
            this.grpOtherSetting.ResumeLayout(false);
            this.grpOtherSetting.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Container for non-control components created by the designer; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox pictureBox1;
        private CustomLabel label1;
        private CustomTextbox txtSecProfile;
        private CustomLabel label2;
        private CustomPlainComboBox cboSecMode;
        /// <summary>
        /// OK button. The mode, radio, PSK text and RADIUS handlers switch its enabled state, and
        /// its Click handler builds the profile.
        /// </summary>
        private CustomButton customButton1;
        /// <summary>
        /// Cancel button; its Click handler only closes the dialog.
        /// </summary>
        private CustomButton customButton2;
        private CustomLabel lblSecNone;
        private CustomLabel label6;
        private CustomLabel label4;
        private CustomLabel label3;
        private CustomLabel label10;
        private CustomLabel label9;
        private CustomLabel label8;
        private CustomLabel label7;
        private System.Windows.Forms.RadioButton rdoSecPSK;
        private System.Windows.Forms.RadioButton rdoSecRadiusProfile;
        /// <summary>
        /// Pre-shared key box, enabled only while rdoSecPSK is checked.
        /// </summary>
        private CustomTextbox customTextbox5;
        private CustomTextbox txtSecGroupKeyPeriod;
        private CustomTextbox txtSecWepKey1;
        /// <summary>
        /// RADIUS profile combo holding PLEASE_SELECT, this model's names and CREATE, in that
        /// order.
        /// </summary>
        private CustomPlainComboBox cboSecRadiusProfile;
        private CustomPlainComboBox cboSecAuthenType;
        /// <summary>
        /// Disabled combo placed inside cboSecRadiusProfile by the designer. No handler in this
        /// class reads or changes it.
        /// </summary>
        private CustomPlainComboBox customPlainComboBox3;
        private CustomTextbox txtSecReauthenTime;
        private CustomPlainComboBox cboSecKeyLen;
        /// <summary>
        /// WEP group, shown only in WEP mode together with grpNote.
        /// </summary>
        private CustomGroupBox grpWepSetting;
        /// <summary>
        /// Note group. initialize grows its height, together with the form and HEIGHT_TALL, when
        /// the wrapped note texts need more room.
        /// </summary>
        private CustomGroupBox grpNote;
        private CustomLabel label12;
        private CustomLabel label11;
        /// <summary>
        /// Group shared by WPA2 and WPA2-Mix; its caption is set to the selected mode name.
        /// </summary>
        private CustomGroupBox grpOtherSetting;

        

    }
}
