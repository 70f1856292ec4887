/*
 * Lists the language .cfg files in the program's start folder and shows each one that passes
 * readLanguageFile as a grid row whose Tag holds its LanguageFile. The constructor builds the
 * controls, sets the localized captions and then fills the list. Add and Remove change the folder
 * on disk and then call refreshList, which rebuilds both lgFileList and the grid from the folder's
 * current contents. Errors go through showError, which derives the message, title and caption keys
 * from one base key.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ZENVIVIK
{
    /// <summary>
    /// Lists the language files of the language folder, copies a new one in, or deletes one that
    /// is not the language in use. DialogLanguage rebuilds its list when this closes.
    /// </summary>
    class DialogLanguageSelection : CustomForm
    {
        /// <summary>
        /// Read by refreshList to find the files, and joined with a backslash to form the copy
        /// target in btnAdd_Click.
        /// </summary>
        private string folder = Application.StartupPath + "\\language";
        /// <summary>
        /// Holds only the files that readLanguageFile accepted at the last refreshList;
        /// btnAdd_Click checks for duplicates against this list rather than the disk.
        /// </summary>
        private List<LanguageFile> lgFileList = new List<LanguageFile>();
        private CustomDataGridView dgvLanguages;
        private CustomButton btnAdd;
        private CustomButton btnRemove;
        private CustomButton btnClose;

        public DialogLanguageSelection()
        {
            AutoScaleMode = AutoScaleMode.None;
            InitializeComponent();
            Resource r = Resource.getInstance();
            Text = r.getMsg("IDS_DLG_LANGUAGE_SELECTION_FORM", "");
            dgvLanguages.Columns[0].HeaderText = r.getMsg("IDS_DLG_LANGUAGE_SELECTION_DGV_LANGUAGE_COL", "");
            dgvLanguages.Columns[1].HeaderText = r.getMsg("IDS_DLG_LANGUAGE_SELECTION_DGV_FILE_COL", "");
            btnAdd.Text = r.getMsg("IDS_DLG_LANGUAGE_SELECTION_BTN_ADD", "");
            btnRemove.Text = r.getMsg("IDS_DLG_LANGUAGE_SELECTION_BTN_REMOVE", "");
            btnClose.Text = r.getMsg("IDS_DLG_LANGUAGE_SELECTION_BTN_CLOSE", "");
            // This must follow InitializeComponent, because refreshList fills dgvLanguages, which
            // that call creates.
            refreshList();
        }

        /// <summary>
        /// A file counts as a language file when its first section names a culture and it has a
        /// non-blank IDS_LANGUAGE_NAME, as DialogLanguage reads them.
        /// </summary>
        private LanguageFile readLanguageFile(string file)
        {
            GUI.IniFileHandler iniFile = new GUI.IniFileHandler(file);
            // Quotes and spaces are trimmed from both ends, so a value written as "" counts as
            // blank and the file is rejected.
            string languageName = iniFile.getValueOfKey("IDS_LANGUAGE_NAME", String.Empty).Trim(new char[] { '"', ' ' });
            if (String.IsNullOrEmpty(iniFile.getCulture()) || String.IsNullOrWhiteSpace(languageName))
                return null;
            return new LanguageFile(file, iniFile.getCulture(), languageName);
        }

        private void refreshList()
        {
            lgFileList.Clear();
            // Both are cleared first, so if the folder cannot be listed the grid ends up empty and
            // an error is shown, with no stale rows left.
            dgvLanguages.Rows.Clear();
            try
            {
                foreach (string file in Directory.GetFiles(folder, "*.cfg"))
                {
                    // One unreadable file does not hide the others.
                    try
                    {
                        LanguageFile lf = readLanguageFile(file);
                        if (lf != null)
                            lgFileList.Add(lf);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            catch (Exception)
            {
                showError("IDS_MSG_DLG_LANGUAGE_INVALIDDIRECTORY");
            }
            foreach (LanguageFile lf in lgFileList)
                dgvLanguages.Rows[dgvLanguages.Rows.Add(lf.getLanguageName(), Path.GetFileName(lf.getFilePath()))].Tag = lf;
        }

        /// <summary>
        /// The file is copied under its own name. A culture or a language name already in the
        /// folder, or a file of that name, is refused.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "*.cfg|*.cfg";
            if (dlg.ShowDialog(this) != DialogResult.OK)
                return;
            LanguageFile lf = null;
            try
            {
                lf = readLanguageFile(dlg.FileName);
            }
            catch (Exception)
            {
            }
            // A read that throws and a file without a culture or name both lead here and show the
            // same message.
            if (lf == null)
            {
                showError("IDS_MSG_DLG_LANGUAGE_SELECTION_INVALID_FILE");
                return;
            }
            string target = folder + "\\" + Path.GetFileName(dlg.FileName);
            // Equals compares ordinally and is case-sensitive. File.Exists also refuses a file of
            // the same name that is not a valid language file and so is not in lgFileList.
            if (File.Exists(target) || lgFileList.Exists(c => c.getCultureName().Equals(lf.getCultureName()) || c.getLanguageName().Equals(lf.getLanguageName())))
            {
                showError("IDS_MSG_DLG_LANGUAGE_SELECTION_EXISTS");
                return;
            }
            try
            {
                File.Copy(dlg.FileName, target);
            }
            catch (Exception)
            {
                showError("IDS_MSG_DLG_LANGUAGE_INVALIDDIRECTORY");
            }
            // This runs even after a failed copy, so the grid always shows what is actually in the
            // folder.
            refreshList();
        }

        /// <summary>
        /// The file the program was started with (DEFAULT_LANGUAGE_FILE) stays.
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (dgvLanguages.CurrentRow == null)
                return;
            LanguageFile lf = dgvLanguages.CurrentRow.Tag as LanguageFile;
            // Both paths go through fullPath and are compared ignoring case, so different
            // spellings of the same file still match.
            if (fullPath(lf.getFilePath()).Equals(fullPath(Resource.getInstance().getLanguageFile()), StringComparison.OrdinalIgnoreCase))
            {
                showError("IDS_MSG_DLG_LANGUAGE_SELECTION_IN_USE");
                return;
            }
            try
            {
                File.Delete(lf.getFilePath());
            }
            catch (Exception)
            {
                showError("IDS_MSG_DLG_LANGUAGE_INVALIDDIRECTORY");
            }
            // This runs even after a failed delete, so the row stays if the file is still there.
            refreshList();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Paths are written with backslashes; turning them to slashes lets GetFullPath compare
        /// them on every platform.
        /// </summary>
        private static string fullPath(string path)
        {
            // For example, "language\\en.cfg" becomes "language/en.cfg" and is resolved against
            // the current directory.
            return Path.GetFullPath(path.Replace('\\', '/'));
        }

        private void showError(string key)
        {
            Resource r = Resource.getInstance();
            // For the base key IDS_MSG_DLG_LANGUAGE_INVALIDDIRECTORY, this reads the keys ending
            // in _MESSAGE, _TITLE and _CAPTION.
            ZACMessageBox.Show(r.getMsg(key + "_MESSAGE", ""), r.getMsg(key + "_TITLE", ""), r.getMsg(key + "_CAPTION", ""),
                MessageDialogButton.OK, MessageDialogIcon.Error);
        }

        private CustomButton addButton(string name, int x, EventHandler click)
        {
            CustomButton btn = new CustomButton();
            btn.Anchor = AnchorStyles.Bottom;
            btn.Font = new Font("Arial", 13f, FontStyle.Regular, GraphicsUnit.Pixel);
            // Every button sits at y 313. The x values 24, 160 and 296 place the 90-wide buttons
            // 136 apart.
            btn.Location = new Point(x, 313);
            btn.Name = name;
            btn.Size = new Size(90, 27);
            btn.Click += click;
            Controls.Add(btn);
            // Child index 0 brings each button to the front of the z-order, above the controls
            // that were added earlier.
            Controls.SetChildIndex(btn, 0);
            return btn;
        }

        /// <summary>
        /// The button fields are assigned here through addButton, so the constructor can set their
        /// text only after this call.
        /// </summary>
        private void InitializeComponent()
        {
            PictureBox pictureBox2 = new PictureBox();
            dgvLanguages = new CustomDataGridView();
            SuspendLayout();

            pictureBox2.BackColor = Color.Transparent;
            pictureBox2.BackgroundImage = Properties.Resources.logo_top;
            pictureBox2.Location = new Point(27, 2);
            pictureBox2.Size = new Size(81, 35);

            dgvLanguages.Columns.Add(new TextBoxColumn());
            dgvLanguages.Columns.Add(new TextBoxColumn());
            dgvLanguages.Location = new Point(27, 51);
            dgvLanguages.Name = "dgvLanguages";
            dgvLanguages.Size = new Size(355, 235);

            ClientSize = new Size(409, 355);
            Controls.Add(pictureBox2);
            Controls.Add(dgvLanguages);
            btnAdd = addButton("btnAdd", 24, new EventHandler(btnAdd_Click));
            btnRemove = addButton("btnRemove", 160, new EventHandler(btnRemove_Click));
            btnClose = addButton("btnClose", 296, new EventHandler(btnClose_Click));
            Name = "DialogLanguageSelection";
            ShowButtonPanel = true;
            ShowIcon = false;
            ShowInTaskbar = false;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
