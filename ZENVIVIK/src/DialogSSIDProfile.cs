/*
 * Shows an SSID profile across text fields, combos filled from the same model's security, MAC
 * filter and L2 isolation lists, two rate rows and a seven-day schedule. Each constructor calls
 * initialize before show, because initialize builds the controls and fills the combo lists that
 * show selects from. On OK the validators run in field order. Only when all pass do getTraffic and
 * getSchedule turn the texts into rate and schedule values, and a new SSIDProfile goes into
 * createdProfile. Empty rows come back with Visible left false. comeFrom and proxyARP are copied
 * from an edited profile, since no control edits them.
 */
namespace ZENVIVIK
{
    using System;
    using System.Drawing;
    using System.Globalization;
    using System.Windows.Forms;

    /// <summary>
    /// Creates or edits an SSID profile of one model. The security, MAC filter and L2 isolation
    /// profiles are chosen from the existing lists of the same model. A traffic rate or a day of
    /// the schedule left empty is not configured, so it is not written to the AP.
    /// </summary>
    internal class DialogSSIDProfile : ProfileDialog<SSIDProfile>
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
        /// Proxy ARP has no control here; an edited profile keeps its setting.
        /// </summary>
        private bool proxyARP;

        /// <summary>
        /// Initializes a new instance of the <see cref="DialogSSIDProfile" /> class for a new
        /// profile of the model. The fields show the defaults of a new profile, with the name
        /// left empty.
        /// </summary>
        /// <param name="model">Relevant model name</param>
        public DialogSSIDProfile(string model)
            : base()
        {
            // The model is also passed to initialize. This field is read later by the
            // duplicate-name lookup.
            this.model = model;
            this.initialize(model);
            // A default SSIDProfile fills every control, then the name is blanked, so the name
            // check refuses OK until a name is typed.
            this.show(new SSIDProfile());
            this.txtSSIDProfile.TextTextBox = string.Empty;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DialogSSIDProfile" /> class that edits
        /// the profile. Its model scopes the profile lists and the name check.
        /// </summary>
        /// <param name="profile">The old profile.</param>
        public DialogSSIDProfile(SSIDProfile profile)
            : base(profile)
        {
            // Read before initialize, so the model-scoped lists and the name lookup both use the
            // edited profile's model.
            this.model = profile.getModel();
            this.comeFrom = profile.getComeFrom();
            // Kept only to pass on in btnOK_Click, because no control shows proxy ARP.
            this.proxyARP = profile.IsOnProxyARP();
            // Must precede show, which fills controls and selects items that initialize creates.
            this.initialize(profile.getModel());
            this.show(profile);
        }

        /// <summary>
        /// Initializes the components, localized texts, layout and lists of the dialog.
        /// </summary>
        /// <param name="model">Relevant model name</param>
        private void initialize(string model)
        {
            // Set before InitializeComponent so the designer pixel sizes are not rescaled.
            this.AutoScaleMode = AutoScaleMode.None;
            // Every control field stays null until this runs.
            this.InitializeComponent();

            Resource resource = Resource.getInstance();

            // Localized texts go in before the width measuring below, because LabelSize depends on
            // the text.
            this.label1.Text = resource.getMsg("IDS_DLG_SSID_PROF_LBL_1");
            this.label2.Text = resource.getMsg("IDS_DLG_SSID_PROF_LBL_2");
            this.label3.Text = resource.getMsg("IDS_DLG_SSID_PROF_LBL_3");
            this.label4.Text = resource.getMsg("IDS_DLG_SSID_PROF_LBL_4");
            this.label5.Text = resource.getMsg("IDS_DLG_SSID_PROF_LBL_5");
            this.label6.Text = resource.getMsg("IDS_DLG_SSID_PROF_LBL_6");
            this.label7.Text = resource.getMsg("IDS_DLG_SSID_PROF_LBL_7");
            this.label8.Text = resource.getMsg("IDS_DLG_SSID_PROF_LBL_8");
            this.label9.Text = resource.getMsg("IDS_DLG_SSID_PROF_LBL_9");
            this.label10.Text = resource.getMsg("IDS_DLG_SSID_PROF_LBL_10");
            this.label11.Text = resource.getMsg("IDS_DLG_SSID_PROF_LBL_11");
            this.label12.Text = resource.getMsg("IDS_DLG_SSID_PROF_LBL_12");
            this.label13.Text = resource.getMsg("IDS_DLG_SSID_PROF_LBL_13");
            this.label14.Text = resource.getMsg("IDS_DLG_SSID_PROF_LBL_14");
            this.label15.Text = resource.getMsg("IDS_DLG_SSID_PROF_LBL_15");
            this.label16.Text = resource.getMsg("IDS_DLG_SSID_PROF_LBL_16");
            this.label17.Text = resource.getMsg("IDS_DLG_SSID_PROF_LBL_17");
            this.lblMonday.Text = resource.getMsg("IDS_DLG_SSID_PROF_LBL_DAY_1");
            this.lblTuesday.Text = resource.getMsg("IDS_DLG_SSID_PROF_LBL_DAY_2");
            this.lblWednesday.Text = resource.getMsg("IDS_DLG_SSID_PROF_LBL_DAY_3");
            this.lblThursday.Text = resource.getMsg("IDS_DLG_SSID_PROF_LBL_DAY_4");
            this.lblFriday.Text = resource.getMsg("IDS_DLG_SSID_PROF_LBL_DAY_5");
            this.lblSaturday.Text = resource.getMsg("IDS_DLG_SSID_PROF_LBL_DAY_6");
            this.lblSunday.Text = resource.getMsg("IDS_DLG_SSID_PROF_LBL_DAY_7");
            this.btnOK.Text = resource.getMsg("IDS_DLG_SSID_PROF_BTN_OK");
            this.btnCancel.Text = resource.getMsg("IDS_DLG_SSID_PROF_BTN_CANCEL");
            this.Text = resource.getMsg("IDS_DLG_SSID_PROF_FORM");

            // Keeps a 5 px gap between the widest left label and the left fields. The fields and
            // the two rate labels move right and the form widens by the same amount; the
            // right-anchored rate and schedule controls follow the form's right edge. Example: a
            // widest label of 200 at X=27 gives 232 - 190 = 42 px.
            int longLabelSize = this.label1.LabelSize.Width;
            longLabelSize = Math.Max(longLabelSize, this.label2.LabelSize.Width);
            longLabelSize = Math.Max(longLabelSize, this.label3.LabelSize.Width);
            longLabelSize = Math.Max(longLabelSize, this.label4.LabelSize.Width);
            longLabelSize = Math.Max(longLabelSize, this.label5.LabelSize.Width);
            longLabelSize = Math.Max(longLabelSize, this.label6.LabelSize.Width);
            longLabelSize = Math.Max(longLabelSize, this.label7.LabelSize.Width);
            longLabelSize = Math.Max(longLabelSize, this.label8.LabelSize.Width);
            // Computed once from label1's X, since all eight left labels share X=27. A negative
            // value means the labels already fit and nothing moves.
            int extraWidth = this.label1.Location.X + longLabelSize + 5 - this.txtSSIDProfile.Location.X;
            if (extraWidth > 0)
            {
                this.txtSSIDProfile.Location = new Point(this.txtSSIDProfile.Location.X + extraWidth, this.txtSSIDProfile.Location.Y);
                this.txtSSID.Location = new Point(this.txtSSID.Location.X + extraWidth, this.txtSSID.Location.Y);
                this.cboSecurity.Location = new Point(this.cboSecurity.Location.X + extraWidth, this.cboSecurity.Location.Y);
                this.cboMacFilter.Location = new Point(this.cboMacFilter.Location.X + extraWidth, this.cboMacFilter.Location.Y);
                this.cboL2Isolation.Location = new Point(this.cboL2Isolation.Location.X + extraWidth, this.cboL2Isolation.Location.Y);
                this.cboQoS.Location = new Point(this.cboQoS.Location.X + extraWidth, this.cboQoS.Location.Y);
                this.txtVlanID.Location = new Point(this.txtVlanID.Location.X + extraWidth, this.txtVlanID.Location.Y);
                this.txtMaxStation.Location = new Point(this.txtMaxStation.Location.X + extraWidth, this.txtMaxStation.Location.Y);
                // The rate labels are not anchored, so they are moved by hand to keep their place
                // beside the right-anchored rate fields.
                this.label12.Location = new Point(this.label12.Location.X + extraWidth, this.label12.Location.Y);
                this.label13.Location = new Point(this.label13.Location.X + extraWidth, this.label13.Location.Y);
                this.Width += extraWidth;
            }

            // The same gap between the wider rate label and the rate fields. Here the form is
            // widened instead: the rate labels stay, and the right-anchored controls shift right.
            longLabelSize = Math.Max(this.label12.LabelSize.Width, this.label13.LabelSize.Width);
            // Both rate labels and txtUplinkRate have already shifted by the first step, so this
            // compares them in their new places. Example with the designer positions: label12 at
            // X=400 and a widest rate label of 170 give 575 - 560 = 15 px more width.
            extraWidth = this.label12.Location.X + longLabelSize + 5 - this.txtUplinkRate.Location.X;
            if (extraWidth > 0)
            {
                this.Width += extraWidth;
            }

            // "Please select" first, then this model's security profile names.
            this.cboSecurity.Items.Add(ProfileTemplate.PLEASE_SELECT);
            foreach (SecurityProfile profile in resource.getSecurityList().getProfilesByModel(model))
            {
                this.cboSecurity.Items.Add(profile.getName());
            }
            // Index 0 stays selected unless show finds the profile's name in the list.
            this.cboSecurity.SelectedIndex = 0;

            // Unlike security, the first entry here is SSIDProfile.DISABLE itself, and btnOK_Click
            // stores it as is when chosen.
            this.cboMacFilter.Items.Add(SSIDProfile.DISABLE);
            foreach (MACFilteringProfile profile in resource.getMACFilterList().getProfilesByModel(model))
            {
                this.cboMacFilter.Items.Add(profile.getName());
            }
            this.cboMacFilter.SelectedIndex = 0;

            this.cboL2Isolation.Items.Add(SSIDProfile.DISABLE);
            foreach (L2IsolationProfile profile in resource.getL2IsolationList().getProfilesByModel(model))
            {
                this.cboL2Isolation.Items.Add(profile.getName());
            }
            this.cboL2Isolation.SelectedIndex = 0;

            // The item order is fixed, and QOS_NONE at index 0 is the default selection.
            this.cboQoS.Items.AddRange(new object[] { SSIDProfile.QOS_NONE, SSIDProfile.QOS_WMM, SSIDProfile.QOS_WMM_VOICE,
                SSIDProfile.QOS_WMM_VIDEO, SSIDProfile.QOS_WMM_BEST_EFFORT, SSIDProfile.QOS_WMM_BACKGROUND });
            this.cboQoS.SelectedIndex = 0;

            // Item 0 is kbps and item 1 mbps, as read by showTraffic and getTraffic.
            this.cboUplinkUnit.Items.AddRange(new object[] { "kbps", "mbps" });
            this.cboUplinkUnit.SelectedIndex = 0;
            // The downlink combo gets the same two units, in the same order.
            this.cboDownlinkUnit.Items.AddRange(new object[] { "kbps", "mbps" });
            this.cboDownlinkUnit.SelectedIndex = 0;

            // Models listed as NON_MAX_STATION_ALLOWED_MODEL_n keep the value they have.
            this.txtMaxStation.Enabled = resource.isSupportMaxStationAllowed(model);
        }

        /// <summary>
        /// Fills the fields from the profile. A profile name that is not in this model's list
        /// leaves its combo on the first entry.
        /// </summary>
        /// <param name="profile">The profile shown.</param>
        private void show(SSIDProfile profile)
        {
            this.txtSSIDProfile.TextTextBox = profile.getName();
            this.txtSSID.TextTextBox = profile.getSSID();
            // When a name is missing from the list, the combo stays on index 0. Saving then stores
            // SECURITY_DEFAULT_VALUE for security and DISABLE for the other two.
            select(this.cboSecurity, profile.getSecurityProfile());
            select(this.cboMacFilter, profile.getMACFilteringProfile());
            select(this.cboL2Isolation, profile.getL2IsolationProfile());
            select(this.cboQoS, profile.getQoS());
            // Numbers are written as decimal text. validateVlanID and validateMaxStation parse
            // them back on OK.
            this.txtVlanID.TextTextBox = profile.getVlanID().ToString();
            this.txtMaxStation.TextTextBox = profile.getMaxStationAllowed().ToString();
            this.chkHidden.Checked = profile.getHidden();
            this.chkUAPSD.Checked = profile.getUAPSD();
            this.chkIntraBSS.Checked = profile.getIntraBSSBlocking();

            // Each direction is read from the profile by its RATE_IF value and shown in its own
            // row.
            this.showTraffic(profile.getTraffic(SSIDProfile.trafficRate.RATE_IF.IF_UP), this.txtUplinkRate, this.cboUplinkUnit);
            this.showTraffic(profile.getTraffic(SSIDProfile.trafficRate.RATE_IF.IF_DOWN), this.txtDownlinkRate, this.cboDownlinkUnit);

            // This is the overall schedule switch, separate from the per-day active boxes.
            this.chkSchedule.Checked = profile.IsOnSchedule();
            // The profile indexer takes the SCHDAY value cast to int, one slot per day.
            this.showSchedule(profile[(int)SSIDProfile.SCHDAY.WK_MON], this.chkMondayActive, this.txtMondayStart, this.txtMondayEnd);
            this.showSchedule(profile[(int)SSIDProfile.SCHDAY.WK_TUE], this.chkTuesdayActive, this.txtTuesdayStart, this.txtTuesdayEnd);
            this.showSchedule(profile[(int)SSIDProfile.SCHDAY.WK_WED], this.chkWednesdayActive, this.txtWednesdayStart, this.txtWednesdayEnd);
            this.showSchedule(profile[(int)SSIDProfile.SCHDAY.WK_THU], this.chkThursdayActive, this.txtThursdayStart, this.txtThursdayEnd);
            this.showSchedule(profile[(int)SSIDProfile.SCHDAY.WK_FRI], this.chkFridayActive, this.txtFridayStart, this.txtFridayEnd);
            this.showSchedule(profile[(int)SSIDProfile.SCHDAY.WK_SAT], this.chkSaturdayActive, this.txtSaturdayStart, this.txtSaturdayEnd);
            this.showSchedule(profile[(int)SSIDProfile.SCHDAY.WK_SUN], this.chkSundayActive, this.txtSundayStart, this.txtSundayEnd);
        }

        /// <summary>
        /// Items.Contains compares strings with Equals, so a name that differs only in case is not
        /// found and the combo keeps its current item.
        /// </summary>
        private static void select(CustomPlainComboBox combo, string value)
        {
            if (combo.Items.Contains(value))
            {
                combo.SelectedItem = value;
            }
        }

        /// <summary>
        /// A rate that is not configured shows an empty field.
        /// </summary>
        private void showTraffic(SSIDProfile.trafficRate rate, CustomTextbox txtRate, CustomPlainComboBox cboUnit)
        {
            // Trans is shown as a plain number. The unit combo is set even for a rate that is not
            // configured.
            txtRate.TextTextBox = rate.Visible ? rate.Trans.ToString() : string.Empty;
            // MBPS_RATE maps to item 1; every other unit maps to item 0, kbps.
            cboUnit.SelectedIndex = rate.Unit == SSIDProfile.trafficRate.RATE_UNIT.MBPS_RATE ? 1 : 0;
        }

        /// <summary>
        /// A day that is not configured shows empty times and an unchecked box; the times show as
        /// HH:mm.
        /// </summary>
        private void showSchedule(SSIDProfile.dtSchedule schedule, CustomCheckbox chkActive, CustomTextbox txtStart, CustomTextbox txtEnd)
        {
            // An unconfigured day shows an unchecked box even if its Active flag is set.
            chkActive.Checked = schedule.Visible && schedule.Active;
            // Example: Hour 7 and Minute 5 show as 07:05. validateSchedule's H:mm pattern accepts
            // both 07:05 and 7:05.
            txtStart.TextTextBox = schedule.Visible ? schedule.Start.Hour.ToString("D2") + ":" + schedule.Start.Minute.ToString("D2") : string.Empty;
            txtEnd.TextTextBox = schedule.Visible ? schedule.End.Hour.ToString("D2") + ":" + schedule.End.Minute.ToString("D2") : string.Empty;
        }

        /// <summary>
        /// validate profile name
        /// </summary>
        /// <returns>true if valid otherwise false</returns>
        private bool validateProfileName()
        {
            Resource resource = Resource.getInstance();

            // letters, digits, '_' and '-' only, so not empty
            if (!UtilCommon.isAlphaNumeric(this.txtSSIDProfile.TextTextBox))
            {
                ZACMessageBox.Show(resource.getMsg("IDS_MSG_DLG_SSID_PROF_BTN_OK_EMPTYPROFILE_MESSAGE"), resource.getMsg("IDS_MSG_DLG_SSID_PROF_BTN_OK_EMPTYPROFILE_TITLE"),
                    resource.getMsg("IDS_MSG_DLG_SSID_PROF_BTN_OK_EMPTYPROFILE_CAPTION"), MessageDialogButton.OK, MessageDialogIcon.Exclamation);
                // Focus and SelectAll leave the refused text selected for retyping. The other
                // validators do the same with their own boxes.
                this.txtSSIDProfile.Focus();
                this.txtSSIDProfile.SelectAll();
                return false;
            }

            // check input does not start with a digit
            if (UtilCommon.isStartWithDigit(this.txtSSIDProfile.TextTextBox))
            {
                ZACMessageBox.Show(resource.getMsg("IDS_MSG_DLG_SSID_PROF_BTN_OK_STARTWITHDIGIT_MESSAGE"), resource.getMsg("IDS_MSG_DLG_SSID_PROF_BTN_OK_STARTWITHDIGIT_TITLE"),
                    resource.getMsg("IDS_MSG_DLG_SSID_PROF_BTN_OK_STARTWITHDIGIT_CAPTION"), MessageDialogButton.OK, MessageDialogIcon.Exclamation);
                this.txtSSIDProfile.Focus();
                this.txtSSIDProfile.SelectAll();
                return false;
            }

            // The duplicate check is skipped when the name is unchanged, so editing a profile does
            // not collide with itself. Lookup is per model.
            if (!this.txtSSIDProfile.TextTextBox.Equals(this.oldProfileName) &&
                resource.getSSIDList().getIndexOf(this.txtSSIDProfile.TextTextBox, this.model) != -1)
            {
                ZACMessageBox.Show(resource.getMsg("IDS_MSG_DLG_SSID_PROF_BTN_OK_EXISTEDPROFILE_MESSAGE"), resource.getMsg("IDS_MSG_DLG_SSID_PROF_BTN_OK_EXISTEDPROFILE_TITLE"),
                    resource.getMsg("IDS_MSG_DLG_SSID_PROF_BTN_OK_EXISTEDPROFILE_CAPTION"), MessageDialogButton.OK, MessageDialogIcon.Exclamation);
                this.txtSSIDProfile.Focus();
                this.txtSSIDProfile.SelectAll();
                return false;
            }

            return true;
        }

        /// <summary>
        /// The SSID rules (1 to 32 printable ASCII characters, no space at either end) belong to
        /// SSIDProfile.setSSID, so the SSID is tried on a scratch profile.
        /// </summary>
        private bool validateSSID()
        {
            try
            {
                // The scratch profile is discarded. btnOK_Click calls setSSID again on the real
                // profile with the same text. Exception types other than ArgumentException are not
                // caught here.
                new SSIDProfile().setSSID(this.txtSSID.TextTextBox);
            }
            catch (ArgumentException)
            {
                Resource resource = Resource.getInstance();
                ZACMessageBox.Show(resource.getMsg("IDS_MSG_DLG_SSID_PROF_BTN_OK_SSID_MESSAGE"), resource.getMsg("IDS_MSG_DLG_SSID_PROF_BTN_OK_SSID_TITLE"),
                    resource.getMsg("IDS_MSG_DLG_SSID_PROF_BTN_OK_SSID_CAPTION"), MessageDialogButton.OK, MessageDialogIcon.Exclamation);
                this.txtSSID.Focus();
                this.txtSSID.SelectAll();
                return false;
            }

            return true;
        }

        private bool validateVlanID()
        {
            int vlanID;
            // Accepts 1 to 4094.
            if (!Int32.TryParse(this.txtVlanID.TextTextBox, out vlanID) ||
                vlanID < SSIDProfile.VLAN_ID_MIN || vlanID > SSIDProfile.VLAN_ID_MAX)
            {
                Resource resource = Resource.getInstance();
                ZACMessageBox.Show(resource.getMsg("IDS_MSG_DLG_SSID_PROF_BTN_OK_VLANID_MESSAGE"), resource.getMsg("IDS_MSG_DLG_SSID_PROF_BTN_OK_VLANID_TITLE"),
                    resource.getMsg("IDS_MSG_DLG_SSID_PROF_BTN_OK_VLANID_CAPTION"), MessageDialogButton.OK, MessageDialogIcon.Exclamation);
                this.txtVlanID.Focus();
                this.txtVlanID.SelectAll();
                return false;
            }

            return true;
        }

        private bool validateMaxStation()
        {
            int maxStation;
            // Accepts 1 to 64. A disabled field is checked all the same, with the value shown.
            if (!Int32.TryParse(this.txtMaxStation.TextTextBox, out maxStation) ||
                maxStation < SSIDProfile.MAX_STATION_MIN || maxStation > SSIDProfile.MAX_STATION_MAX)
            {
                Resource resource = Resource.getInstance();
                ZACMessageBox.Show(resource.getMsg("IDS_MSG_DLG_SSID_PROF_BTN_OK_MAXSTATION_MESSAGE"), resource.getMsg("IDS_MSG_DLG_SSID_PROF_BTN_OK_MAXSTATION_TITLE"),
                    resource.getMsg("IDS_MSG_DLG_SSID_PROF_BTN_OK_MAXSTATION_CAPTION"), MessageDialogButton.OK, MessageDialogIcon.Exclamation);
                this.txtMaxStation.Focus();
                this.txtMaxStation.SelectAll();
                return false;
            }

            return true;
        }

        /// <summary>
        /// An empty rate is left unconfigured. Otherwise the rate must fit its unit: at most 160
        /// mbps or 160000 kbps.
        /// </summary>
        private bool validateTraffic(CustomTextbox txtRate, CustomPlainComboBox cboUnit)
        {
            if (txtRate.TextTextBox.Length == 0)
            {
                return true;
            }

            int rate;
            // Index 1 is mbps, as filled in initialize.
            bool mbps = cboUnit.SelectedIndex == 1;
            // Only an upper bound is tested, and it depends on the unit. The same digits can pass
            // in kbps and fail in mbps. With digit-only keys the value cannot be negative.
            if (!Int32.TryParse(txtRate.TextTextBox, out rate) ||
                rate > (mbps ? SSIDProfile.trafficRate.MAX_TRAFFIC_MBPS : SSIDProfile.trafficRate.MAX_TRAFFIC_KBPS))
            {
                Resource resource = Resource.getInstance();
                ZACMessageBox.Show(resource.getMsg("IDS_MSG_DLG_SSID_PROF_BTN_OK_TRAFFIC_MESSAGE"), resource.getMsg("IDS_MSG_DLG_SSID_PROF_BTN_OK_TRAFFIC_TITLE"),
                    resource.getMsg("IDS_MSG_DLG_SSID_PROF_BTN_OK_TRAFFIC_CAPTION"), MessageDialogButton.OK, MessageDialogIcon.Exclamation);
                txtRate.Focus();
                txtRate.SelectAll();
                return false;
            }

            return true;
        }

        /// <summary>
        /// A day with both times empty is left unconfigured; otherwise both must be H:mm times.
        /// The refusal focuses the start time.
        /// </summary>
        private bool validateSchedule(CustomTextbox txtStart, CustomTextbox txtEnd)
        {
            // The sum is zero only when both boxes are empty. With one box empty, that box fails
            // the parse below. Example: start 8:00 with an empty end is refused.
            if (txtStart.TextTextBox.Length + txtEnd.TextTextBox.Length == 0)
            {
                return true;
            }

            DateTime parsed;
            // The parsed value is discarded; only success matters. H:mm needs two minute digits
            // and an hour from 0 to 23, so 8:5 and 24:00 are both refused. A box holding only
            // spaces trims to empty and is refused too.
            if (!DateTime.TryParseExact(txtStart.TextTextBox.Trim(), "H:mm", CultureInfo.InvariantCulture, DateTimeStyles.None, out parsed) ||
                !DateTime.TryParseExact(txtEnd.TextTextBox.Trim(), "H:mm", CultureInfo.InvariantCulture, DateTimeStyles.None, out parsed))
            {
                Resource resource = Resource.getInstance();
                ZACMessageBox.Show(resource.getMsg("IDS_MSG_DLG_SSID_PROF_BTN_OK_SCHEDULE_MESSAGE"), resource.getMsg("IDS_MSG_DLG_SSID_PROF_BTN_OK_SCHEDULE_TITLE"),
                    resource.getMsg("IDS_MSG_DLG_SSID_PROF_BTN_OK_SCHEDULE_CAPTION"), MessageDialogButton.OK, MessageDialogIcon.Exclamation);
                txtStart.Focus();
                txtStart.SelectAll();
                return false;
            }

            return true;
        }

        /// <summary>
        /// The rate of one direction; an empty field gives a rate that is not configured.
        /// </summary>
        private SSIDProfile.trafficRate getTraffic(SSIDProfile.trafficRate.RATE_IF rateIF, CustomTextbox txtRate, CustomPlainComboBox cboUnit)
        {
            // RateIF is set even for an empty field. Only Visible marks a rate as configured.
            SSIDProfile.trafficRate rate = new SSIDProfile.trafficRate();
            rate.RateIF = rateIF;
            if (txtRate.TextTextBox.Length > 0)
            {
                rate.Unit = cboUnit.SelectedIndex == 1 ? SSIDProfile.trafficRate.RATE_UNIT.MBPS_RATE : SSIDProfile.trafficRate.RATE_UNIT.KBPS_RATE;
                // Int32.Parse does not throw here, because btnOK_Click calls this only after
                // validateTraffic accepted the same text.
                rate.Trans = Int32.Parse(txtRate.TextTextBox);
                rate.Visible = true;
            }
            return rate;
        }

        /// <summary>
        /// The schedule of one day; a day with both times empty is not configured.
        /// </summary>
        private SSIDProfile.dtSchedule getSchedule(CustomCheckbox chkActive, CustomTextbox txtStart, CustomTextbox txtEnd)
        {
            SSIDProfile.dtSchedule schedule = new SSIDProfile.dtSchedule();
            // This is the same emptiness test as validateSchedule, so any day that reaches the
            // parsing passed that check.
            if (txtStart.TextTextBox.Length + txtEnd.TextTextBox.Length > 0)
            {
                // Start and end go through time(), whose ParseExact throws on bad text. That is
                // safe only because validation ran first.
                schedule.Start = time(txtStart.TextTextBox);
                schedule.End = time(txtEnd.TextTextBox);
                schedule.Active = chkActive.Checked;
                schedule.Visible = true;
            }
            return schedule;
        }

        /// <summary>
        /// Only the hour and minute of the parsed value are kept. Example: 7:30 gives Hour 7 and
        /// Minute 30.
        /// </summary>
        private static SSIDProfile.tSchedule time(string text)
        {
            DateTime parsed = DateTime.ParseExact(text.Trim(), "H:mm", CultureInfo.InvariantCulture);
            SSIDProfile.tSchedule time = new SSIDProfile.tSchedule();
            time.Hour = parsed.Hour;
            time.Minute = parsed.Minute;
            return time;
        }

        private void handleKeyPressEvent(object sender, KeyPressEventArgs e)
        {
            // Attached to the VLAN ID, max station and both rate boxes. The schedule time boxes do
            // not use it, so ':' can be typed there.
            if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Checks run in field order and stop at the first refusal, leaving the dialog open: the
        /// name, the SSID, VLAN ID, max stations, the two rates, then each day of the schedule.
        /// The profile is built only once every field passed.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // The || chain short-circuits, so only one message appears per click and getTraffic
            // and getSchedule never see text that failed.
            if (!this.validateProfileName() || !this.validateSSID() || !this.validateVlanID() || !this.validateMaxStation()
                || !this.validateTraffic(this.txtUplinkRate, this.cboUplinkUnit)
                || !this.validateTraffic(this.txtDownlinkRate, this.cboDownlinkUnit)
                || !this.validateSchedule(this.txtMondayStart, this.txtMondayEnd)
                || !this.validateSchedule(this.txtTuesdayStart, this.txtTuesdayEnd)
                || !this.validateSchedule(this.txtWednesdayStart, this.txtWednesdayEnd)
                || !this.validateSchedule(this.txtThursdayStart, this.txtThursdayEnd)
                || !this.validateSchedule(this.txtFridayStart, this.txtFridayEnd)
                || !this.validateSchedule(this.txtSaturdayStart, this.txtSaturdayEnd)
                || !this.validateSchedule(this.txtSundayStart, this.txtSundayEnd))
            {
                return;
            }

            // A new object is filled, and the profile the dialog opened with is never changed.
            SSIDProfile profile = new SSIDProfile();
            profile.setName(this.txtSSIDProfile.TextTextBox);
            profile.setSSID(this.txtSSID.TextTextBox);
            // Both parses follow the validators that accepted the same texts.
            profile.setVlanID(Int32.Parse(this.txtVlanID.TextTextBox));
            profile.setMaxStationAllowed(Int32.Parse(this.txtMaxStation.TextTextBox));
            // setTraffic is called once per direction, and each trafficRate carries its own
            // RateIF.
            profile.setTraffic(this.getTraffic(SSIDProfile.trafficRate.RATE_IF.IF_UP, this.txtUplinkRate, this.cboUplinkUnit));
            profile.setTraffic(this.getTraffic(SSIDProfile.trafficRate.RATE_IF.IF_DOWN, this.txtDownlinkRate, this.cboDownlinkUnit));
            // Each day goes into its indexer slot. Empty days are stored with Visible false.
            profile[(int)SSIDProfile.SCHDAY.WK_MON] = this.getSchedule(this.chkMondayActive, this.txtMondayStart, this.txtMondayEnd);
            profile[(int)SSIDProfile.SCHDAY.WK_TUE] = this.getSchedule(this.chkTuesdayActive, this.txtTuesdayStart, this.txtTuesdayEnd);
            profile[(int)SSIDProfile.SCHDAY.WK_WED] = this.getSchedule(this.chkWednesdayActive, this.txtWednesdayStart, this.txtWednesdayEnd);
            profile[(int)SSIDProfile.SCHDAY.WK_THU] = this.getSchedule(this.chkThursdayActive, this.txtThursdayStart, this.txtThursdayEnd);
            profile[(int)SSIDProfile.SCHDAY.WK_FRI] = this.getSchedule(this.chkFridayActive, this.txtFridayStart, this.txtFridayEnd);
            profile[(int)SSIDProfile.SCHDAY.WK_SAT] = this.getSchedule(this.chkSaturdayActive, this.txtSaturdayStart, this.txtSaturdayEnd);
            profile[(int)SSIDProfile.SCHDAY.WK_SUN] = this.getSchedule(this.chkSundayActive, this.txtSundayStart, this.txtSundayEnd);

            // Empty for a new profile. An edited profile's value is parsed back into wrapper.IP.
            if (!string.IsNullOrEmpty(this.comeFrom))
            {
                profile.setComeFrom(new wrapper.IP(this.comeFrom));
            }
            // "Please select" leaves the SSID without a security profile.
            profile.setSecurityProfile(this.cboSecurity.SelectedIndex == 0 ? SSIDProfile.SECURITY_DEFAULT_VALUE : this.cboSecurity.SelectedItem.ToString());
            // The MAC filter and L2 isolation items are stored as their text, including DISABLE.
            profile.setMACFilteringProfile(this.cboMacFilter.SelectedItem.ToString());
            profile.setL2IsolationProfile(this.cboL2Isolation.SelectedItem.ToString());
            profile.setQoS(this.cboQoS.SelectedItem.ToString());
            profile.setHidden(this.chkHidden.Checked);
            profile.setUAPSD(this.chkUAPSD.Checked);
            profile.setIntraBSSBlocking(this.chkIntraBSS.Checked);
            // OnSchedule is called only when the box is checked. An unchecked box leaves the new
            // profile as constructed.
            if (this.chkSchedule.Checked)
            {
                profile.OnSchedule();
            }
            // proxyARP is false for a new profile, so only an edited profile that had it on passes
            // it on.
            if (this.proxyARP)
            {
                profile.OnProxyARP();
            }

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

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the component container when one exists, then calls the base form's
            // Dispose.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnOK = new ZENVIVIK.CustomButton();
            this.btnCancel = new ZENVIVIK.CustomButton();
            this.label1 = new ZENVIVIK.CustomLabel();
            this.label2 = new ZENVIVIK.CustomLabel();
            this.label3 = new ZENVIVIK.CustomLabel();
            this.label4 = new ZENVIVIK.CustomLabel();
            this.label5 = new ZENVIVIK.CustomLabel();
            this.label6 = new ZENVIVIK.CustomLabel();
            this.label7 = new ZENVIVIK.CustomLabel();
            this.label8 = new ZENVIVIK.CustomLabel();
            this.txtSSIDProfile = new ZENVIVIK.CustomTextbox();
            this.txtSSID = new ZENVIVIK.CustomTextbox();
            this.cboSecurity = new ZENVIVIK.CustomPlainComboBox();
            this.cboMacFilter = new ZENVIVIK.CustomPlainComboBox();
            this.cboL2Isolation = new ZENVIVIK.CustomPlainComboBox();
            this.cboQoS = new ZENVIVIK.CustomPlainComboBox();
            this.txtVlanID = new ZENVIVIK.CustomTextbox();
            this.txtMaxStation = new ZENVIVIK.CustomTextbox();
            this.chkHidden = new ZENVIVIK.CustomCheckbox();
            this.label9 = new ZENVIVIK.CustomLabel();
            this.chkUAPSD = new ZENVIVIK.CustomCheckbox();
            this.label10 = new ZENVIVIK.CustomLabel();
            this.chkIntraBSS = new ZENVIVIK.CustomCheckbox();
            this.label11 = new ZENVIVIK.CustomLabel();
            this.label12 = new ZENVIVIK.CustomLabel();
            this.txtUplinkRate = new ZENVIVIK.CustomTextbox();
            this.cboUplinkUnit = new ZENVIVIK.CustomPlainComboBox();
            this.label13 = new ZENVIVIK.CustomLabel();
            this.txtDownlinkRate = new ZENVIVIK.CustomTextbox();
            this.cboDownlinkUnit = new ZENVIVIK.CustomPlainComboBox();
            this.chkSchedule = new ZENVIVIK.CustomCheckbox();
            this.label14 = new ZENVIVIK.CustomLabel();
            this.label15 = new ZENVIVIK.CustomLabel();
            this.label16 = new ZENVIVIK.CustomLabel();
            this.label17 = new ZENVIVIK.CustomLabel();
            this.lblMonday = new ZENVIVIK.CustomLabel();
            this.chkMondayActive = new ZENVIVIK.CustomCheckbox();
            this.txtMondayStart = new ZENVIVIK.CustomTextbox();
            this.txtMondayEnd = new ZENVIVIK.CustomTextbox();
            this.lblTuesday = new ZENVIVIK.CustomLabel();
            this.chkTuesdayActive = new ZENVIVIK.CustomCheckbox();
            this.txtTuesdayStart = new ZENVIVIK.CustomTextbox();
            this.txtTuesdayEnd = new ZENVIVIK.CustomTextbox();
            this.lblWednesday = new ZENVIVIK.CustomLabel();
            this.chkWednesdayActive = new ZENVIVIK.CustomCheckbox();
            this.txtWednesdayStart = new ZENVIVIK.CustomTextbox();
            this.txtWednesdayEnd = new ZENVIVIK.CustomTextbox();
            this.lblThursday = new ZENVIVIK.CustomLabel();
            this.chkThursdayActive = new ZENVIVIK.CustomCheckbox();
            this.txtThursdayStart = new ZENVIVIK.CustomTextbox();
            this.txtThursdayEnd = new ZENVIVIK.CustomTextbox();
            this.lblFriday = new ZENVIVIK.CustomLabel();
            this.chkFridayActive = new ZENVIVIK.CustomCheckbox();
            this.txtFridayStart = new ZENVIVIK.CustomTextbox();
            this.txtFridayEnd = new ZENVIVIK.CustomTextbox();
            this.lblSaturday = new ZENVIVIK.CustomLabel();
            this.chkSaturdayActive = new ZENVIVIK.CustomCheckbox();
            this.txtSaturdayStart = new ZENVIVIK.CustomTextbox();
            this.txtSaturdayEnd = new ZENVIVIK.CustomTextbox();
            this.lblSunday = new ZENVIVIK.CustomLabel();
            this.chkSundayActive = new ZENVIVIK.CustomCheckbox();
            this.txtSundayStart = new ZENVIVIK.CustomTextbox();
            this.txtSundayEnd = new ZENVIVIK.CustomTextbox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::ZENVIVIK.Properties.Resources.logo_top;
            this.pictureBox1.Location = new System.Drawing.Point(27, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnOK.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnOK.Location = new System.Drawing.Point(269, 430);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(86, 27);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnCancel.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCancel.Location = new System.Drawing.Point(388, 430);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(86, 27);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.Location = new System.Drawing.Point(27, 61);
            this.label1.Name = "label1";
            this.label1.TabIndex = 4;
            this.label1.Text = "Profile Name :";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label2.Location = new System.Drawing.Point(27, 93);
            this.label2.Name = "label2";
            this.label2.TabIndex = 5;
            this.label2.Text = "SSID :";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label3.Location = new System.Drawing.Point(27, 125);
            this.label3.Name = "label3";
            this.label3.TabIndex = 6;
            this.label3.Text = "Security Profile :";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label4.Location = new System.Drawing.Point(27, 157);
            this.label4.Name = "label4";
            this.label4.TabIndex = 7;
            this.label4.Text = "MAC Filter Profile :";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label5.Location = new System.Drawing.Point(27, 189);
            this.label5.Name = "label5";
            this.label5.TabIndex = 8;
            this.label5.Text = "L2 Isolation Profile :";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label6.Location = new System.Drawing.Point(27, 221);
            this.label6.Name = "label6";
            this.label6.TabIndex = 9;
            this.label6.Text = "QoS :";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label7.Location = new System.Drawing.Point(27, 253);
            this.label7.Name = "label7";
            this.label7.TabIndex = 10;
            this.label7.Text = "VLAN ID :";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label8.Location = new System.Drawing.Point(27, 285);
            this.label8.Name = "label8";
            this.label8.TabIndex = 11;
            this.label8.Text = "Max Stations :";
            // 
            // txtSSIDProfile
            // 
            this.txtSSIDProfile.Location = new System.Drawing.Point(190, 56);
            this.txtSSIDProfile.MaxLength = ProfileTemplate.PROFILE_NAME_MAX_LENGTH;
            this.txtSSIDProfile.Name = "txtSSIDProfile";
            this.txtSSIDProfile.Size = new System.Drawing.Size(180, 24);
            this.txtSSIDProfile.TabIndex = 12;
            // 
            // txtSSID
            // 
            this.txtSSID.Location = new System.Drawing.Point(190, 88);
            this.txtSSID.MaxLength = SSIDProfile.SSID_NAME_MAX_LENGTH;
            this.txtSSID.Name = "txtSSID";
            this.txtSSID.Size = new System.Drawing.Size(180, 24);
            this.txtSSID.TabIndex = 13;
            // 
            // cboSecurity
            // 
            this.cboSecurity.Location = new System.Drawing.Point(190, 120);
            this.cboSecurity.Name = "cboSecurity";
            this.cboSecurity.Size = new System.Drawing.Size(180, 24);
            this.cboSecurity.TabIndex = 14;
            // 
            // cboMacFilter
            // 
            this.cboMacFilter.Location = new System.Drawing.Point(190, 152);
            this.cboMacFilter.Name = "cboMacFilter";
            this.cboMacFilter.Size = new System.Drawing.Size(180, 24);
            this.cboMacFilter.TabIndex = 15;
            // 
            // cboL2Isolation
            // 
            this.cboL2Isolation.Location = new System.Drawing.Point(190, 184);
            this.cboL2Isolation.Name = "cboL2Isolation";
            this.cboL2Isolation.Size = new System.Drawing.Size(180, 24);
            this.cboL2Isolation.TabIndex = 16;
            // 
            // cboQoS
            // 
            this.cboQoS.Location = new System.Drawing.Point(190, 216);
            this.cboQoS.Name = "cboQoS";
            this.cboQoS.Size = new System.Drawing.Size(180, 24);
            this.cboQoS.TabIndex = 17;
            // 
            // txtVlanID
            // 
            this.txtVlanID.Location = new System.Drawing.Point(190, 248);
            this.txtVlanID.MaxLength = 4;
            this.txtVlanID.Name = "txtVlanID";
            this.txtVlanID.Size = new System.Drawing.Size(180, 24);
            this.txtVlanID.TabIndex = 18;
            this.txtVlanID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.handleKeyPressEvent);
            // 
            // txtMaxStation
            // 
            this.txtMaxStation.Location = new System.Drawing.Point(190, 280);
            this.txtMaxStation.MaxLength = 2;
            this.txtMaxStation.Name = "txtMaxStation";
            this.txtMaxStation.Size = new System.Drawing.Size(180, 24);
            this.txtMaxStation.TabIndex = 19;
            this.txtMaxStation.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.handleKeyPressEvent);
            // 
            // chkHidden
            // 
            this.chkHidden.Location = new System.Drawing.Point(27, 320);
            this.chkHidden.Name = "chkHidden";
            this.chkHidden.Size = new System.Drawing.Size(13, 13);
            this.chkHidden.TabIndex = 20;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label9.Location = new System.Drawing.Point(46, 321);
            this.label9.Name = "label9";
            this.label9.TabIndex = 21;
            this.label9.Text = "Hidden SSID";
            // 
            // chkUAPSD
            // 
            this.chkUAPSD.Location = new System.Drawing.Point(27, 345);
            this.chkUAPSD.Name = "chkUAPSD";
            this.chkUAPSD.Size = new System.Drawing.Size(13, 13);
            this.chkUAPSD.TabIndex = 22;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label10.Location = new System.Drawing.Point(46, 346);
            this.label10.Name = "label10";
            this.label10.TabIndex = 23;
            this.label10.Text = "U-APSD";
            // 
            // chkIntraBSS
            // 
            this.chkIntraBSS.Location = new System.Drawing.Point(27, 370);
            this.chkIntraBSS.Name = "chkIntraBSS";
            this.chkIntraBSS.Size = new System.Drawing.Size(13, 13);
            this.chkIntraBSS.TabIndex = 24;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label11.Location = new System.Drawing.Point(46, 371);
            this.label11.Name = "label11";
            this.label11.TabIndex = 25;
            this.label11.Text = "Intra-BSS Blocking";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label12.Location = new System.Drawing.Point(400, 61);
            this.label12.Name = "label12";
            this.label12.TabIndex = 26;
            this.label12.Text = "Uplink Rate Limit :";
            // 
            // txtUplinkRate
            // 
            this.txtUplinkRate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtUplinkRate.Location = new System.Drawing.Point(560, 56);
            this.txtUplinkRate.MaxLength = 6;
            this.txtUplinkRate.Name = "txtUplinkRate";
            this.txtUplinkRate.Size = new System.Drawing.Size(80, 24);
            this.txtUplinkRate.TabIndex = 27;
            this.txtUplinkRate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.handleKeyPressEvent);
            // 
            // cboUplinkUnit
            // 
            this.cboUplinkUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cboUplinkUnit.Location = new System.Drawing.Point(648, 56);
            this.cboUplinkUnit.Name = "cboUplinkUnit";
            this.cboUplinkUnit.Size = new System.Drawing.Size(75, 24);
            this.cboUplinkUnit.TabIndex = 28;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label13.Location = new System.Drawing.Point(400, 93);
            this.label13.Name = "label13";
            this.label13.TabIndex = 29;
            this.label13.Text = "Downlink Rate Limit :";
            // 
            // txtDownlinkRate
            // 
            this.txtDownlinkRate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDownlinkRate.Location = new System.Drawing.Point(560, 88);
            this.txtDownlinkRate.MaxLength = 6;
            this.txtDownlinkRate.Name = "txtDownlinkRate";
            this.txtDownlinkRate.Size = new System.Drawing.Size(80, 24);
            this.txtDownlinkRate.TabIndex = 30;
            this.txtDownlinkRate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.handleKeyPressEvent);
            // 
            // cboDownlinkUnit
            // 
            this.cboDownlinkUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cboDownlinkUnit.Location = new System.Drawing.Point(648, 88);
            this.cboDownlinkUnit.Name = "cboDownlinkUnit";
            this.cboDownlinkUnit.Size = new System.Drawing.Size(75, 24);
            this.cboDownlinkUnit.TabIndex = 31;
            // 
            // chkSchedule
            // 
            this.chkSchedule.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkSchedule.Location = new System.Drawing.Point(400, 130);
            this.chkSchedule.Name = "chkSchedule";
            this.chkSchedule.Size = new System.Drawing.Size(13, 13);
            this.chkSchedule.TabIndex = 32;
            // 
            // label14
            // 
            this.label14.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label14.Location = new System.Drawing.Point(419, 131);
            this.label14.Name = "label14";
            this.label14.TabIndex = 33;
            this.label14.Text = "SSID Schedule";
            // 
            // label15
            // 
            this.label15.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label15.Location = new System.Drawing.Point(480, 158);
            this.label15.Name = "label15";
            this.label15.TabIndex = 34;
            this.label15.Text = "Active";
            // 
            // label16
            // 
            this.label16.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label16.Location = new System.Drawing.Point(540, 158);
            this.label16.Name = "label16";
            this.label16.TabIndex = 35;
            this.label16.Text = "Start";
            // 
            // label17
            // 
            this.label17.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label17.Location = new System.Drawing.Point(625, 158);
            this.label17.Name = "label17";
            this.label17.TabIndex = 36;
            this.label17.Text = "End";
            // 
            // lblMonday
            // 
            this.lblMonday.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMonday.AutoSize = true;
            this.lblMonday.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblMonday.Location = new System.Drawing.Point(420, 187);
            this.lblMonday.Name = "lblMonday";
            this.lblMonday.TabIndex = 37;
            this.lblMonday.Text = "Monday";
            // 
            // chkMondayActive
            // 
            this.chkMondayActive.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkMondayActive.Location = new System.Drawing.Point(490, 187);
            this.chkMondayActive.Name = "chkMondayActive";
            this.chkMondayActive.Size = new System.Drawing.Size(13, 13);
            this.chkMondayActive.TabIndex = 38;
            // 
            // txtMondayStart
            // 
            this.txtMondayStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMondayStart.Location = new System.Drawing.Point(540, 182);
            this.txtMondayStart.MaxLength = 5;
            this.txtMondayStart.Name = "txtMondayStart";
            this.txtMondayStart.Size = new System.Drawing.Size(70, 24);
            this.txtMondayStart.TabIndex = 39;
            // 
            // txtMondayEnd
            // 
            this.txtMondayEnd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMondayEnd.Location = new System.Drawing.Point(625, 182);
            this.txtMondayEnd.MaxLength = 5;
            this.txtMondayEnd.Name = "txtMondayEnd";
            this.txtMondayEnd.Size = new System.Drawing.Size(70, 24);
            this.txtMondayEnd.TabIndex = 40;
            // 
            // lblTuesday
            // 
            this.lblTuesday.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTuesday.AutoSize = true;
            this.lblTuesday.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTuesday.Location = new System.Drawing.Point(420, 217);
            this.lblTuesday.Name = "lblTuesday";
            this.lblTuesday.TabIndex = 41;
            this.lblTuesday.Text = "Tuesday";
            // 
            // chkTuesdayActive
            // 
            this.chkTuesdayActive.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkTuesdayActive.Location = new System.Drawing.Point(490, 217);
            this.chkTuesdayActive.Name = "chkTuesdayActive";
            this.chkTuesdayActive.Size = new System.Drawing.Size(13, 13);
            this.chkTuesdayActive.TabIndex = 42;
            // 
            // txtTuesdayStart
            // 
            this.txtTuesdayStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTuesdayStart.Location = new System.Drawing.Point(540, 212);
            this.txtTuesdayStart.MaxLength = 5;
            this.txtTuesdayStart.Name = "txtTuesdayStart";
            this.txtTuesdayStart.Size = new System.Drawing.Size(70, 24);
            this.txtTuesdayStart.TabIndex = 43;
            // 
            // txtTuesdayEnd
            // 
            this.txtTuesdayEnd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTuesdayEnd.Location = new System.Drawing.Point(625, 212);
            this.txtTuesdayEnd.MaxLength = 5;
            this.txtTuesdayEnd.Name = "txtTuesdayEnd";
            this.txtTuesdayEnd.Size = new System.Drawing.Size(70, 24);
            this.txtTuesdayEnd.TabIndex = 44;
            // 
            // lblWednesday
            // 
            this.lblWednesday.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblWednesday.AutoSize = true;
            this.lblWednesday.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblWednesday.Location = new System.Drawing.Point(420, 247);
            this.lblWednesday.Name = "lblWednesday";
            this.lblWednesday.TabIndex = 45;
            this.lblWednesday.Text = "Wednesday";
            // 
            // chkWednesdayActive
            // 
            this.chkWednesdayActive.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkWednesdayActive.Location = new System.Drawing.Point(490, 247);
            this.chkWednesdayActive.Name = "chkWednesdayActive";
            this.chkWednesdayActive.Size = new System.Drawing.Size(13, 13);
            this.chkWednesdayActive.TabIndex = 46;
            // 
            // txtWednesdayStart
            // 
            this.txtWednesdayStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtWednesdayStart.Location = new System.Drawing.Point(540, 242);
            this.txtWednesdayStart.MaxLength = 5;
            this.txtWednesdayStart.Name = "txtWednesdayStart";
            this.txtWednesdayStart.Size = new System.Drawing.Size(70, 24);
            this.txtWednesdayStart.TabIndex = 47;
            // 
            // txtWednesdayEnd
            // 
            this.txtWednesdayEnd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtWednesdayEnd.Location = new System.Drawing.Point(625, 242);
            this.txtWednesdayEnd.MaxLength = 5;
            this.txtWednesdayEnd.Name = "txtWednesdayEnd";
            this.txtWednesdayEnd.Size = new System.Drawing.Size(70, 24);
            this.txtWednesdayEnd.TabIndex = 48;
            // 
            // lblThursday
            // 
            this.lblThursday.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblThursday.AutoSize = true;
            this.lblThursday.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblThursday.Location = new System.Drawing.Point(420, 277);
            this.lblThursday.Name = "lblThursday";
            this.lblThursday.TabIndex = 49;
            this.lblThursday.Text = "Thursday";
            // 
            // chkThursdayActive
            // 
            this.chkThursdayActive.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkThursdayActive.Location = new System.Drawing.Point(490, 277);
            this.chkThursdayActive.Name = "chkThursdayActive";
            this.chkThursdayActive.Size = new System.Drawing.Size(13, 13);
            this.chkThursdayActive.TabIndex = 50;
            // 
            // txtThursdayStart
            // 
            this.txtThursdayStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtThursdayStart.Location = new System.Drawing.Point(540, 272);
            this.txtThursdayStart.MaxLength = 5;
            this.txtThursdayStart.Name = "txtThursdayStart";
            this.txtThursdayStart.Size = new System.Drawing.Size(70, 24);
            this.txtThursdayStart.TabIndex = 51;
            // 
            // txtThursdayEnd
            // 
            this.txtThursdayEnd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtThursdayEnd.Location = new System.Drawing.Point(625, 272);
            this.txtThursdayEnd.MaxLength = 5;
            this.txtThursdayEnd.Name = "txtThursdayEnd";
            this.txtThursdayEnd.Size = new System.Drawing.Size(70, 24);
            this.txtThursdayEnd.TabIndex = 52;
            // 
            // lblFriday
            // 
            this.lblFriday.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFriday.AutoSize = true;
            this.lblFriday.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblFriday.Location = new System.Drawing.Point(420, 307);
            this.lblFriday.Name = "lblFriday";
            this.lblFriday.TabIndex = 53;
            this.lblFriday.Text = "Friday";
            // 
            // chkFridayActive
            // 
            this.chkFridayActive.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkFridayActive.Location = new System.Drawing.Point(490, 307);
            this.chkFridayActive.Name = "chkFridayActive";
            this.chkFridayActive.Size = new System.Drawing.Size(13, 13);
            this.chkFridayActive.TabIndex = 54;
            // 
            // txtFridayStart
            // 
            this.txtFridayStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFridayStart.Location = new System.Drawing.Point(540, 302);
            this.txtFridayStart.MaxLength = 5;
            this.txtFridayStart.Name = "txtFridayStart";
            this.txtFridayStart.Size = new System.Drawing.Size(70, 24);
            this.txtFridayStart.TabIndex = 55;
            // 
            // txtFridayEnd
            // 
            this.txtFridayEnd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFridayEnd.Location = new System.Drawing.Point(625, 302);
            this.txtFridayEnd.MaxLength = 5;
            this.txtFridayEnd.Name = "txtFridayEnd";
            this.txtFridayEnd.Size = new System.Drawing.Size(70, 24);
            this.txtFridayEnd.TabIndex = 56;
            // 
            // lblSaturday
            // 
            this.lblSaturday.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSaturday.AutoSize = true;
            this.lblSaturday.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblSaturday.Location = new System.Drawing.Point(420, 337);
            this.lblSaturday.Name = "lblSaturday";
            this.lblSaturday.TabIndex = 57;
            this.lblSaturday.Text = "Saturday";
            // 
            // chkSaturdayActive
            // 
            this.chkSaturdayActive.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkSaturdayActive.Location = new System.Drawing.Point(490, 337);
            this.chkSaturdayActive.Name = "chkSaturdayActive";
            this.chkSaturdayActive.Size = new System.Drawing.Size(13, 13);
            this.chkSaturdayActive.TabIndex = 58;
            // 
            // txtSaturdayStart
            // 
            this.txtSaturdayStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSaturdayStart.Location = new System.Drawing.Point(540, 332);
            this.txtSaturdayStart.MaxLength = 5;
            this.txtSaturdayStart.Name = "txtSaturdayStart";
            this.txtSaturdayStart.Size = new System.Drawing.Size(70, 24);
            this.txtSaturdayStart.TabIndex = 59;
            // 
            // txtSaturdayEnd
            // 
            this.txtSaturdayEnd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSaturdayEnd.Location = new System.Drawing.Point(625, 332);
            this.txtSaturdayEnd.MaxLength = 5;
            this.txtSaturdayEnd.Name = "txtSaturdayEnd";
            this.txtSaturdayEnd.Size = new System.Drawing.Size(70, 24);
            this.txtSaturdayEnd.TabIndex = 60;
            // 
            // lblSunday
            // 
            this.lblSunday.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSunday.AutoSize = true;
            this.lblSunday.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblSunday.Location = new System.Drawing.Point(420, 367);
            this.lblSunday.Name = "lblSunday";
            this.lblSunday.TabIndex = 61;
            this.lblSunday.Text = "Sunday";
            // 
            // chkSundayActive
            // 
            this.chkSundayActive.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkSundayActive.Location = new System.Drawing.Point(490, 367);
            this.chkSundayActive.Name = "chkSundayActive";
            this.chkSundayActive.Size = new System.Drawing.Size(13, 13);
            this.chkSundayActive.TabIndex = 62;
            // 
            // txtSundayStart
            // 
            this.txtSundayStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSundayStart.Location = new System.Drawing.Point(540, 362);
            this.txtSundayStart.MaxLength = 5;
            this.txtSundayStart.Name = "txtSundayStart";
            this.txtSundayStart.Size = new System.Drawing.Size(70, 24);
            this.txtSundayStart.TabIndex = 63;
            // 
            // txtSundayEnd
            // 
            this.txtSundayEnd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSundayEnd.Location = new System.Drawing.Point(625, 362);
            this.txtSundayEnd.MaxLength = 5;
            this.txtSundayEnd.Name = "txtSundayEnd";
            this.txtSundayEnd.Size = new System.Drawing.Size(70, 24);
            this.txtSundayEnd.TabIndex = 64;
            // 
            // DialogSSIDProfile
            // 
            this.ClientSize = new System.Drawing.Size(740, 470);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txtSSIDProfile);
            this.Controls.Add(this.txtSSID);
            this.Controls.Add(this.cboSecurity);
            this.Controls.Add(this.cboMacFilter);
            this.Controls.Add(this.cboL2Isolation);
            this.Controls.Add(this.cboQoS);
            this.Controls.Add(this.txtVlanID);
            this.Controls.Add(this.txtMaxStation);
            this.Controls.Add(this.chkHidden);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.chkUAPSD);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.chkIntraBSS);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.txtUplinkRate);
            this.Controls.Add(this.cboUplinkUnit);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.txtDownlinkRate);
            this.Controls.Add(this.cboDownlinkUnit);
            this.Controls.Add(this.chkSchedule);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.lblMonday);
            this.Controls.Add(this.chkMondayActive);
            this.Controls.Add(this.txtMondayStart);
            this.Controls.Add(this.txtMondayEnd);
            this.Controls.Add(this.lblTuesday);
            this.Controls.Add(this.chkTuesdayActive);
            this.Controls.Add(this.txtTuesdayStart);
            this.Controls.Add(this.txtTuesdayEnd);
            this.Controls.Add(this.lblWednesday);
            this.Controls.Add(this.chkWednesdayActive);
            this.Controls.Add(this.txtWednesdayStart);
            this.Controls.Add(this.txtWednesdayEnd);
            this.Controls.Add(this.lblThursday);
            this.Controls.Add(this.chkThursdayActive);
            this.Controls.Add(this.txtThursdayStart);
            this.Controls.Add(this.txtThursdayEnd);
            this.Controls.Add(this.lblFriday);
            this.Controls.Add(this.chkFridayActive);
            this.Controls.Add(this.txtFridayStart);
            this.Controls.Add(this.txtFridayEnd);
            this.Controls.Add(this.lblSaturday);
            this.Controls.Add(this.chkSaturdayActive);
            this.Controls.Add(this.txtSaturdayStart);
            this.Controls.Add(this.txtSaturdayEnd);
            this.Controls.Add(this.lblSunday);
            this.Controls.Add(this.chkSundayActive);
            this.Controls.Add(this.txtSundayStart);
            this.Controls.Add(this.txtSundayEnd);
            this.Name = "DialogSSIDProfile";
            this.ShowButtonPanel = true;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "SSID Profile";
            // OK and Cancel sit above the form's button strip, which was added first.
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox pictureBox1;
        private CustomButton btnOK;
        private CustomButton btnCancel;
        private CustomLabel label1;
        private CustomLabel label2;
        private CustomLabel label3;
        private CustomLabel label4;
        private CustomLabel label5;
        private CustomLabel label6;
        private CustomLabel label7;
        private CustomLabel label8;
        /// <summary>
        /// Its length limit is ProfileTemplate.PROFILE_NAME_MAX_LENGTH. It moves right with the
        /// other left-column fields when labels are wide.
        /// </summary>
        private CustomTextbox txtSSIDProfile;
        /// <summary>
        /// Its length limit is SSIDProfile.SSID_NAME_MAX_LENGTH. The character rules are enforced
        /// through setSSID.
        /// </summary>
        private CustomTextbox txtSSID;
        /// <summary>
        /// Item 0 is PLEASE_SELECT, which is saved as SECURITY_DEFAULT_VALUE.
        /// </summary>
        private CustomPlainComboBox cboSecurity;
        private CustomPlainComboBox cboMacFilter;
        private CustomPlainComboBox cboL2Isolation;
        private CustomPlainComboBox cboQoS;
        /// <summary>
        /// At most 4 characters, filtered to digits.
        /// </summary>
        private CustomTextbox txtVlanID;
        /// <summary>
        /// At most 2 characters, filtered to digits. It is disabled for models that do not support
        /// the setting but is still validated.
        /// </summary>
        private CustomTextbox txtMaxStation;
        private CustomCheckbox chkHidden;
        private CustomLabel label9;
        private CustomCheckbox chkUAPSD;
        private CustomLabel label10;
        private CustomCheckbox chkIntraBSS;
        private CustomLabel label11;
        /// <summary>
        /// label12 and label13 are measured for the second widening step and moved by the first.
        /// </summary>
        private CustomLabel label12;
        /// <summary>
        /// At most 6 characters, filtered to digits. An empty box means no limit is configured.
        /// </summary>
        private CustomTextbox txtUplinkRate;
        /// <summary>
        /// Item 0 is kbps and item 1 is mbps. The index, not the text, decides the unit.
        /// </summary>
        private CustomPlainComboBox cboUplinkUnit;
        private CustomLabel label13;
        private CustomTextbox txtDownlinkRate;
        private CustomPlainComboBox cboDownlinkUnit;
        /// <summary>
        /// The overall schedule switch, stored through OnSchedule. It is separate from each day's
        /// active box.
        /// </summary>
        private CustomCheckbox chkSchedule;
        private CustomLabel label14;
        private CustomLabel label15;
        private CustomLabel label16;
        private CustomLabel label17;
        private CustomLabel lblMonday;
        private CustomCheckbox chkMondayActive;
        /// <summary>
        /// At most 5 characters, enough for HH:mm. There is no key filter, so a colon can be typed.
        /// </summary>
        private CustomTextbox txtMondayStart;
        private CustomTextbox txtMondayEnd;
        private CustomLabel lblTuesday;
        private CustomCheckbox chkTuesdayActive;
        private CustomTextbox txtTuesdayStart;
        private CustomTextbox txtTuesdayEnd;
        private CustomLabel lblWednesday;
        private CustomCheckbox chkWednesdayActive;
        private CustomTextbox txtWednesdayStart;
        private CustomTextbox txtWednesdayEnd;
        private CustomLabel lblThursday;
        private CustomCheckbox chkThursdayActive;
        private CustomTextbox txtThursdayStart;
        private CustomTextbox txtThursdayEnd;
        private CustomLabel lblFriday;
        private CustomCheckbox chkFridayActive;
        private CustomTextbox txtFridayStart;
        private CustomTextbox txtFridayEnd;
        private CustomLabel lblSaturday;
        private CustomCheckbox chkSaturdayActive;
        private CustomTextbox txtSaturdayStart;
        private CustomTextbox txtSaturdayEnd;
        private CustomLabel lblSunday;
        private CustomCheckbox chkSundayActive;
        private CustomTextbox txtSundayStart;
        private CustomTextbox txtSundayEnd;
    }
}
