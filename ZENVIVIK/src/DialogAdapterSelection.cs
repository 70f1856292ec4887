/*
 * Lists the machine's usable IPv4 adapters in a combo box on Load, and on OK passes the selected
 * one to Resource.setNetworkInterface. The dialog sets no DialogResult, so its outcome shows only
 * in Error once it has closed. OK sets okEvent before closing, which leaves any Error it recorded
 * untouched. Any other way of closing lets FormClosing set ERROR_QUIT_PROGRAM.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Windows.Forms;

namespace ZENVIVIK
{
    /// <summary>
    /// Asks for the network adapter when SELECTED_NIC in config.cfg names none that is usable, and
    /// stores the choice through Resource. Error tells FlowAdapterSelection why no adapter was
    /// stored; it stays 0 when the choice was saved.
    /// </summary>
    public class DialogAdapterSelection : CustomForm
    {
        /// <summary>
        /// Values start at 1 so that 0 in Error can mean success; ERROR_CORRUPT_CONFIG_FILE is 2
        /// and ERROR_QUIT_PROGRAM is 3.
        /// </summary>
        public enum ErrorLevel
        {
            ERROR_NO_NIC = 1,
            ERROR_CORRUPT_CONFIG_FILE,
            ERROR_QUIT_PROGRAM
        }

        private int error = 0;
        /// <summary>
        /// Holds an ErrorLevel value cast to int. The setter is private, so only this dialog's
        /// handlers change it.
        /// </summary>
        public int Error
        {
            get { return error; }
            private set { error = value; }
        }

        /// <summary>
        /// Becomes true only in btnOK_Click, whether or not saving the adapter succeeded.
        /// </summary>
        private bool okEvent = false;
        private PictureBox pictureBox2;
        private CustomLabel lblAdapter;
        private CustomPlainComboBox cboAdapter;
        private CustomButton btnOK;
        private CustomButton btnCancel;

        public DialogAdapterSelection()
        {
            AutoScaleMode = AutoScaleMode.None;
            // InitializeComponent must run first so the labels and buttons exist before their
            // texts are read from Resource.
            InitializeComponent();
            Resource res = Resource.getInstance();
            this.lblAdapter.Text = res.getMsg("IDS_DLG_ADAPTER_SELECTION_LBL_1", "");
            this.btnOK.Text = res.getMsg("IDS_DLG_ADAPTER_SELECTION_BTN_OK", "");
            this.btnCancel.Text = res.getMsg("IDS_DLG_ADAPTER_SELECTION_BTN_CANCEL", "");
            this.Text = res.getMsg("IDS_DLG_ADAPTER_SELECTION_FORM", "");
        }

        private void DialogAdapterSelection_Load(object sender, EventArgs e)
        {
            // The same adapters as in DialogLanguage: up, not loopback, with a non-loopback IPv4
            // address; the first one is preselected.
            cboAdapter.Items.Clear();
            foreach (NetworkInterface n in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (!n.NetworkInterfaceType.HasFlag(NetworkInterfaceType.Loopback) &&
                    n.OperationalStatus.HasFlag(OperationalStatus.Up))
                {
                    foreach (UnicastIPAddressInformation ip in n.GetIPProperties().UnicastAddresses)
                    {
                        if (ip.Address.AddressFamily == AddressFamily.InterNetwork && !IPAddress.IsLoopback(ip.Address))
                        {
                            // The break stops after the first qualifying address, so an adapter
                            // with several IPv4 addresses is listed only once.
                            cboAdapter.Items.Add(new NetworkInterfaceOption(n));
                            break;
                        }
                    }
                }
            }

            if (cboAdapter.Items.Count > 0)
            {
                // With no adapters nothing is selected, SelectedItem stays null and OK then
                // records ERROR_NO_NIC.
                cboAdapter.SelectedIndex = 0;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // An empty list gives ERROR_NO_NIC; a config.cfg without SELECTED_NIC, or one that
            // cannot be written, gives ERROR_CORRUPT_CONFIG_FILE. Either way the dialog closes.
            NetworkInterfaceOption selected = cboAdapter.SelectedItem as NetworkInterfaceOption;
            if (selected == null)
            {
                Error = (int)ErrorLevel.ERROR_NO_NIC;
            }
            else if (!Resource.getInstance().setNetworkInterface(selected.getNetworkInterface()))
            {
                Error = (int)ErrorLevel.ERROR_CORRUPT_CONFIG_FILE;
            }
            // Set before Close, because FormClosing runs inside Close and reads it.
            okEvent = true;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// A failed OK keeps ERROR_NO_NIC or ERROR_CORRUPT_CONFIG_FILE here, because okEvent is
        /// already true.
        /// </summary>
        private void DialogAdapterSelection_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancel and the title-bar close both quit the program.
            if (!okEvent)
            {
                Error = (int)ErrorLevel.ERROR_QUIT_PROGRAM;
            }
        }

        private void InitializeComponent()
        {
            pictureBox2 = new PictureBox();
            lblAdapter = new CustomLabel();
            cboAdapter = new CustomPlainComboBox();
            btnOK = new CustomButton();
            btnCancel = new CustomButton();
            ((ISupportInitialize)pictureBox2).BeginInit();
            SuspendLayout();

            pictureBox2.BackColor = Color.Transparent;
            pictureBox2.BackgroundImage = Properties.Resources.logo_top;
            pictureBox2.Location = new Point(27, 2);
            pictureBox2.Name = "pictureBox2";
            pictureBox2.Size = new Size(81, 35);
            pictureBox2.TabStop = false;

            lblAdapter.AutoSize = true;
            lblAdapter.BackColor = Color.Transparent;
            lblAdapter.Location = new Point(38, 62);
            lblAdapter.MaximumSize = new Size(393, 15);
            lblAdapter.Name = "lblAdapter";
            lblAdapter.Size = new Size(0, 15);

            cboAdapter.Location = new Point(38, 87);
            cboAdapter.Name = "cboAdapter";
            cboAdapter.Size = new Size(393, 24);
            cboAdapter.TabIndex = 1;

            btnOK.Font = new Font("Arial", 13f, FontStyle.Regular, GraphicsUnit.Pixel);
            btnOK.Location = new Point(129, 192);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(90, 27);
            btnOK.TabIndex = 2;
            btnOK.Click += new EventHandler(btnOK_Click);

            btnCancel.Font = new Font("Arial", 13f, FontStyle.Regular, GraphicsUnit.Pixel);
            btnCancel.Location = new Point(251, 192);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(90, 27);
            btnCancel.TabIndex = 3;
            btnCancel.Click += new EventHandler(btnCancel_Click);

            ClientSize = new Size(469, 234);
            Controls.Add(pictureBox2);
            Controls.Add(lblAdapter);
            Controls.Add(cboAdapter);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            // The added controls go in front of the button strip that CustomForm added first.
            Controls.SetChildIndex(pictureBox2, 0);
            Controls.SetChildIndex(lblAdapter, 0);
            Controls.SetChildIndex(cboAdapter, 0);
            Controls.SetChildIndex(btnOK, 0);
            Controls.SetChildIndex(btnCancel, 0);
            Name = "DialogAdapterSelection";
            ShowButtonPanel = true;
            ShowIcon = false;
            ShowInTaskbar = false;
            FormClosing += new FormClosingEventHandler(DialogAdapterSelection_FormClosing);
            Load += new EventHandler(DialogAdapterSelection_Load);
            ((ISupportInitialize)pictureBox2).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
