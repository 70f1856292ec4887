/*
 * Connects the security profile list to the shared profile tab. The base class owns the buttons,
 * grid and model combo box, and this class supplies the security edit and create flows and the
 * name and mode columns. It also handles the reference held by SSID profiles. Removal is refused
 * while an SSID profile of the selected model names a selected profile, and an edit carries a
 * rename over to those SSID profiles.
 */
namespace ZENVIVIK
{
    using System.Windows.Forms;

    /// <summary>
    /// Strategy for security profiles, which SSID profiles refer to by name.
    /// </summary>
    public class SecurityProfileManagementStrategy : ProfileManagementStrategy<SecurityProfile>
    {

        public SecurityProfileManagementStrategy(Button btnEdit, Button btnRemove, Button btnCreate, CustomComboBox cboModel, CustomDataGridView dgv, CustomNoProfilePanel pnlNoProfile)
            : base(btnEdit, btnRemove, btnCreate, cboModel, dgv, pnlNoProfile, Resource.getInstance().getSecurityList())
        {
            // This handler stays attached for the object's lifetime, because saveState detaches
            // only the handlers that apply adds.
            Resource.getInstance().getSecurityList().CollectionChange += new System.ComponentModel.CollectionChangeEventHandler(this.handleCollectionChangeEvent);
        }

        protected override FlowProfileTemplate<SecurityProfile> createProfileEditFlow(SecurityProfile profile)
        {
            return new FlowSecurityProfile(profile);
        }

        protected override FlowProfileTemplate<SecurityProfile> createProfileCreateFlow(string model)
        {
            return new FlowSecurityProfile(model);
        }

        protected override void updateRow(DataGridViewRow row, SecurityProfile profile)
        {
            // Cell order must match addRowToDataGridView, because a refresh overwrites a row found
            // by the name in cell 1.
            row.Cells[1].Value = profile.getName();
            row.Cells[2].Value = profile.getMode();
        }

        protected override void addRowToDataGridView(SecurityProfile profile)
        {
            // Cell 0 starts unchecked, cell 1 is the name key, and cell 2 is the mode.
            this.dgv.Rows.Add(
                                        new object[]
                        {
                                (bool) false, 
                                profile.getName(), 
                                profile.getMode()
                        }
                        );
        }

        /// <summary>
        /// Blocks removal when any SSID profile still names a selected security profile.
        /// </summary>
        protected override bool checkDependencies()
        {
            Resource resource = Resource.getInstance();

            foreach (DataGridViewRow row in this.dgv.SelectedRows)
            {
                string profileName = row.Cells[1].Value.ToString();
                
                foreach (SSIDProfile ssidProfile in resource.getSSIDList().getList())
                {
                    // The check stops at the first match across all selected rows. One referenced
                    // profile is enough to refuse removal of the whole selection.
                    if (ssidProfile.getSecurityProfile().Equals(profileName) && ssidProfile.getModel().Equals(this.cboModel.SelectedItem.ToString()))
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// After a rename, SSID profiles that named the old security profile are switched to the
        /// new name so the reference is not left dangling.
        /// </summary>
        protected override void updateRelatedDataSources(SecurityProfile oldProfile, SecurityProfile newProfile)
        {
            Resource resource = Resource.getInstance();

            foreach (SSIDProfile ssidProfile in resource.getSSIDList().getList())
            {
                // The model comes from the old profile, not the combo box, so only SSID profiles
                // of the edited profile's model are renamed.
                if (oldProfile.getName().Equals(ssidProfile.getSecurityProfile()) && oldProfile.getModel().Equals(ssidProfile.getModel()))
                {
                    ssidProfile.setSecurityProfile(newProfile.getName());
                }

            }

        }

    }
}
