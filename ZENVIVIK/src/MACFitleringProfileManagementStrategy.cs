/*
 * Connects the MAC filtering profile list to the shared profile tab. The base class drives the
 * buttons, grid and model combo box, and this class supplies the edit and create flows, the grid
 * columns, and the link to SSID profiles that name a MAC filtering profile. Removal is checked
 * against those SSID profiles, and an edit re-points them after a rename.
 */
namespace ZENVIVIK
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// Strategy for MAC filtering profiles, which SSID profiles refer to by name.
    /// </summary>
    public class MACFitleringProfileManagementStrategy : ProfileManagementStrategy<MACFilteringProfile>
    {
        public MACFitleringProfileManagementStrategy(Button btnEdit, Button btnRemove, Button btnCreate, CustomComboBox cboModel, CustomDataGridView dgv, CustomNoProfilePanel pnlNoProfile)
            : base(btnEdit, btnRemove, btnCreate, cboModel, dgv, pnlNoProfile, Resource.getInstance().getMACFilterList())
        {
            // saveState does not detach this handler, so the grid follows list changes even while
            // another strategy is applied. The base handler ignores changes for other models.
            Resource.getInstance().getMACFilterList().CollectionChange += new System.ComponentModel.CollectionChangeEventHandler(this.handleCollectionChangeEvent);
        }

        protected override FlowProfileTemplate<MACFilteringProfile> createProfileEditFlow(MACFilteringProfile profile)
        {
            return new FlowMACFilteringProfile(profile);
        }

        protected override FlowProfileTemplate<MACFilteringProfile> createProfileCreateFlow(string model)
        {
            return new FlowMACFilteringProfile(model);
        }

        protected override void updateRow(DataGridViewRow row, MACFilteringProfile profile)
        {
            // Uses the same cell order as addRowToDataGridView and leaves the check box in cell 0
            // unchanged.
            row.Cells[1].Value = profile.getName();
            row.Cells[2].Value = profile.getAccessControlType();
        }

        protected override void addRowToDataGridView(MACFilteringProfile profile)
        {
            // Cell 1 holds the name that the base class uses to look up the profile.
            this.dgv.Rows.Add(
                                        new object[]
                        {
                                (bool) false, 
                                profile.getName(), 
                                profile.getAccessControlType()
                        }
                        );
        }

        /// <summary>
        /// Blocks removal while any SSID profile still names a selected MAC filtering profile.
        /// </summary>
        protected override bool checkDependencies()
        {
            Resource resource = Resource.getInstance();

            foreach (DataGridViewRow row in this.dgv.SelectedRows)
            {
                string profileName = row.Cells[1].Value.ToString();

                foreach (SSIDProfile ssidProfile in resource.getSSIDList().getList())
                {
                    // Only SSID profiles of the model selected in the combo box count. For
                    // example, with rows A and B selected and one SSID profile of that model
                    // naming B, the result is false and neither row is removed.
                    if (ssidProfile.getMACFilteringProfile().Equals(profileName) && ssidProfile.getModel().Equals(this.cboModel.SelectedItem.ToString()))
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// After a rename, SSID profiles that named the old MAC filtering profile are switched to
        /// the new name.
        /// </summary>
        protected override void updateRelatedDataSources(MACFilteringProfile oldProfile, MACFilteringProfile newProfile)
        {
            Resource resource = Resource.getInstance();

            foreach (SSIDProfile ssidProfile in resource.getSSIDList().getList())
            {
                // Both name and model must match, so SSID profiles of other models that use the
                // same name keep it.
                if (oldProfile.getName().Equals(ssidProfile.getMACFilteringProfile()) && oldProfile.getModel().Equals(ssidProfile.getModel()))
                {
                    ssidProfile.setMACFilteringProfile(newProfile.getName());
                }

            }

        }
    }
}
