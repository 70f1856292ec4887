/*
 * Shows the shared AP list in a grid and runs one action at a time on the APs the user selects.
 * The action buttons are discover-and-add, remove, open web, config backup, and copy profile then
 * advance. The Remove, Web, Backup and Next handlers map each selected grid row back to
 * shared-list entries by comparing the six shown cells, as strings, with the AP getters. The Web,
 * Backup and Next handlers hand the matches to a flow object and run it. The grid is filled by
 * updateDataTable; bindToTheLists must be called for the grid to follow later list changes. After
 * each action, updateButtonState disables the selection buttons, and a mouse release in the grid
 * turns them on again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using wrapper;

namespace ZENVIVIK
{
    /// <summary>
    /// Screen for the shared AP list. Grid rows mirror that list, and every button except Add needs
    /// a selected row before it is enabled.
    /// </summary>
    public class CustomAPListControl : UserControl
    {
        /// <summary>
        /// Raised by btnNext_Click only after the copy-profile flow reports success, passing on the
        /// button's own sender and event arguments.
        /// </summary>
        public event EventHandler NextButtonClicked;

        public CustomAPListControl()
        {
            // InitializeComponent ends by setting AutoScaleMode to Font, so this value holds only
            // until that call returns.
            this.AutoScaleMode = AutoScaleMode.None;
            this.InitializeComponent();

            // Set para Evitar o flick na atualizacao de tela/Desenho
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer |
                          ControlStyles.AllPaintingInWmPaint |
                          ControlStyles.UserPaint,
                          true);

            this.DoubleBuffered = true;

            // Without initialized resources, the designer texts stay, so the headers show the
            // column names themselves.
            if (Resource.hasBeenInitialized())
            {
                Resource instance = Resource.getInstance();
                this.btnAdd.Text = instance.getMsg("IDS_MAINSCREEN_APLIST_BTN_ADD", "");
                this.btnRemove.Text = instance.getMsg("IDS_MAINSCREEN_APLIST_BTN_REMOVE", "");
                this.btnWeb.Text = instance.getMsg("IDS_MAINSCREEN_APLIST_BTN_WEB", "");
                this.btnConfigBackup.Text = instance.getMsg("IDS_MAINSCREEN_APLIST_BTN_CONFIGBACKUP", "");
                this.btnNext.Text = instance.getMsg("IDS_MAINSCREEN_APLIST_BTN_NEXT", "");
                // Column lookups go by the Name set in InitializeComponent; a renamed column makes
                // the indexer return null here.
                this.dgvAPList.Columns["ModelCol"].HeaderText = instance.getMsg("IDS_MAINSCREEN_APLIST_MODEL_COL", "");
                this.dgvAPList.Columns["SystemNameCol"].HeaderText = instance.getMsg("IDS_MAINSCREEN_APLIST_SYSTEMNAME_COL", "");
                this.dgvAPList.Columns["ChannelCol"].HeaderText = instance.getMsg("IDS_MAINSCREEN_APLIST_CHANNEL_COL", "");
                this.dgvAPList.Columns["IPAddressCol"].HeaderText = instance.getMsg("IDS_MAINSCREEN_APLIST_IPADDRESS_COL", "");
                this.dgvAPList.Columns["MACAddressCol"].HeaderText = instance.getMsg("IDS_MAINSCREEN_APLIST_MACADDRESS_COL", "");
                this.dgvAPList.Columns["FirmwareCol"].HeaderText = instance.getMsg("IDS_MAINSCREEN_APLIST_FIRMWARE_COL", "");
            }



            // Widths come from the text, so they must be set after the localized labels above and
            // before the positions below, which are computed from them.
            this.btnAdd.Width = this.btnAdd.WidthImageText;
            this.btnRemove.Width = this.btnRemove.WidthImageText;
            this.btnWeb.Width = this.btnWeb.WidthImageText;
            // btnNext is neither resized nor moved here; it keeps its designer width of 90 and
            // stays anchored to the bottom-right corner, so a long localized label is not measured
            // for it.
            this.btnConfigBackup.Width = this.btnConfigBackup.WidthImageText;

            // Each button starts 6 pixels after the right edge of the one before, except Remove,
            // which sits 4 after Add. Example: Add at X 3 with width 51 puts Remove at 3 + 51 + 4
            // = 58.
            btnRemove.Location = new Point(btnAdd.Location.X + btnAdd.Width + 6 - 2, btnRemove.Location.Y);
            // Continuing the example, Remove at X 58 with its designer width of 70 puts Web at 58
            // + 70 + 6 = 134.
            btnWeb.Location = new Point(btnRemove.Location.X + btnRemove.Width + 6, btnWeb.Location.Y);
            btnConfigBackup.Location = new Point(btnWeb.Location.X + btnWeb.Width + 6, btnConfigBackup.Location.Y);
        }

        /// <summary>
        /// Until this is called, a change the buttons make to the shared list shows in the grid
        /// only after updateDataTable runs.
        /// </summary>
        public void bindToTheLists()
        {
            // The click handlers only change the shared list and never add or remove grid rows, so
            // the grid follows those changes through this listener.
            Resource.getInstance().getAPList().addListener(new APTableUpdater(this.dgvAPList));
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // The limit is checked only against the list size before discovery. For example, with
            // MAXIMUM_APs at 32 and 32 APs listed, no discovery runs and the information box is
            // shown instead.
            int maximum_APs = Resource.getInstance().MAXIMUM_APs;
            if (Resource.getInstance().getAPList().Count < maximum_APs)
            {
                FlowAPDiscovering flowAPDiscovering = new FlowAPDiscovering();
                flowAPDiscovering.run();
                List<AP> registeredAPList = flowAPDiscovering.getRegisteredAPList();

                // Drops discovered APs that are already in the list. The index steps back after a
                // removal because the next item has shifted into slot i.
                for (int i = 0; i < registeredAPList.Count; i++)
                {
                    // Contains uses AP's own equality, not the six-field string match the other
                    // handlers use to find an AP from a row.
                    if (Resource.getInstance().getAPList().Contains(registeredAPList[i]))
                    {
                        registeredAPList.Remove(registeredAPList[i]);
                        i--;
                    }
                }

                // The shared list is only touched when at least one new AP remains.
                if (registeredAPList.Count > 0)
                {
                    Resource.getInstance().getAPList().AddRange(registeredAPList);
                }
            }
            else
            {
                ZACMessageBox.Show(Resource.getInstance().getMsg("IDS_MSG_CUSTOMAPLISTCONTROL_BTN_ADD_CLICK_MESSAGE", ""),
                    Resource.getInstance().getMsg("IDS_MSG_CUSTOMAPLISTCONTROL_BTN_ADD_CLICK_TITLE", ""),
                    Resource.getInstance().getMsg("IDS_MSG_CUSTOMAPLISTCONTROL_BTN_ADD_CLICK_CAPTION", ""),
                    MessageDialogButton.OK, MessageDialogIcon.Information);
            }
            // Runs on both branches, so the check boxes are cleared after an add and after the
            // limit message alike.
            this.updateButtonState();
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (this.dgvAPList.SelectedRows.Count > 0)
            {
                // One confirmation covers the whole selection, not one per row.
                MessageDialogResult result = ZACMessageBox.Show(Resource.getInstance().getMsg("IDS_MSG_CUSTOMAPLISTCONTROL_BTN_REMOVE_CLICK_MESSAGE", ""),
                    Resource.getInstance().getMsg("IDS_MSG_CUSTOMAPLISTCONTROL_BTN_REMOVE_CLICK_TITLE", ""),
                    Resource.getInstance().getMsg("IDS_MSG_CUSTOMAPLISTCONTROL_BTN_REMOVE_CLICK_CAPTION", ""),
                    MessageDialogButton.OKCancel, MessageDialogIcon.Exclamation);

                // Any result other than Accepted skips removal and falls through to the button
                // reset below.
                if (result == MessageDialogResult.Accepted)
                {
                    // The first exception, for example from a cell whose Value is null, stops the
                    // loop. APs removed before it stay removed, and the buttons are still reset.
                    try
                    {
                        foreach (DataGridViewRow row in this.dgvAPList.SelectedRows)
                        {
                            // An AP matches a row only when all six shown fields are equal as
                            // strings. Every matching AP goes, so duplicates of one row are all
                            // removed.
                            Resource.getInstance().getAPList().RemoveAll(delegate (AP ap) {
                                // Each cell value is turned to text with ToString and compared
                                // with the getter's result through Equals, so a getter result that
                                // is not a string with the same text does not match.
                                return ((row.Cells["SystemNameCol"].Value.ToString().Equals(ap.getSystemName()) &&
                                         row.Cells["ChannelCol"].Value.ToString().Equals(ap.getChannel()) &&
                                         row.Cells["ModelCol"].Value.ToString().Equals(ap.getName())) &&
                                         row.Cells["IPAddressCol"].Value.ToString().Equals(ap.getIP()) &&
                                         row.Cells["MACAddressCol"].Value.ToString().Equals(ap.getMAC())) &&
                                         row.Cells["FirmwareCol"].Value.ToString().Equals(ap.getFirmwareVersion());
                            });
                        }
                    }
                    catch (Exception)
                    {
                        this.updateButtonState();
                        return;
                    }
                }
                // Also runs when the dialog is cancelled, so cancelling clears the check boxes and
                // disables the selection buttons.
                this.updateButtonState();
            }
        }

        private void btnWeb_Click(object sender, EventArgs e)
        {
            if (this.dgvAPList.SelectedRows.Count > 0)
            {
                // Collects every shared-list AP that matches a selected row; a row that matches
                // nothing adds nothing.
                List<AP> list = new List<AP>();
                // With MultiSelect off, at most one row is selected, but FindAll can still return
                // several equal APs.
                foreach (DataGridViewRow row in this.dgvAPList.SelectedRows)
                {
                    List<AP> collection = Resource.getInstance().getAPList().FindAll(delegate (AP ap) {
                        return ((row.Cells["SystemNameCol"].Value.ToString().Equals(ap.getSystemName()) &&
                                 row.Cells["ChannelCol"].Value.ToString().Equals(ap.getChannel()) &&
                                 row.Cells["ModelCol"].Value.ToString().Equals(ap.getName())) &&
                                 row.Cells["IPAddressCol"].Value.ToString().Equals(ap.getIP()) &&
                                 row.Cells["MACAddressCol"].Value.ToString().Equals(ap.getMAC())) &&
                                 row.Cells["FirmwareCol"].Value.ToString().Equals(ap.getFirmwareVersion());
                    });
                    list.AddRange(collection);
                }
                // The flow is built and run with whatever was collected, an empty list included
                // when the selected row matches no AP.
                FlowWeb web = new FlowWeb(list);
                web.run();
                // Runs after web.run returns, so the selection buttons stay enabled while the flow
                // runs.
                this.updateButtonState();
            }
        }

        private void btnConfigBackup_Click(object sender, EventArgs e)
        {
            if (this.dgvAPList.SelectedRows.Count > 0)
            {
                // Uses the same six-field match as the Web handler, and FlowBackup likewise runs
                // even if no AP matched.
                List<AP> list = new List<AP>();
                foreach (DataGridViewRow row in this.dgvAPList.SelectedRows)
                {
                    List<AP> collection = Resource.getInstance().getAPList().FindAll(delegate (AP ap) {
                        return ((row.Cells["SystemNameCol"].Value.ToString().Equals(ap.getSystemName()) &&
                                 row.Cells["ChannelCol"].Value.ToString().Equals(ap.getChannel()) &&
                                 row.Cells["ModelCol"].Value.ToString().Equals(ap.getName())) &&
                                 row.Cells["IPAddressCol"].Value.ToString().Equals(ap.getIP()) &&
                                 row.Cells["MACAddressCol"].Value.ToString().Equals(ap.getMAC())) &&
                                 row.Cells["FirmwareCol"].Value.ToString().Equals(ap.getFirmwareVersion());
                    });
                    list.AddRange(collection);
                }
                FlowBackup backup = new FlowBackup(list);
                backup.run();
                this.updateButtonState();
            }
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            // With no subscriber, the copy flow never runs and the click does nothing.
            if (this.NextButtonClicked != null)
            {
                List<AP> list = new List<AP>();
                // This handler has no selection check, so with no row selected the loop adds
                // nothing and list stays empty.
                foreach (DataGridViewRow row in this.dgvAPList.SelectedRows)
                {
                    List<AP> collection = Resource.getInstance().getAPList().FindAll(delegate (AP ap) {
                        return ((row.Cells["SystemNameCol"].Value.ToString().Equals(ap.getSystemName()) &&
                                 row.Cells["ChannelCol"].Value.ToString().Equals(ap.getChannel()) &&
                                 row.Cells["ModelCol"].Value.ToString().Equals(ap.getName())) &&
                                 row.Cells["IPAddressCol"].Value.ToString().Equals(ap.getIP()) &&
                                 row.Cells["MACAddressCol"].Value.ToString().Equals(ap.getMAC())) &&
                                 row.Cells["FirmwareCol"].Value.ToString().Equals(ap.getFirmwareVersion());
                    });
                    list.AddRange(collection);
                }
                // The flow is built even for an empty selection, and its isSuccess result below
                // still decides whether the event fires.
                FlowCopyProfile copy = new FlowCopyProfile(list);
                if (list.Count > 0)
                {
                    // The window and this control stay disabled while copy.run blocks, and are
                    // restored in reverse order.
                    this.ParentForm.UseWaitCursor = true;
                    MainWindow.Enable = false;
                    this.updateControlState(false);
                    copy.run();
                    this.updateControlState(true);
                    MainWindow.Enable = true;
                    this.ParentForm.UseWaitCursor = false;
                }

                // If no AP matched, the block above is skipped and copy.run is never called, so
                // the event depends on what isSuccess reports for a flow that did not run.
                if (copy.isSuccess())
                {
                    this.NextButtonClicked(sender, e);
                }
                // Subscribers to NextButtonClicked run before this reset, so while the event runs
                // the grid's check boxes are still as they were before the reset.
                this.updateButtonState();
            }
        }

        /// <summary>
        /// true enables the grid and Add. The other four buttons are disabled either way, so they
        /// only come back with a new selection.
        /// </summary>
        private void updateControlState(bool running)
        {
            this.dgvAPList.Enabled = running;
            this.btnAdd.Enabled = running;
            this.btnConfigBackup.Enabled = false;
            this.btnWeb.Enabled = false;
            this.btnRemove.Enabled = false;
            this.btnNext.Enabled = false;
        }

        /// <summary>
        /// Clears all check boxes and leaves only Add usable, so each action needs a fresh
        /// selection.
        /// </summary>
        private void updateButtonState()
        {
            this.dgvAPList.checkAll(false);
            this.btnConfigBackup.Enabled = false;
            this.btnWeb.Enabled = false;
            this.btnRemove.Enabled = false;
            this.btnNext.Enabled = false;
        }

      

        /// <summary>
        /// Selection-dependent buttons follow the selection after each mouse release on a cell.
        /// </summary>
        private void dgvAPList_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Keyboard changes to the selection raise no CellMouseUp, so after them the buttons
            // keep their last state until the next mouse release on a cell.
            if (this.dgvAPList.SelectedRows.Count == 0)
            {
                this.btnRemove.Enabled = false;
                this.btnWeb.Enabled = false;
                this.btnConfigBackup.Enabled = false;
                this.btnNext.Enabled = false;
            }
            else
            {
                this.btnRemove.Enabled = true;
                this.btnWeb.Enabled = true;
                this.btnConfigBackup.Enabled = true;
                this.btnNext.Enabled = true;
            }
        }

        public void updateDataTable()
        {
            // Rebuilds every row from the shared list in list order, so an empty list leaves an
            // empty grid and all check boxes start false.
            this.dgvAPList.Rows.Clear();
            foreach (AP ap in Resource.getInstance().getAPList())
            {
                // Values follow the column order: check box (false), model, system name, channel,
                // IP, MAC, firmware. ScrollCol gets no value.
                this.dgvAPList.Rows.Add(new object[] { false, ap.getName(), ap.getSystemName(), ap.getChannel(), ap.getIP(), ap.getMAC(), ap.getFirmwareVersion() });
            }
        }

        /// <summary>
        /// Only the designer container is disposed here; the child controls are disposed by
        /// base.Dispose as part of the control tree.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the five buttons and the grid. The column Name values set here are the keys for
        /// every Cells[...] lookup in the handlers and every Columns[...] lookup in the
        /// constructor. The order of the columns must match the order of values written by
        /// updateDataTable. MultiSelect off with FullRowSelect means a selection is one whole row.
        /// The four selection buttons start disabled and only btnAdd starts enabled.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomAPListControl));
            DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            this.btnNext = new CustomButton();
            this.btnConfigBackup = new CustomUnfocusableButton();
            this.btnWeb = new CustomUnfocusableButton();
            this.btnRemove = new CustomUnfocusableButton();
            this.btnAdd = new CustomUnfocusableButton();
            this.dgvAPList = new CustomDataGridView();
            this.CheckCol = new CheckBoxColumn();
            this.ModelCol = new TextBoxColumn();
            this.SystemNameCol = new TextBoxColumn();
            this.ChannelCol = new TextBoxColumn();
            this.IPAddressCol = new TextBoxColumn();
            this.MACAddressCol = new TextBoxColumn();
            this.FirmwareCol = new TextBoxColumn();
            this.ScrollCol = new ScrollColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAPList)).BeginInit();
            base.SuspendLayout();
            this.btnNext.ActiveLeftImage = ((System.Drawing.Image)(resources.GetObject("btnNext.ActiveLeftImage")));
            this.btnNext.ActiveMidImage = ((System.Drawing.Image)(resources.GetObject("btnNext.ActiveMidImage")));
            this.btnNext.ActiveRightImage = ((System.Drawing.Image)(resources.GetObject("btnNext.ActiveRightImage")));
            this.btnNext.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnNext.DisableLeftImage = ((System.Drawing.Image)(resources.GetObject("btnNext.DisableLeftImage")));
            this.btnNext.DisableMidImage = ((System.Drawing.Image)(resources.GetObject("btnNext.DisableMidImage")));
            this.btnNext.DisableRightImage = ((System.Drawing.Image)(resources.GetObject("btnNext.DisableRightImage")));
            this.btnNext.Enabled = false;
            this.btnNext.Font = new System.Drawing.Font("Arial", 13f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnNext.ForeColor = Color.White;
            this.btnNext.HoverLeftImage = ((System.Drawing.Image)(resources.GetObject("btnNext.HoverLeftImage")));
            this.btnNext.HoverMidImage = ((System.Drawing.Image)(resources.GetObject("btnNext.HoverMidImage")));
            this.btnNext.HoverRightImage = ((System.Drawing.Image)(resources.GetObject("btnNext.HoverRightImage")));
            this.btnNext.Location = new Point(750, 540);
            this.btnNext.Name = "btnNext";
            this.btnNext.PrimaryLeftImage = ((System.Drawing.Image)(resources.GetObject("btnNext.PrimaryLeftImage")));
            this.btnNext.PrimaryMidImage = ((System.Drawing.Image)(resources.GetObject("btnNext.PrimaryMidImage")));
            this.btnNext.PrimaryRightImage = ((System.Drawing.Image)(resources.GetObject("btnNext.PrimaryRightImage")));
            this.btnNext.Size = new System.Drawing.Size(90, 0x1b);
            this.btnNext.TabIndex = 6;
            this.btnNext.Text = "Next";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new EventHandler(this.btnNext_Click);
            this.btnConfigBackup.BackColor = Color.White;
            this.btnConfigBackup.Enabled = false;
            this.btnConfigBackup.FlatAppearance.BorderColor = Color.White;
            this.btnConfigBackup.FlatAppearance.BorderSize = 0;
            this.btnConfigBackup.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnConfigBackup.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnConfigBackup.FlatStyle = FlatStyle.Flat;
            this.btnConfigBackup.Font = new System.Drawing.Font("Arial", 11f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
            this.btnConfigBackup.ForeColor = Color.FromArgb(160, 160, 160);
            this.btnConfigBackup.Image = global::ZENVIVIK.Properties.Resources.icon_backup_gray;
            this.btnConfigBackup.ImageActive = ((System.Drawing.Image)(resources.GetObject("btnConfigBackup.ImageActive")));
            this.btnConfigBackup.ImageAlign = ContentAlignment.TopLeft;
            this.btnConfigBackup.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnConfigBackup.ImageHover")));
            this.btnConfigBackup.ImageInactive = global::ZENVIVIK.Properties.Resources.icon_backup_gray;
            this.btnConfigBackup.Location = new Point(0xa9, 7);
            this.btnConfigBackup.MaximumWidth = 200;
            this.btnConfigBackup.Name = "btnConfigBackup";
            this.btnConfigBackup.Size = new System.Drawing.Size(100, 0x19);
            this.btnConfigBackup.TabIndex = 4;
            this.btnConfigBackup.TabStop = false;
            this.btnConfigBackup.TextAlign = ContentAlignment.BottomCenter;
            this.btnConfigBackup.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnConfigBackup.UseVisualStyleBackColor = false;
            this.btnConfigBackup.Click += new EventHandler(this.btnConfigBackup_Click);
            this.btnWeb.BackColor = Color.White;
            this.btnWeb.Enabled = false;
            this.btnWeb.FlatAppearance.BorderColor = Color.White;
            this.btnWeb.FlatAppearance.BorderSize = 0;
            this.btnWeb.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnWeb.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnWeb.FlatStyle = FlatStyle.Flat;
            this.btnWeb.Font = new System.Drawing.Font("Arial", 11f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
            this.btnWeb.ForeColor = Color.FromArgb(160, 160, 160);
            this.btnWeb.Image = global::ZENVIVIK.Properties.Resources.icon_web_gray;
            this.btnWeb.ImageActive = ((System.Drawing.Image)(resources.GetObject("btnWeb.ImageActive")));
            this.btnWeb.ImageAlign = ContentAlignment.TopLeft;
            this.btnWeb.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnWeb.ImageHover")));
            this.btnWeb.ImageInactive = global::ZENVIVIK.Properties.Resources.icon_web_gray;
            this.btnWeb.Location = new Point(0x77, 7);
            this.btnWeb.MaximumWidth = 150;
            this.btnWeb.Name = "btnWeb";
            this.btnWeb.Size = new System.Drawing.Size(0x35, 0x19);
            this.btnWeb.TabIndex = 3;
            this.btnWeb.TabStop = false;
            this.btnWeb.TextAlign = ContentAlignment.BottomCenter;
            this.btnWeb.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnWeb.UseVisualStyleBackColor = false;
            this.btnWeb.Click += new EventHandler(this.btnWeb_Click);
            this.btnRemove.BackColor = Color.White;
            this.btnRemove.Enabled = false;
            this.btnRemove.FlatAppearance.BorderColor = Color.White;
            this.btnRemove.FlatAppearance.BorderSize = 0;
            this.btnRemove.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnRemove.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnRemove.FlatStyle = FlatStyle.Flat;
            this.btnRemove.Font = new System.Drawing.Font("Arial", 11f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
            this.btnRemove.ForeColor = Color.FromArgb(160, 160, 160);
            this.btnRemove.Image = global::ZENVIVIK.Properties.Resources.icon_remove_gray;
            this.btnRemove.ImageActive = ((System.Drawing.Image)(resources.GetObject("btnRemove.ImageActive")));
            this.btnRemove.ImageAlign = ContentAlignment.TopLeft;
            this.btnRemove.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnRemove.ImageHover")));
            this.btnRemove.ImageInactive = global::ZENVIVIK.Properties.Resources.icon_remove_gray;
            this.btnRemove.Location = new Point(50, 7);
            this.btnRemove.MaximumWidth = 150;
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(70, 0x19);
            this.btnRemove.TabIndex = 2;
            this.btnRemove.TabStop = false;
            this.btnRemove.TextAlign = ContentAlignment.BottomCenter;
            this.btnRemove.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnRemove.UseVisualStyleBackColor = false;
            this.btnRemove.Click += new EventHandler(this.btnRemove_Click);
            this.btnAdd.BackColor = Color.White;
            this.btnAdd.FlatAppearance.BorderColor = Color.White;
            this.btnAdd.FlatAppearance.BorderSize = 0;
            this.btnAdd.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnAdd.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnAdd.FlatStyle = FlatStyle.Flat;
            this.btnAdd.Font = new System.Drawing.Font("Arial", 11f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
            this.btnAdd.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd.Image")));
            this.btnAdd.ImageActive = ((System.Drawing.Image)(resources.GetObject("btnAdd.ImageActive")));
            this.btnAdd.ImageAlign = ContentAlignment.TopLeft;
            this.btnAdd.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnAdd.ImageHover")));
            this.btnAdd.ImageInactive = global::ZENVIVIK.Properties.Resources.icon_add_gray;
            this.btnAdd.Location = new Point(3, 7);
            this.btnAdd.MaximumWidth = 150;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(0x33, 0x19);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.TabStop = false;
            this.btnAdd.TextAlign = ContentAlignment.BottomRight;
            this.btnAdd.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            this.dgvAPList.AllowUserToAddRows = false;
            this.dgvAPList.AllowUserToDeleteRows = false;
            this.dgvAPList.AllowUserToResizeColumns = false;
            this.dgvAPList.AllowUserToResizeRows = false;
            dataGridViewCellStyle.BackColor = Color.FromArgb(0xf7, 0xf9, 0xfb);
            this.dgvAPList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle;
            this.dgvAPList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvAPList.ColumnHeadersHeight = 0x22;
            this.dgvAPList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvAPList.Columns.AddRange(new DataGridViewColumn[] { this.CheckCol, this.ModelCol, this.SystemNameCol, this.ChannelCol, this.IPAddressCol, this.MACAddressCol, this.FirmwareCol, this.ScrollCol });
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
            dataGridViewCellStyle2.ForeColor = Color.Black;
            dataGridViewCellStyle2.Padding = new Padding(9, 0, 0, 0);
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.dgvAPList.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvAPList.Font = new System.Drawing.Font("Arial", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.dgvAPList.Location = new Point(8, 0x22);
            this.dgvAPList.MultiSelect = false;
            this.dgvAPList.Name = "dgvAPList";
            this.dgvAPList.RowHeadersVisible = false;
            dataGridViewCellStyle3.SelectionBackColor = Color.FromArgb(0xdf, 0xec, 0xf5);
            this.dgvAPList.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvAPList.ScrollBars = ScrollBars.None;
            this.dgvAPList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvAPList.Size = new System.Drawing.Size(0x340, 0x1f0);
            this.dgvAPList.TabIndex = 0;
            this.dgvAPList.CellMouseUp += new DataGridViewCellMouseEventHandler(this.dgvAPList_CellMouseUp);
            this.CheckCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.CheckCol.HeaderText = "";
            this.CheckCol.Name = "CheckCol";
            this.CheckCol.Width = 0x20;
            this.ModelCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.ModelCol.HeaderText = "ModelCol";
            this.ModelCol.Name = "ModelCol";
            this.ModelCol.ReadOnly = true;
            this.SystemNameCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.SystemNameCol.HeaderText = "SystemNameCol";
            this.SystemNameCol.Name = "SystemNameCol";
            this.SystemNameCol.ReadOnly = true;
            this.ChannelCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.ChannelCol.HeaderText = "ChannelCol";
            this.ChannelCol.Name = "ChannelCol";
            this.ChannelCol.ReadOnly = true;
            this.IPAddressCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.IPAddressCol.HeaderText = "IPAddressCol";
            this.IPAddressCol.Name = "IPAddressCol";
            this.IPAddressCol.ReadOnly = true;
            this.MACAddressCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.MACAddressCol.HeaderText = "MACAddressCol";
            this.MACAddressCol.Name = "MACAddressCol";
            this.MACAddressCol.ReadOnly = true;
            this.FirmwareCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.FirmwareCol.HeaderText = "FirmwareCol";
            this.FirmwareCol.Name = "FirmwareCol";
            this.FirmwareCol.ReadOnly = true;
            this.ScrollCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.ScrollCol.HeaderText = "";
            this.ScrollCol.Name = "ScrollCol";
            this.ScrollCol.Width = 0x10;
            this.AutoScaleDimensions = new SizeF(7f, 15f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            base.Controls.Add(this.btnNext);
            base.Controls.Add(this.btnConfigBackup);
            base.Controls.Add(this.btnWeb);
            base.Controls.Add(this.btnRemove);
            base.Controls.Add(this.btnAdd);
            base.Controls.Add(this.dgvAPList);
            this.Font = new System.Drawing.Font("Arial", 12f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
            this.ForeColor = Color.Black;
            base.Name = "CustomAPListControl";
            base.Size = new System.Drawing.Size(0x350, 0x23f);
            ((System.ComponentModel.ISupportInitialize)(this.dgvAPList)).EndInit();
            base.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Rows carry no reference to their AP; handlers find the AP again from the row's displayed
        /// text.
        /// </summary>
        private CustomDataGridView dgvAPList;
        private CustomUnfocusableButton btnAdd;
        private CustomUnfocusableButton btnRemove;
        private CustomUnfocusableButton btnWeb;
        private CustomUnfocusableButton btnConfigBackup;
        /// <summary>
        /// Unlike the four toolbar buttons, this is a CustomButton with its own image set and is
        /// left out of the constructor's width and position pass.
        /// </summary>
        private CustomButton btnNext;
        /// <summary>
        /// First column; updateDataTable writes false into it for every row, and updateButtonState
        /// clears it through checkAll.
        /// </summary>
        private CheckBoxColumn CheckCol;
        private TextBoxColumn ModelCol;
        private TextBoxColumn SystemNameCol;
        private TextBoxColumn ChannelCol;
        private TextBoxColumn IPAddressCol;
        private TextBoxColumn MACAddressCol;
        private TextBoxColumn FirmwareCol;
        private ScrollColumn ScrollCol;
    }
}
