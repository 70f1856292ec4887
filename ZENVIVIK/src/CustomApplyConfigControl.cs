/*
 * Shows the access points of one chosen model in a grid and runs edit, firmware upgrade, web and
 * channel-refresh actions on the selected row. Choosing a model in the combo box rebuilds the grid
 * from the AP list held by the Resource singleton. Each action handler maps the selected row back
 * to AP objects by matching its five text cells, runs a flow object, then clears the checks and
 * disables the row buttons. bindToTheLists attaches listener objects for the combo box, grid and
 * refresh button to that same list.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

namespace ZENVIVIK
{
	#region source

	public class CustomApplyConfigControl : UserControl
	{
		private List<wrapper.AP> APlist = new List<wrapper.AP>();
		/// <summary>
		/// Backing delegate for BackButtonClicked; it stays null until a handler subscribes, so
		/// btnBack_Click checks it before invoking.
		/// </summary>
		private EventHandler ba;
		/// <summary>
		/// Set to true by every firmware upgrade click, even one with no row selected, and read
		/// back through isUpgrade.
		/// </summary>
		private bool upgrade;
		#region properties

		/// <summary>
		/// Explicit accessors keep subscribers in ba rather than in a field-like event, and
		/// btnBack_Click raises them.
		/// </summary>
		public event EventHandler BackButtonClicked
		{
			add { ba += value; }
			remove { ba -= value; }
		} // BackButtonClicked

		#endregion properties
		#region interface

		public CustomApplyConfigControl()
		{
			AutoScaleMode = AutoScaleMode.None;
			InitializeComponent();
			SetStyle(
				ControlStyles.UserPaint |
				ControlStyles.AllPaintingInWmPaint |
				ControlStyles.OptimizedDoubleBuffer, true);
			DoubleBuffered = true;
			// Localized texts are applied only once Resource is initialized; otherwise the
			// designer texts stay, such as "Back" and headers like "SystemNameCol".
			if (Resource.hasBeenInitialized())
			{
				Resource resource = Resource.getInstance();
				btnBack.Text = resource.getMsg("IDS_MAINSCREEN_APPLYCONFIG_BTN_BACK", "");
				btnFirmwareUpgrade.Text =
					resource.getMsg("IDS_MAINSCREEN_APPLYCONFIG_BTN_FIRMWARE_UPGRADE", "");
				btnWeb.Text =
					resource.getMsg("IDS_MAINSCREEN_APPLYCONFIG_BTN_WEB", "");
				btnChannelRefresh.Text =
					resource.getMsg("IDS_MAINSCREEN_APPLYCONFIG_BTN_CHANNEL_REFRESH", "");
				btnEdit.Text =
					resource.getMsg("IDS_MAINSCREEN_APPLYCONFIG_BTN_EDIT", "");

				dgvApplyConfig.Columns["SystemNameCol"].HeaderText =
					resource.getMsg("IDS_MAINSCREEN_APPLYCONFIG_SYSTEMNAME_COL", "") ;
				dgvApplyConfig.Columns["ChannelCol"].HeaderText =
					resource.getMsg("IDS_MAINSCREEN_APPLYCONFIG_CHANNEL_COL", "");
				dgvApplyConfig.Columns["IPAddressCol"].HeaderText =
					resource.getMsg("IDS_MAINSCREEN_APPLYCONFIG_IPADDRESS_COL", "");
				dgvApplyConfig.Columns["MACAddressCol"].HeaderText =
					resource.getMsg("IDS_MAINSCREEN_APPLYCONFIG_MACADDRESS_COL", "");
				dgvApplyConfig.Columns["FirmwareCol"].HeaderText =
					resource.getMsg("IDS_MAINSCREEN_APPLYCONFIG_FIRMWARE_COL", "");
			}
			// Widths must be set from the final text before positioning, because each button is
			// placed 6 px right of the previous one: with btnEdit at X 3 and width 48,
			// btnFirmwareUpgrade goes to 3 + 48 + 6 = 57, and so on along the row.
			btnEdit.Width = btnEdit.WidthImageText;
			btnFirmwareUpgrade.Width = btnFirmwareUpgrade.WidthImageText;
			btnWeb.Width = btnWeb.WidthImageText;
			btnChannelRefresh.Width = btnChannelRefresh.WidthImageText;
			btnFirmwareUpgrade.Location =
				new System.Drawing.Point(
				btnEdit.Location.X + btnEdit.Width+6,
				btnFirmwareUpgrade.Location.Y);
			btnWeb.Location =
				new System.Drawing.Point(
				btnFirmwareUpgrade.Location.X + btnFirmwareUpgrade.Width+6,
				btnWeb.Location.Y);
			btnChannelRefresh.Location =
				new System.Drawing.Point(
				btnWeb.Location.X +  btnWeb.Width+6,
				btnChannelRefresh.Location.Y);
		} // void

		public void bindToTheLists()
		{
			Resource.getInstance().getAPList().addListener(new APModelComboBoxUpdater(cboModel));
			Resource.getInstance().getAPList().addListener(new ApplyTableUpdater(dgvApplyConfig));
			Resource.getInstance().getAPList().addListener(new UnfocusableButtonUpdater(btnChannelRefresh));
			// Starts with no row checked.
			dgvApplyConfig.checkAll(false);
		} // void

		public void setSelectedModel(string model)
		{
			// Null, empty or unknown model names are ignored, leaving the current selection
			// unchanged.
			if((model != null) && (model != "") && cboModel.Items.Contains(model))
			{
				cboModel.SelectedItem = model;
			}
		} // void

		#region old

		public bool isUpgrade()
		{
			return upgrade;
		} // bool

		public void setUpgrade(bool flag)
		{
			upgrade = flag;
		} // void

		#endregion old
		#endregion interface
		#region implementation

		private void btnEdit_Click(object sender, EventArgs e)
		{
			List<wrapper.AP> list = new List<wrapper.AP>();
			list.AddRange(this.getSelectedAPSet());
			// With no row selected nothing happens, and the button state is left as it is.
			if (list.Count > 0)
			{
				// Selected APs whose firmware falls in different isNewFirmware classes are refused
				// with a message.
				if (!isSameFirmware(list))
				{
					ZACMessageBox.Show((Resource.getInstance().getMsg("IDS_MSG_CUSTOM_APPLYCONFIG_CONTROL_BTN_EDIT_CLICK_MESSAGE", "")), (Resource.getInstance().getMsg("IDS_MSG_CUSTOM_APPLYCONFIG_CONTROL_BTN_EDIT_CLICK_TITLE", "")), (Resource.getInstance().getMsg("IDS_MSG_CUSTOM_APPLYCONFIG_CONTROL_BTN_EDIT_CLICK_CAPTION", "")), MessageDialogButton.OK, MessageDialogIcon.Exclamation);
				}
				else
				{
					// Every row in the grid belongs to the selected model, so the first AP's name
					// serves as the model name for the whole list.
					new UtilUpdateConfigFile(list, list[0].getName()).run();
				}
                // Runs after both branches, so the selection is cleared even when the edit was
                // refused.
                _refreshButtonState();
            }
		}
        private void btnFirmwareUpgrade_Click(object sender, EventArgs e)
        {
            List<wrapper.AP> list = new List<wrapper.AP>();

            list.AddRange(getSelectedAPSet());
            if (list.Count > 0)
            {
                new FlowUpgradeFirmware(list).run();
                _refreshButtonState();
            }
            // The flag is set and the grid is rebuilt from the AP list whether or not a row was
            // selected; the null arguments are never read by the handler.
            setUpgrade(true);
            cboModel_SelectedItemChanged(null,null);
        }

        private void btnWeb_Click(object sender, EventArgs e)
		{
			List<wrapper.AP> list = new List<wrapper.AP>();
			list.AddRange(this.getSelectedAPSet());
			if (list.Count > 0)
			{
				new FlowWeb(list).run();
                _refreshButtonState();
            }
		}

        private void btnChannelRefresh_Click(object sender, EventArgs e)
        {
            // The flow runs synchronously on the UI thread, so the wait cursor and the disabled
            // main window cover its whole duration.
            this.ParentForm.Cursor = Cursors.WaitCursor;
            MainWindow.Enable = false;

            _refreshButtonState();
            // The row buttons were already disabled by _refreshButtonState, so only the remaining
            // inputs are switched off here.
            _updateControlState(false);
            
            FlowRefreshChannel flow = new FlowRefreshChannel();
            flow.run();

            _updateControlState(true);
            MainWindow.Enable = true;
            this.ParentForm.Cursor = Cursors.Default;
        }

        private void _updateControlState(bool state)
        {
            btnChannelRefresh.Enabled = state;
            cboModel.Enabled = state;
            dgvApplyConfig.Enabled = state;
            btnBack.Enabled = state;
        }

        /// <summary>
        /// Puts the control back in its no-selection state: nothing checked and all row actions
        /// disabled.
        /// </summary>
        private void _refreshButtonState()
        {
            dgvApplyConfig.checkAll(false);
            btnEdit.Enabled = false;
            btnFirmwareUpgrade.Enabled = false;
            btnWeb.Enabled = false;
        }

        private void cboModel_SelectedItemChanged(object sender, EventArgs e)
		{
            // The as-cast yields null when no item is selected; SelectedModel is still updated to
            // null, but the grid is left unchanged.
            String model = cboModel.SelectedItem as string;
            Resource.getInstance().SelectedModel = model;

            if (model != null)
            {
                APList aplist = Resource.getInstance().getAPList();
                // Keeps only the APs whose name equals the chosen model.
                List<wrapper.AP> list = aplist.FindAll((wrapper.AP ap) => {
                    return ap.getName().Equals(model);
                });
                dgvApplyConfig.Rows.Clear();
                _refreshButtonState();
                foreach (wrapper.AP ap in list)
                {
                    // Values follow the column order: false for CheckCol, then the five text
                    // columns; ScrollCol gets no value.
                    dgvApplyConfig.Rows.Add(new object[] {
                        false,
                        ap.getSystemName(),
                        ap.getChannel(),
                        ap.getIP(),
                        ap.getMAC(),
                        ap.getFirmwareVersion()
                    });
                }
                dgvApplyConfig.Focus();
            }
		}

        private void btnBack_Click(object sender, EventArgs e)
		{
			if (this.ba != null)
			{
				this.ba(sender, e);
			}
		}

        /// <summary>
        /// Finds the APs whose system name, channel, IP, MAC and firmware all equal the row's cell
        /// text; two APs with identical values would both be returned. MultiSelect is off, so at
        /// most one row contributes.
        /// </summary>
        private List<wrapper.AP> getSelectedAPSet()
        {
            List<wrapper.AP> result = new List<wrapper.AP>();
            foreach (DataGridViewRow row in dgvApplyConfig.SelectedRows)
            {
                APList aplist = Resource.getInstance().getAPList();
                List<wrapper.AP> list = aplist.FindAll((wrapper.AP ap) =>
                {
                    return
                        row.Cells["SystemNameCol"].Value.ToString().Equals(ap.getSystemName()) &&
                        row.Cells["ChannelCol"].Value.ToString().Equals(ap.getChannel()) &&
                        row.Cells["IPAddressCol"].Value.ToString().Equals(ap.getIP()) &&
                        row.Cells["MACAddressCol"].Value.ToString().Equals(ap.getMAC()) &&
                        row.Cells["FirmwareCol"].Value.ToString().Equals(ap.getFirmwareVersion());

                });
                result.AddRange(list);
            }
            return result;
        }
        private void dgvApplyConfig_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            // With MultiSelect off the count is 0 or 1, so the three row buttons are enabled
            // exactly when a row is selected after a click.
            btnEdit.Enabled = dgvApplyConfig.SelectedRows.Count > 0;
            btnFirmwareUpgrade.Enabled = dgvApplyConfig.SelectedRows.Count > 0;
            btnWeb.Enabled = dgvApplyConfig.SelectedRows.Count > 0;
        }
      
        private void dgvApplyConfig_VisibleChanged(object sender, EventArgs e)
        {
            // An empty grid cannot have a selection, so the row buttons are forced off whenever
            // its visibility changes.
            if (dgvApplyConfig.RowCount == 0)
            {
                btnEdit.Enabled = false;
                btnFirmwareUpgrade.Enabled = false;
                btnWeb.Enabled = false;
            }
        }

        /// <summary>
        /// Needs at least one AP, which callers ensure with a Count &gt; 0 check. Every AP is
        /// compared with the first one's isNewFirmware result: if the first is new and the second
        /// is not, it returns false at the second.
        /// </summary>
        private bool isSameFirmware(List<wrapper.AP> selectedAPs)
        {
			bool isNewFirmware = Resource.getInstance().isNewFirmware(selectedAPs[0].getName(), selectedAPs[0].getFirmwareVersion());
			foreach (wrapper.AP ap in selectedAPs)
			{
				if (Resource.getInstance().isNewFirmware(ap.getName(), ap.getFirmwareVersion()) != isNewFirmware)
				{
					return false;
				}
			}
			return true;
		} // bool

		#region attributes

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		} // void

		private System.ComponentModel.IContainer components;
		private CustomButton btnBack;
		private CustomUnfocusableButton btnFirmwareUpgrade;
		private CustomUnfocusableButton btnWeb;
		private CustomUnfocusableButton btnEdit;
		private CustomDataGridView dgvApplyConfig;
		private PictureBox picModel;
		private CustomDecoratedComboBox cboModel;
		private CheckBoxColumn CheckCol;
		private TextBoxColumn SystemNameCol;
		private TextBoxColumn ChannelCol;
		private TextBoxColumn IPAddressCol;
		private TextBoxColumn MACAddressCol;
		private TextBoxColumn FirmwareCol;
		private ScrollColumn ScrollCol;
        private CustomUnfocusableButton btnChannelRefresh;

        #region Windows Form Designer generated code

        /// <summary>
        /// Sets up a single-select, full-row grid with three row buttons that start disabled; they
        /// are enabled only by a cell mouse-up.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomApplyConfigControl));
            this.cboModel = new ZENVIVIK.CustomDecoratedComboBox();
            this.dgvApplyConfig = new ZENVIVIK.CustomDataGridView();
            this.CheckCol = new ZENVIVIK.CheckBoxColumn();
            this.SystemNameCol = new ZENVIVIK.TextBoxColumn();
            this.ChannelCol = new ZENVIVIK.TextBoxColumn();
            this.IPAddressCol = new ZENVIVIK.TextBoxColumn();
            this.MACAddressCol = new ZENVIVIK.TextBoxColumn();
            this.FirmwareCol = new ZENVIVIK.TextBoxColumn();
            this.ScrollCol = new ZENVIVIK.ScrollColumn();
            this.btnChannelRefresh = new ZENVIVIK.CustomUnfocusableButton();
            this.btnWeb = new ZENVIVIK.CustomUnfocusableButton();
            this.picModel = new System.Windows.Forms.PictureBox();
            this.btnBack = new ZENVIVIK.CustomButton();
            this.btnFirmwareUpgrade = new ZENVIVIK.CustomUnfocusableButton();
            this.btnEdit = new ZENVIVIK.CustomUnfocusableButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgvApplyConfig)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picModel)).BeginInit();
            this.SuspendLayout();
            // 
            // cboModel
            // 
            this.cboModel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cboModel.Location = new System.Drawing.Point(656, 5);
            this.cboModel.Name = "cboModel";
            this.cboModel.SelectedIndex = -1;
            this.cboModel.SelectedItem = null;
            this.cboModel.Size = new System.Drawing.Size(183, 30);
            this.cboModel.TabIndex = 14;
            this.cboModel.SelectedItemChanged += new System.EventHandler(this.cboModel_SelectedItemChanged);
            // 
            // dgvApplyConfig
            // 
            this.dgvApplyConfig.AllowUserToAddRows = false;
            this.dgvApplyConfig.AllowUserToDeleteRows = false;
            this.dgvApplyConfig.AllowUserToResizeColumns = false;
            this.dgvApplyConfig.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(249)))), ((int)(((byte)(251)))));
            this.dgvApplyConfig.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvApplyConfig.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvApplyConfig.ColumnHeadersHeight = 34;
            this.dgvApplyConfig.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvApplyConfig.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CheckCol,
            this.SystemNameCol,
            this.ChannelCol,
            this.IPAddressCol,
            this.MACAddressCol,
            this.FirmwareCol,
            this.ScrollCol});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvApplyConfig.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvApplyConfig.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dgvApplyConfig.Location = new System.Drawing.Point(7, 40);
            this.dgvApplyConfig.MultiSelect = false;
            this.dgvApplyConfig.Name = "dgvApplyConfig";
            this.dgvApplyConfig.RowHeadersVisible = false;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(236)))), ((int)(((byte)(245)))));
            this.dgvApplyConfig.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvApplyConfig.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgvApplyConfig.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvApplyConfig.Size = new System.Drawing.Size(832, 490);
            this.dgvApplyConfig.TabIndex = 7;
            this.dgvApplyConfig.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvApplyConfig_CellMouseUp);
            this.dgvApplyConfig.VisibleChanged += new System.EventHandler(this.dgvApplyConfig_VisibleChanged);
            // 
            // CheckCol
            // 
            this.CheckCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.CheckCol.HeaderText = "";
            this.CheckCol.Name = "CheckCol";
            this.CheckCol.Width = 32;
            // 
            // SystemNameCol
            // 
            this.SystemNameCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.SystemNameCol.HeaderText = "SystemNameCol";
            this.SystemNameCol.Name = "SystemNameCol";
            this.SystemNameCol.ReadOnly = true;
            // 
            // ChannelCol
            // 
            this.ChannelCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ChannelCol.HeaderText = "ChannelCol";
            this.ChannelCol.Name = "ChannelCol";
            this.ChannelCol.ReadOnly = true;
            // 
            // IPAddressCol
            // 
            this.IPAddressCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.IPAddressCol.HeaderText = "IPAddressCol";
            this.IPAddressCol.Name = "IPAddressCol";
            this.IPAddressCol.ReadOnly = true;
            // 
            // MACAddressCol
            // 
            this.MACAddressCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.MACAddressCol.HeaderText = "MACAddressCol";
            this.MACAddressCol.Name = "MACAddressCol";
            this.MACAddressCol.ReadOnly = true;
            // 
            // FirmwareCol
            // 
            this.FirmwareCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.FirmwareCol.HeaderText = "FirmwareCol";
            this.FirmwareCol.Name = "FirmwareCol";
            this.FirmwareCol.ReadOnly = true;
            // 
            // ScrollCol
            // 
            this.ScrollCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ScrollCol.HeaderText = "";
            this.ScrollCol.Name = "ScrollCol";
            this.ScrollCol.Width = 16;
            // 
            // btnChannelRefresh
            // 
            this.btnChannelRefresh.BackColor = System.Drawing.Color.White;
            this.btnChannelRefresh.Enabled = false;
            this.btnChannelRefresh.FlatAppearance.BorderSize = 0;
            this.btnChannelRefresh.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnChannelRefresh.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnChannelRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChannelRefresh.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.btnChannelRefresh.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(160)))), ((int)(((byte)(160)))));
            this.btnChannelRefresh.Image = global::ZENVIVIK.Properties.Resources.icon_refresh_gray;
            this.btnChannelRefresh.ImageActive = global::ZENVIVIK.Properties.Resources.icon_refresh;
            this.btnChannelRefresh.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnChannelRefresh.ImageHover = global::ZENVIVIK.Properties.Resources.icon_refresh_hover;
            this.btnChannelRefresh.ImageInactive = global::ZENVIVIK.Properties.Resources.icon_refresh_gray;
            this.btnChannelRefresh.Location = new System.Drawing.Point(230, 7);
            this.btnChannelRefresh.MaximumWidth = 200;
            this.btnChannelRefresh.Name = "btnChannelRefresh";
            this.btnChannelRefresh.Size = new System.Drawing.Size(100, 25);
            this.btnChannelRefresh.TabIndex = 15;
            this.btnChannelRefresh.TabStop = false;
            this.btnChannelRefresh.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnChannelRefresh.UseVisualStyleBackColor = false;
            this.btnChannelRefresh.Click += new System.EventHandler(this.btnChannelRefresh_Click);
            // 
            // btnWeb
            // 
            this.btnWeb.BackColor = System.Drawing.Color.White;
            this.btnWeb.Enabled = false;
            this.btnWeb.FlatAppearance.BorderSize = 0;
            this.btnWeb.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnWeb.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnWeb.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnWeb.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnWeb.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(160)))), ((int)(((byte)(160)))));
            this.btnWeb.Image = global::ZENVIVIK.Properties.Resources.icon_web_gray;
            this.btnWeb.ImageActive = ((System.Drawing.Image)(resources.GetObject("btnWeb.ImageActive")));
            this.btnWeb.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnWeb.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnWeb.ImageHover")));
            this.btnWeb.ImageInactive = global::ZENVIVIK.Properties.Resources.icon_web_gray;
            this.btnWeb.Location = new System.Drawing.Point(174, 7);
            this.btnWeb.MaximumWidth = 150;
            this.btnWeb.Name = "btnWeb";
            this.btnWeb.Size = new System.Drawing.Size(56, 25);
            this.btnWeb.TabIndex = 10;
            this.btnWeb.TabStop = false;
            this.btnWeb.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnWeb.UseVisualStyleBackColor = false;
            this.btnWeb.Click += new System.EventHandler(this.btnWeb_Click);
            // 
            // picModel
            // 
            this.picModel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picModel.BackColor = System.Drawing.Color.White;
            this.picModel.Image = ((System.Drawing.Image)(resources.GetObject("picModel.Image")));
            this.picModel.Location = new System.Drawing.Point(623, 5);
            this.picModel.Name = "picModel";
            this.picModel.Size = new System.Drawing.Size(33, 30);
            this.picModel.TabIndex = 13;
            this.picModel.TabStop = false;
            // 
            // btnBack
            // 
            this.btnBack.ActiveLeftImage = ((System.Drawing.Image)(resources.GetObject("btnBack.ActiveLeftImage")));
            this.btnBack.ActiveMidImage = ((System.Drawing.Image)(resources.GetObject("btnBack.ActiveMidImage")));
            this.btnBack.ActiveRightImage = ((System.Drawing.Image)(resources.GetObject("btnBack.ActiveRightImage")));
            this.btnBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBack.DisableLeftImage = ((System.Drawing.Image)(resources.GetObject("btnBack.DisableLeftImage")));
            this.btnBack.DisableMidImage = ((System.Drawing.Image)(resources.GetObject("btnBack.DisableMidImage")));
            this.btnBack.DisableRightImage = ((System.Drawing.Image)(resources.GetObject("btnBack.DisableRightImage")));
            this.btnBack.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnBack.ForeColor = System.Drawing.Color.White;
            this.btnBack.HoverLeftImage = ((System.Drawing.Image)(resources.GetObject("btnBack.HoverLeftImage")));
            this.btnBack.HoverMidImage = ((System.Drawing.Image)(resources.GetObject("btnBack.HoverMidImage")));
            this.btnBack.HoverRightImage = ((System.Drawing.Image)(resources.GetObject("btnBack.HoverRightImage")));
            this.btnBack.Location = new System.Drawing.Point(749, 540);
            this.btnBack.Name = "btnBack";
            this.btnBack.PrimaryLeftImage = ((System.Drawing.Image)(resources.GetObject("btnBack.PrimaryLeftImage")));
            this.btnBack.PrimaryMidImage = ((System.Drawing.Image)(resources.GetObject("btnBack.PrimaryMidImage")));
            this.btnBack.PrimaryRightImage = ((System.Drawing.Image)(resources.GetObject("btnBack.PrimaryRightImage")));
            this.btnBack.Size = new System.Drawing.Size(90, 27);
            this.btnBack.TabIndex = 12;
            this.btnBack.Text = "Back";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnFirmwareUpgrade
            // 
            this.btnFirmwareUpgrade.BackColor = System.Drawing.Color.White;
            this.btnFirmwareUpgrade.Enabled = false;
            this.btnFirmwareUpgrade.FlatAppearance.BorderSize = 0;
            this.btnFirmwareUpgrade.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnFirmwareUpgrade.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnFirmwareUpgrade.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFirmwareUpgrade.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnFirmwareUpgrade.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(160)))), ((int)(((byte)(160)))));
            this.btnFirmwareUpgrade.Image = global::ZENVIVIK.Properties.Resources.icon_upgrade_gray;
            this.btnFirmwareUpgrade.ImageActive = ((System.Drawing.Image)(resources.GetObject("btnFirmwareUpgrade.ImageActive")));
            this.btnFirmwareUpgrade.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnFirmwareUpgrade.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnFirmwareUpgrade.ImageHover")));
            this.btnFirmwareUpgrade.ImageInactive = global::ZENVIVIK.Properties.Resources.icon_upgrade_gray;
            this.btnFirmwareUpgrade.Location = new System.Drawing.Point(51, 7);
            this.btnFirmwareUpgrade.MaximumWidth = 200;
            this.btnFirmwareUpgrade.Name = "btnFirmwareUpgrade";
            this.btnFirmwareUpgrade.Size = new System.Drawing.Size(121, 25);
            this.btnFirmwareUpgrade.TabIndex = 11;
            this.btnFirmwareUpgrade.TabStop = false;
            this.btnFirmwareUpgrade.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnFirmwareUpgrade.UseVisualStyleBackColor = false;
            this.btnFirmwareUpgrade.Click += new System.EventHandler(this.btnFirmwareUpgrade_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.BackColor = System.Drawing.Color.White;
            this.btnEdit.Enabled = false;
            this.btnEdit.FlatAppearance.BorderSize = 0;
            this.btnEdit.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnEdit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEdit.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnEdit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(160)))), ((int)(((byte)(160)))));
            this.btnEdit.Image = global::ZENVIVIK.Properties.Resources.icon_edit_gray;
            this.btnEdit.ImageActive = ((System.Drawing.Image)(resources.GetObject("btnEdit.ImageActive")));
            this.btnEdit.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnEdit.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnEdit.ImageHover")));
            this.btnEdit.ImageInactive = global::ZENVIVIK.Properties.Resources.icon_edit_gray;
            this.btnEdit.Location = new System.Drawing.Point(3, 7);
            this.btnEdit.MaximumWidth = 150;
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(48, 25);
            this.btnEdit.TabIndex = 8;
            this.btnEdit.TabStop = false;
            this.btnEdit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnEdit.UseVisualStyleBackColor = false;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // CustomApplyConfigControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.btnChannelRefresh);
            this.Controls.Add(this.btnWeb);
            this.Controls.Add(this.cboModel);
            this.Controls.Add(this.picModel);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnFirmwareUpgrade);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.dgvApplyConfig);
            this.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "CustomApplyConfigControl";
            this.Size = new System.Drawing.Size(848, 575);
            ((System.ComponentModel.ISupportInitialize)(this.dgvApplyConfig)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picModel)).EndInit();
            this.ResumeLayout(false);

        }	
		#endregion designer

		#endregion attributes

		#endregion implementation
	}

	#endregion source
}
