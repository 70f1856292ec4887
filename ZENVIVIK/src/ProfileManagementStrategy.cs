namespace ZENVIVIK
{
    using System;
    using System.Windows.Forms;
    using System.Collections.Generic;
    using System.ComponentModel;

    /// <summary>
    /// Drives a WinForms profile table for one profile type. A model combo box picks the device
    /// model, the grid lists that model's profiles from a ProfileList&lt;T&gt;, and the Create,
    /// Edit and Remove buttons run flows that change the list. Subclasses supply the flows, the row
    /// layout, dependency checks and rename propagation, and subscribe handleCollectionChangeEvent
    /// to the list. The grid is rebuilt in full on a model change and patched row by row on list
    /// changes. apply attaches the UI handlers, and saveState detaches them, so the two alternate
    /// as strategies take turns on the same controls.
    /// </summary>
    public abstract class ProfileManagementStrategy<T> : ProfileManagementStrategy where T : ProfileTemplate
    {
        protected Button btnEdit;
        protected Button btnRemove;
        protected Button btnCreate;
        protected CustomComboBox cboModel;
        protected CustomDataGridView dgv;
        protected CustomNoProfilePanel pnlNoProfile;
        /// <summary>
        /// Set only by subclasses that have a disable panel and null otherwise, which is why
        /// saveState checks it.
        /// </summary>
        protected CustomDisableL2Control pnlDisable;
        /// <summary>
        /// Rows hold only profile names in column 1. Profiles are looked up in this list by that
        /// name plus the selected model.
        /// </summary>
        protected ProfileList<T> dataSource;

        /// <summary>
        /// Hooks each profile type supplies: the edit and create flows, the row layout with the
        /// name in column 1, the removal guard, and renaming inside dependent lists.
        /// </summary>
        protected abstract FlowProfileTemplate<T> createProfileEditFlow(T profile);
        protected abstract void updateRow(DataGridViewRow row, T profile);
        protected abstract FlowProfileTemplate<T> createProfileCreateFlow(string model);
        protected abstract void addRowToDataGridView(T profile);
        protected abstract bool checkDependencies();
        protected abstract void updateRelatedDataSources(T oldProfile, T newProfile);
        


        /// <summary>
        /// Arguments are validated before any are stored, and saveArguments calls updateButtonState
        /// only after the grid and combo box fields are assigned.
        /// </summary>
        public ProfileManagementStrategy(Button btnEdit, Button btnRemove, Button btnCreate, CustomComboBox cboModel, CustomDataGridView dgv, CustomNoProfilePanel pnlNoProfile, ProfileList<T> dataSource)
        {
            // Check arguments
            this.checkArguments(btnEdit, btnRemove, btnCreate, cboModel, dgv, dataSource, pnlNoProfile);

            // Save arguments
            this.saveArguments(btnEdit, btnRemove, btnCreate, cboModel, dgv, dataSource, pnlNoProfile);

            // Add listener to update model combobox
            Resource.getInstance().getAPList().addListener(new ModelComboBoxUpdater(cboModel));
        }

        /// <summary>
        /// Detaches every handler that apply attached and hides this strategy's views, so another
        /// strategy can reuse the same buttons, grid and combo box. Removing with a new delegate
        /// works because delegates compare by target and method.
        /// </summary>
        public void saveState()
        {
            this.btnEdit.Click -= new EventHandler(btnEdit_Click);
            this.btnRemove.Click -= new EventHandler(btnRemove_Click);
            this.btnCreate.Click -= new EventHandler(btnCreate_Click);
            this.pnlNoProfile.ClickCreate -= new EventHandler(btnCreate_Click);
            this.cboModel.SelectedItemChanged -= new EventHandler(cboModel_SelectedValueChanged);
            this.dgv.CellMouseUp -= new DataGridViewCellMouseEventHandler(this.dgv_MouseUp);

            this.dgv.Hide();
            this.pnlNoProfile.Hide();
            if (this.pnlDisable != null)
            {
                this.pnlDisable.Hide();
            }
        }

        /// <summary>
        /// Calling apply twice without saveState in between attaches each handler twice, so every
        /// click would run twice.
        /// </summary>
        public virtual void apply()
        {
            this.btnEdit.Click += new EventHandler(btnEdit_Click);
            this.btnRemove.Click += new EventHandler(btnRemove_Click);
            this.btnCreate.Click += new EventHandler(btnCreate_Click);
            this.pnlNoProfile.ClickCreate += new EventHandler(this.btnCreate_Click);
            this.cboModel.SelectedItemChanged += new EventHandler(cboModel_SelectedValueChanged);
            this.dgv.CellMouseUp += new DataGridViewCellMouseEventHandler(this.dgv_MouseUp);

            // Always update state of button before trigger event cboModel_SelectedValueChanged
            if (this.cboModel.Items.Count > 0 && this.cboModel.SelectedItem != null)
            {
                this.cboModel_SelectedValueChanged(this.cboModel, EventArgs.Empty);
            }
            else
            {
                // If model combobox has no data but data grid view data is added or removed by receiving any trap
                // then the event will not be triggered, then update state of button
                this.updateButtonState();
                this.pnlNoProfile.show();
            }

        }

        /// <summary>
        /// Null, empty or unknown models are ignored, so SelectedItem only ever changes to an
        /// existing combo box item.
        /// </summary>
        public void setSelectedModel(string model)
        {
            if (!string.IsNullOrEmpty(model) && this.cboModel.Items.Contains(model))
            {
                this.cboModel.SelectedItem = model;
            }
        }

        protected virtual void handleCollectionChangeEvent(object sender, CollectionChangeEventArgs e)
        {
            T profile = e.Element as T;
            // The grid shows only the selected model, so changes to profiles of other models, or
            // elements that are not T, are dropped. A null selection matches nothing.
            if (profile == null || (profile.getModel()).Equals(this.cboModel.SelectedItem) == false)
            {
                return;
            }

            switch (e.Action)
            {
                case CollectionChangeAction.Add:
                    // Add row to data grid view
                    this.addRowToDataGridView(profile);
                    this.pnlNoProfile.Hide();
                    this.dgv.Show();
                    this.updateButtonState();

                    break;

                case CollectionChangeAction.Remove:
                    // Remove row from data grid view
                    foreach (DataGridViewRow row in this.dgv.Rows)
                    {
                        // Only the first row whose name cell matches is removed.
                        if (profile.getName().Equals(row.Cells[1].Value))
                        {
                            this.dgv.Rows.Remove(row);
                            break;
                        }

                    }

                    // When the last row is gone, the grid is swapped for the no-profile panel.
                    if (this.dgv.Rows.Count < 1)
                    {
                        this.dgv.Hide();
                        this.pnlNoProfile.show();
                    }

                    this.updateButtonState();

                    break;

                case CollectionChangeAction.Refresh:
                    // Update row in data grid view
                    foreach (DataGridViewRow row in this.dgv.Rows)
                    {

                        // A row is rewritten if it still shows this profile's name, or if its name
                        // no longer exists in dataSource for this model. Example: after profile A
                        // is edited into B, no row says B and the list has no A, so the row
                        // showing A is rewritten as B.
                        if (profile.getName().Equals(row.Cells[1].Value) || this.dataSource.getProfile(row.Cells[1].Value.ToString(), profile.getModel()) == null)
                        {
                            this.updateRow(row, profile);
                            this.dgv.checkAll(false);
                            break;
                        }

                    }

                    break;

                default:

                    break;
            }
        }

        protected virtual void btnEdit_Click(object sender, EventArgs e)
        {

            List<DataGridViewRow> selectedRows = this.dgv.SelectedRows;
            // Editing needs exactly one selected row, although updateButtonState enables Edit for
            // any selection; otherwise the click does nothing.
            if (selectedRows.Count == 1 && this.cboModel.SelectedItem != null)
            {
                // Find profile
                T profile = this.dataSource.getProfile(selectedRows[0].Cells[1].Value.ToString(), this.cboModel.SelectedItem.ToString());
                if (profile != null)
                {
                    FlowProfileTemplate<T> flow = this.createProfileEditFlow(profile);
                    flow.run();

                    // Update collection
                    T newProfile = flow.getCreatedProfile();
                    // The old name lets the list find the entry to replace. This method does not
                    // touch rows; the row changes through handleCollectionChangeEvent when the
                    // list raises Refresh.
                    this.dataSource.update(profile.getName(), newProfile, this.cboModel.SelectedItem.ToString());
                    if (newProfile != null)
                    {
                        // Dependent profiles that name the old profile are repointed only when the
                        // flow returned a profile.
                        this.updateRelatedDataSources(profile, newProfile);
                    }


                    this.dgv.checkAll(false);
                    this.updateButtonState();
                }
            }        

        }
        /// <summary>
        /// Removal runs in three steps: dependency check, confirmation, then deletion by name and
        /// selected model. A failed check shows a message and removes nothing. Any answer other
        /// than Accepted cancels.
        /// </summary>
        protected virtual void btnRemove_Click(object sender, EventArgs e)
        {
            if (this.dgv.SelectedRows.Count > 0)
            {

                Resource resource = Resource.getInstance();
                if (this.checkDependencies() == false)
                {
                    ZACMessageBox.Show(resource.getMsg("IDS_MSG_UTIL_PROFILE_MANAGEMENTSTRATEGY_BTN_REMOVE_CLICK_DEPENDENCIES_CHECK_MESSAGE", ""),
                        resource.getMsg("IDS_MSG_UTIL_PROFILE_MANAGEMENTSTRATEGY_BTN_REMOVE_CLICK_DEPENDENCIES_CHECK_TITLE", ""),
                        resource.getMsg("IDS_MSG_UTIL_PROFILE_MANAGEMENTSTRATEGY_BTN_REMOVE_CLICK_DEPENDENCIES_CHECK_CAPTION", ""),
                        MessageDialogButton.OK, MessageDialogIcon.Exclamation);
                    return;
                }


                MessageDialogResult result = ZACMessageBox.Show(resource.getMsg("IDS_MSG_UTIL_PROFILE_MANAGEMENTSTRATEGY_BTN_REMOVE_CLICK_MESSAGE", ""),
                resource.getMsg("IDS_MSG_UTIL_PROFILE_MANAGEMENTSTRATEGY_BTN_REMOVE_CLICK_TITLE", ""),
                resource.getMsg("IDS_MSG_UTIL_PROFILE_MANAGEMENTSTRATEGY_BTN_REMOVE_CLICK_CAPTION", ""),
                MessageDialogButton.OKCancel, MessageDialogIcon.Exclamation);

                if (result != MessageDialogResult.Accepted)
                {
                    return;
                }

                // This loop only changes dataSource; rows leave the grid when the list raises
                // Remove and handleCollectionChangeEvent handles it.
                foreach (DataGridViewRow row in this.dgv.SelectedRows)
                {
                    string name = row.Cells[1].Value.ToString();
                    this.dataSource.remove(name, this.cboModel.SelectedItem.ToString());
                }
            }
        }
        /// <summary>
        /// Runs the create flow for the selected model and adds its result to dataSource. The new
        /// row appears through the list's Add event, and a null result adds nothing.
        /// </summary>
        protected virtual void btnCreate_Click(object sender, EventArgs e)
        {
            if (this.cboModel.SelectedItem != null)
            {
                string selectedModel = this.cboModel.SelectedItem.ToString();
                FlowProfileTemplate<T> flow = this.createProfileCreateFlow(selectedModel);
                flow.run();

                // Add to collection
                T profile = flow.getCreatedProfile();
                if (profile != null)
                {
                    this.dataSource.add(profile);
                }

                this.dgv.checkAll(false);
                this.updateButtonState();
            }
        }

        /// <summary>
        /// Rebuilds the grid from scratch for the selected model. Resource.SelectedModel is written
        /// even when the selection is null, but the grid is then left as it was.
        /// </summary>
        protected virtual void cboModel_SelectedValueChanged(object sender, EventArgs e)
        {

            // Update selected model
            string selectedModel = this.cboModel.SelectedItem as string;
            Resource.getInstance().SelectedModel = selectedModel;


            if (selectedModel != null)
            {
                // Find profile by model
                List<T> profileList = this.dataSource.getProfilesByModel(selectedModel);

                // Clear table
                dgv.Rows.Clear();
                dgv.checkAll(false);
                this.updateButtonState();

                if (profileList.Count > 0)
                {
                    // Add row to table from profiles
                    foreach (T profile in profileList)
                    {
                        this.addRowToDataGridView(profile);
                    }

                    // Adding rows does not re-sort the grid, so the current sort column and
                    // direction are applied again. With no sort order, rows keep the list's order.
                    switch (this.dgv.SortOrder)
                    {
                        case SortOrder.Ascending:
                            this.dgv.Sort(this.dgv.SortedColumn, ListSortDirection.Ascending);
                            break;

                        case SortOrder.Descending:
                            this.dgv.Sort(this.dgv.SortedColumn, ListSortDirection.Descending);
                            break;
                    }

                    this.pnlNoProfile.Hide();
                    this.dgv.Show();
                    this.dgv.Focus();
                }
                else
                {
                    this.dgv.Hide();
                    this.pnlNoProfile.show();
                    this.pnlNoProfile.Focus();
                }



            }
        }

        /// <summary>
        /// Button state is refreshed after a left-button release, so Edit and Remove follow the row
        /// selection.
        /// </summary>
        protected virtual void dgv_MouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.updateButtonState();
            }
        }

        /// <summary>
        /// Edit and Remove are enabled for one or more selected rows. Create is enabled whenever
        /// the combo box holds any model, regardless of selection.
        /// </summary>
        private void updateButtonState()
        {
            bool isSelectAtLeastOneRow = dgv.SelectedRows.Count > 0;
            this.btnEdit.Enabled = isSelectAtLeastOneRow;
            this.btnRemove.Enabled = isSelectAtLeastOneRow;
            this.btnCreate.Enabled = (this.cboModel.Items.Count > 0);
        }

        /// <summary>
        /// Every control except the disable panel is required. The first null found throws
        /// ArgumentNullException with that parameter's name.
        /// </summary>
        private void checkArguments(Button btnEdit, Button btnRemove, Button btnCreate, CustomComboBox cboModel, CustomDataGridView dgv, ProfileList<T> dataSource, CustomNoProfilePanel pnlNoProfile)
        {
            if (btnEdit == null)
            {
                throw new ArgumentNullException("btnEdit");
            }

            if (btnRemove == null)
            {
                throw new ArgumentNullException("btnRemove");
            }

            if (btnCreate == null)
            {
                throw new ArgumentNullException("btnCreate");
            }

            if (cboModel == null)
            {
                throw new ArgumentNullException("cboModel");
            }

            if (dgv == null)
            {
                throw new ArgumentNullException("dgv");
            }

            if (dataSource == null)
            {
                throw new ArgumentNullException("dataSource");
            }


            if (pnlNoProfile == null)
            {
                throw new ArgumentNullException("pnlNoProfile");
            }
        }

        private void saveArguments(Button btnEdit, Button btnRemove, Button btnCreate, CustomComboBox cboModel, CustomDataGridView dgv, ProfileList<T> dataSource, CustomNoProfilePanel pnlNoProfile)
        {
            this.btnEdit = btnEdit;
            this.btnRemove = btnRemove;
            this.btnCreate = btnCreate;
            this.cboModel = cboModel;
            this.dgv = dgv;
            this.dataSource = dataSource;
            this.pnlNoProfile = pnlNoProfile;

            // Update button state
            this.updateButtonState();
        }
    }
}
