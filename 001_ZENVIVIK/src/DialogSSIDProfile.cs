namespace ZENVIVIK
{
    using System;
    using System.Globalization;

    /// <summary>
    /// Creates or edits an SSID profile of one model. The security, MAC filter and L2 isolation
    /// profiles are chosen from the existing lists of the same model. A traffic rate or a day of
    /// the schedule left empty is not configured, so it is not written to the AP.
    /// </summary>
    internal class DialogSSIDProfile : ProfileDialog<SSIDProfile>
    {
        private const string MSG = "IDS_MSG_DLG_SSID_PROF_BTN_OK_";
        private const string LBL = "IDS_DLG_SSID_PROF_LBL_";

        private string model;
        private string comeFrom;
        /// <summary>
        /// Proxy ARP has no control here; an edited profile keeps its setting.
        /// </summary>
        private bool proxyARP;

        private CustomTextbox txtName, txtSSID, txtVlanID, txtMaxStation;
        private CustomPlainComboBox cboSecurity, cboMacFilter, cboL2Isolation, cboQoS;
        private CustomCheckbox chkHidden, chkUAPSD, chkIntraBSS, chkSchedule;

        /// <summary>
        /// Indexed by trafficRate.RATE_IF: uplink, then downlink.
        /// </summary>
        private CustomTextbox[] txtRate = new CustomTextbox[2];
        private CustomPlainComboBox[] cboRateUnit = new CustomPlainComboBox[2];

        /// <summary>
        /// Indexed by SCHDAY, Monday first.
        /// </summary>
        private CustomCheckbox[] chkDayActive = new CustomCheckbox[7];
        private CustomTextbox[] txtDayStart = new CustomTextbox[7];
        private CustomTextbox[] txtDayEnd = new CustomTextbox[7];

        public DialogSSIDProfile(string model)
            : base()
        {
            this.model = model;
            this.initialize();
            this.show(new SSIDProfile());
            this.txtName.TextTextBox = string.Empty;
        }

        public DialogSSIDProfile(SSIDProfile profile)
            : base(profile)
        {
            this.model = profile.getModel();
            this.comeFrom = profile.getComeFrom();
            this.proxyARP = profile.IsOnProxyARP();
            this.initialize();
            this.show(profile);
        }

        private void initialize()
        {
            Resource resource = Resource.getInstance();
            ProfileDialogLayout.setUp(this, "IDS_DLG_SSID_PROF_", 740, 470, this.btnOK_Click);

            // Left column: one label and one input a row, then the three switches.
            for (int index = 0; index < 8; index++)
            {
                ProfileDialogLayout.label(this, LBL + (index + 1), 27, 61 + index * 32);
            }
            this.txtName = ProfileDialogLayout.textbox(this, 190, 56, 180, ProfileTemplate.PROFILE_NAME_MAX_LENGTH);
            this.txtSSID = ProfileDialogLayout.textbox(this, 190, 88, 180, SSIDProfile.SSID_NAME_MAX_LENGTH);
            this.cboSecurity = ProfileDialogLayout.combo(this, 190, 120, 180, ProfileTemplate.PLEASE_SELECT);
            this.cboMacFilter = ProfileDialogLayout.combo(this, 190, 152, 180, SSIDProfile.DISABLE);
            this.cboL2Isolation = ProfileDialogLayout.combo(this, 190, 184, 180, SSIDProfile.DISABLE);
            this.cboQoS = ProfileDialogLayout.combo(this, 190, 216, 180, SSIDProfile.QOS_NONE, SSIDProfile.QOS_WMM, SSIDProfile.QOS_WMM_VOICE,
                SSIDProfile.QOS_WMM_VIDEO, SSIDProfile.QOS_WMM_BEST_EFFORT, SSIDProfile.QOS_WMM_BACKGROUND);
            this.txtVlanID = ProfileDialogLayout.numberbox(this, 190, 248, 180, 4);
            this.txtMaxStation = ProfileDialogLayout.numberbox(this, 190, 280, 180, 2);
            // Models listed as NON_MAX_STATION_ALLOWED_MODEL_n keep the value they have.
            this.txtMaxStation.Enabled = resource.isSupportMaxStationAllowed(this.model);
            this.chkHidden = ProfileDialogLayout.checkbox(this, LBL + "9", 27, 320);
            this.chkUAPSD = ProfileDialogLayout.checkbox(this, LBL + "10", 27, 345);
            this.chkIntraBSS = ProfileDialogLayout.checkbox(this, LBL + "11", 27, 370);

            foreach (SecurityProfile profile in resource.getSecurityList().getProfilesByModel(this.model))
            {
                this.cboSecurity.Items.Add(profile.getName());
            }
            foreach (MACFilteringProfile profile in resource.getMACFilterList().getProfilesByModel(this.model))
            {
                this.cboMacFilter.Items.Add(profile.getName());
            }
            foreach (L2IsolationProfile profile in resource.getL2IsolationList().getProfilesByModel(this.model))
            {
                this.cboL2Isolation.Items.Add(profile.getName());
            }

            // Right column: uplink and downlink rate with their unit, then the weekly schedule.
            for (int index = 0; index < 2; index++)
            {
                ProfileDialogLayout.label(this, LBL + (12 + index), 400, 61 + index * 32);
                this.txtRate[index] = ProfileDialogLayout.numberbox(this, 560, 56 + index * 32, 80, 6);
                this.cboRateUnit[index] = ProfileDialogLayout.combo(this, 648, 56 + index * 32, 75, "kbps", "mbps");
            }
            this.chkSchedule = ProfileDialogLayout.checkbox(this, LBL + "14", 400, 130);
            ProfileDialogLayout.label(this, LBL + "15", 480, 158);
            ProfileDialogLayout.label(this, LBL + "16", 540, 158);
            ProfileDialogLayout.label(this, LBL + "17", 625, 158);
            for (int day = 0; day < 7; day++)
            {
                ProfileDialogLayout.label(this, LBL + "DAY_" + (day + 1), 420, 187 + day * 30);
                this.chkDayActive[day] = ProfileDialogLayout.checkbox(this, null, 490, 187 + day * 30);
                this.txtDayStart[day] = ProfileDialogLayout.textbox(this, 540, 182 + day * 30, 70, 5);
                this.txtDayEnd[day] = ProfileDialogLayout.textbox(this, 625, 182 + day * 30, 70, 5);
            }
        }

        /// <summary>
        /// A profile name that is not in this model's list leaves its combo on the first entry.
        /// </summary>
        private void show(SSIDProfile profile)
        {
            this.txtName.TextTextBox = profile.getName();
            this.txtSSID.TextTextBox = profile.getSSID();
            select(this.cboSecurity, profile.getSecurityProfile());
            select(this.cboMacFilter, profile.getMACFilteringProfile());
            select(this.cboL2Isolation, profile.getL2IsolationProfile());
            select(this.cboQoS, profile.getQoS());
            this.txtVlanID.TextTextBox = profile.getVlanID().ToString();
            this.txtMaxStation.TextTextBox = profile.getMaxStationAllowed().ToString();
            this.chkHidden.Checked = profile.getHidden();
            this.chkUAPSD.Checked = profile.getUAPSD();
            this.chkIntraBSS.Checked = profile.getIntraBSSBlocking();

            for (int index = 0; index < 2; index++)
            {
                SSIDProfile.trafficRate rate = profile.getTraffic((SSIDProfile.trafficRate.RATE_IF)index);
                this.txtRate[index].TextTextBox = rate.Visible ? rate.Trans.ToString() : string.Empty;
                this.cboRateUnit[index].SelectedIndex = rate.Unit == SSIDProfile.trafficRate.RATE_UNIT.MBPS_RATE ? 1 : 0;
            }

            this.chkSchedule.Checked = profile.IsOnSchedule();
            for (int day = 0; day < 7; day++)
            {
                SSIDProfile.dtSchedule schedule = profile[day];
                this.chkDayActive[day].Checked = schedule.Visible && schedule.Active;
                this.txtDayStart[day].TextTextBox = schedule.Visible ? schedule.Start.Hour.ToString("D2") + ":" + schedule.Start.Minute.ToString("D2") : string.Empty;
                this.txtDayEnd[day].TextTextBox = schedule.Visible ? schedule.End.Hour.ToString("D2") + ":" + schedule.End.Minute.ToString("D2") : string.Empty;
            }
        }

        private static void select(CustomPlainComboBox combo, string value)
        {
            if (combo.Items.Contains(value))
            {
                combo.SelectedItem = value;
            }
        }

        /// <summary>
        /// An empty rate is left unconfigured. Otherwise the rate must fit its unit: at most 160
        /// mbps or 160000 kbps.
        /// </summary>
        private void setTraffic(SSIDProfile profile, int index)
        {
            SSIDProfile.trafficRate rate = new SSIDProfile.trafficRate();
            rate.RateIF = (SSIDProfile.trafficRate.RATE_IF)index;
            if (this.txtRate[index].TextTextBox.Length > 0)
            {
                bool mbps = this.cboRateUnit[index].SelectedIndex == 1;
                rate.Unit = mbps ? SSIDProfile.trafficRate.RATE_UNIT.MBPS_RATE : SSIDProfile.trafficRate.RATE_UNIT.KBPS_RATE;
                rate.Trans = int.Parse(this.txtRate[index].TextTextBox);
                if (rate.Trans > (mbps ? SSIDProfile.trafficRate.MAX_TRAFFIC_MBPS : SSIDProfile.trafficRate.MAX_TRAFFIC_KBPS))
                {
                    throw new ArgumentException("SSID profile dialog : traffic rate out of range");
                }
                rate.Visible = true;
            }
            profile.setTraffic(rate);
        }

        /// <summary>
        /// A day with both times empty is left unconfigured; otherwise both must be H:mm times.
        /// </summary>
        private void setSchedule(SSIDProfile profile, int day)
        {
            SSIDProfile.dtSchedule schedule = new SSIDProfile.dtSchedule();
            if (this.txtDayStart[day].TextTextBox.Length + this.txtDayEnd[day].TextTextBox.Length > 0)
            {
                schedule.Start = time(this.txtDayStart[day].TextTextBox);
                schedule.End = time(this.txtDayEnd[day].TextTextBox);
                schedule.Active = this.chkDayActive[day].Checked;
                schedule.Visible = true;
            }
            profile[day] = schedule;
        }

        private static SSIDProfile.tSchedule time(string text)
        {
            DateTime parsed = DateTime.ParseExact(text.Trim(), "H:mm", CultureInfo.InvariantCulture);
            SSIDProfile.tSchedule time = new SSIDProfile.tSchedule();
            time.Hour = parsed.Hour;
            time.Minute = parsed.Minute;
            return time;
        }

        /// <summary>
        /// Checks run in field order and stop at the first refusal, leaving the dialog open: the
        /// name, the SSID, VLAN ID, max stations, the two rates, then each day of the schedule. The
        /// profile setters carry the rules for SSID, VLAN ID and max stations.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!ProfileDialogLayout.validateName(MSG, this.txtName, Resource.getInstance().getSSIDList(), this.model, this.oldProfileName))
            {
                return;
            }

            SSIDProfile profile = new SSIDProfile();
            profile.setName(this.txtName.TextTextBox);
            if (!ProfileDialogLayout.apply(() => profile.setSSID(this.txtSSID.TextTextBox), MSG + "SSID", this.txtSSID)
                || !ProfileDialogLayout.apply(() => profile.setVlanID(int.Parse(this.txtVlanID.TextTextBox)), MSG + "VLANID", this.txtVlanID)
                || !ProfileDialogLayout.apply(() => profile.setMaxStationAllowed(int.Parse(this.txtMaxStation.TextTextBox)), MSG + "MAXSTATION", this.txtMaxStation))
            {
                return;
            }
            for (int index = 0; index < 2; index++)
            {
                if (!ProfileDialogLayout.apply(() => this.setTraffic(profile, index), MSG + "TRAFFIC", this.txtRate[index]))
                {
                    return;
                }
            }
            for (int day = 0; day < 7; day++)
            {
                if (!ProfileDialogLayout.apply(() => this.setSchedule(profile, day), MSG + "SCHEDULE", this.txtDayStart[day]))
                {
                    return;
                }
            }

            if (!string.IsNullOrEmpty(this.comeFrom))
            {
                profile.setComeFrom(new wrapper.IP(this.comeFrom));
            }
            // "Please select" leaves the SSID without a security profile.
            profile.setSecurityProfile(this.cboSecurity.SelectedIndex == 0 ? SSIDProfile.SECURITY_DEFAULT_VALUE : this.cboSecurity.SelectedItem.ToString());
            profile.setMACFilteringProfile(this.cboMacFilter.SelectedItem.ToString());
            profile.setL2IsolationProfile(this.cboL2Isolation.SelectedItem.ToString());
            profile.setQoS(this.cboQoS.SelectedItem.ToString());
            profile.setHidden(this.chkHidden.Checked);
            profile.setUAPSD(this.chkUAPSD.Checked);
            profile.setIntraBSSBlocking(this.chkIntraBSS.Checked);
            if (this.chkSchedule.Checked)
            {
                profile.OnSchedule();
            }
            if (this.proxyARP)
            {
                profile.OnProxyARP();
            }

            this.createdProfile = profile;
            this.Close();
        }
    }
}
