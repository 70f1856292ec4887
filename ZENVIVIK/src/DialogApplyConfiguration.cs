using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ZENVIVIK
{
    /// <summary>
    /// Asks which SSID profiles of one model go into which slot of each radio, whether each radio
    /// is on, and its channel and output power. The selections are read after ShowDialog.
    /// </summary>
    partial class DialogApplyConfiguration : CustomForm
    {
        /// <summary>
        /// An empty slot. DialogApplyConfigurationProgress turns it into a disabled SSID.
        /// </summary>
        private const string PLEASE_SELECT = "Please select";
        /// <summary>
        /// Auto channel, understood by the CLI file of newer firmware only.
        /// </summary>
        private const string CHANNEL_DCS = "dcs";
        /// <summary>
        /// The output power values the config-file writers take; "" leaves the file unchanged.
        /// Shown with the names the XML file stores them under.
        /// </summary>
        private static readonly string[] OUTPUT_POWER_VALUES = { "", "0", "3", "6", "9", "Min" };
        private static readonly string[] OUTPUT_POWER_NAMES = { "", "Full", "50%", "25%", "12.5%", "Min" };

        private int radioCount;
        private List<string> selectedSSIDProfiles = new List<string>();
        private bool[] activedRadios;
        private string[] selectedChannels;
        private string[] selectedOutputPowers;
        private List<string> channelValues1;
        private List<string> channelValues2;

        /// <summary>
        /// The channel lists come from the first selected AP; RADIO_TYPE_ of the model gives one or
        /// two radios, and the firmware decides whether auto channel is offered.
        /// </summary>
        public DialogApplyConfiguration(string model, string supportChannel1, string supportChannel2, string firmware)
        {
            initialize(model);

            Resource resource = Resource.getInstance();
            bool newFirmware = resource.isNewFirmware(model, firmware);
            channelValues1 = getChannelValues(supportChannel1, newFirmware);
            channelValues2 = getChannelValues(supportChannel2, newFirmware);
            fillChannelComboBox(this.cboChannel1, channelValues1);
            fillChannelComboBox(this.cboChannel2, channelValues2);

            List<string> powerNames = new List<string>(OUTPUT_POWER_NAMES);
            powerNames[0] = resource.getMsg("IDS_DLG_APPLY_CONFIG_CBO_UNCHANGED", "");
            fillComboBox(this.cboOutputPower1, powerNames);
            fillComboBox(this.cboOutputPower2, powerNames);

            List<string> profileNames = new List<string>();
            profileNames.Add(resource.getMsg("IDS_DLG_APPLY_CONFIG_CBO_PLEASE_SELECT", PLEASE_SELECT));
            foreach (SSIDProfile profile in resource.getSSIDList().getProfilesByModel(model))
            {
                profileNames.Add(profile.getName());
            }
            fillComboBox(this.cboSSID1_1, profileNames);
            fillComboBox(this.cboSSID1_2, profileNames);
            fillComboBox(this.cboSSID1_3, profileNames);
            fillComboBox(this.cboSSID1_4, profileNames);
            fillComboBox(this.cboSSID1_5, profileNames);
            fillComboBox(this.cboSSID1_6, profileNames);
            fillComboBox(this.cboSSID1_7, profileNames);
            fillComboBox(this.cboSSID1_8, profileNames);
            fillComboBox(this.cboSSID2_1, profileNames);
            fillComboBox(this.cboSSID2_2, profileNames);
            fillComboBox(this.cboSSID2_3, profileNames);
            fillComboBox(this.cboSSID2_4, profileNames);
            fillComboBox(this.cboSSID2_5, profileNames);
            fillComboBox(this.cboSSID2_6, profileNames);
            fillComboBox(this.cboSSID2_7, profileNames);
            fillComboBox(this.cboSSID2_8, profileNames);
        }

        private void initialize(string model)
        {
            // Set before InitializeComponent so the designer's pixel layout is not rescaled.
            this.AutoScaleMode = AutoScaleMode.None;
            InitializeComponent();

            Resource resource = Resource.getInstance();

            this.grpRadio1.GroupName = resource.getMsg("IDS_DLG_APPLY_CONFIG_GRP_RADIO", "") + " 1";
            this.grpRadio2.GroupName = resource.getMsg("IDS_DLG_APPLY_CONFIG_GRP_RADIO", "") + " 2";
            this.lblActive1.Text = resource.getMsg("IDS_DLG_APPLY_CONFIG_LBL_ACTIVE", "");
            this.lblActive2.Text = resource.getMsg("IDS_DLG_APPLY_CONFIG_LBL_ACTIVE", "");
            this.lblChannel1.Text = resource.getMsg("IDS_DLG_APPLY_CONFIG_LBL_CHANNEL", "");
            this.lblChannel2.Text = resource.getMsg("IDS_DLG_APPLY_CONFIG_LBL_CHANNEL", "");
            this.lblOutputPower1.Text = resource.getMsg("IDS_DLG_APPLY_CONFIG_LBL_OUTPUT_POWER", "");
            this.lblOutputPower2.Text = resource.getMsg("IDS_DLG_APPLY_CONFIG_LBL_OUTPUT_POWER", "");
            this.lblSSID1_1.Text = resource.getMsg("IDS_DLG_APPLY_CONFIG_LBL_SSID", "") + " 1";
            this.lblSSID1_2.Text = resource.getMsg("IDS_DLG_APPLY_CONFIG_LBL_SSID", "") + " 2";
            this.lblSSID1_3.Text = resource.getMsg("IDS_DLG_APPLY_CONFIG_LBL_SSID", "") + " 3";
            this.lblSSID1_4.Text = resource.getMsg("IDS_DLG_APPLY_CONFIG_LBL_SSID", "") + " 4";
            this.lblSSID1_5.Text = resource.getMsg("IDS_DLG_APPLY_CONFIG_LBL_SSID", "") + " 5";
            this.lblSSID1_6.Text = resource.getMsg("IDS_DLG_APPLY_CONFIG_LBL_SSID", "") + " 6";
            this.lblSSID1_7.Text = resource.getMsg("IDS_DLG_APPLY_CONFIG_LBL_SSID", "") + " 7";
            this.lblSSID1_8.Text = resource.getMsg("IDS_DLG_APPLY_CONFIG_LBL_SSID", "") + " 8";
            this.lblSSID2_1.Text = resource.getMsg("IDS_DLG_APPLY_CONFIG_LBL_SSID", "") + " 1";
            this.lblSSID2_2.Text = resource.getMsg("IDS_DLG_APPLY_CONFIG_LBL_SSID", "") + " 2";
            this.lblSSID2_3.Text = resource.getMsg("IDS_DLG_APPLY_CONFIG_LBL_SSID", "") + " 3";
            this.lblSSID2_4.Text = resource.getMsg("IDS_DLG_APPLY_CONFIG_LBL_SSID", "") + " 4";
            this.lblSSID2_5.Text = resource.getMsg("IDS_DLG_APPLY_CONFIG_LBL_SSID", "") + " 5";
            this.lblSSID2_6.Text = resource.getMsg("IDS_DLG_APPLY_CONFIG_LBL_SSID", "") + " 6";
            this.lblSSID2_7.Text = resource.getMsg("IDS_DLG_APPLY_CONFIG_LBL_SSID", "") + " 7";
            this.lblSSID2_8.Text = resource.getMsg("IDS_DLG_APPLY_CONFIG_LBL_SSID", "") + " 8";
            this.btnOk.Text = resource.getMsg("IDS_DLG_APPLY_CONFIG_BTN_OK", "");
            this.btnCancel.Text = resource.getMsg("IDS_DLG_APPLY_CONFIG_BTN_CANCEL", "");
            this.Text = resource.getMsg("IDS_DLG_APPLY_CONFIG_FORM", "") + " " + model;

            radioCount = resource.getValue("RADIO_TYPE_" + model, "") == "2" ? 2 : 1;
            activedRadios = new bool[radioCount];
            selectedChannels = new string[radioCount];
            selectedOutputPowers = new string[radioCount];

            // The designer lays out two radios. A model with one radio hides the second group and
            // the form narrows by one group and its gap (352 px); the buttons stay centred.
            if (radioCount == 1)
            {
                this.grpRadio2.Visible = false;
                this.ClientSize = new Size(this.ClientSize.Width - 352, this.ClientSize.Height);
                this.btnOk.Location = new Point(this.ClientSize.Width / 2 - 106, this.btnOk.Location.Y);
                this.btnCancel.Location = new Point(this.ClientSize.Width / 2 + 16, this.btnCancel.Location.Y);
            }
        }

        /// <summary>
        /// Channel list of the AP, e.g. "1,2,3,...,11", with "" first for "keep the current
        /// channel" and, for newer firmware, auto channel last.
        /// </summary>
        private List<string> getChannelValues(string supportChannel, bool newFirmware)
        {
            List<string> values = new List<string>();
            values.Add("");
            values.AddRange((supportChannel ?? "").Split(new char[] { ',', ' ', ';' }, StringSplitOptions.RemoveEmptyEntries));
            if (newFirmware)
            {
                values.Add(CHANNEL_DCS);
            }
            return values;
        }

        private void fillChannelComboBox(CustomPlainComboBox cboChannel, List<string> values)
        {
            Resource resource = Resource.getInstance();
            List<string> names = new List<string>(values);
            names[0] = resource.getMsg("IDS_DLG_APPLY_CONFIG_CBO_UNCHANGED", "");
            if (names[names.Count - 1] == CHANNEL_DCS)
            {
                names[names.Count - 1] = resource.getMsg("IDS_DLG_APPLY_CONFIG_CBO_AUTO", "");
            }
            fillComboBox(cboChannel, names);
        }

        private void fillComboBox(CustomPlainComboBox cbo, List<string> items)
        {
            cbo.Items.AddRange(items.ToArray());
            cbo.SelectedIndex = 0;
        }

        /// <summary>
        /// Adds the profile picked in one slot, or PLEASE_SELECT for a slot left empty, and tells
        /// whether a profile was picked.
        /// </summary>
        private bool addSelectedSSIDProfile(List<string> slots, CustomPlainComboBox cboSSID)
        {
            if (cboSSID.SelectedIndex > 0)
            {
                slots.Add(cboSSID.SelectedItem as string);
                return true;
            }
            slots.Add(PLEASE_SELECT);
            return false;
        }

        /// <summary>
        /// Every slot of every radio is handed over (eight per radio, as the config-file writers
        /// count them), so the slots left empty are disabled in the AP. With no slot filled at all the list stays empty and nothing is applied.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            List<string> slots = new List<string>();
            bool anyProfile = false;

            activedRadios[0] = this.chkRadio1.Checked;
            selectedChannels[0] = channelValues1[Math.Max(this.cboChannel1.SelectedIndex, 0)];
            selectedOutputPowers[0] = OUTPUT_POWER_VALUES[Math.Max(this.cboOutputPower1.SelectedIndex, 0)];
            anyProfile |= addSelectedSSIDProfile(slots, this.cboSSID1_1);
            anyProfile |= addSelectedSSIDProfile(slots, this.cboSSID1_2);
            anyProfile |= addSelectedSSIDProfile(slots, this.cboSSID1_3);
            anyProfile |= addSelectedSSIDProfile(slots, this.cboSSID1_4);
            anyProfile |= addSelectedSSIDProfile(slots, this.cboSSID1_5);
            anyProfile |= addSelectedSSIDProfile(slots, this.cboSSID1_6);
            anyProfile |= addSelectedSSIDProfile(slots, this.cboSSID1_7);
            anyProfile |= addSelectedSSIDProfile(slots, this.cboSSID1_8);

            if (radioCount == 2)
            {
                activedRadios[1] = this.chkRadio2.Checked;
                selectedChannels[1] = channelValues2[Math.Max(this.cboChannel2.SelectedIndex, 0)];
                selectedOutputPowers[1] = OUTPUT_POWER_VALUES[Math.Max(this.cboOutputPower2.SelectedIndex, 0)];
                anyProfile |= addSelectedSSIDProfile(slots, this.cboSSID2_1);
                anyProfile |= addSelectedSSIDProfile(slots, this.cboSSID2_2);
                anyProfile |= addSelectedSSIDProfile(slots, this.cboSSID2_3);
                anyProfile |= addSelectedSSIDProfile(slots, this.cboSSID2_4);
                anyProfile |= addSelectedSSIDProfile(slots, this.cboSSID2_5);
                anyProfile |= addSelectedSSIDProfile(slots, this.cboSSID2_6);
                anyProfile |= addSelectedSSIDProfile(slots, this.cboSSID2_7);
                anyProfile |= addSelectedSSIDProfile(slots, this.cboSSID2_8);
            }

            if (anyProfile)
            {
                selectedSSIDProfiles = slots;
            }
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        public List<string> getSelectedSSIDProfiles()
        {
            return selectedSSIDProfiles;
        }

        public bool[] getActivedRadios()
        {
            return activedRadios;
        }

        public string[] getSelectedChannels()
        {
            return selectedChannels;
        }

        public string[] getSelectedOutputPowers()
        {
            return selectedOutputPowers;
        }
    }
}
