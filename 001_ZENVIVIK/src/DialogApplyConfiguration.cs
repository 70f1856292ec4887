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
    class DialogApplyConfiguration : CustomForm
    {
        /// <summary>
        /// Slots per radio, as the config-file writers count them (eight SSIDs per radio).
        /// </summary>
        private const int SSID_PROFILE_PER_RADIO = 8;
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
        private List<string>[] channelValues;

        private CustomCheckbox[] chkRadios;
        private CustomPlainComboBox[] cboChannels;
        private CustomPlainComboBox[] cboOutputPowers;
        private CustomPlainComboBox[,] cboSSIDs;
        private CustomButton btnOk;
        private CustomButton btnCancel;

        /// <summary>
        /// The channel lists come from the first selected AP; RADIO_TYPE_ of the model gives one or
        /// two radios, and the firmware decides whether auto channel is offered.
        /// </summary>
        public DialogApplyConfiguration(string model, string supportChannel1, string supportChannel2, string firmware)
        {
            AutoScaleMode = AutoScaleMode.None;
            Resource r = Resource.getInstance();
            radioCount = r.getValue("RADIO_TYPE_" + model, "") == "2" ? 2 : 1;
            activedRadios = new bool[radioCount];
            selectedChannels = new string[radioCount];
            selectedOutputPowers = new string[radioCount];
            channelValues = new List<string>[radioCount];
            chkRadios = new CustomCheckbox[radioCount];
            cboChannels = new CustomPlainComboBox[radioCount];
            cboOutputPowers = new CustomPlainComboBox[radioCount];
            cboSSIDs = new CustomPlainComboBox[radioCount, SSID_PROFILE_PER_RADIO];

            string unchanged = r.getMsg("IDS_DLG_APPLY_CONFIG_CBO_UNCHANGED", "");
            List<string> powerNames = new List<string>(OUTPUT_POWER_NAMES);
            powerNames[0] = unchanged;
            List<string> profileNames = new List<string> { r.getMsg("IDS_DLG_APPLY_CONFIG_CBO_PLEASE_SELECT", PLEASE_SELECT) };
            foreach (SSIDProfile profile in r.getSSIDList().getProfilesByModel(model))
                profileNames.Add(profile.getName());

            SuspendLayout();
            PictureBox picLogo = new PictureBox();
            picLogo.BackgroundImage = Properties.Resources.logo_top;
            picLogo.BackColor = Color.Transparent;
            picLogo.Location = new Point(27, 2);
            picLogo.Size = new Size(81, 35);
            Controls.Add(picLogo);

            for (int radio = 0; radio < radioCount; radio++)
            {
                // Channel list of the AP, e.g. "1,2,3,...,11", with "" first for "keep the current
                // channel".
                channelValues[radio] = new List<string> { "" };
                channelValues[radio].AddRange(((radio == 0 ? supportChannel1 : supportChannel2) ?? "").Split(new char[] { ',', ' ', ';' }, StringSplitOptions.RemoveEmptyEntries));
                if (r.isNewFirmware(model, firmware))
                    channelValues[radio].Add(CHANNEL_DCS);

                CustomGroupBox grpRadio = new CustomGroupBox();
                grpRadio.GroupName = r.getMsg("IDS_DLG_APPLY_CONFIG_GRP_RADIO", "") + " " + (radio + 1);
                grpRadio.Location = new Point(27 + radio * 352, 51);
                grpRadio.Size = new Size(340, 420);
                Controls.Add(grpRadio);

                chkRadios[radio] = new CustomCheckbox();
                chkRadios[radio].Name = "chkRadio" + (radio + 1);
                chkRadios[radio].Location = new Point(16, 36);
                chkRadios[radio].Checked = true;
                grpRadio.Controls.Add(chkRadios[radio]);
                addLabel(grpRadio, r.getMsg("IDS_DLG_APPLY_CONFIG_LBL_ACTIVE", ""), 40, 36);

                addLabel(grpRadio, r.getMsg("IDS_DLG_APPLY_CONFIG_LBL_CHANNEL", ""), 16, 72);
                List<string> channelNames = new List<string>(channelValues[radio]);
                channelNames[0] = unchanged;
                if (channelNames[channelNames.Count - 1] == CHANNEL_DCS)
                    channelNames[channelNames.Count - 1] = r.getMsg("IDS_DLG_APPLY_CONFIG_CBO_AUTO", "");
                cboChannels[radio] = addComboBox(grpRadio, "cboChannel" + (radio + 1), channelNames, 66);

                addLabel(grpRadio, r.getMsg("IDS_DLG_APPLY_CONFIG_LBL_OUTPUT_POWER", ""), 16, 104);
                cboOutputPowers[radio] = addComboBox(grpRadio, "cboOutputPower" + (radio + 1), powerNames, 98);

                for (int slot = 0; slot < SSID_PROFILE_PER_RADIO; slot++)
                {
                    addLabel(grpRadio, r.getMsg("IDS_DLG_APPLY_CONFIG_LBL_SSID", "") + " " + (slot + 1), 16, 142 + slot * 33);
                    cboSSIDs[radio, slot] = addComboBox(grpRadio, "cboSSID" + (radio + 1) + "_" + (slot + 1), profileNames, 136 + slot * 33);
                }
            }

            btnOk = new CustomButton();
            btnOk.Name = "btnOk";
            btnOk.Text = r.getMsg("IDS_DLG_APPLY_CONFIG_BTN_OK", "");
            btnOk.Click += new EventHandler(btnOk_Click);
            btnCancel = new CustomButton();
            btnCancel.Name = "btnCancel";
            btnCancel.Text = r.getMsg("IDS_DLG_APPLY_CONFIG_BTN_CANCEL", "");
            btnCancel.Click += new EventHandler(btnCancel_Click);

            ClientSize = new Size(radioCount * 352 + 42, 540);
            foreach (CustomButton btn in new CustomButton[] { btnOk, btnCancel })
            {
                btn.Font = new Font("Arial", 13f, FontStyle.Regular, GraphicsUnit.Pixel);
                btn.Size = new Size(90, 27);
                btn.Anchor = AnchorStyles.Bottom;
                Controls.Add(btn);
                // The button strip of CustomForm lies under the buttons.
                btn.BringToFront();
            }
            btnOk.Location = new Point(ClientSize.Width / 2 - 106, ClientSize.Height - 42);
            btnCancel.Location = new Point(ClientSize.Width / 2 + 16, ClientSize.Height - 42);
            Text = r.getMsg("IDS_DLG_APPLY_CONFIG_FORM", "") + " " + model;
            ShowButtonPanel = true;
            ShowIcon = false;
            ShowInTaskbar = false;
            ResumeLayout(false);
        }

        private void addLabel(Control parent, string text, int x, int y)
        {
            CustomLabel label = new CustomLabel();
            label.AutoSize = true;
            label.MaximumSize = new Size(110, 15);
            label.Location = new Point(x, y);
            label.Text = text;
            parent.Controls.Add(label);
        }

        private CustomPlainComboBox addComboBox(Control parent, string name, IList<string> items, int y)
        {
            CustomPlainComboBox cbo = new CustomPlainComboBox();
            cbo.Name = name;
            cbo.Location = new Point(130, y);
            cbo.Size = new Size(194, 24);
            foreach (string item in items)
                cbo.Items.Add(item);
            cbo.SelectedIndex = 0;
            parent.Controls.Add(cbo);
            return cbo;
        }

        /// <summary>
        /// Every slot of every radio is handed over, so the slots left empty are disabled in the
        /// AP. With no slot filled at all the list stays empty and nothing is applied.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            List<string> slots = new List<string>();
            bool anyProfile = false;
            for (int radio = 0; radio < radioCount; radio++)
            {
                activedRadios[radio] = chkRadios[radio].Checked;
                selectedChannels[radio] = channelValues[radio][Math.Max(cboChannels[radio].SelectedIndex, 0)];
                selectedOutputPowers[radio] = OUTPUT_POWER_VALUES[Math.Max(cboOutputPowers[radio].SelectedIndex, 0)];
                for (int slot = 0; slot < SSID_PROFILE_PER_RADIO; slot++)
                {
                    if (cboSSIDs[radio, slot].SelectedIndex > 0)
                    {
                        slots.Add(cboSSIDs[radio, slot].SelectedItem as string);
                        anyProfile = true;
                    }
                    else
                        slots.Add(PLEASE_SELECT);
                }
            }
            if (anyProfile)
                selectedSSIDProfiles = slots;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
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
