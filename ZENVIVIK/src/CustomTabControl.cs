/*
 * Builds a custom tab strip and a shared toolbar, then routes every tab switch, file open and
 * model change through five profile management strategies. Tab clicks, setSelectedModel and the
 * open-file flow all end in the five tab MouseDown handlers. Each handler repaints the strip with
 * changeTabpageBackground, updates the static currentTabIndex, saves the inactive strategies and
 * applies the chosen one. Loading a file first merges the combo box models into every profile list
 * and then forces the first tab. Save and Open swap their own background images on mouse events,
 * and Back and Next reach subscribers through two events.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using ZENVIVIK.Properties;

namespace ZENVIVIK
{
    /// <summary>
    /// Wizard page holding five profile grids (SSID, security, RADIUS, MAC filtering, L2 isolation)
    /// behind a row of image-drawn tabs. Each grid is driven by its own management strategy, and
    /// all five strategies share the same Edit/Remove/Create buttons, model combo box and
    /// no-profile panel.
    /// </summary>
    public class CustomTabControl : UserControl
    {
        /// <summary>
        /// Raised by the Back button and by the no-profile panel's AP-list link. The sender passed
        /// on is the clicked control, not this control.
        /// </summary>
        public event EventHandler BackButtonClicked;
        /// <summary>
        /// Raised only from btnNext_Click, which passes the button's sender and arguments on
        /// unchanged.
        /// </summary>
        public event EventHandler NextButtonClicked;

        /// <summary>
        /// Static, so every instance of this control, and any reader of CurrentTabIndex, sees one
        /// shared tab index from 0 to 4.
        /// </summary>
        private static int currentTabIndex;

        /// <summary>
        /// Read-only from outside. Only the constructor, the five tab handlers and btnOpen_Click
        /// write the backing field.
        /// </summary>
        public static int CurrentTabIndex
        {
            get
            {
                return currentTabIndex;
            }
        }

        /// <summary>
        /// Each of these fields is typed by the generic base, so the tab code only calls apply,
        /// saveState and setSelectedModel on it. The concrete class chosen in the constructor fixes
        /// which grid and profile type each one manages.
        /// </summary>
        private ProfileManagementStrategy<SSIDProfile> ssidManagementStrategy;
        private ProfileManagementStrategy<SecurityProfile> securityManagementStrategy;
        private ProfileManagementStrategy<RADIUSProfile> radiusManagementStrategy;
        private ProfileManagementStrategy<MACFilteringProfile> macManagementStrategy;
        private ProfileManagementStrategy<L2IsolationProfile> l2ManagementStrategy;
        /// <summary>
        /// The order inside the constructor matters: designer controls are created first, then
        /// localized, sized and placed, and only then are the strategies built on top of them.
        /// </summary>
        public CustomTabControl()
        {
            // Layout below is done in raw pixels, so the control must not be rescaled by font or
            // DPI.
            AutoScaleMode = AutoScaleMode.None;
            // Creates every child control. Every later line in the constructor dereferences these
            // controls, so nothing that touches them may move above this call.
            InitializeComponent();

            // Paint everything in WM_PAINT through an off-screen buffer so the tab images swapped
            // on every tab change do not flicker.
            SetStyle(ControlStyles.UserPaint |
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.OptimizedDoubleBuffer, true);
            DoubleBuffered = true;

            //Add Event
            pnlNoProfile.ClickOpen += new System.EventHandler(this.btnOpen_Click);

            //Close disable L2 panel first
            pnlDisable.Hide();

            //Update language to each button
            if (Resource.hasBeenInitialized())
            {
                // Strategies and localized texts are set up only inside this branch. When Resource
                // is not initialized, the strategy fields stay null and none of the tab or model
                // methods can run.
                Resource R = Resource.getInstance();
                // Captions are assigned before the sizing block below reads WidthImageText, so the
                // sizing sees the localized text rather than the designer text.
                btnEdit.Text = R.getMsg("IDS_MAINSCREEN_EDITPROFILE_BTN_EDIT");
                btnRemove.Text = R.getMsg("IDS_MAINSCREEN_EDITPROFILE_BTN_REMOVE");
                btnCreate.Text = R.getMsg("IDS_MAINSCREEN_EDITPROFILE_BTN_CREATE");
                btnNext.Text = R.getMsg("IDS_MAINSCREEN_EDITPROFILE_BTN_NEXT");
                btnBack.Text = R.getMsg("IDS_MAINSCREEN_EDITPROFILE_BTN_BACK");
                btnTab1.Text = R.getMsg("IDS_MAINSCREEN_EDITPROFILE_BTN_TAB1");
                btnTab2.Text = R.getMsg("IDS_MAINSCREEN_EDITPROFILE_BTN_TAB2");
                btnTab3.Text = R.getMsg("IDS_MAINSCREEN_EDITPROFILE_BTN_TAB3");
                btnTab4.Text = R.getMsg("IDS_MAINSCREEN_EDITPROFILE_BTN_TAB4");
                btnTab5.Text = R.getMsg("IDS_MAINSCREEN_EDITPROFILE_BTN_TAB5");
                // Columns are found by the Name strings set in InitializeComponent. If a key does
                // not match, the indexer yields null and the HeaderText assignment fails with a
                // null reference.
                dgvSSID.Columns["colSSIDProfileName"].HeaderText = R.getMsg("IDS_MAINSCREEN_EDITPROFILE_COL_SSID_PROFILE_NAME");
                dgvSSID.Columns["colSSID"].HeaderText = R.getMsg("IDS_MAINSCREEN_EDITPROFILE_COL_SSID");
                dgvSSID.Columns["colSSIDSecurityProfile"].HeaderText = R.getMsg("IDS_MAINSCREEN_EDITPROFILE_COL_SSID_SECURITY_PROFILE");
                dgvSSID.Columns["colSSIDMacFilteringProfile"].HeaderText = R.getMsg("IDS_MAINSCREEN_EDITPROFILE_COL_SSID_MAC_FILTERING_PROFILE");
                dgvSSID.Columns["colSSIDL2IsolationProfile"].HeaderText = R.getMsg("IDS_MAINSCREEN_EDITPROFILE_COL_SSID_L2ISOLATION_PROFILE");
                dgvSSID.Columns["colSSIDComeFrom"].HeaderText = R.getMsg("IDS_MAINSCREEN_EDITPROFILE_COL_SSID_COMEFROM");
                // Only the text columns get captions here. The check box and scroll columns keep
                // the empty header the designer gave them.
                dgvSecurity.Columns["colSecurityProfileName"].HeaderText = R.getMsg("IDS_MAINSCREEN_EDITPROFILE_COL_SECURITY_PROFILENAME");
                dgvSecurity.Columns["colSecuritySecurityMode"].HeaderText = R.getMsg("IDS_MAINSCREEN_EDITPROFILE_COL_SECURITY_SECURITYMODE");
                dgvRadius.Columns["colRadiusProfileName"].HeaderText = R.getMsg("IDS_MAINSCREEN_EDITPROFILE_COL_RADIUS_PROFILENAME");
                dgvRadius.Columns["colRadiusPrimaryServer"].HeaderText = R.getMsg("IDS_MAINSCREEN_EDITPROFILE_COL_RADIUS_PRIMARYSERVER");
                dgvRadius.Columns["colRadiusSecondaryServer"].HeaderText = R.getMsg("IDS_MAINSCREEN_EDITPROFILE_COL_RADIUS_SECONDARYSERVER");
                dgvMAC.Columns["colMACProfileName"].HeaderText = R.getMsg("IDS_MAINSCREEN_EDITPROFILE_COL_MAC_PROFILENAME");
                dgvMAC.Columns["colMACAccessControlType"].HeaderText = R.getMsg("IDS_MAINSCREEN_EDITPROFILE_COL_MAC_ACCESS_CONTROL_TYPE");
                dgvL2.Columns["colL2IsoProfileName"].HeaderText = R.getMsg("IDS_MAINSCREEN_EDITPROFILE_COL_L2ISO_PROFILENAME");

                //Adjust some button with our rule
                btnEdit.Width = btnEdit.WidthImageText;
                // Each action button gets its own width, not a shared one, so a longer translation
                // pushes the buttons after it further right.
                btnRemove.Width = btnRemove.WidthImageText;
                btnCreate.Width = btnCreate.WidthImageText;
                // Gap between buttons is 6 - 2 = 4 px. With Edit at X=5 and width 50, Remove lands
                // at 5 + 50 + 4 = 59.
                btnRemove.Location = new Point(btnEdit.Location.X + btnEdit.Width + 6 - 2, btnRemove.Location.Y);
                // Same 4 px gap as above. If Remove is 72 px wide at X=59, Create starts at 59 +
                // 72 + 4 = 135.
                btnCreate.Location = new Point(btnRemove.Location.X + btnRemove.Width + 6 - 2, btnCreate.Location.Y);

                // Tab width is the widest localized caption, but never under 102 px. For captions
                // measuring 80, 95, 110, 100 and 90 px, every tab becomes 110 px wide.
                int maxTabWidth = 102;
                maxTabWidth = (maxTabWidth > btnTab1.WidthImageText) ? maxTabWidth : btnTab1.WidthImageText;
                maxTabWidth = (maxTabWidth > btnTab2.WidthImageText) ? maxTabWidth : btnTab2.WidthImageText;
                maxTabWidth = (maxTabWidth > btnTab3.WidthImageText) ? maxTabWidth : btnTab3.WidthImageText;
                maxTabWidth = (maxTabWidth > btnTab4.WidthImageText) ? maxTabWidth : btnTab4.WidthImageText;
                maxTabWidth = (maxTabWidth > btnTab5.WidthImageText) ? maxTabWidth : btnTab5.WidthImageText;
                // All five tabs share one width, so the chained placement below can add
                // maxTabWidth instead of reading each tab's own Width.
                btnTab1.Width = btnTab2.Width = btnTab3.Width = btnTab4.Width = btnTab5.Width = maxTabWidth;

                //refine location
                btnTab1_2.Location = new Point(btnTab1.Location.X + maxTabWidth, btnTab1_2.Location.Y);
                // Each piece is placed right after the one before it, so this order must be kept.
                // Every line reads the location just set by the previous line.
                btnTab2.Location = new Point(btnTab1_2.Location.X + btnTab1_2.Width, btnTab2.Location.Y);
                btnTab2_3.Location = new Point(btnTab2.Location.X + maxTabWidth, btnTab2_3.Location.Y);
                // Worked example with 110 px tabs and the designer's 24 px connectors: tab 1 at
                // X=18, connector 1_2 at 128, tab 2 at 152, connector 2_3 at 262 and tab 3 at 286.
                btnTab3.Location = new Point(btnTab2_3.Location.X + btnTab2_3.Width, btnTab3.Location.Y);
                btnTab3_4.Location = new Point(btnTab3.Location.X + maxTabWidth, btnTab3_4.Location.Y);
                btnTab4.Location = new Point(btnTab3_4.Location.X + btnTab3_4.Width, btnTab4.Location.Y);
                btnTab4_5.Location = new Point(btnTab4.Location.X + maxTabWidth, btnTab4_5.Location.Y);
                btnTab5.Location = new Point(btnTab4_5.Location.X + btnTab4_5.Width, btnTab5.Location.Y);
                // The right cap closes the strip. With 110 px tabs its X is 18 + 5*110 + 4*24 =
                // 664, which OnSizeChanged later compares with the control width.
                btnTabRight5.Location = new Point(btnTab5.Location.X + maxTabWidth, btnTabRight5.Location.Y);

                //Create management strategy & Start from first tab (SSID)
                ssidManagementStrategy = new SSIDProfileManagementStrategy(btnEdit, btnRemove, btnCreate, cboModel, dgvSSID, pnlNoProfile);
                // All five strategies receive the same Edit, Remove and Create buttons, the same
                // combo box and the same no-profile panel, so they are never driven by two
                // strategies at once only because apply is called for a single tab.
                securityManagementStrategy = new SecurityProfileManagementStrategy(btnEdit, btnRemove, btnCreate, cboModel, dgvSecurity, pnlNoProfile);
                radiusManagementStrategy = new RadiusProfileManagementStrategy(btnEdit, btnRemove, btnCreate, cboModel, dgvRadius, pnlNoProfile);
                macManagementStrategy = new MACFitleringProfileManagementStrategy(btnEdit, btnRemove, btnCreate, cboModel, dgvMAC, pnlNoProfile);
                // Only the L2 strategy gets pnlDisable, the panel hidden above.
                l2ManagementStrategy = new L2IsolationProfileManagementStrategy(btnEdit, btnRemove, btnCreate, cboModel, dgvL2, pnlDisable, pnlNoProfile);
                // Start on the first tab. This matches the designer, where only dgvSSID is
                // visible.
                currentTabIndex = 0;
                // Only the SSID strategy is applied at start. The other four are neither applied
                // nor saved until a tab switch reaches them.
                ssidManagementStrategy.apply();

            }
        }

        /// <summary>
        /// Refreshes all five grids for a model, then selects a tab. An index outside 0..4 keeps
        /// the current tab. If the index already equals the current tab, the handler below returns
        /// at once, so no apply() runs here.
        /// </summary>
        public void setSelectedModel(int selectedIndex, String model)
        {
            if (selectedIndex < 0 || selectedIndex > 4)
            {
                selectedIndex = currentTabIndex;
            }

            //Redraw all content grid of all tab
            ssidManagementStrategy.setSelectedModel(model);
            // Every strategy is given the model, not just the visible one, so each tab already
            // holds the new model when the user switches to it later.
            securityManagementStrategy.setSelectedModel(model);
            radiusManagementStrategy.setSelectedModel(model);
            macManagementStrategy.setSelectedModel(model);
            l2ManagementStrategy.setSelectedModel(model);

            //select correct tab
            switch (selectedIndex)
            {
                case 0:
                    // The handlers ignore their event arguments, so an empty MouseEventArgs is
                    // enough to switch tabs from code.
                    btnTab1_MouseDown(btnTab1, new MouseEventArgs(MouseButtons.None, 0, 0, 0, 0));
                    break;
                case 1:
                    btnTab2_MouseDown(btnTab2, new MouseEventArgs(MouseButtons.None, 0, 0, 0, 0));
                    break;
                case 2:
                    btnTab3_MouseDown(btnTab3, new MouseEventArgs(MouseButtons.None, 0, 0, 0, 0));
                    break;
                case 3:
                    btnTab4_MouseDown(btnTab4, new MouseEventArgs(MouseButtons.None, 0, 0, 0, 0));
                    break;
                case 4:
                    btnTab5_MouseDown(btnTab5, new MouseEventArgs(MouseButtons.None, 0, 0, 0, 0));
                    break;
            }
        }

        /// <summary>
        /// Tab switch order: repaint the tab strip while currentTabIndex still holds the previous
        /// tab, update the index, let the four other strategies save their state, then apply this
        /// tab's strategy last so it is the one left driving the shared buttons and panel. Clicking
        /// the tab that is already active does nothing.
        /// </summary>
        private void btnTab1_MouseDown(object sender, MouseEventArgs e)
        {
            if (currentTabIndex != 0)
            {
                changeTabpageBackground(0, currentTabIndex);
                currentTabIndex = 0;

                //Save states
                securityManagementStrategy.saveState();
                // All four inactive strategies are saved, not only the one being left, so
                // saveState also runs on strategies that were already hidden.
                radiusManagementStrategy.saveState();
                macManagementStrategy.saveState();
                l2ManagementStrategy.saveState();

                //Apply grid
                ssidManagementStrategy.apply();
            }
        }

        /// <summary>
        /// Same sequence as the first tab handler, for index 1. The SSID strategy is saved in place
        /// of the security one, and the security strategy is applied.
        /// </summary>
        private void btnTab2_MouseDown(object sender, MouseEventArgs e)
        {
            if (currentTabIndex != 1)
            {
                changeTabpageBackground(1, currentTabIndex);
                currentTabIndex = 1;

                //Save states
                ssidManagementStrategy.saveState();
                radiusManagementStrategy.saveState();
                macManagementStrategy.saveState();
                l2ManagementStrategy.saveState();

                //Apply grid
                securityManagementStrategy.apply();
            }
        }

        /// <summary>
        /// Same sequence for index 2. The RADIUS strategy is applied, and the other four are saved.
        /// </summary>
        private void btnTab3_MouseDown(object sender, MouseEventArgs e)
        {
            if (currentTabIndex != 2)
            {
                changeTabpageBackground(2, currentTabIndex);
                currentTabIndex = 2;

                //Save states
                ssidManagementStrategy.saveState();
                securityManagementStrategy.saveState();
                macManagementStrategy.saveState();
                l2ManagementStrategy.saveState();

                //Apply grid
                radiusManagementStrategy.apply();
            }
        }

        /// <summary>
        /// Same sequence for index 3. The MAC filtering strategy is applied, and the other four are
        /// saved.
        /// </summary>
        private void btnTab4_MouseDown(object sender, MouseEventArgs e)
        {
            if (currentTabIndex != 3)
            {
                changeTabpageBackground(3, currentTabIndex);
                currentTabIndex = 3;

                //Save states
                ssidManagementStrategy.saveState();
                securityManagementStrategy.saveState();
                radiusManagementStrategy.saveState();
                l2ManagementStrategy.saveState();

                //Apply grid
                macManagementStrategy.apply();
            }
        }

        /// <summary>
        /// Same sequence for index 4. The L2 isolation strategy is applied last, and the other four
        /// are saved.
        /// </summary>
        private void btnTab5_MouseDown(object sender, MouseEventArgs e)
        {
            if (currentTabIndex != 4)
            {
                changeTabpageBackground(4, currentTabIndex);
                currentTabIndex = 4;

                //Save states
                ssidManagementStrategy.saveState();
                securityManagementStrategy.saveState();
                radiusManagementStrategy.saveState();
                macManagementStrategy.saveState();

                //Apply grid
                l2ManagementStrategy.apply();
            }
        }

        /// <summary>
        /// Neighbouring tabs share a connector image (btnTab1_2 sits between tabs 1 and 2). The
        /// previous tab is cleared first and the new one drawn second, so a shared connector ends
        /// up showing the new tab's edge. Swapping the two switches would leave it drawn as "none".
        /// </summary>
        private void changeTabpageBackground(int currentIndex, int previousIndex)
        {
            // previousIndex is the tab being left. A value outside 0..4 matches no case and leaves
            // every image unchanged.
            switch (previousIndex)
            {
                // Tabs 1 and 5 sit at the ends of the strip, so they reset an outer cap,
                // btnTabLeft1 or btnTabRight5, in place of a second connector.
                case 0:
                    btnTabLeft1.BackgroundImage = Resources.tab_noneleft;
                    btnTab1.BackgroundImage = Resources.tab_none_long;
                    btnTab1_2.BackgroundImage = Resources.tab_none2;
                    break;
                case 1:
                    btnTab1_2.BackgroundImage = Resources.tab_none2;
                    btnTab2.BackgroundImage = Resources.tab_none_long;
                    btnTab2_3.BackgroundImage = Resources.tab_none2;
                    break;
                case 2:
                    btnTab2_3.BackgroundImage = Resources.tab_none2;
                    btnTab3.BackgroundImage = Resources.tab_none_long;
                    btnTab3_4.BackgroundImage = Resources.tab_none2;
                    break;
                case 3:
                    btnTab3_4.BackgroundImage = Resources.tab_none2;
                    btnTab4.BackgroundImage = Resources.tab_none_long;
                    btnTab4_5.BackgroundImage = Resources.tab_none2;
                    break;
                case 4:
                    btnTab4_5.BackgroundImage = Resources.tab_none2;
                    btnTab5.BackgroundImage = Resources.tab_none_long;
                    btnTabRight5.BackgroundImage = Resources.tab_noneright;
                    break;
            }

            // Example, leaving tab 2 for tab 3: the first switch sets btnTab2_3 to tab_none2, then
            // this one sets it to tab_on2left, so the connector shows tab 3's left edge.
            switch (currentIndex)
            {
                case 0:
                    btnTabLeft1.BackgroundImage = Resources.tab_onleft;
                    btnTab1.BackgroundImage = Resources.tab_on_long;
                    // A connector on the active tab's right uses tab_on2right, and one on its left
                    // uses tab_on2left, so each connector image follows the side that faces the
                    // active tab.
                    btnTab1_2.BackgroundImage = Resources.tab_on2right;
                    break;
                case 1:
                    btnTab1_2.BackgroundImage = Resources.tab_on2left;
                    btnTab2.BackgroundImage = Resources.tab_on_long;
                    btnTab2_3.BackgroundImage = Resources.tab_on2right;
                    break;
                case 2:
                    btnTab2_3.BackgroundImage = Resources.tab_on2left;
                    btnTab3.BackgroundImage = Resources.tab_on_long;
                    btnTab3_4.BackgroundImage = Resources.tab_on2right;
                    break;
                case 3:
                    btnTab3_4.BackgroundImage = Resources.tab_on2left;
                    btnTab4.BackgroundImage = Resources.tab_on_long;
                    btnTab4_5.BackgroundImage = Resources.tab_on2right;
                    break;
                case 4:
                    btnTab4_5.BackgroundImage = Resources.tab_on2left;
                    btnTab5.BackgroundImage = Resources.tab_on_long;
                    btnTabRight5.BackgroundImage = Resources.tab_onright;
                    break;
            }
        }

        /// <summary>
        /// Enter shows the hover image, and Leave below restores the normal image. Together with
        /// the press and release handlers, these four image states are managed only here.
        /// </summary>
        private void btnSave_MouseEnter(object sender, EventArgs e)
        {
            btnSave.BackgroundImage = Resources.btn_save_hover;
        }

        private void btnSave_MouseHover(object sender, EventArgs e)
        {
            // The tooltip text is fetched on every hover rather than cached in a field.
            String message = Resource.getInstance().getMsg("IDS_MAINSCREEN_EDITPROFILE_TOOLTIPBTN_SAVE");
            toolTipBtnSave.Show(message, btnSave);
        }

        private void btnSave_MouseLeave(object sender, EventArgs e)
        {
            btnSave.BackgroundImage = Resources.btn_save;
        }

        private void btnSave_MouseDown(object sender, MouseEventArgs e)
        {
            // The press image stays until MouseUp or MouseLeave replaces it.
            btnSave.BackgroundImage = Resources.btn_save_press;
        }

        private void btnSave_MouseUp(object sender, MouseEventArgs e)
        {
            // The button only counts as pressed if the mouse is released inside it. Otherwise the
            // normal image comes back instead of the hover image.
            if (btnSave.ClientRectangle.Contains(e.Location))
                btnSave.BackgroundImage = Resources.btn_save_hover;
            else
                btnSave.BackgroundImage = Resources.btn_save;
        }

        /*
         * Generate SELSAVO file and save it
         */
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Only success is reported here; nothing is shown when saving does not succeed.
            FlowFileSaving saving = new FlowFileSaving();
            // isSuccess is read only after run returns, and a failed run leaves this control's
            // state untouched.
            saving.run();

            if (saving.isSuccess())
            {
                // Three separate keys fill the message, the title and the caption. All three are
                // read from Resource at the moment of the click.
                ZACMessageBox.Show(Resource.getInstance().getMsg("IDS_MSG_CUSTOM_EDITPROFILE_FILESAVING_SUCCESS_MESSAGE"),
                    Resource.getInstance().getMsg("IDS_MSG_CUSTOM_EDITPROFILE_FILESAVING_SUCCESS_TITLE"),
                    Resource.getInstance().getMsg("IDS_MSG_CUSTOM_EDITPROFILE_FILESAVING_SUCCESS_CAPTION"),
                    MessageDialogButton.OK, MessageDialogIcon.Information);
            }
        }

        /// <summary>
        /// Open's image handlers mirror Save's above, using the btn_open images and their own
        /// tooltip key.
        /// </summary>
        private void btnOpen_MouseEnter(object sender, EventArgs e)
        {
            btnOpen.BackgroundImage = Resources.btn_open_hover;
        }

        private void btnOpen_MouseHover(object sender, EventArgs e)
        {
            String message = Resource.getInstance().getMsg("IDS_MAINSCREEN_EDITPROFILE_TOOLTIPBTN_OPEN");
            toolTipBtnOpen.Show(message, btnOpen);
        }

        private void btnOpen_MouseLeave(object sender, EventArgs e)
        {
            btnOpen.BackgroundImage = Resources.btn_open;
        }

        private void btnOpen_MouseDown(object sender, MouseEventArgs e)
        {
            btnOpen.BackgroundImage = Resources.btn_open_press;
        }

        private void btnOpen_MouseUp(object sender, MouseEventArgs e)
        {
            // A release inside the button shows hover again. A release outside restores the normal
            // image, as for Save.
            if (btnOpen.ClientRectangle.Contains(e.Location))
                btnOpen.BackgroundImage = Resources.btn_open_hover;
            else
                btnOpen.BackgroundImage = Resources.btn_open;
        }

        /*
         * New model may come from loading file.
         * It will take long time to compare to all list.
         * Then we just recreate combobox list and make it selected for the first time
         */
        private void refreshAllCombobox()
        {
            // Models already in the combo box are passed to every profile list, so each of the
            // five lists knows the same set.
            Resource R = Resource.getInstance();
            // The list is filled from the combo box before anything changes, so the rebuild below
            // keeps every existing entry.
            List<String> models = new List<String>();

            //Because new file will make some model unknown, we must add them to list
            //Without this code SSID may know but when we want to edit MAC, it doesn't have model defined
            foreach (Object item in cboModel.Items)
            {
                // Items are stored back as their ToString text, so after the rebuild the combo box
                // holds plain strings whatever it held before.
                models.Add(item.ToString());
            }

            R.getSSIDList().addModelsNotInList(models);
            R.getSecurityList().addModelsNotInList(models);
            R.getRADIUSList().addModelsNotInList(models);
            R.getMACFilterList().addModelsNotInList(models);
            R.getL2IsolationList().addModelsNotInList(models);

            // An empty list leaves the combo box as it is. Otherwise it is rebuilt sorted, and the
            // alphabetically first model is selected.
            if (models.Count > 0)
            {
                //sort models by alphabetical order
                models.Sort();

                //add new model to list
                cboModel.Items.Clear();
                // List.Sort above uses the default culture-sensitive string comparer. For example,
                // AP2, AP10 and AP1 become AP1, AP10, AP2.
                cboModel.Items.AddRange(models.ToArray());
                // Index 0 is always valid here, because this branch only runs when at least one
                // model was just added.
                cboModel.SelectedIndex = 0;
            }
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            // The loading flow runs before any UI change. On failure nothing below runs and no
            // message is shown.
            FlowFileLoading loading = new FlowFileLoading();
            loading.run();

            if (loading.isSuccess())
            {
                // Must run before the grids are redrawn, so that models from the loaded file exist
                // in all five lists.
                refreshAllCombobox(); //must refresh list before render file

                // The first-tab handler below saves only the other four strategies, so the SSID
                // strategy is saved here.
                ssidManagementStrategy.saveState();

                //Stop at 1 time
                if (currentTabIndex == 0)
                {
                    // The first-tab handler returns at once when currentTabIndex is already 0.
                    // Faking index 1 lets it run, and the grid is shown on the first tab. From any
                    // other tab it runs normally, so after a load the first tab is always active.
                    currentTabIndex = 1;
                }
                // When the index was faked to 1, changeTabpageBackground first resets tab 2 and
                // both of its connectors, then redraws tab 1 and btnTab1_2. The shared connector
                // therefore still ends with tab 1's edge. With the SSID save above, all five
                // strategies are saved before SSID is applied.
                btnTab1_MouseDown(btnTab1, new MouseEventArgs(MouseButtons.None, 0, 0, 0, 0));

                // Shown only after the grid has been redrawn for the loaded file.
                ZACMessageBox.Show(Resource.getInstance().getMsg("IDS_MSG_CUSTOM_EDITPROFILE_FILELOADING_SUCCESS_MESSAGE"),
                    Resource.getInstance().getMsg("IDS_MSG_CUSTOM_EDITPROFILE_FILELOADING_SUCCESS_TITLE"),
                    Resource.getInstance().getMsg("IDS_MSG_CUSTOM_EDITPROFILE_FILELOADING_SUCCESS_CAPTION"),
                    MessageDialogButton.OK, MessageDialogIcon.Information);
            }
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            // The event is null when no one has subscribed; nothing happens in that case.
            if (NextButtonClicked != null)
                NextButtonClicked(sender, e);
        }

        /// <summary>
        /// Same null check as Next. With no subscriber, the click does nothing.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            if (BackButtonClicked != null)
                BackButtonClicked(sender, e);
        }

        /// <summary>
        /// The AP-list link on the no-profile panel goes back, the same as the Back button.
        /// </summary>
        private void pnlNoProfile_ClickAPList(object sender, EventArgs e)
        {
            if (BackButtonClicked != null)
                BackButtonClicked(sender, e);
        }

        /// <summary>
        /// When the right end cap would pass the control's edge, tabs 3 and 4 become 10 px narrower
        /// than tab 5. Otherwise they match tab 5 again. Tabs 1, 2 and 5 keep their width. With 110
        /// px tabs, tabs 3 and 4 become 100 px and the end cap moves 20 px left.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            Point location = btnTabRight5.Location;
            int width = btnTabRight5.Width;
            // Width is this control's own width. With the designer's 846 px and a cap ending at
            // 664 + 18 = 682, the tabs keep their full width.
            if (location.X + width > Width)
            {
                btnTab3.Width = btnTab4.Width = btnTab5.Width - 10; //shrink 10px
            }
            else
            {
                // Widths are always restored from btnTab5, so repeated resizes never pile up
                // shrinkage. The 10 px is always measured from tab 5.
                btnTab3.Width = btnTab4.Width = btnTab5.Width;
            }

            //refine tab location again
            btnTab3_4.Location = new Point(btnTab3.Location.X + btnTab3.Width, btnTab3_4.Location.Y);
            btnTab4.Location = new Point(btnTab3_4.Location.X + btnTab3_4.Width, btnTab4.Location.Y);
            btnTab4_5.Location = new Point(btnTab4.Location.X + btnTab4.Width, btnTab4_5.Location.Y);
            btnTab5.Location = new Point(btnTab4_5.Location.X + btnTab4_5.Width, btnTab5.Location.Y);
            btnTabRight5.Location = new Point(btnTab5.Location.X + btnTab5.Width, btnTabRight5.Location.Y);

            // Base is called last, so SizeChanged subscribers see the tabs already rearranged.
            base.OnSizeChanged(e);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds the two ToolTips created with it. Child controls in Controls are
            // disposed by base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomTabControl));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnTab2_3 = new System.Windows.Forms.PictureBox();
            this.btnTab3_4 = new System.Windows.Forms.PictureBox();
            this.btnTab4_5 = new System.Windows.Forms.PictureBox();
            this.btnTabRight5 = new System.Windows.Forms.PictureBox();
            this.btnTab1_2 = new System.Windows.Forms.PictureBox();
            this.btnTabLeft1 = new System.Windows.Forms.PictureBox();
            this.toolTipBtnSave = new System.Windows.Forms.ToolTip(this.components);
            this.toolTipBtnOpen = new System.Windows.Forms.ToolTip(this.components);
            this.btnTab5 = new ZENVIVIK.CustomUnfocusableButton();
            this.btnTab4 = new ZENVIVIK.CustomUnfocusableButton();
            this.btnTab3 = new ZENVIVIK.CustomUnfocusableButton();
            this.btnTab2 = new ZENVIVIK.CustomUnfocusableButton();
            this.btnTab1 = new ZENVIVIK.CustomUnfocusableButton();
            this.customPanelOutside = new ZENVIVIK.CustomPanel();
            this.btnBack = new ZENVIVIK.CustomButton();
            this.btnNext = new ZENVIVIK.CustomButton();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnSave = new ZENVIVIK.CustomUnfocusableButton();
            this.btnOpen = new ZENVIVIK.CustomUnfocusableButton();
            this.btnCreate = new ZENVIVIK.CustomUnfocusableButton();
            this.btnRemove = new ZENVIVIK.CustomUnfocusableButton();
            this.btnEdit = new ZENVIVIK.CustomUnfocusableButton();
            this.cboModel = new ZENVIVIK.CustomDecoratedComboBox();
            this.pnlDisable = new ZENVIVIK.CustomDisableL2Control();
            this.pnlNoProfile = new ZENVIVIK.CustomNoProfilePanel();
            this.dgvSSID = new ZENVIVIK.CustomDataGridView();
            this.colSSIDCheckBox = new ZENVIVIK.CheckBoxColumn();
            this.colSSIDProfileName = new ZENVIVIK.TextBoxColumn();
            this.colSSID = new ZENVIVIK.TextBoxColumn();
            this.colSSIDSecurityProfile = new ZENVIVIK.TextBoxColumn();
            this.colSSIDMacFilteringProfile = new ZENVIVIK.TextBoxColumn();
            this.colSSIDL2IsolationProfile = new ZENVIVIK.TextBoxColumn();
            this.colSSIDComeFrom = new ZENVIVIK.TextBoxColumn();
            this.colSSIDScroll = new ZENVIVIK.ScrollColumn();
            this.dgvSecurity = new ZENVIVIK.CustomDataGridView();
            this.colSecurityCheckBox = new ZENVIVIK.CheckBoxColumn();
            this.colSecurityProfileName = new ZENVIVIK.TextBoxColumn();
            this.colSecuritySecurityMode = new ZENVIVIK.TextBoxColumn();
            this.colSecurityScroll = new ZENVIVIK.ScrollColumn();
            this.dgvRadius = new ZENVIVIK.CustomDataGridView();
            this.colRadiusCheckBox = new ZENVIVIK.CheckBoxColumn();
            this.colRadiusProfileName = new ZENVIVIK.TextBoxColumn();
            this.colRadiusPrimaryServer = new ZENVIVIK.TextBoxColumn();
            this.colRadiusSecondaryServer = new ZENVIVIK.TextBoxColumn();
            this.colRadiusScroll = new ZENVIVIK.ScrollColumn();
            this.dgvMAC = new ZENVIVIK.CustomDataGridView();
            this.colMACCheckBox = new ZENVIVIK.CheckBoxColumn();
            this.colMACProfileName = new ZENVIVIK.TextBoxColumn();
            this.colMACAccessControlType = new ZENVIVIK.TextBoxColumn();
            this.colMACSroll = new ZENVIVIK.ScrollColumn();
            this.dgvL2 = new ZENVIVIK.CustomDataGridView();
            this.colL2IsoCheckBox = new ZENVIVIK.CheckBoxColumn();
            this.colL2IsoProfileName = new ZENVIVIK.TextBoxColumn();
            this.colL2IsoScroll = new ZENVIVIK.ScrollColumn();
            ((System.ComponentModel.ISupportInitialize)(this.btnTab2_3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnTab3_4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnTab4_5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnTabRight5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnTab1_2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnTabLeft1)).BeginInit();
            this.customPanelOutside.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSSID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSecurity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRadius)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMAC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvL2)).BeginInit();
            this.SuspendLayout();
            // 
            // btnTab2_3
            // 
            this.btnTab2_3.BackColor = System.Drawing.Color.White;
            this.btnTab2_3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnTab2_3.BackgroundImage")));
            this.btnTab2_3.Location = new System.Drawing.Point(242, 4);
            this.btnTab2_3.Name = "btnTab2_3";
            this.btnTab2_3.Size = new System.Drawing.Size(24, 25);
            this.btnTab2_3.TabIndex = 15;
            this.btnTab2_3.TabStop = false;
            // 
            // btnTab3_4
            // 
            this.btnTab3_4.BackColor = System.Drawing.Color.White;
            this.btnTab3_4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnTab3_4.BackgroundImage")));
            this.btnTab3_4.Location = new System.Drawing.Point(366, 4);
            this.btnTab3_4.Name = "btnTab3_4";
            this.btnTab3_4.Size = new System.Drawing.Size(24, 25);
            this.btnTab3_4.TabIndex = 14;
            this.btnTab3_4.TabStop = false;
            // 
            // btnTab4_5
            // 
            this.btnTab4_5.BackColor = System.Drawing.Color.White;
            this.btnTab4_5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnTab4_5.BackgroundImage")));
            this.btnTab4_5.Location = new System.Drawing.Point(490, 4);
            this.btnTab4_5.Name = "btnTab4_5";
            this.btnTab4_5.Size = new System.Drawing.Size(24, 25);
            this.btnTab4_5.TabIndex = 13;
            this.btnTab4_5.TabStop = false;
            // 
            // btnTabRight5
            // 
            this.btnTabRight5.BackColor = System.Drawing.Color.White;
            this.btnTabRight5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnTabRight5.BackgroundImage")));
            this.btnTabRight5.Location = new System.Drawing.Point(616, 4);
            this.btnTabRight5.Name = "btnTabRight5";
            this.btnTabRight5.Size = new System.Drawing.Size(18, 25);
            this.btnTabRight5.TabIndex = 12;
            this.btnTabRight5.TabStop = false;
            // 
            // btnTab1_2
            // 
            this.btnTab1_2.BackColor = System.Drawing.Color.White;
            this.btnTab1_2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnTab1_2.BackgroundImage")));
            this.btnTab1_2.Location = new System.Drawing.Point(118, 4);
            this.btnTab1_2.Name = "btnTab1_2";
            this.btnTab1_2.Size = new System.Drawing.Size(24, 25);
            this.btnTab1_2.TabIndex = 11;
            this.btnTab1_2.TabStop = false;
            // 
            // btnTabLeft1
            // 
            this.btnTabLeft1.BackColor = System.Drawing.Color.White;
            this.btnTabLeft1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnTabLeft1.BackgroundImage")));
            this.btnTabLeft1.Location = new System.Drawing.Point(0, 4);
            this.btnTabLeft1.Name = "btnTabLeft1";
            this.btnTabLeft1.Size = new System.Drawing.Size(18, 25);
            this.btnTabLeft1.TabIndex = 10;
            this.btnTabLeft1.TabStop = false;
            // 
            // toolTipBtnSave
            // 
            this.toolTipBtnSave.AutoPopDelay = 5000;
            this.toolTipBtnSave.InitialDelay = 1000;
            this.toolTipBtnSave.ReshowDelay = 100;
            // 
            // toolTipBtnOpen
            // 
            this.toolTipBtnOpen.AutoPopDelay = 5000;
            this.toolTipBtnOpen.InitialDelay = 1000;
            this.toolTipBtnOpen.ReshowDelay = 100;
            // 
            // btnTab5
            // 
            this.btnTab5.BackColor = System.Drawing.Color.White;
            this.btnTab5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnTab5.BackgroundImage")));
            this.btnTab5.FlatAppearance.BorderSize = 0;
            this.btnTab5.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnTab5.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnTab5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTab5.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.btnTab5.ForeColor = System.Drawing.Color.Black;
            this.btnTab5.ImageActive = null;
            this.btnTab5.ImageHover = null;
            this.btnTab5.ImageInactive = null;
            this.btnTab5.Location = new System.Drawing.Point(514, 4);
            this.btnTab5.Margin = new System.Windows.Forms.Padding(0);
            this.btnTab5.MaximumWidth = 125;
            this.btnTab5.Name = "btnTab5";
            this.btnTab5.Size = new System.Drawing.Size(102, 25);
            this.btnTab5.TabIndex = 10;
            this.btnTab5.TabStop = false;
            this.btnTab5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTab5.UseVisualStyleBackColor = false;
            this.btnTab5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnTab5_MouseDown);
            // 
            // btnTab4
            // 
            this.btnTab4.BackColor = System.Drawing.Color.White;
            this.btnTab4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnTab4.BackgroundImage")));
            this.btnTab4.FlatAppearance.BorderSize = 0;
            this.btnTab4.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnTab4.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnTab4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTab4.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.btnTab4.ForeColor = System.Drawing.Color.Black;
            this.btnTab4.ImageActive = null;
            this.btnTab4.ImageHover = null;
            this.btnTab4.ImageInactive = null;
            this.btnTab4.Location = new System.Drawing.Point(390, 4);
            this.btnTab4.Margin = new System.Windows.Forms.Padding(0);
            this.btnTab4.MaximumWidth = 125;
            this.btnTab4.Name = "btnTab4";
            this.btnTab4.Size = new System.Drawing.Size(100, 25);
            this.btnTab4.TabIndex = 8;
            this.btnTab4.TabStop = false;
            this.btnTab4.UseVisualStyleBackColor = false;
            this.btnTab4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnTab4_MouseDown);
            // 
            // btnTab3
            // 
            this.btnTab3.BackColor = System.Drawing.Color.White;
            this.btnTab3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnTab3.BackgroundImage")));
            this.btnTab3.FlatAppearance.BorderSize = 0;
            this.btnTab3.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnTab3.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnTab3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTab3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.btnTab3.ForeColor = System.Drawing.Color.Black;
            this.btnTab3.ImageActive = null;
            this.btnTab3.ImageHover = null;
            this.btnTab3.ImageInactive = null;
            this.btnTab3.Location = new System.Drawing.Point(266, 4);
            this.btnTab3.Margin = new System.Windows.Forms.Padding(0);
            this.btnTab3.MaximumWidth = 125;
            this.btnTab3.Name = "btnTab3";
            this.btnTab3.Size = new System.Drawing.Size(100, 25);
            this.btnTab3.TabIndex = 6;
            this.btnTab3.TabStop = false;
            this.btnTab3.UseVisualStyleBackColor = false;
            this.btnTab3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnTab3_MouseDown);
            // 
            // btnTab2
            // 
            this.btnTab2.BackColor = System.Drawing.Color.White;
            this.btnTab2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnTab2.BackgroundImage")));
            this.btnTab2.FlatAppearance.BorderSize = 0;
            this.btnTab2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnTab2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnTab2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTab2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.btnTab2.ForeColor = System.Drawing.Color.Black;
            this.btnTab2.ImageActive = null;
            this.btnTab2.ImageHover = null;
            this.btnTab2.ImageInactive = null;
            this.btnTab2.Location = new System.Drawing.Point(142, 4);
            this.btnTab2.Margin = new System.Windows.Forms.Padding(0);
            this.btnTab2.MaximumWidth = 125;
            this.btnTab2.Name = "btnTab2";
            this.btnTab2.Size = new System.Drawing.Size(100, 25);
            this.btnTab2.TabIndex = 4;
            this.btnTab2.TabStop = false;
            this.btnTab2.UseVisualStyleBackColor = false;
            this.btnTab2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnTab2_MouseDown);
            // 
            // btnTab1
            // 
            this.btnTab1.BackColor = System.Drawing.Color.White;
            this.btnTab1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnTab1.BackgroundImage")));
            this.btnTab1.FlatAppearance.BorderSize = 0;
            this.btnTab1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnTab1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnTab1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTab1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.btnTab1.ForeColor = System.Drawing.Color.Black;
            this.btnTab1.ImageActive = null;
            this.btnTab1.ImageHover = null;
            this.btnTab1.ImageInactive = null;
            this.btnTab1.Location = new System.Drawing.Point(18, 4);
            this.btnTab1.Margin = new System.Windows.Forms.Padding(0);
            this.btnTab1.MaximumWidth = 125;
            this.btnTab1.Name = "btnTab1";
            this.btnTab1.Size = new System.Drawing.Size(100, 25);
            this.btnTab1.TabIndex = 1;
            this.btnTab1.TabStop = false;
            this.btnTab1.UseVisualStyleBackColor = false;
            this.btnTab1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnTab1_MouseDown);
            // 
            // customPanelOutside
            // 
            this.customPanelOutside.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.customPanelOutside.BackColor = System.Drawing.Color.White;
            this.customPanelOutside.Controls.Add(this.pictureBox1);
            this.customPanelOutside.Controls.Add(this.btnSave);
            this.customPanelOutside.Controls.Add(this.btnOpen);
            this.customPanelOutside.Controls.Add(this.btnCreate);
            this.customPanelOutside.Controls.Add(this.btnRemove);
            this.customPanelOutside.Controls.Add(this.btnEdit);
            this.customPanelOutside.Controls.Add(this.cboModel);
            this.customPanelOutside.Controls.Add(this.pnlDisable);
            this.customPanelOutside.Controls.Add(this.pnlNoProfile);
            this.customPanelOutside.Controls.Add(this.dgvSSID);
            this.customPanelOutside.Controls.Add(this.dgvSecurity);
            this.customPanelOutside.Controls.Add(this.dgvRadius);
            this.customPanelOutside.Controls.Add(this.dgvMAC);
            this.customPanelOutside.Controls.Add(this.dgvL2);
            this.customPanelOutside.Controls.Add(this.btnBack);
            this.customPanelOutside.Controls.Add(this.btnNext);
            this.customPanelOutside.Location = new System.Drawing.Point(0, 28);
            this.customPanelOutside.Name = "customPanelOutside";
            this.customPanelOutside.Size = new System.Drawing.Size(846, 542);
            this.customPanelOutside.TabIndex = 2;
            // 
            // btnBack
            // 
            this.btnBack.ActiveLeftImage = ((System.Drawing.Image)(resources.GetObject("btnBack.ActiveLeftImage")));
            this.btnBack.ActiveMidImage = ((System.Drawing.Image)(resources.GetObject("btnBack.ActiveMidImage")));
            this.btnBack.ActiveRightImage = ((System.Drawing.Image)(resources.GetObject("btnBack.ActiveRightImage")));
            this.btnBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBack.BackColor = System.Drawing.Color.White;
            this.btnBack.DisableLeftImage = ((System.Drawing.Image)(resources.GetObject("btnBack.DisableLeftImage")));
            this.btnBack.DisableMidImage = ((System.Drawing.Image)(resources.GetObject("btnBack.DisableMidImage")));
            this.btnBack.DisableRightImage = ((System.Drawing.Image)(resources.GetObject("btnBack.DisableRightImage")));
            this.btnBack.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnBack.ForeColor = System.Drawing.Color.White;
            this.btnBack.HoverLeftImage = ((System.Drawing.Image)(resources.GetObject("btnBack.HoverLeftImage")));
            this.btnBack.HoverMidImage = ((System.Drawing.Image)(resources.GetObject("btnBack.HoverMidImage")));
            this.btnBack.HoverRightImage = ((System.Drawing.Image)(resources.GetObject("btnBack.HoverRightImage")));
            this.btnBack.Location = new System.Drawing.Point(649, 508);
            this.btnBack.Name = "btnBack";
            this.btnBack.PrimaryLeftImage = ((System.Drawing.Image)(resources.GetObject("btnBack.PrimaryLeftImage")));
            this.btnBack.PrimaryMidImage = ((System.Drawing.Image)(resources.GetObject("btnBack.PrimaryMidImage")));
            this.btnBack.PrimaryRightImage = ((System.Drawing.Image)(resources.GetObject("btnBack.PrimaryRightImage")));
            this.btnBack.Size = new System.Drawing.Size(90, 27);
            this.btnBack.TabIndex = 9;
            this.btnBack.Text = "Back";
            this.btnBack.UseVisualStyleBackColor = false;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnNext
            // 
            this.btnNext.ActiveLeftImage = ((System.Drawing.Image)(resources.GetObject("btnNext.ActiveLeftImage")));
            this.btnNext.ActiveMidImage = ((System.Drawing.Image)(resources.GetObject("btnNext.ActiveMidImage")));
            this.btnNext.ActiveRightImage = ((System.Drawing.Image)(resources.GetObject("btnNext.ActiveRightImage")));
            this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNext.BackColor = System.Drawing.Color.White;
            this.btnNext.DisableLeftImage = ((System.Drawing.Image)(resources.GetObject("btnNext.DisableLeftImage")));
            this.btnNext.DisableMidImage = ((System.Drawing.Image)(resources.GetObject("btnNext.DisableMidImage")));
            this.btnNext.DisableRightImage = ((System.Drawing.Image)(resources.GetObject("btnNext.DisableRightImage")));
            this.btnNext.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnNext.ForeColor = System.Drawing.Color.White;
            this.btnNext.HoverLeftImage = ((System.Drawing.Image)(resources.GetObject("btnNext.HoverLeftImage")));
            this.btnNext.HoverMidImage = ((System.Drawing.Image)(resources.GetObject("btnNext.HoverMidImage")));
            this.btnNext.HoverRightImage = ((System.Drawing.Image)(resources.GetObject("btnNext.HoverRightImage")));
            this.btnNext.Location = new System.Drawing.Point(749, 508);
            this.btnNext.Name = "btnNext";
            this.btnNext.PrimaryLeftImage = ((System.Drawing.Image)(resources.GetObject("btnNext.PrimaryLeftImage")));
            this.btnNext.PrimaryMidImage = ((System.Drawing.Image)(resources.GetObject("btnNext.PrimaryMidImage")));
            this.btnNext.PrimaryRightImage = ((System.Drawing.Image)(resources.GetObject("btnNext.PrimaryRightImage")));
            this.btnNext.Size = new System.Drawing.Size(90, 27);
            this.btnNext.TabIndex = 8;
            this.btnNext.Text = "Next";
            this.btnNext.UseVisualStyleBackColor = false;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            this.pictureBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.BackgroundImage")));
            this.pictureBox1.Location = new System.Drawing.Point(549, 7);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(33, 30);
            this.pictureBox1.TabIndex = 7;
            this.pictureBox1.TabStop = false;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.BackColor = System.Drawing.Color.White;
            this.btnSave.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSave.BackgroundImage")));
            this.btnSave.FlatAppearance.BorderSize = 0;
            this.btnSave.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSave.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.ImageActive = null;
            this.btnSave.ImageHover = null;
            this.btnSave.ImageInactive = null;
            this.btnSave.Location = new System.Drawing.Point(769, 7);
            this.btnSave.MaximumWidth = 150;
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(33, 30);
            this.btnSave.TabIndex = 5;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnSave.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnSave_MouseDown);
            this.btnSave.MouseEnter += new System.EventHandler(this.btnSave_MouseEnter);
            this.btnSave.MouseLeave += new System.EventHandler(this.btnSave_MouseLeave);
            this.btnSave.MouseHover += new System.EventHandler(this.btnSave_MouseHover);
            this.btnSave.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnSave_MouseUp);
            // 
            // btnOpen
            // 
            this.btnOpen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOpen.BackColor = System.Drawing.Color.White;
            this.btnOpen.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOpen.BackgroundImage")));
            this.btnOpen.FlatAppearance.BorderSize = 0;
            this.btnOpen.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnOpen.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnOpen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOpen.ImageActive = null;
            this.btnOpen.ImageHover = null;
            this.btnOpen.ImageInactive = null;
            this.btnOpen.Location = new System.Drawing.Point(806, 7);
            this.btnOpen.MaximumWidth = 150;
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(33, 30);
            this.btnOpen.TabIndex = 4;
            this.btnOpen.UseVisualStyleBackColor = false;
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            this.btnOpen.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnOpen_MouseDown);
            this.btnOpen.MouseEnter += new System.EventHandler(this.btnOpen_MouseEnter);
            this.btnOpen.MouseLeave += new System.EventHandler(this.btnOpen_MouseLeave);
            this.btnOpen.MouseHover += new System.EventHandler(this.btnOpen_MouseHover);
            this.btnOpen.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnOpen_MouseUp);
            // 
            // btnCreate
            // 
            this.btnCreate.BackColor = System.Drawing.Color.White;
            this.btnCreate.FlatAppearance.BorderSize = 0;
            this.btnCreate.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnCreate.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnCreate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCreate.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCreate.ForeColor = System.Drawing.Color.Black;
            this.btnCreate.Image = global::ZENVIVIK.Properties.Resources.icon_create;
            this.btnCreate.ImageActive = global::ZENVIVIK.Properties.Resources.icon_create;
            this.btnCreate.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCreate.ImageHover = global::ZENVIVIK.Properties.Resources.icon_create_hover;
            this.btnCreate.ImageInactive = global::ZENVIVIK.Properties.Resources.icon_create_gray;
            this.btnCreate.Location = new System.Drawing.Point(119, 18);
            this.btnCreate.Margin = new System.Windows.Forms.Padding(0);
            this.btnCreate.MaximumWidth = 150;
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.Size = new System.Drawing.Size(63, 20);
            this.btnCreate.TabIndex = 2;
            this.btnCreate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCreate.UseVisualStyleBackColor = false;
            // 
            // btnRemove
            // 
            this.btnRemove.BackColor = System.Drawing.Color.White;
            this.btnRemove.FlatAppearance.BorderSize = 0;
            this.btnRemove.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnRemove.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnRemove.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRemove.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnRemove.ForeColor = System.Drawing.Color.Black;
            this.btnRemove.Image = global::ZENVIVIK.Properties.Resources.icon_remove;
            this.btnRemove.ImageActive = global::ZENVIVIK.Properties.Resources.icon_remove;
            this.btnRemove.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRemove.ImageHover = global::ZENVIVIK.Properties.Resources.icon_remove_hover;
            this.btnRemove.ImageInactive = global::ZENVIVIK.Properties.Resources.icon_remove_gray;
            this.btnRemove.Location = new System.Drawing.Point(52, 18);
            this.btnRemove.Margin = new System.Windows.Forms.Padding(0);
            this.btnRemove.MaximumWidth = 150;
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(72, 20);
            this.btnRemove.TabIndex = 1;
            this.btnRemove.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnRemove.UseVisualStyleBackColor = false;
            // 
            // btnEdit
            // 
            this.btnEdit.BackColor = System.Drawing.Color.White;
            this.btnEdit.FlatAppearance.BorderSize = 0;
            this.btnEdit.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnEdit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEdit.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnEdit.ForeColor = System.Drawing.Color.Black;
            this.btnEdit.Image = global::ZENVIVIK.Properties.Resources.icon_edit;
            this.btnEdit.ImageActive = global::ZENVIVIK.Properties.Resources.icon_edit;
            this.btnEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEdit.ImageHover = global::ZENVIVIK.Properties.Resources.icon_edit_hover;
            this.btnEdit.ImageInactive = global::ZENVIVIK.Properties.Resources.icon_edit_gray;
            this.btnEdit.Location = new System.Drawing.Point(5, 18);
            this.btnEdit.Margin = new System.Windows.Forms.Padding(0);
            this.btnEdit.MaximumWidth = 150;
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(50, 20);
            this.btnEdit.TabIndex = 0;
            this.btnEdit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEdit.UseVisualStyleBackColor = false;
            // 
            // cboModel
            // 
            this.cboModel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cboModel.BackColor = System.Drawing.Color.White;
            this.cboModel.Location = new System.Drawing.Point(582, 7);
            this.cboModel.Name = "cboModel";
            this.cboModel.SelectedIndex = -1;
            this.cboModel.SelectedItem = null;
            this.cboModel.Size = new System.Drawing.Size(183, 30);
            this.cboModel.TabIndex = 10;
            // 
            // pnlDisable
            // 
            this.pnlDisable.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlDisable.BackColor = System.Drawing.Color.White;
            this.pnlDisable.Location = new System.Drawing.Point(7, 43);
            this.pnlDisable.Margin = new System.Windows.Forms.Padding(0);
            this.pnlDisable.Name = "pnlDisable";
            this.pnlDisable.Size = new System.Drawing.Size(832, 498);
            this.pnlDisable.TabIndex = 15;
            // 
            // pnlNoProfile
            // 
            this.pnlNoProfile.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlNoProfile.BackColor = System.Drawing.Color.White;
            this.pnlNoProfile.Location = new System.Drawing.Point(7, 43);
            this.pnlNoProfile.Margin = new System.Windows.Forms.Padding(0);
            this.pnlNoProfile.Name = "pnlNoProfile";
            this.pnlNoProfile.Size = new System.Drawing.Size(832, 498);
            this.pnlNoProfile.TabIndex = 14;
            this.pnlNoProfile.ClickAPList += new System.EventHandler(this.pnlNoProfile_ClickAPList);
            // 
            // dgvSSID
            // 
            this.dgvSSID.AllowUserToAddRows = false;
            this.dgvSSID.AllowUserToDeleteRows = false;
            this.dgvSSID.AllowUserToResizeColumns = false;
            this.dgvSSID.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(247, 249, 251);
            this.dgvSSID.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvSSID.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvSSID.ColumnHeadersHeight = 34;
            this.dgvSSID.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvSSID.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSSIDCheckBox,
            this.colSSIDProfileName,
            this.colSSID,
            this.colSSIDSecurityProfile,
            this.colSSIDMacFilteringProfile,
            this.colSSIDL2IsolationProfile,
            this.colSSIDComeFrom,
            this.colSSIDScroll});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvSSID.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvSSID.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dgvSSID.Location = new System.Drawing.Point(7, 43);
            this.dgvSSID.MultiSelect = false;
            this.dgvSSID.Name = "dgvSSID";
            this.dgvSSID.RowHeadersVisible = false;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(223, 236, 245);
            this.dgvSSID.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvSSID.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgvSSID.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSSID.Size = new System.Drawing.Size(832, 458);
            this.dgvSSID.TabIndex = 3;
            // 
            // colSSIDCheckBox
            // 
            this.colSSIDCheckBox.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colSSIDCheckBox.HeaderText = "";
            this.colSSIDCheckBox.Name = "colSSIDCheckBox";
            this.colSSIDCheckBox.Width = 32;
            // 
            // colSSIDProfileName
            // 
            this.colSSIDProfileName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colSSIDProfileName.FillWeight = 63.62416F;
            this.colSSIDProfileName.Name = "colSSIDProfileName";
            this.colSSIDProfileName.ReadOnly = true;
            // 
            // colSSID
            // 
            this.colSSID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colSSID.Name = "colSSID";
            this.colSSID.ReadOnly = true;
            this.colSSID.Width = 70;
            // 
            // colSSIDSecurityProfile
            // 
            this.colSSIDSecurityProfile.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colSSIDSecurityProfile.FillWeight = 63.62416F;
            this.colSSIDSecurityProfile.Name = "colSSIDSecurityProfile";
            this.colSSIDSecurityProfile.ReadOnly = true;
            // 
            // colSSIDMacFilteringProfile
            // 
            this.colSSIDMacFilteringProfile.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colSSIDMacFilteringProfile.FillWeight = 63.62416F;
            this.colSSIDMacFilteringProfile.Name = "colSSIDMacFilteringProfile";
            this.colSSIDMacFilteringProfile.ReadOnly = true;
            // 
            // colSSIDL2IsolationProfile
            // 
            this.colSSIDL2IsolationProfile.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colSSIDL2IsolationProfile.FillWeight = 63.62416F;
            this.colSSIDL2IsolationProfile.Name = "colSSIDL2IsolationProfile";
            this.colSSIDL2IsolationProfile.ReadOnly = true;
            // 
            // colSSIDComeFrom
            // 
            this.colSSIDComeFrom.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colSSIDComeFrom.FillWeight = 63.62416F;
            this.colSSIDComeFrom.Name = "colSSIDComeFrom";
            this.colSSIDComeFrom.ReadOnly = true;
            // 
            // colSSIDScroll
            // 
            this.colSSIDScroll.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colSSIDScroll.HeaderText = "";
            this.colSSIDScroll.Name = "colSSIDScroll";
            this.colSSIDScroll.Width = 16;
            // 
            // dgvSecurity
            // 
            this.dgvSecurity.AllowUserToAddRows = false;
            this.dgvSecurity.AllowUserToDeleteRows = false;
            this.dgvSecurity.AllowUserToResizeColumns = false;
            this.dgvSecurity.AllowUserToResizeRows = false;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(247, 249, 251);
            this.dgvSecurity.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvSecurity.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvSecurity.ColumnHeadersHeight = 34;
            this.dgvSecurity.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvSecurity.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSecurityCheckBox,
            this.colSecurityProfileName,
            this.colSecuritySecurityMode,
            this.colSecurityScroll});
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvSecurity.DefaultCellStyle = dataGridViewCellStyle5;
            this.dgvSecurity.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dgvSecurity.Location = new System.Drawing.Point(7, 43);
            this.dgvSecurity.MultiSelect = false;
            this.dgvSecurity.Name = "dgvSecurity";
            this.dgvSecurity.RowHeadersVisible = false;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.FromArgb(223, 236, 245);
            this.dgvSecurity.RowsDefaultCellStyle = dataGridViewCellStyle6;
            this.dgvSecurity.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgvSecurity.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSecurity.Size = new System.Drawing.Size(832, 458);
            this.dgvSecurity.TabIndex = 10;
            this.dgvSecurity.Visible = false;
            // 
            // colSecurityCheckBox
            // 
            this.colSecurityCheckBox.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colSecurityCheckBox.HeaderText = "";
            this.colSecurityCheckBox.Name = "colSecurityCheckBox";
            this.colSecurityCheckBox.Width = 32;
            // 
            // colSecurityProfileName
            // 
            this.colSecurityProfileName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colSecurityProfileName.FillWeight = 63.62416F;
            this.colSecurityProfileName.Name = "colSecurityProfileName";
            this.colSecurityProfileName.ReadOnly = true;
            // 
            // colSecuritySecurityMode
            // 
            this.colSecuritySecurityMode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colSecuritySecurityMode.Name = "colSecuritySecurityMode";
            this.colSecuritySecurityMode.ReadOnly = true;
            // 
            // colSecurityScroll
            // 
            this.colSecurityScroll.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colSecurityScroll.HeaderText = "";
            this.colSecurityScroll.Name = "colSecurityScroll";
            this.colSecurityScroll.Width = 16;
            // 
            // dgvRadius
            // 
            this.dgvRadius.AllowUserToAddRows = false;
            this.dgvRadius.AllowUserToDeleteRows = false;
            this.dgvRadius.AllowUserToResizeColumns = false;
            this.dgvRadius.AllowUserToResizeRows = false;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.FromArgb(247, 249, 251);
            this.dgvRadius.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle7;
            this.dgvRadius.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvRadius.ColumnHeadersHeight = 34;
            this.dgvRadius.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvRadius.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colRadiusCheckBox,
            this.colRadiusProfileName,
            this.colRadiusPrimaryServer,
            this.colRadiusSecondaryServer,
            this.colRadiusScroll});
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle8.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvRadius.DefaultCellStyle = dataGridViewCellStyle8;
            this.dgvRadius.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dgvRadius.Location = new System.Drawing.Point(7, 43);
            this.dgvRadius.MultiSelect = false;
            this.dgvRadius.Name = "dgvRadius";
            this.dgvRadius.RowHeadersVisible = false;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.Color.FromArgb(223, 236, 245);
            this.dgvRadius.RowsDefaultCellStyle = dataGridViewCellStyle9;
            this.dgvRadius.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgvRadius.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvRadius.Size = new System.Drawing.Size(832, 458);
            this.dgvRadius.TabIndex = 11;
            this.dgvRadius.Visible = false;
            // 
            // colRadiusCheckBox
            // 
            this.colRadiusCheckBox.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colRadiusCheckBox.HeaderText = "";
            this.colRadiusCheckBox.Name = "colRadiusCheckBox";
            this.colRadiusCheckBox.Width = 32;
            // 
            // colRadiusProfileName
            // 
            this.colRadiusProfileName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colRadiusProfileName.FillWeight = 63.62416F;
            this.colRadiusProfileName.Name = "colRadiusProfileName";
            this.colRadiusProfileName.ReadOnly = true;
            // 
            // colRadiusPrimaryServer
            // 
            this.colRadiusPrimaryServer.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colRadiusPrimaryServer.Name = "colRadiusPrimaryServer";
            this.colRadiusPrimaryServer.ReadOnly = true;
            // 
            // colRadiusSecondaryServer
            // 
            this.colRadiusSecondaryServer.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colRadiusSecondaryServer.Name = "colRadiusSecondaryServer";
            this.colRadiusSecondaryServer.ReadOnly = true;
            // 
            // colRadiusScroll
            // 
            this.colRadiusScroll.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colRadiusScroll.HeaderText = "";
            this.colRadiusScroll.Name = "colRadiusScroll";
            this.colRadiusScroll.Width = 16;
            // 
            // dgvMAC
            // 
            this.dgvMAC.AllowUserToAddRows = false;
            this.dgvMAC.AllowUserToDeleteRows = false;
            this.dgvMAC.AllowUserToResizeColumns = false;
            this.dgvMAC.AllowUserToResizeRows = false;
            dataGridViewCellStyle10.BackColor = System.Drawing.Color.FromArgb(247, 249, 251);
            this.dgvMAC.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle10;
            this.dgvMAC.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvMAC.ColumnHeadersHeight = 34;
            this.dgvMAC.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvMAC.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colMACCheckBox,
            this.colMACProfileName,
            this.colMACAccessControlType,
            this.colMACSroll});
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle11.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle11.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle11.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvMAC.DefaultCellStyle = dataGridViewCellStyle11;
            this.dgvMAC.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dgvMAC.Location = new System.Drawing.Point(7, 43);
            this.dgvMAC.MultiSelect = false;
            this.dgvMAC.Name = "dgvMAC";
            this.dgvMAC.RowHeadersVisible = false;
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.Color.FromArgb(223, 236, 245);
            this.dgvMAC.RowsDefaultCellStyle = dataGridViewCellStyle12;
            this.dgvMAC.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgvMAC.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvMAC.Size = new System.Drawing.Size(832, 458);
            this.dgvMAC.TabIndex = 12;
            this.dgvMAC.Visible = false;
            // 
            // colMACCheckBox
            // 
            this.colMACCheckBox.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colMACCheckBox.HeaderText = "";
            this.colMACCheckBox.Name = "colMACCheckBox";
            this.colMACCheckBox.Width = 32;
            // 
            // colMACProfileName
            // 
            this.colMACProfileName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colMACProfileName.FillWeight = 63.62416F;
            this.colMACProfileName.Name = "colMACProfileName";
            this.colMACProfileName.ReadOnly = true;
            // 
            // colMACAccessControlType
            // 
            this.colMACAccessControlType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colMACAccessControlType.Name = "colMACAccessControlType";
            this.colMACAccessControlType.ReadOnly = true;
            // 
            // colMACSroll
            // 
            this.colMACSroll.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colMACSroll.HeaderText = "";
            this.colMACSroll.Name = "colMACSroll";
            this.colMACSroll.Width = 16;
            // 
            // dgvL2
            // 
            this.dgvL2.AllowUserToAddRows = false;
            this.dgvL2.AllowUserToDeleteRows = false;
            this.dgvL2.AllowUserToResizeColumns = false;
            this.dgvL2.AllowUserToResizeRows = false;
            dataGridViewCellStyle13.BackColor = System.Drawing.Color.FromArgb(247, 249, 251);
            this.dgvL2.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle13;
            this.dgvL2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvL2.ColumnHeadersHeight = 34;
            this.dgvL2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvL2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colL2IsoCheckBox,
            this.colL2IsoProfileName,
            this.colL2IsoScroll});
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle14.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle14.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle14.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle14.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvL2.DefaultCellStyle = dataGridViewCellStyle14;
            this.dgvL2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dgvL2.Location = new System.Drawing.Point(7, 43);
            this.dgvL2.MultiSelect = false;
            this.dgvL2.Name = "dgvL2";
            this.dgvL2.RowHeadersVisible = false;
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.Color.FromArgb(223, 236, 245);
            this.dgvL2.RowsDefaultCellStyle = dataGridViewCellStyle15;
            this.dgvL2.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgvL2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvL2.Size = new System.Drawing.Size(832, 458);
            this.dgvL2.TabIndex = 13;
            this.dgvL2.Visible = false;
            // 
            // colL2IsoCheckBox
            // 
            this.colL2IsoCheckBox.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colL2IsoCheckBox.HeaderText = "";
            this.colL2IsoCheckBox.Name = "colL2IsoCheckBox";
            this.colL2IsoCheckBox.Width = 32;
            // 
            // colL2IsoProfileName
            // 
            this.colL2IsoProfileName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colL2IsoProfileName.FillWeight = 63.62416F;
            this.colL2IsoProfileName.Name = "colL2IsoProfileName";
            this.colL2IsoProfileName.ReadOnly = true;
            // 
            // colL2IsoScroll
            // 
            this.colL2IsoScroll.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colL2IsoScroll.HeaderText = "";
            this.colL2IsoScroll.Name = "colL2IsoScroll";
            this.colL2IsoScroll.Width = 16;
            // 
            // CustomTabControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.btnTabRight5);
            this.Controls.Add(this.btnTab4_5);
            this.Controls.Add(this.btnTab3_4);
            this.Controls.Add(this.btnTab2_3);
            this.Controls.Add(this.btnTab5);
            this.Controls.Add(this.btnTab4);
            this.Controls.Add(this.btnTab3);
            this.Controls.Add(this.btnTab1_2);
            this.Controls.Add(this.btnTab2);
            this.Controls.Add(this.btnTabLeft1);
            this.Controls.Add(this.btnTab1);
            this.Controls.Add(this.customPanelOutside);
            this.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.Name = "CustomTabControl";
            this.Size = new System.Drawing.Size(846, 570);
            ((System.ComponentModel.ISupportInitialize)(this.btnTab2_3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnTab3_4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnTab4_5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnTabRight5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnTab1_2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnTabLeft1)).EndInit();
            this.customPanelOutside.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSSID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSecurity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRadius)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMAC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvL2)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Container passed to both ToolTip constructors, which is how Dispose reaches them.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The five tab buttons switch on MouseDown, not Click, so a tab changes on press without
        /// waiting for release.
        /// </summary>
        private CustomUnfocusableButton btnTab1;
        private CustomPanel customPanelOutside;
        private CustomUnfocusableButton btnTab2;
        private CustomUnfocusableButton btnTab3;
        private CustomUnfocusableButton btnTab4;
        private CustomUnfocusableButton btnTab5;
        /// <summary>
        /// These PictureBoxes are connectors and end caps drawn only through BackgroundImage. No
        /// handlers are wired to them, so clicking one does nothing.
        /// </summary>
        private System.Windows.Forms.PictureBox btnTab2_3;
        private System.Windows.Forms.PictureBox btnTab3_4;
        private System.Windows.Forms.PictureBox btnTab4_5;
        private System.Windows.Forms.PictureBox btnTabRight5;
        private System.Windows.Forms.PictureBox btnTab1_2;
        private System.Windows.Forms.PictureBox btnTabLeft1;
        /// <summary>
        /// Edit, Remove and Create have no handlers in this class. They are handed to every
        /// strategy in the constructor.
        /// </summary>
        private CustomUnfocusableButton btnEdit;
        private CustomUnfocusableButton btnRemove;
        private CustomUnfocusableButton btnCreate;
        /// <summary>
        /// The five grids share one location and size in the designer, so which one the user sees
        /// depends on visibility alone.
        /// </summary>
        private CustomDataGridView dgvSSID;
        private CustomUnfocusableButton btnOpen;
        private CustomUnfocusableButton btnSave;
        /// <summary>
        /// Static image placed left of the model combo box, with no handlers.
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBox1;
        private CustomButton btnNext;
        private CustomButton btnBack;
        private CustomDataGridView dgvSecurity;
        private CustomDataGridView dgvRadius;
        private CustomDataGridView dgvMAC;
        private CustomDataGridView dgvL2;
        /// <summary>
        /// Shared by all five strategies. Its items are rebuilt by refreshAllCombobox after a file
        /// load.
        /// </summary>
        private CustomDecoratedComboBox cboModel;
        /// <summary>
        /// Shared by all five strategies. Its ClickOpen event is wired to the Open handler and its
        /// ClickAPList event to BackButtonClicked.
        /// </summary>
        private CustomNoProfilePanel pnlNoProfile;
        private CheckBoxColumn colSSIDCheckBox;
        /// <summary>
        /// Text column names are the keys the constructor uses to set localized headers, so
        /// renaming one here breaks that lookup.
        /// </summary>
        private TextBoxColumn colSSIDProfileName;
        private TextBoxColumn colSSID;
        private TextBoxColumn colSSIDSecurityProfile;
        private TextBoxColumn colSSIDMacFilteringProfile;
        private TextBoxColumn colSSIDL2IsolationProfile;
        private TextBoxColumn colSSIDComeFrom;
        private ScrollColumn colSSIDScroll;
        private CheckBoxColumn colSecurityCheckBox;
        private TextBoxColumn colSecurityProfileName;
        private TextBoxColumn colSecuritySecurityMode;
        private ScrollColumn colSecurityScroll;
        private CheckBoxColumn colRadiusCheckBox;
        private TextBoxColumn colRadiusProfileName;
        private TextBoxColumn colRadiusPrimaryServer;
        private TextBoxColumn colRadiusSecondaryServer;
        private ScrollColumn colRadiusScroll;
        private CheckBoxColumn colMACCheckBox;
        private TextBoxColumn colMACProfileName;
        private TextBoxColumn colMACAccessControlType;
        private ScrollColumn colMACSroll;
        private CheckBoxColumn colL2IsoCheckBox;
        private TextBoxColumn colL2IsoProfileName;
        private ScrollColumn colL2IsoScroll;
        /// <summary>
        /// Both tooltips are shown from code on MouseHover, with the delays set in
        /// InitializeComponent.
        /// </summary>
        private ToolTip toolTipBtnSave;
        private ToolTip toolTipBtnOpen;
        /// <summary>
        /// Given only to the L2 strategy. It covers the same area as pnlNoProfile and is hidden in
        /// the constructor before any strategy runs.
        /// </summary>
        private CustomDisableL2Control pnlDisable;
    }
}
