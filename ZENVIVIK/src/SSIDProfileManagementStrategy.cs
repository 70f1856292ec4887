/*
 * Manages the SSID profile table for the selected model by filling the ProfileManagementStrategy
 * hooks with FlowSSIDProfile flows and a seven-column row layout. It listens to the SSID list's
 * CollectionChange, so the shared grid follows adds, removes and refreshes.
 */
namespace ZENVIVIK 
{
    using System.Windows.Forms;

    public class SSIDProfileManagementStrategy : ProfileManagementStrategy<SSIDProfile>
    {
        public SSIDProfileManagementStrategy(Button btnEdit, Button btnRemove, Button btnCreate, CustomComboBox cboModel, CustomDataGridView dgv, CustomNoProfilePanel pnlNoProfile)
            : base(btnEdit, btnRemove, btnCreate, cboModel, dgv, pnlNoProfile, Resource.getInstance().getSSIDList())
        {
            Resource.getInstance().getSSIDList().CollectionChange += new System.ComponentModel.CollectionChangeEventHandler(this.handleCollectionChangeEvent);
        }


        protected override FlowProfileTemplate<SSIDProfile> createProfileEditFlow(SSIDProfile profile)
        {
            return new FlowSSIDProfile(profile);
        }

        protected override FlowProfileTemplate<SSIDProfile> createProfileCreateFlow(string model)
        {
            return new FlowSSIDProfile(model);
        }

        protected override void updateRow(DataGridViewRow row, SSIDProfile profile)
        {
            // The order must match addRowToDataGridView: name in column 1 as the base class
            // expects, then the SSID, the security, MAC filtering and L2 isolation profile names,
            // and getComeFrom.
            row.Cells[1].Value = profile.getName();
            row.Cells[2].Value = profile.getSSID();
            row.Cells[3].Value = profile.getSecurityProfile();
            row.Cells[4].Value = profile.getMACFilteringProfile();
            row.Cells[5].Value = profile.getL2IsolationProfile();
            row.Cells[6].Value = profile.getComeFrom();
        }

        protected override void addRowToDataGridView(SSIDProfile profile)
        {
            // Column 0 is the unchecked selection box, and column 1 carries the name the base
            // class reads back.
            this.dgv.Rows.Add(
                            new object[]
                            {
                                (bool) false, 
                                profile.getName(), 
                                profile.getSSID(), 
                                profile.getSecurityProfile(), 
                                profile.getMACFilteringProfile(),
                                profile.getL2IsolationProfile(),
                                profile.getComeFrom()
                            }
                        );
        }

        /// <summary>
        /// Removal of SSID profiles is never blocked by a dependency check.
        /// </summary>
        protected override bool checkDependencies()
        {
            return true;
        }

        /// <summary>
        /// Editing an SSID profile updates no other list.
        /// </summary>
        protected override void updateRelatedDataSources(SSIDProfile oldProfile, SSIDProfile newProfile) { }

       
    }
}
