/*
 * Manages the RADIUS profile table for the selected model. It fills the ProfileManagementStrategy
 * hooks with FlowRadiusProfile flows and a four-column row: checkbox, name, and primary and
 * secondary server addresses. Security profiles are the dependents: removal is refused while one
 * of them uses a selected RADIUS profile, and edits copy the new name into them.
 */
namespace ZENVIVIK
{
    using System;
    using System.Windows.Forms;

    public class RadiusProfileManagementStrategy : ProfileManagementStrategy<RADIUSProfile>
    {

        public RadiusProfileManagementStrategy(Button btnEdit, Button btnRemove, Button btnCreate, CustomComboBox cboModel, CustomDataGridView dgv, CustomNoProfilePanel pnlNoProfile)
            : base(btnEdit, btnRemove, btnCreate, cboModel, dgv, pnlNoProfile, Resource.getInstance().getRADIUSList())
        {
            // Subscribing here lets the RADIUS list's add, remove and refresh events reach the
            // grid through handleCollectionChangeEvent.
            Resource.getInstance().getRADIUSList().CollectionChange += new System.ComponentModel.CollectionChangeEventHandler(this.handleCollectionChangeEvent);
        }

        protected override FlowProfileTemplate<RADIUSProfile> createProfileEditFlow(RADIUSProfile profile)
        {
            return new FlowRadiusProfile(profile);
        }

        protected override FlowProfileTemplate<RADIUSProfile> createProfileCreateFlow(string model)
        {
            return new FlowRadiusProfile(model);
        }

        protected override void updateRow(DataGridViewRow row, RADIUSProfile profile)
        {
            // These cell indexes must match the column order used in addRowToDataGridView.
            row.Cells[1].Value = profile.getName();
            row.Cells[2].Value = profile.getPrimaryServerAddress();
            row.Cells[3].Value = profile.getSecondaryServerAddress();
        }

        protected override void addRowToDataGridView(RADIUSProfile profile)
        {
            this.dgv.Rows.Add(
                                        new object[]
                        {
                                (bool) false, 
                                profile.getName(), 
                                profile.getPrimaryServerAddress(),
                                profile.getSecondaryServerAddress()
                        }
                        );
        }

        /// <summary>
        /// A single selected profile named by a security profile of the selected model blocks the
        /// whole removal, not just that row.
        /// </summary>
        protected override bool checkDependencies()
        {
            Resource resource = Resource.getInstance();

            foreach (DataGridViewRow row in this.dgv.SelectedRows)
            {
                string profileName = row.Cells[1].Value.ToString();

                foreach (SecurityProfile securityProfile in resource.getSecurityList().getList())
                {
                    if (securityProfile.getRadiusProfile().Equals(profileName) && securityProfile.getModel().Equals(this.cboModel.SelectedItem.ToString()))
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Security profiles that point at the old name and model are switched to the new name, so
        /// an edited RADIUS profile stays linked to them.
        /// </summary>
        protected override void updateRelatedDataSources(RADIUSProfile oldProfile, RADIUSProfile newProfile)
        {
            Resource resource = Resource.getInstance();

            foreach (SecurityProfile securityProfile in resource.getSecurityList().getList())
            {
                if (oldProfile.getName().Equals(securityProfile.getRadiusProfile()) && oldProfile.getModel().Equals(securityProfile.getModel()))
                {
                    securityProfile.setRadiusProfile(newProfile.getName());
                }

            }

        }


    }
}
