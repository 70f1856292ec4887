/*
 * Hosts a modal editor for one MAC filtering profile: a profile name, an Allow or Deny access
 * control choice, and a grid of 128 MAC address slots, with unused slots holding the padding
 * address 00:00:00:00:00:00. Either constructor fills the grid to exactly 128 rows, starting empty
 * or from an existing profile's semicolon-separated list, and grows the updateMac list in step
 * with the rows. Edit and Remove change grid cells directly. Import stages all 128 slots in
 * updateMac and then copies them into the grid in one pass, so the grid is the state that Export
 * and OK read. On OK the name is validated, and only a name that passes produces a new
 * MACFilteringProfile in createdProfile before the dialog closes.
 */
namespace ZENVIVIK
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;

    /// <summary>
    /// Private class declares UI for MAC filtering profile dialog.
    /// </summary>
    internal class DialogMacFilterProfile : ProfileDialog<MACFilteringProfile>
    {
        /// <summary>
        /// The white space
        /// </summary>
        private const string WHITE_SPACE = "";

        /// <summary>
        /// The selected import directory
        /// </summary>
        private static string selectedImportDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

        /// <summary>
        /// The selected export directory
        /// </summary>
        private static string selectedExportDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

        /// <summary>
        /// The model name.
        /// </summary>
        private string model;

        /// <summary>
        /// The come from.
        /// </summary>
        private string comeFrom;

        /// <summary>
        /// The update MAC.
        /// </summary>
        private List<string> updateMac = new List<string>();

        /// <summary>
        /// Initializes a new instance of the <see cref="DialogMacFilterProfile" /> class.
        /// Initialize a new instance of <see cref="DialogMacFilterProfile" /> class.
        /// </summary>
        /// <param name="model">Relevant model name</param>
        public DialogMacFilterProfile(string model)
        {
            // initialize must run first so that every control exists before the combo box and grid
            // are filled below.
            this.initialize();

            // The model is passed to the duplicate-name lookup in validateProfileName, so names
            // only clash within the same model.
            this.model = model;

            // default access control
            this.cboMacAccess.Items.AddRange(new object[] { "Allow", "Deny" });
            // A new profile starts with Deny selected, which also means btnOK_Click always finds a
            // non-null SelectedItem.
            this.cboMacAccess.SelectedItem = "Deny";

            // default MAC Address
            for (int index = 0; index < 128; index++)
            {
                // Each row holds three cell values in column order: an unchecked box, an order
                // value of 0, and the padding address in column 2, the column that every other
                // method reads and writes.
                this.dgvMacFilterAddress.Rows.Add(new object[] { false, 0, "00:00:00:00:00:00" });
                // updateMac grows in step with the rows, so list index i matches grid row i;
                // import and reloadMacAddress rely on both holding 128 entries.
                this.updateMac.Add("00:00:00:00:00:00");
            }

            // Edit, Remove and Export start out enabled only if the grid already reports a
            // selected row.
            this.updateButtonState();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DialogMacFilterProfile" /> class.
        /// Initialize a new instance of <see cref="DialogMacFilterProfile" /> class.
        /// </summary>
        /// <param name="profile">The old profile.</param>
        public DialogMacFilterProfile(MACFilteringProfile profile) : base(profile)
        {
            this.initialize();

            // The model comes from the profile being edited, so the duplicate check in
            // validateProfileName searches that model's profiles.
            this.model = profile.getModel();

            // default access control
            this.cboMacAccess.Items.AddRange(new object[] { "Allow", "Deny" });

            // Deny is selected first as the starting value, and the profile's own access control
            // type then replaces it.
            this.cboMacAccess.SelectedItem = "Deny";
            this.cboMacAccess.SelectedItem = profile.getAccessControlType();

            // get come from
            this.comeFrom = profile.getComeFrom();

            this.txtMacProfile.TextTextBox = profile.getName();

            // load mac address from profile
            this.setMacAddress(profile);

            // Button state is computed only after setMacAddress has added the rows, because it
            // depends on the grid's selection.
            this.updateButtonState();
        }

        /// <summary>
        /// Initializes the components, localized texts and layout of the dialog.
        /// </summary>
        private void initialize()
        {
            // Turning automatic scaling off before the components are built keeps the designer's
            // pixel sizes, which the layout arithmetic below depends on.
            this.AutoScaleMode = AutoScaleMode.None;
            this.InitializeComponent();

            // If Resource is not ready, the designer's English texts stay in place and only the
            // layout steps below run.
            if (Resource.hasBeenInitialized())
            {
                Resource resource = Resource.getInstance();

                this.label1.Text = resource.getMsg("IDS_DLG_MACFILTER_PROF_LBL_1", string.Empty);
                this.label2.Text = resource.getMsg("IDS_DLG_MACFILTER_PROF_LBL_2", string.Empty);
                this.label3.Text = resource.getMsg("IDS_DLG_MACFILTER_PROF_LBL_3", string.Empty);
                this.btnOK.Text = resource.getMsg("IDS_DLG_MACFILTER_PROF_BTN_OK", string.Empty);
                this.btnCancel.Text = resource.getMsg("IDS_DLG_MACFILTER_PROF_BTN_CANCEL", string.Empty);
                this.btnRemove.Text = resource.getMsg("IDS_DLG_MACFILTER_PROF_BTN_REMOVE", string.Empty);
                this.btnExport.Text = resource.getMsg("IDS_DLG_MACFILTER_PROF_BTN_EXPORT", string.Empty);
                this.btnEdit.Text = resource.getMsg("IDS_DLG_MACFILTER_PROF_BTN_EDIT", string.Empty);
                this.btnImport.Text = resource.getMsg("IDS_DLG_MACFILTER_PROF_BTN_IMPORT", string.Empty);
                this.Text = resource.getMsg("IDS_DLG_MACFILTER_PROF_FORM", string.Empty);
                // The header is looked up by the column name macCol, which is the MAC address
                // column at index 2.
                this.dgvMacFilterAddress.Columns["macCol"].HeaderText = resource.getMsg("IDS_DLG_MACFILTER_PROF_DGV_MACFILTER_ADDRESS_MAC_COL", string.Empty);
            }

            // fit buttons to their image and text
            this.btnImport.Width = this.btnImport.WidthImageText;
            // These widths must be final before the positioning below, because every X position is
            // computed from them.
            this.btnEdit.Width = this.btnEdit.WidthImageText;
            this.btnRemove.Width = this.btnRemove.WidthImageText;
            this.btnExport.Width = this.btnExport.WidthImageText;

            // align buttons to the right side
            this.btnImport.Location = new System.Drawing.Point(this.Width - 33 - this.btnImport.Width, this.btnImport.Location.Y);
            // Import and Export sit 33 pixels from the right edge; for example, with a form Width
            // of 400 and an Export width of 67, Export lands at X = 400 - 33 - 67 = 300.
            this.btnExport.Location = new System.Drawing.Point(this.Width - 33 - this.btnExport.Width, this.btnExport.Location.Y);
            // Remove sits 4 pixels left of Export: with Export at 300 and Remove 74 wide, X = 300
            // - 74 - 4 = 222.
            this.btnRemove.Location = new System.Drawing.Point(this.btnExport.Location.X - this.btnRemove.Width - 4, this.btnRemove.Location.Y);
            // Edit sits 4 pixels left of Remove: with Remove at 222 and Edit 57 wide, X = 222 - 57
            // - 4 = 161.
            this.btnEdit.Location = new System.Drawing.Point(this.btnRemove.Location.X - this.btnEdit.Width - 4, this.btnEdit.Location.Y);

            // Both inputs share one width, the larger of the two designer widths, so they line up
            // on their left edges.
            int inputWidth = Math.Max(this.txtMacProfile.Width, this.cboMacAccess.Width);

            // widen the dialog when the buttons overlap the MAC filter label
            if (this.btnEdit.Location.X - 34 < this.label3.LabelSize.Width)
            {
                // Example: with Edit at X 161 and label3 140 pixels wide, 161 - 34 = 127 is less
                // than 140, so the form and the inputs both grow by 13 pixels.
                int extraWidth = this.label3.LabelSize.Width - (this.btnEdit.Location.X - 34);
                inputWidth += extraWidth;
                // These buttons are anchored to the right, so widening the form moves them right
                // by the same amount and clears the label.
                this.Width += extraWidth;
            }

            // widen the dialog when the labels do not fit beside the inputs
            int labelWidth = Math.Max(this.label1.LabelSize.Width, this.label2.LabelSize.Width);
            // Example: with Width 400, inputWidth 236 and the widest label 120, 400 - 236 - 67 =
            // 97 is less than 120, so the form becomes 120 + 67 + 236 = 423 wide.
            if (this.Width - inputWidth - 67 < labelWidth)
            {
                this.Width = labelWidth + 67 + inputWidth;
            }

            // The inputs are resized and placed only now, after the form width is final, so their
            // right edges end 33 pixels from the form's right edge.
            this.txtMacProfile.Width = inputWidth;
            this.cboMacAccess.Width = inputWidth;
            this.txtMacProfile.Location = new System.Drawing.Point(this.Width - 33 - inputWidth, this.txtMacProfile.Location.Y);
            this.cboMacAccess.Location = new System.Drawing.Point(this.Width - 33 - inputWidth, this.cboMacAccess.Location.Y);
            // This assignment runs after InitializeComponent and replaces the designer's limit of
            // 30, so profile names are capped at 31 characters.
            this.txtMacProfile.MaxLength = 31;
        }

        #region Control event handler

        /// <summary>
        /// Handles the Click event of the btnImport control. 
        /// Import the MAC address collection format .csv and inserted the MAC address.
        /// </summary>
        /// <param name="sender">Event came from.</param>
        /// <param name="e">Event args</param>
        private void btnImport_Click(object sender, EventArgs e)
        {
            this.txtMacProfile.Focus();
            OpenFileDialog openFileDialog = new OpenFileDialog();

            // The directory field is static, so every instance of this dialog shares it and opens
            // where the last import left off.
            openFileDialog.InitialDirectory = selectedImportDirectory;
            openFileDialog.Filter = "CSV files (*.csv)|*.csv|All files (*.*)|*.*";
            openFileDialog.FileName = string.Empty;
            DialogResult dialogResult = openFileDialog.ShowDialog();
            if (dialogResult == DialogResult.OK)
            {
                // The folder is remembered as soon as a file is picked, even if reading that file
                // fails afterwards.
                selectedImportDirectory = Path.GetDirectoryName(openFileDialog.FileName);
                try
                {
                    // Read the MAC addresses line by line from the .csv file.
                    if (openFileDialog.FileName.Substring(openFileDialog.FileName.LastIndexOf(".") + 1) == "csv")
                    {
                        // Reached only when the text after the last dot is exactly csv; any other
                        // file picked through All files is skipped with no message and no change.
                        string fileName = openFileDialog.FileName;
                        int count = 0;
                        string macImport;

                        // Regular expression for MAC Address
                        Regex regMacAddress = DialogMACInput.MAC_FORMAT;

                        // FileShare.ReadWrite lets the file open even while another process holds
                        // it open for writing.
                        using (StreamReader sReader = new StreamReader(new FileStream(fileName, FileMode.Open,
                            FileAccess.Read, FileShare.ReadWrite)))
                        {
                            // The loop ends only when all 128 slots have been assigned or an
                            // invalid line breaks out, so every slot in updateMac is written
                            // before reloadMacAddress runs.
                            while (count < 128)
                            {
                                macImport = sReader.ReadLine();

                                // if reach end - write pad
                                if (macImport == null)
                                {                              
                                    // Past the end of the file, the remaining slots are padded: a
                                    // file of 3 valid lines fills slots 0 to 2 and sets slots 3 to
                                    // 127 to the padding address, and lines beyond the 128th are
                                    // never read.
                                    this.updateMac[count] = "00:00:00:00:00:00";
                                    count++;
                                }

                                // compare to mac address
                                else if (regMacAddress.IsMatch(macImport))
                                {
                                    string macStandardFormatter = macImport;
                                    // Hyphen-separated input that the pattern accepts is stored in
                                    // colon form, for example AA-BB-CC-DD-EE-FF becomes
                                    // AA:BB:CC:DD:EE:FF.
                                    macStandardFormatter = macStandardFormatter.Replace('-', ':');

                                    this.updateMac[count] = macStandardFormatter;
                                    count++;
                                }
                                else
                                {
                                    // One line that does not match rejects the whole import,
                                    // including lines already accepted before it.
                                    ZACMessageBox.Show(Resource.getInstance().getMsg("IDS_MSG_DLG_MACFILTER_PROF_BTN_IMPORT_MAC_INVALID_MESSAGE", string.Empty),             
                                        Resource.getInstance().getMsg("IDS_MSG_DLG_MACFILTER_PROF_BTN_IMPORT_MAC_INVALID_TITLE", string.Empty),             
                                        Resource.getInstance().getMsg("IDS_MSG_DLG_MACFILTER_PROF_BTN_IMPORT_MAC_INVALID_CAPTION", string.Empty), 
                                        MessageDialogButton.OK, MessageDialogIcon.Error);

                                    // restore the addresses currently shown
                                    for (int index = 0; index < 128; index++)
                                    {
                                        // Every slot is refilled from column 2 of the grid. This
                                        // is needed because reloadMacAddress still runs after the
                                        // break, and the refill makes that reload write back the
                                        // same addresses, so the grid stays unchanged.
                                        this.updateMac[index] = this.dgvMacFilterAddress.Rows[index].Cells[2].Value.ToString();
                                    }

                                    break;
                                }
                            }

                            sReader.Close();
                        }

                        // reload mac address
                        this.reloadMacAddress();
                    }
                }
                catch
                {
                    // Any exception raised while opening, reading or reloading lands here.
                    // reloadMacAddress is skipped when the exception comes before it, so the grid
                    // keeps its previous addresses.
                    ZACMessageBox.Show(Resource.getInstance().getMsg("IDS_MSG_DLG_MACFILTER_PROF_BTN_IMPORT_ERROR_MESSAGE", string.Empty),             
                        Resource.getInstance().getMsg("IDS_MSG_DLG_MACFILTER_PROF_BTN_IMPORT_ERROR_TITLE", string.Empty),             
                        Resource.getInstance().getMsg("IDS_MSG_DLG_MACFILTER_PROF_BTN_IMPORT_ERROR_CAPTION", string.Empty), 
                        MessageDialogButton.OK, MessageDialogIcon.Error);
                }
            }
        }

        /// <summary>
        /// Reload mac address.
        /// </summary>
        private void reloadMacAddress()
        {
            // All 128 rows of column 2 are overwritten, which assumes the grid still has the 128
            // rows both constructors create.
            for (int index = 0; index < 128; index++)
            {
                this.dgvMacFilterAddress.Rows[index].Cells[2].Value = this.updateMac[index];
            }
        }

        /// <summary>
        /// Handles the Click event of the btnExport control.
        /// Export all MAC Address into file .csv.
        /// </summary>
        /// <param name="sender">Event came from.</param>
        /// <param name="e">Event args</param>
        private void btnExport_Click(object sender, EventArgs e)
        {
            this.txtMacProfile.Focus();
            SaveFileDialog saveFileDialog = new SaveFileDialog();

            saveFileDialog.InitialDirectory = selectedExportDirectory;
            saveFileDialog.Filter = "CSV files (*.csv)|*.csv|All files (*.*)|*.*";
            saveFileDialog.FileName = string.Empty;
            saveFileDialog.DefaultExt = ".csv";
            DialogResult dialogResult = saveFileDialog.ShowDialog();

            if (dialogResult == DialogResult.OK)
            {
                // As with import, the chosen folder is kept in a static field shared by all
                // instances of this dialog.
                selectedExportDirectory = Path.GetDirectoryName(saveFileDialog.FileName);
                try
                {
                    // Write all selected address to .csv file
                    FileStream stream = new FileStream(saveFileDialog.FileName, FileMode.Create, FileAccess.Write, FileShare.Write);
                    // FileMode.Create replaces an existing file's contents rather than appending
                    // to them.
                    using (StreamWriter sWriter = new StreamWriter(stream))
                    {
                        // Only the selected rows are written, one address per line in SelectedRows
                        // order, with no header and no padding lines.
                        foreach (DataGridViewRow row in this.dgvMacFilterAddress.SelectedRows)
                        {
                            sWriter.WriteLine(row.Cells[2].Value.ToString());
                        }

                        sWriter.Close();
                    }
                }
                catch (IOException)
                {
                    // Only IOException is handled here; exceptions of other types pass on to the
                    // caller of this handler.
                    ZACMessageBox.Show(Resource.getInstance().getMsg("IDS_MSG_DLG_MACFILTER_PROF_BTN_EXPORT_ERROR_MESSAGE", string.Empty),             
                        Resource.getInstance().getMsg("IDS_MSG_DLG_MACFILTER_PROF_BTN_EXPORT_ERROR_TITLE", string.Empty),             
                        Resource.getInstance().getMsg("IDS_MSG_DLG_MACFILTER_PROF_BTN_EXPORT_ERROR_CAPTION", string.Empty), 
                        MessageDialogButton.OK, MessageDialogIcon.Exclamation);
                }
            }
        }

        /// <summary>
        /// Handles the Click event of the btnEdit control.
        /// Edit the select MAC Address to input values.
        /// </summary>
        /// <param name="sender">Event came from.</param>
        /// <param name="e">Event args</param>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            this.txtMacProfile.Focus();
            // With more than one row selected, a message is shown and no input dialog opens.
            if (this.dgvMacFilterAddress.SelectedRows.Count > 1)
            {
                ZACMessageBox.Show(Resource.getInstance().getMsg("IDS_MSG_DLG_MACFILTER_PROF_BTN_EDIT_MESSAGE", string.Empty),             
                    Resource.getInstance().getMsg("IDS_MSG_DLG_MACFILTER_PROF_BTN_EDIT_TITLE", string.Empty),             
                    Resource.getInstance().getMsg("IDS_MSG_DLG_MACFILTER_PROF_BTN_EDIT_CAPTION", string.Empty), 
                    MessageDialogButton.OK, MessageDialogIcon.Exclamation);
            }
            else if (this.dgvMacFilterAddress.SelectedRows.Count == 1)
            {
                // The grid row itself is handed to the input dialog rather than a copy of its
                // address. updateMac is not touched, which is harmless because import rebuilds all
                // of it before the grid is reloaded.
                DialogMACInput dialogMacInput = new DialogMACInput(this.dgvMacFilterAddress.SelectedRows[0]);
                dialogMacInput.ShowDialog();
            }

            // This runs whatever path was taken above, and button state is then recomputed from
            // the selection that remains.
            this.dgvMacFilterAddress.checkAll(false);

            this.updateButtonState();
        }

        /// <summary>
        /// Handles the Click event of the btnRemove control. 
        /// Remove MAC Address from list.
        /// </summary> 
        /// <param name="sender">Event came from.</param>
        /// <param name="e">Event args</param>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            this.txtMacProfile.Focus();
            // With nothing selected, no prompt appears and only the reset steps below run.
            if (this.dgvMacFilterAddress.SelectedRows.Count > 0)
            {
                // The addresses are cleared only when the confirmation returns Accepted; any other
                // answer leaves the grid as it was.
                if (ZACMessageBox.Show(Resource.getInstance().getMsg("IDS_MSG_DLG_MACFILTER_PROF_BTN_REMOVE_MESSAGE", string.Empty),             
                    Resource.getInstance().getMsg("IDS_MSG_DLG_MACFILTER_PROF_BTN_REMOVE_TITLE", string.Empty),             
                    Resource.getInstance().getMsg("IDS_MSG_DLG_MACFILTER_PROF_BTN_REMOVE_CAPTION", string.Empty), 
                    MessageDialogButton.YesNo, MessageDialogIcon.Exclamation) == MessageDialogResult.Accepted)
                {
                    // Write pad address to the selected rows.
                    for (int index = 0; index < this.dgvMacFilterAddress.SelectedRows.Count; index++)
                    {
                        // Rows are never deleted, only reset to the padding address, so the grid
                        // keeps its 128 slots and getMacAddress still returns 128 entries.
                        this.dgvMacFilterAddress.SelectedRows[index].Cells[2].Value = "00:00:00:00:00:00";
                    }
                }
            }

            this.dgvMacFilterAddress.checkAll(false);
            this.updateButtonState();
        }

        /// <summary>
        /// Sets the MAC address.
        /// </summary>
        /// <param name="profile">The profile.</param>
        private void setMacAddress(MACFilteringProfile profile)
        {
            // load mac address from profile
            string[] tokenMacList = profile.getMACList().Split(new char[] { ';' });
            // Only the first 128 entries of the stored list are loaded, so a longer list is cut to
            // the grid's fixed size.
            for (int index = 0; index < tokenMacList.Length && index < 128; index++)
            {
                // Loaded rows get the WHITE_SPACE constant in the order column, while the padding
                // rows below get 0 as in the new-profile constructor.
                this.dgvMacFilterAddress.Rows.Add(new object[] { false, WHITE_SPACE, tokenMacList[index] });
                this.updateMac.Add(tokenMacList[index]);
            }

            // add more slots
            if (tokenMacList.Length < 128)
            {
                // Missing slots are padded so both the grid and updateMac reach exactly 128
                // entries; for example, a list of 5 addresses gets 123 padding rows.
                for (int index = tokenMacList.Length; index < 128; index++)
                {
                    this.dgvMacFilterAddress.Rows.Add(new object[] { false, 0, "00:00:00:00:00:00" });
                    this.updateMac.Add("00:00:00:00:00:00");
                }
            }
        }

        /// <summary>
        /// get Mac address string from data grid view
        /// </summary>
        /// <returns><c>string</c></returns>
        public string getMacAddress()
        {
            string addresses = string.Empty;
            for (int index = 0; index < this.dgvMacFilterAddress.Rows.Count; index++)
            {
                // Each address in column 2 is followed by a semicolon, the same separator that
                // setMacAddress splits on, so saving and loading mirror each other.
                addresses += this.dgvMacFilterAddress.Rows[index].Cells[2].Value.ToString() + ";";
            }

            // remove the unsued ";" at the end of Mac Address
            addresses = addresses.Substring(0, addresses.Length - 1);

            // Example: rows A and B build A;B; and the trailing separator is cut to give A;B.
            // Cutting it needs at least one row, which both constructors provide.
            return addresses;
        }

        /// <summary>
        /// validate profile name
        /// </summary>
        /// <returns>true if valid otherwise false</returns>
        private bool validateProfileName()
        {
            // check null and blank for input
            if (!UtilCommon.isAlphaNumeric(this.txtMacProfile.TextTextBox))
            {           
                // The checks run in order, and the first one that fails shows its message, returns
                // focus to the name box and reports false without running the later checks.
                ZACMessageBox.Show(Resource.getInstance().getMsg("IDS_MSG_DLG_MACFILTER_PROF_BTN_OK_EMPTYPROFILE_MESSAGE", string.Empty),             
                    Resource.getInstance().getMsg("IDS_MSG_DLG_MACFILTER_PROF_BTN_OK_EMPTYPROFILE_TITLE", string.Empty),
                    Resource.getInstance().getMsg("IDS_MSG_DLG_MACFILTER_PROF_BTN_OK_EMPTYPROFILE_CAPTION", string.Empty), 
                    MessageDialogButton.OK, MessageDialogIcon.Exclamation);
                this.txtMacProfile.Focus();

                return false;
            }

            // check input does not start with a digit
            if (UtilCommon.isStartWithDigit(this.txtMacProfile.TextTextBox))
            {
                // This check is reached only for names that passed the first check.
                ZACMessageBox.Show(Resource.getInstance().getMsg("IDS_MSG_DLG_MACFILTER_PROF_BTN_OK_STARTWITHDIGIT_MESSAGE", string.Empty),             
                    Resource.getInstance().getMsg("IDS_MSG_DLG_MACFILTER_PROF_BTN_OK_STARTWITHDIGIT_TITLE", string.Empty),             
                    Resource.getInstance().getMsg("IDS_MSG_DLG_MACFILTER_PROF_BTN_OK_STARTWITHDIGIT_CAPTION", string.Empty), 
                    MessageDialogButton.OK, MessageDialogIcon.Exclamation);

                this.txtMacProfile.Focus();

                return false;
            }

            // check profile already existed in favorite list
            if (!this.txtMacProfile.TextTextBox.Equals(this.oldProfileName) &&
                Resource.getInstance().getMACFilterList().getProfile(this.txtMacProfile.TextTextBox, this.model) != null)
            {
                // The lookup is skipped when the name equals oldProfileName, so saving a profile
                // under its current name is not treated as a clash with itself.
                ZACMessageBox.Show(Resource.getInstance().getMsg("IDS_MSG_DLG_MACFILTER_PROF_BTN_OK_EXISTEDPROFILE_MESSAGE", string.Empty),             
                    Resource.getInstance().getMsg("IDS_MSG_DLG_MACFILTER_PROF_BTN_OK_EXISTEDPROFILE_TITLE", string.Empty),             
                    Resource.getInstance().getMsg("IDS_MSG_DLG_MACFILTER_PROF_BTN_OK_EXISTEDPROFILE_CAPTION", string.Empty), 
                    MessageDialogButton.OK, MessageDialogIcon.Exclamation);

                this.txtMacProfile.Focus();
                // The whole name is selected so that typing replaces the duplicate name at once.
                this.txtMacProfile.SelectAll();

                return false;
            }

            return true;
        }

        /// <summary>
        /// Handles the Click event of the btnOK control.
        /// </summary>
        /// <param name="sender">Event came from.</param>
        /// <param name="e">Event args</param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // createdProfile is assigned only after the name passes every check; on failure the
            // dialog stays open.
            if (this.validateProfileName())
            {
                // A new profile object is built each time rather than changing the one passed to
                // the constructor.
                this.createdProfile = new MACFilteringProfile();

                this.createdProfile.setName(this.txtMacProfile.TextTextBox);

                // comeFrom is set only by the constructor that takes an existing profile, so a new
                // profile skips this and gets no origin address.
                if (!string.IsNullOrEmpty(this.comeFrom))
                {
                    this.createdProfile.setComeFrom(new wrapper.IP(this.comeFrom));
                }

                // The list is read from the grid, so it includes edits, removals and imports made
                // in this session.
                this.createdProfile.setMACList(this.getMacAddress());
                this.createdProfile.setAccessControlType(this.cboMacAccess.SelectedItem.ToString());

                // The dialog closes without setting a DialogResult, so the caller tells OK from
                // Cancel by reading createdProfile.
                this.Close();
            }
        }

        /// <summary>
        /// Handles the Click event of the btnCancel control.
        /// </summary>
        /// <param name="sender">Event came from.</param>
        /// <param name="e">Event args</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel closes without assigning createdProfile in this class.
            this.Close();
        }

        // update state for edit, remove, export button
        /// <summary>
        /// Handles the CellMouseUp event of the dgvMacFilterAddress control.
        /// </summary>
        /// <param name="sender">Event came from.</param>
        /// <param name="e">Event args</param>
        private void dgvMacFilterAddress_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Only left-button releases refresh the buttons; other mouse buttons leave their state
            // as it was.
            if (e.Button == MouseButtons.Left)
            {
                this.updateButtonState();
            }
        }

        /// <summary>
        /// Private method support update button state.
        /// </summary>
        private void updateButtonState()
        {
            // Edit, Remove and Export need at least one selected row. Import does not depend on
            // the selection and is never disabled here.
            bool active = this.dgvMacFilterAddress.SelectedRows.Count > 0;

            this.btnEdit.Enabled = active;
            this.btnRemove.Enabled = active;
            this.btnExport.Enabled = active;
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used
        /// </summary>
        /// <param name="disposing">whether disposing any resources or not</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing managed resources and only if the
            // designer created it.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        /// <summary>
        /// Initializes the component.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DialogMacFilterProfile));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            this.pictureBox1 = new PictureBox();
            this.label1 = new CustomLabel();
            this.txtMacProfile = new CustomTextbox();
            this.label2 = new CustomLabel();
            this.label3 = new CustomLabel();
            this.cboMacAccess = new CustomPlainComboBox();
            this.btnOK = new CustomButton();
            this.btnCancel = new CustomButton();
            this.dgvMacFilterAddress = new CustomDataGridView();
            this.checkboxMac = new CheckBoxColumn();
            this.order = new OrdinalColumn();
            this.macCol = new TextBoxColumn();
            this.Column1 = new ScrollColumn();
            this.btnRemove = new CustomUnfocusableButton();
            this.btnExport = new CustomUnfocusableButton();
            this.btnEdit = new CustomUnfocusableButton();
            this.btnImport = new CustomUnfocusableButton();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((ISupportInitialize)(this.dgvMacFilterAddress)).BeginInit();
            this.SuspendLayout();

            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left);
            this.pictureBox1.Image = (System.Drawing.Image)(resources.GetObject("pictureBox1.Image"));
            this.pictureBox1.Location = new System.Drawing.Point(27, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(81, 35);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;

            // 
            // label1
            // 
            this.label1.Anchor = AnchorStyles.Left;
            this.label1.AutoSize = false;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.BorderLabel = System.Drawing.Color.FromArgb(217, 225, 231);
            this.label1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(26, 63);
            this.label1.MaximumSize = new System.Drawing.Size(200, 15);
            this.label1.Name = "label1";
            this.label1.ShowBorder = false;
            this.label1.Size = new System.Drawing.Size(85, 15);
            this.label1.TabIndex = 4;
            this.label1.Text = "Profile Name :";

            // 
            // txtMacProfile
            // 
            this.txtMacProfile.Anchor = AnchorStyles.Right;
            this.txtMacProfile.DisableBackground = System.Drawing.Color.FromArgb(237, 240, 243);
            this.txtMacProfile.DisableBorder = System.Drawing.Color.FromArgb(207, 216, 222);
            this.txtMacProfile.FocusBackground = System.Drawing.Color.FromArgb(255, 255, 255);
            this.txtMacProfile.FocusBorder = System.Drawing.Color.FromArgb(126, 180, 234);
            this.txtMacProfile.Location = new System.Drawing.Point(121, 58);
            this.txtMacProfile.MaxLength = 30;
            this.txtMacProfile.Name = "txtMacProfile";
            this.txtMacProfile.NormalBackground = System.Drawing.Color.FromArgb(255, 255, 255);
            this.txtMacProfile.NormalBorder = System.Drawing.Color.FromArgb(167, 180, 188);
            this.txtMacProfile.PasswordChar = '\0';
            this.txtMacProfile.ReadOnly = false;
            this.txtMacProfile.SelectionLength = 0;
            this.txtMacProfile.SelectionStart = 0;
            this.txtMacProfile.Size = new System.Drawing.Size(236, 24);
            this.txtMacProfile.TabIndex = 1;
            this.txtMacProfile.TextAlign = HorizontalAlignment.Left;
            this.txtMacProfile.TextboxHeight = 24;
            this.txtMacProfile.TextTextBox = string.Empty;

            // 
            // label2
            // 
            this.label2.Anchor = AnchorStyles.Left;
            this.label2.AutoSize = false;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.BorderLabel = System.Drawing.Color.FromArgb(217, 225, 231);
            this.label2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(26, 94);
            this.label2.MaximumSize = new System.Drawing.Size(200, 15);
            this.label2.Name = "label2";
            this.label2.ShowBorder = false;
            this.label2.Size = new System.Drawing.Size(96, 15);
            this.label2.TabIndex = 6;
            this.label2.Text = "Access Control :";

            // 
            // label3
            // 
            this.label3.Anchor = AnchorStyles.Left;
            this.label3.AutoSize = false;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.BorderLabel = System.Drawing.Color.FromArgb(217, 225, 231);
            this.label3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(26, 123);
            this.label3.MaximumSize = new System.Drawing.Size(200, 15);
            this.label3.Name = "label3";
            this.label3.ShowBorder = false;
            this.label3.Size = new System.Drawing.Size(68, 15);
            this.label3.TabIndex = 7;
            this.label3.Text = "MAC Filter :";

            // 
            // cboMacAccess
            // 
            this.cboMacAccess.Anchor = AnchorStyles.Right;
            this.cboMacAccess.Location = new System.Drawing.Point(121, 90);
            this.cboMacAccess.Name = "cboMacAccess";
            this.cboMacAccess.SelectedIndex = -1;
            this.cboMacAccess.SelectedItem = null;
            this.cboMacAccess.Size = new System.Drawing.Size(236, 24);
            this.cboMacAccess.TabIndex = 2;

            // 
            // btnOK
            // 
            this.btnOK.Anchor = AnchorStyles.Bottom;
            this.btnOK.ActiveLeftImage = Properties.Resources.btn_done_left;
            this.btnOK.ActiveMidImage = Properties.Resources.btn_done_mid;
            this.btnOK.ActiveRightImage = Properties.Resources.btn_done_right;
            this.btnOK.DisableLeftImage = Properties.Resources.btn_disable_left;
            this.btnOK.DisableMidImage = Properties.Resources.btn_disable_mid;
            this.btnOK.DisableRightImage = Properties.Resources.btn_disable_right;
            this.btnOK.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.HoverLeftImage = Properties.Resources.btn_hover_left;
            this.btnOK.HoverMidImage = Properties.Resources.btn_hover_mid;
            this.btnOK.HoverRightImage = Properties.Resources.btn_hover_right;
            this.btnOK.Location = new System.Drawing.Point(91, 491);
            this.btnOK.Name = "btnOK";
            this.btnOK.PrimaryLeftImage = Properties.Resources.btn_normal_left;
            this.btnOK.PrimaryMidImage = Properties.Resources.btn_normal_mid;
            this.btnOK.PrimaryRightImage = Properties.Resources.btn_normal_right;
            this.btnOK.Size = new System.Drawing.Size(86, 27);
            this.btnOK.TabIndex = 7;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += this.btnOK_Click;

            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Bottom;
            this.btnCancel.ActiveLeftImage = Properties.Resources.btn_done_mid;
            this.btnCancel.ActiveMidImage = Properties.Resources.btn_done_mid;
            this.btnCancel.ActiveRightImage = Properties.Resources.btn_done_right;
            this.btnCancel.DisableLeftImage = Properties.Resources.btn_disable_left;
            this.btnCancel.DisableMidImage = Properties.Resources.btn_disable_mid;
            this.btnCancel.DisableRightImage = Properties.Resources.btn_disable_right;
            this.btnCancel.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.HoverLeftImage = Properties.Resources.btn_hover_left;
            this.btnCancel.HoverMidImage = Properties.Resources.btn_hover_mid;
            this.btnCancel.HoverRightImage = Properties.Resources.btn_hover_right;
            this.btnCancel.Location = new System.Drawing.Point(210, 491);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.PrimaryLeftImage = Properties.Resources.btn_normal_left;
            this.btnCancel.PrimaryMidImage = Properties.Resources.btn_normal_mid;
            this.btnCancel.PrimaryRightImage = Properties.Resources.btn_normal_right;
            this.btnCancel.Size = new System.Drawing.Size(86, 27);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += this.btnCancel_Click;

            // 
            // dgvMacFilterAddress
            // 
            this.dgvMacFilterAddress.Anchor = (AnchorStyles)(AnchorStyles.Left | AnchorStyles.Right);
            this.dgvMacFilterAddress.AllowUserToAddRows = false;
            this.dgvMacFilterAddress.AllowUserToDeleteRows = false;
            this.dgvMacFilterAddress.AllowUserToResizeColumns = false;
            this.dgvMacFilterAddress.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(247, 249, 251);
            this.dgvMacFilterAddress.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvMacFilterAddress.ColumnHeadersHeight = 34;
            this.dgvMacFilterAddress.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvMacFilterAddress.Columns.AddRange(new DataGridViewColumn[] { this.checkboxMac, this.order, this.macCol, this.Column1 });
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.Padding = new Padding(9, 0, 0, 0);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.dgvMacFilterAddress.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvMacFilterAddress.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dgvMacFilterAddress.Location = new System.Drawing.Point(27, 146);
            this.dgvMacFilterAddress.MultiSelect = false;
            this.dgvMacFilterAddress.Name = "dgvMacFilterAddress";
            this.dgvMacFilterAddress.RowHeadersVisible = false;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(223, 236, 245);
            this.dgvMacFilterAddress.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvMacFilterAddress.ScrollBars = ScrollBars.None;
            this.dgvMacFilterAddress.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvMacFilterAddress.Size = new System.Drawing.Size(330, 308);
            this.dgvMacFilterAddress.TabIndex = 999;
            this.dgvMacFilterAddress.CellMouseUp += this.dgvMacFilterAddress_CellMouseUp;

            // 
            // checkboxMac
            // 
            this.checkboxMac.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.checkboxMac.HeaderText = string.Empty;
            this.checkboxMac.Name = "checkboxMac";
            this.checkboxMac.Width = 32;

            // 
            // order
            // 
            this.order.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.order.HeaderText = "#";
            this.order.Name = "order";
            this.order.ReadOnly = true;
            this.order.Width = 26;

            // 
            // macCol
            // 
            this.macCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.macCol.HeaderText = "MAC Address";
            this.macCol.Name = "macCol";
            this.macCol.ReadOnly = true;

            // 
            // Column1
            // 
            this.Column1.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.Column1.HeaderText = "Column1";
            this.Column1.Name = "Column1";
            this.Column1.Width = 16;

            // 
            // btnRemove
            // 
            this.btnRemove.Anchor = AnchorStyles.Right;
            this.btnRemove.BackColor = System.Drawing.Color.Transparent;
            this.btnRemove.FlatAppearance.BorderSize = 0;
            this.btnRemove.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnRemove.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnRemove.FlatStyle = FlatStyle.Flat;
            this.btnRemove.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnRemove.Image = Properties.Resources.icon_remove;
            this.btnRemove.ImageActive = Properties.Resources.icon_remove;
            this.btnRemove.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.btnRemove.ImageHover = Properties.Resources.icon_remove_hover;
            this.btnRemove.ImageInactive = Properties.Resources.icon_remove_gray;
            this.btnRemove.Location = new System.Drawing.Point(231, 116);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(74, 27);
            this.btnRemove.TabIndex = 4;
            this.btnRemove.TabStop = false;
            this.btnRemove.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnRemove.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnRemove.UseVisualStyleBackColor = false;
            this.btnRemove.Click += this.btnRemove_Click;

            // 
            // btnExport
            // 
            this.btnExport.Anchor = AnchorStyles.Right;
            this.btnExport.BackColor = System.Drawing.Color.Transparent;
            this.btnExport.FlatAppearance.BorderSize = 0;
            this.btnExport.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnExport.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnExport.FlatStyle = FlatStyle.Flat;
            this.btnExport.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnExport.Image = Properties.Resources.icon_export;
            this.btnExport.ImageActive = Properties.Resources.icon_export;
            this.btnExport.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.btnExport.ImageHover = Properties.Resources.icon_export_hover;
            this.btnExport.ImageInactive = Properties.Resources.icon_export_gray;
            this.btnExport.Location = new System.Drawing.Point(301, 116);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(67, 27);
            this.btnExport.TabIndex = 5;
            this.btnExport.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnExport.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnExport.UseVisualStyleBackColor = false;
            this.btnExport.Click += this.btnExport_Click;

            // 
            // btnEdit
            // 
            this.btnEdit.Anchor = AnchorStyles.Right;
            this.btnEdit.BackColor = System.Drawing.Color.Transparent;
            this.btnEdit.FlatAppearance.BorderSize = 0;
            this.btnEdit.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnEdit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnEdit.FlatStyle = FlatStyle.Flat;
            this.btnEdit.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnEdit.Image = Properties.Resources.icon_edit;
            this.btnEdit.ImageActive = Properties.Resources.icon_edit;
            this.btnEdit.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.btnEdit.ImageHover = Properties.Resources.icon_edit_hover;
            this.btnEdit.ImageInactive = Properties.Resources.icon_edit_gray;
            this.btnEdit.Location = new System.Drawing.Point(183, 116);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(57, 27);
            this.btnEdit.TabIndex = 3;
            this.btnEdit.TabStop = false;
            this.btnEdit.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnEdit.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnEdit.UseVisualStyleBackColor = false;
            this.btnEdit.Click += this.btnEdit_Click;

            // 
            // btnImport
            // 
            this.btnImport.Anchor = AnchorStyles.Right;
            this.btnImport.BackColor = System.Drawing.Color.Transparent;
            this.btnImport.FlatAppearance.BorderSize = 0;
            this.btnImport.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnImport.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnImport.FlatStyle = FlatStyle.Flat;
            this.btnImport.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnImport.Image = Properties.Resources.icon_import;
            this.btnImport.ImageActive = Properties.Resources.icon_import;
            this.btnImport.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.btnImport.ImageHover = Properties.Resources.icon_import_hover;
            this.btnImport.ImageInactive = Properties.Resources.icon_import_gray;
            this.btnImport.Location = new System.Drawing.Point(304, 29);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(64, 27);
            this.btnImport.TabIndex = 6;
            this.btnImport.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnImport.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnImport.UseVisualStyleBackColor = false;
            this.btnImport.Click += this.btnImport_Click;

            // 
            // DialogMacFilterProfile
            // 
            this.ClientSize = new System.Drawing.Size(384, 531);
            this.Controls.Add(this.cboMacAccess);
            this.Controls.Add(this.txtMacProfile);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.dgvMacFilterAddress);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.btnEdit);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DialogMacFilterProfile";
            this.ShowButtonPanel = true;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "MAC Filter Profile";
            this.Controls.SetChildIndex(this.btnEdit, 0);
            this.Controls.SetChildIndex(this.btnRemove, 0);
            this.Controls.SetChildIndex(this.btnExport, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.pictureBox1, 0);
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.dgvMacFilterAddress, 0);
            this.Controls.SetChildIndex(this.btnImport, 0);
            this.Controls.SetChildIndex(this.txtMacProfile, 0);
            this.Controls.SetChildIndex(this.cboMacAccess, 0);
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            ((ISupportInitialize)(this.dgvMacFilterAddress)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// private class PictureBox1
        /// </summary>
        private PictureBox pictureBox1;

        /// <summary>
        /// Components
        /// </summary>
        private IContainer components;

        /// <summary>
        /// private class CustomLabel1
        /// </summary>
        private CustomLabel label1;

        /// <summary>
        /// private class CustomTextBox
        /// </summary>
        private CustomTextbox txtMacProfile;

        /// <summary>
        /// private class CustomLabel2
        /// </summary>
        private CustomLabel label2;

        /// <summary>
        /// private class CustomLabel3
        /// </summary>
        private CustomLabel label3;

        /// <summary>
        /// private class CustomComboBox
        /// </summary>
        private CustomPlainComboBox cboMacAccess;
     
        /// <summary>
        /// private class CustomButton - OK
        /// </summary>
        private CustomButton btnOK;

        /// <summary>
        /// private class CustomButton - Cancel
        /// </summary>
        private CustomButton btnCancel;

        /// <summary>
        /// private class CustomDataGridView
        /// </summary>
        private CustomDataGridView dgvMacFilterAddress;
       
        /// <summary>
        /// private class DataGridViewCheckBoxColumn
        /// </summary>
        private CheckBoxColumn checkboxMac;
      
        /// <summary>
        /// private class DataGridViewTextBoxColumn: order
        /// </summary>
        private OrdinalColumn order;

        /// <summary>
        /// private class DataGridViewTextBoxColumn: mac
        /// </summary>
        private TextBoxColumn macCol;
      
        /// <summary>
        /// private class CustomButton : remove
        /// </summary>
        private CustomUnfocusableButton btnRemove;

        /// <summary>
        /// private class CustomButton : export
        /// </summary>
        private CustomUnfocusableButton btnExport;
      
        /// <summary>
        /// private class CustomButton : edit
        /// </summary>
        private CustomUnfocusableButton btnEdit;
       
        /// <summary>
        /// private class CustomButton : import
        /// </summary>
        private CustomUnfocusableButton btnImport;

        /// <summary>
        /// Column1 object.
        /// </summary>
        private ScrollColumn Column1; 

        #endregion
    }
}
