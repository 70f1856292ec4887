/*
 * Manages the L2 isolation profile table on top of ProfileManagementStrategy, with one extra gate.
 * When Resource.isSupportL2Isolate rejects the selected model, the grid and buttons are replaced
 * by a disable panel and creation is refused. Rows show only the profile name. Removal is blocked
 * while an SSID profile of the same model uses a selected profile. Edits push the new name into
 * those SSID profiles.
 */
namespace ZENVIVIK
{
    using System;
    using System.Windows.Forms;

    public class L2IsolationProfileManagementStrategy : ProfileManagementStrategy<L2IsolationProfile>
    {
        public L2IsolationProfileManagementStrategy(Button btnEdit, Button btnRemove, Button btnCreate, CustomComboBox cboModel, CustomDataGridView dgv, CustomDisableL2Control pnlDisable, CustomNoProfilePanel pnlNoProfile)
            : base(btnEdit, btnRemove, btnCreate, cboModel, dgv, pnlNoProfile, Resource.getInstance().getL2IsolationList())
        {
            // pnlDisable is stored after the base constructor, which does not take it; from then
            // on the base saveState hides it as well.
            this.pnlDisable = pnlDisable;
            // Subscribing to the L2 isolation list lets adds, removes and refreshes reach the grid
            // through handleCollectionChangeEvent.
            Resource.getInstance().getL2IsolationList().CollectionChange += new System.ComponentModel.CollectionChangeEventHandler(this.handleCollectionChangeEvent);
        }

        protected override FlowProfileTemplate<L2IsolationProfile> createProfileEditFlow(L2IsolationProfile profile)
        {
            return new FlowL2IsolationProfile(profile);
        }

        protected override FlowProfileTemplate<L2IsolationProfile> createProfileCreateFlow(string model)
        {
            return new FlowL2IsolationProfile(model);
        }

        protected override void updateRow(DataGridViewRow row, L2IsolationProfile profile)
        {
            // Only the name column is rewritten; column 0 is the selection checkbox set in
            // addRowToDataGridView.
            row.Cells[1].Value = profile.getName();
        }

        protected override void addRowToDataGridView(L2IsolationProfile profile)
        {
            this.dgv.Rows.Add(
                                        new object[]
                        {
                                (bool) false, 
                                profile.getName()
                        }
                        );
        }

        protected override void btnCreate_Click(object sender, EventArgs e)
        {
            // Creation is refused unless a model is selected and that model supports L2 isolation.
            // This applies both to the Create button and to the no-profile panel's create link,
            // which share this handler.
            if (this.cboModel.Items.Count > 0 && this.cboModel.SelectedItem != null)
            {
                string selectedModel = this.cboModel.SelectedItem as string;
                if (Resource.getInstance().isSupportL2Isolate(selectedModel))
                {
                    base.btnCreate_Click(sender, e);
                }
            }


        }

        protected override void cboModel_SelectedValueChanged(object sender, EventArgs e)
        {
            // Get selected model
            string selectedModel = this.cboModel.SelectedItem as string;
            if (Resource.getInstance().isSupportL2Isolate(selectedModel))
            {
                this.pnlDisable.Hide();
                base.cboModel_SelectedValueChanged(sender, e);
            }
            else
            {
                // For an unsupported model the selection is still recorded in Resource, but the
                // base reload is skipped. Every button is disabled, and only the disable panel is
                // left visible.
                Resource.getInstance().SelectedModel = selectedModel;
                this.btnEdit.Enabled = false;
                this.btnRemove.Enabled = false;
                this.btnCreate.Enabled = false;
                this.dgv.Hide();
                pnlNoProfile.Hide();
                this.pnlDisable.Show();
                this.pnlDisable.Focus();
            }
        }

        protected override bool checkDependencies()
        {
            Resource resource = Resource.getInstance();

            // Profiles are keyed by name and model, so an SSID profile only counts as a user when
            // both match. Any single match blocks removal of the whole selection.
            foreach (DataGridViewRow row in this.dgv.SelectedRows)
            {
                string profileName = row.Cells[1].Value.ToString();

                foreach (SSIDProfile ssidProfile in resource.getSSIDList().getList())
                {
                    if (ssidProfile.getL2IsolationProfile().Equals(profileName) && ssidProfile.getModel().Equals(this.cboModel.SelectedItem.ToString()))
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        protected override void updateRelatedDataSources(L2IsolationProfile oldProfile, L2IsolationProfile newProfile)
        {
            Resource resource = Resource.getInstance();

            foreach (SSIDProfile ssidProfile in resource.getSSIDList().getList())
            {
                // Every SSID profile of the same model that named the old profile is switched to
                // the new name. When the name did not change, this writes back the same value.
                if (oldProfile.getName().Equals(ssidProfile.getL2IsolationProfile()) && oldProfile.getModel().Equals(ssidProfile.getModel()))
                {
                    ssidProfile.setL2IsolationProfile(newProfile.getName());
                }

            }

        }
    }
}
