/*
 * Collects an address range and a timeout from the user and hands them back through three getters.
 * The start address is typed into four octet fields, while the end address copies the first two
 * start octets into read-only fields, so only its last two are typed. KeyPress handlers admit
 * digits and control keys only, TextChanged handlers clamp octets above 255 and move on after
 * three digits, and KeyDown handlers move focus between fields on period, arrow and Enter keys.
 * Pressing Next, or Enter in the timeout field, runs checkEnoughInputField, and only when that
 * passes are the strings and timeout stored and the form closed.
 */
using System;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ZENVIVIK
{
	internal partial class DialogIPInput : CustomForm
	{
		/// <summary>
		/// Dotted start address built by btnNext_Click from the four start octets; it stays empty
		/// until a Next press passes validation.
		/// </summary>
		private string startIPString;
		/// <summary>
		/// Dotted end address; its first two octets always equal the start address's, because they
		/// come from the mirrored read-only fields.
		/// </summary>
		private string endIPString;
		/// <summary>
		/// Timeout in milliseconds; -1 until a Next press passes validation, and between 50 and
		/// 5000 after that.
		/// </summary>
		private int timeOut;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.PictureBox pictureBox2;
        private CustomLabel lblStartAddress;
        private CustomLabel lblEndAddress;
        private CustomLabel lblTimeout;
        private CustomTextbox txtStartOctet1;
        private CustomTextbox txtStartOctet2;
        private CustomTextbox txtStartOctet3;
        private CustomTextbox txtStartOctet4;
        private CustomTextbox txtEndOctet2;
        private CustomTextbox txtEndOctet3;
        private CustomTextbox txtEndOctet4;
        private CustomTextbox txtTimeout;
        private CustomLabel label1;
        private CustomLabel label2;
        private CustomLabel label3;
        private CustomLabel label4;
        private CustomLabel label5;
        private CustomLabel label6;
        private CustomLabel label7;
        private CustomButton btnNext;
        private CustomTextbox txtEndOctet1;

		public DialogIPInput()
		{
			//
			// Required for Windows Form Designer support
			//
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			// AutoScaleMode is set to None before the designer layout runs, so the fixed pixel
			// positions used in the width check below are not rescaled.
			InitializeComponent();

            // The localized texts replace the designer texts before any label is measured, so the
            // width check works on the strings actually shown.
            Resource res = Resource.getInstance();
            lblStartAddress.Text = res.getMsg("IDS_DLG_IP_INPUT_LBL_START_ADDRESS");
            lblEndAddress.Text = res.getMsg("IDS_DLG_IP_INPUT_LBL_END_ADDRESS");
            lblTimeout.Text = res.getMsg("IDS_DLG_IP_INPUT_LBL_TIMEOUT");
            label7.Text = res.getMsg("IDS_DLG_IP_INPUT_LBL_7");
            btnNext.Text = res.getMsg("IDS_DLG_IP_INPUT_BTN_NEXT");
            this.Text = res.getMsg("IDS_DLG_IP_INPUT_FORM");

            int width =0 ;
            // Takes the widest of the three row captions and adds 10 pixels of margin before the
            // first octet field.
            width = lblStartAddress.LabelSize.Width > lblEndAddress.LabelSize.Width ? lblStartAddress.LabelSize.Width : lblEndAddress.LabelSize.Width;
            width =  (width > lblTimeout.LabelSize.Width ? width : lblTimeout.LabelSize.Width) + 10;

            // The caption column spans from the label's left edge to the first text box: 111 - 25
            // = 86 pixels in the designer layout. If the widest caption measures 90, width becomes
            // 100 and the form grows by 100 - 86 = 14 pixels. When the captions fit, the form
            // keeps its designer width.
            if ((txtStartOctet1.Location.X - lblStartAddress.Location.X) < width)
                this.Width =  this.Width + (width - (txtStartOctet1.Location.X - lblStartAddress.Location.X));

            // Prefills the timeout with 500, the same value checkEnoughInputField restores after a
            // rejected timeout.
            txtTimeout.TextTextBox = "500";

			startIPString  = "";
			endIPString = "";
			// These values are what the getters return if the dialog closes without a successful
			// Next.
			timeOut = -1;

        }
		

		
		/// <summary>
		/// Returns the value stored by btnNext_Click, or an empty string if Next never passed
		/// validation.
		/// </summary>
		public string getStartIPString()
		{
			return this.startIPString;
		}
		
		public string getEndIPString()
		{
			return this.endIPString;
		}
		
		/// <summary>
		/// Returns the timeout in milliseconds, or -1 if Next never passed validation.
		/// </summary>
		public int getTimeOut()
		{
			return this.timeOut;
		}

        /// <summary>
        /// Kiem tra IP address
        /// </summary>
        private bool checkEnoughInputField()
        {
            // Fields are checked in tab order, and the first empty one gets a message and keyboard
            // focus. End octets 1 and 2 are not checked because the start-octet TextChanged
            // handlers fill them.
            if (string.IsNullOrWhiteSpace(this.txtStartOctet1.TextTextBox.Trim()))
            {
                ZACMessageBox.Show(Resource.getInstance().getMsg("IDS_MSG_DLG_IPINPUT_BTN_NEXT_IPINPUT_START_MESSAGE"),
                        Resource.getInstance().getMsg("IDS_MSG_DLG_IPINPUT_BTN_NEXT_IPINPUT_START_TITLE"),
                        Resource.getInstance().getMsg("IDS_MSG_DLG_IPINPUT_BTN_NEXT_IPINPUT_START_CAPTION"), MessageDialogButton.OK, MessageDialogIcon.Exclamation);
                this.txtStartOctet1.Focus();
                return false;
            }
            else if (string.IsNullOrWhiteSpace(this.txtStartOctet2.TextTextBox.Trim()))
            {
                ZACMessageBox.Show(Resource.getInstance().getMsg("IDS_MSG_DLG_IPINPUT_BTN_NEXT_IPINPUT_START_MESSAGE"),
                        Resource.getInstance().getMsg("IDS_MSG_DLG_IPINPUT_BTN_NEXT_IPINPUT_START_TITLE"),
                        Resource.getInstance().getMsg("IDS_MSG_DLG_IPINPUT_BTN_NEXT_IPINPUT_START_CAPTION"), MessageDialogButton.OK, MessageDialogIcon.Exclamation);
                this.txtStartOctet2.Focus();
                return false;
            }
            else if (string.IsNullOrWhiteSpace(this.txtStartOctet3.TextTextBox.Trim()))
            {
                ZACMessageBox.Show(Resource.getInstance().getMsg("IDS_MSG_DLG_IPINPUT_BTN_NEXT_IPINPUT_START_MESSAGE"),
                                        Resource.getInstance().getMsg("IDS_MSG_DLG_IPINPUT_BTN_NEXT_IPINPUT_START_TITLE"),
                                        Resource.getInstance().getMsg("IDS_MSG_DLG_IPINPUT_BTN_NEXT_IPINPUT_START_CAPTION"), MessageDialogButton.OK, MessageDialogIcon.Exclamation);
                this.txtStartOctet3.Focus();
                return false;
            }
            else if (string.IsNullOrWhiteSpace(this.txtStartOctet4.TextTextBox.Trim()))
            {
                ZACMessageBox.Show(Resource.getInstance().getMsg("IDS_MSG_DLG_IPINPUT_BTN_NEXT_IPINPUT_START_MESSAGE"),
                                        Resource.getInstance().getMsg("IDS_MSG_DLG_IPINPUT_BTN_NEXT_IPINPUT_START_TITLE"),
                                        Resource.getInstance().getMsg("IDS_MSG_DLG_IPINPUT_BTN_NEXT_IPINPUT_START_CAPTION"), MessageDialogButton.OK, MessageDialogIcon.Exclamation);
                this.txtStartOctet4.Focus();
                return false;
            }
            else if (string.IsNullOrWhiteSpace(this.txtEndOctet3.TextTextBox.Trim()))
            {
                ZACMessageBox.Show(Resource.getInstance().getMsg("IDS_MSG_DLG_IPINPUT_BTN_NEXT_IPINPUT_END_MESSAGE"),
                                        Resource.getInstance().getMsg("IDS_MSG_DLG_IPINPUT_BTN_NEXT_IPINPUT_END_TITLE"),
                                        Resource.getInstance().getMsg("IDS_MSG_DLG_IPINPUT_BTN_NEXT_IPINPUT_END_CAPTION"), MessageDialogButton.OK, MessageDialogIcon.Exclamation);
                this.txtEndOctet3.Focus();
                return false;
            }
            else if (string.IsNullOrWhiteSpace(this.txtEndOctet4.TextTextBox.Trim()))
            {
                ZACMessageBox.Show(Resource.getInstance().getMsg("IDS_MSG_DLG_IPINPUT_BTN_NEXT_IPINPUT_END_MESSAGE"),
                                        Resource.getInstance().getMsg("IDS_MSG_DLG_IPINPUT_BTN_NEXT_IPINPUT_END_TITLE"),
                                        Resource.getInstance().getMsg("IDS_MSG_DLG_IPINPUT_BTN_NEXT_IPINPUT_END_CAPTION"), MessageDialogButton.OK, MessageDialogIcon.Exclamation);
                this.txtEndOctet4.Focus();
                return false;
            }
            else if (string.IsNullOrWhiteSpace(this.txtTimeout.TextTextBox.Trim()))
            {
                ZACMessageBox.Show(Resource.getInstance().getMsg("IDS_MSG_DLG_IPINPUT_BTN_NEXT_EMPTY_TIMEOUT_MESSAGE"),
                                                          Resource.getInstance().getMsg("IDS_MSG_DLG_IPINPUT_BTN_NEXT_EMPTY_TIMEOUT_TITLE"),
                                                          Resource.getInstance().getMsg("IDS_MSG_DLG_IPINPUT_BTN_NEXT_EMPTY_TIMEOUT_CAPTION"), MessageDialogButton.OK, MessageDialogIcon.Exclamation);
                this.txtTimeout.Focus();
                return false;
            }
            else 
            {
                // Empty text was rejected just above, so here the timeout always has text. A
                // failed TryParse leaves result at 0, so the below-50 test rejects it too.
                // Accepted values run from 50 to 5000 inclusive: for example, 40 and 6000 are
                // rejected and 50 is accepted.
                long result = 0;

                if ((!string.IsNullOrEmpty(txtTimeout.TextTextBox) && !long.TryParse(txtTimeout.TextTextBox, out result))
                    || result < 50 || result > 5000)
                {
                    ZACMessageBox.Show(txtTimeout.TextTextBox + Resource.getInstance().getMsg("IDS_MSG_DLG_IPINPUT_BTN_NEXT_GREATEST_TIMEOUT_MESSAGE"),
                                                              Resource.getInstance().getMsg("IDS_MSG_DLG_IPINPUT_BTN_NEXT_GREATEST_TIMEOUT_TITLE"),
                                                              Resource.getInstance().getMsg("IDS_MSG_DLG_IPINPUT_BTN_NEXT_GREATEST_TIMEOUT_CAPTION"), MessageDialogButton.OK, MessageDialogIcon.Exclamation);
                    // After a rejection the field is reset to the 500 default and selected, so the
                    // user can type over it at once.
                    txtTimeout.TextTextBox = "500";
                    txtTimeout.SelectAll();
                    txtTimeout.Focus();
                    return false;
                }
            }
            // The first two end octets always equal the start octets, so ordering the range needs
            // only the third and fourth. int.Parse depends on every octet holding digits only,
            // which the earlier empty checks and the KeyPress filters maintain.
            if (int.Parse(txtEndOctet3.TextTextBox) < int.Parse(txtStartOctet3.TextTextBox))
            {
                ZACMessageBox.Show(Resource.getInstance().getMsg("IDS_MSG_DLG_IPINPUT_BTN_NEXT_ENDSTART_ADDRESS_MESSAGE"),
                                                              Resource.getInstance().getMsg("IDS_MSG_DLG_IPINPUT_BTN_NEXT_ENDSTART_ADDRESS_TITLE"),
                                                              Resource.getInstance().getMsg("IDS_MSG_DLG_IPINPUT_BTN_NEXT_ENDSTART_ADDRESS_CAPTION"), MessageDialogButton.OK, MessageDialogIcon.Exclamation);
                this.txtEndOctet3.Focus();
                this.txtEndOctet3.SelectAll();
                return false;
            }
            // A tie on the third octet is settled by the fourth. With start x.y.1.200 and end
            // x.y.1.100, the third octets are equal and 100 < 200, so the fourth end octet is
            // flagged. With end x.y.2.100 the range is accepted.
            if (int.Parse(txtEndOctet3.TextTextBox) == int.Parse(txtStartOctet3.TextTextBox) && int.Parse(txtEndOctet4.TextTextBox) < int.Parse(txtStartOctet4.TextTextBox))
            {
                ZACMessageBox.Show(Resource.getInstance().getMsg("IDS_MSG_DLG_IPINPUT_BTN_NEXT_ENDSTART_ADDRESS_MESSAGE"),
                                                              Resource.getInstance().getMsg("IDS_MSG_DLG_IPINPUT_BTN_NEXT_ENDSTART_ADDRESS_TITLE"),
                                                              Resource.getInstance().getMsg("IDS_MSG_DLG_IPINPUT_BTN_NEXT_ENDSTART_ADDRESS_CAPTION"), MessageDialogButton.OK, MessageDialogIcon.Exclamation);
                this.txtEndOctet4.Focus();
                this.txtEndOctet4.SelectAll();
                return false;
            }
            return true;
        }

        /// <summary>
        /// The dialog stores its results and closes only if validation passes; otherwise it stays
        /// open with focus on the field that failed.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {


            if (checkEnoughInputField())
            {
                startIPString = txtStartOctet1.TextTextBox.Trim() + "." + txtStartOctet2.TextTextBox.Trim() + "." + txtStartOctet3.TextTextBox.Trim() + "." + txtStartOctet4.TextTextBox.Trim();
                endIPString = txtEndOctet1.TextTextBox.Trim() + "." + txtEndOctet2.TextTextBox.Trim() + "." + txtEndOctet3.TextTextBox.Trim() + "." + txtEndOctet4.TextTextBox.Trim();
                // Validation already limited the timeout to 50 to 5000, so int.Parse here always
                // gets a value in int range.
                timeOut = int.Parse(txtTimeout.TextTextBox);
                this.Close();
            }


        }

        /// <summary>
        /// Drops any character that is neither a digit nor a control character. Backspace and other
        /// control keys still reach the box.
        /// </summary>
        private void txtStartOctet1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
                e.Handled = true;
        }

        private void txtStartOctet2_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Backspace in an empty field moves focus to the previous octet and puts the caret at
            // its end, so the next Backspace deletes that field's last digit.
            if (e.KeyChar == Convert.ToChar(Keys.Back) && txtStartOctet2.TextTextBox.Length == 0)
            {
                txtStartOctet1.Focus();
                txtStartOctet1.SelectionStart = txtStartOctet1.TextTextBox.Length;
            }
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
                e.Handled = true;
        }

        private void txtStartOctet3_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(Keys.Back) && txtStartOctet3.TextTextBox.Length == 0)
            {
                txtStartOctet2.Focus();
                txtStartOctet2.SelectionStart = txtStartOctet2.TextTextBox.Length;
            }
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
                e.Handled = true;
        }

        private void txtStartOctet4_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(Keys.Back) && txtStartOctet4.TextTextBox.Length == 0)
            {
                txtStartOctet3.Focus();
                txtStartOctet3.SelectionStart = txtStartOctet3.TextTextBox.Length;
            }

            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
                e.Handled = true;

        }

        /// <summary>
        /// txtEndOctet3 has no Backspace jump because the field before it, txtEndOctet2, is
        /// read-only.
        /// </summary>
        private void txtEndOctet3_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
                e.Handled = true;
        }

        private void txtEndOctet4_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(Keys.Back) && txtEndOctet4.TextTextBox.Length == 0)
            {
                txtEndOctet3.Focus();
                txtEndOctet3.SelectionStart = txtEndOctet3.TextTextBox.Length;
            }
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
                e.Handled = true;
        }

        /// <summary>
        /// The timeout takes digits only; its MaxLength of 6 and the 50 to 5000 check in
        /// checkEnoughInputField bound the value.
        /// </summary>
        private void txtTimeout_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
                e.Handled = true;
        }

        /// <summary>
        /// An empty field passes, because result stays 0 and TryParse is skipped. Digits above 255,
        /// such as "300", produce a message starting with the typed text, and the field is set back
        /// to 255.
        /// </summary>
        private void txtStartOctet1_TextChanged(object sender, EventArgs e)
        {
            int result = 0;
            if ((!string.IsNullOrEmpty(txtStartOctet1.TextTextBox) && !int.TryParse(txtStartOctet1.TextTextBox, out result))
                || result < 0 || result > 255)
            {
                ZACMessageBox.Show(txtStartOctet1.TextTextBox + Resource.getInstance().getMsg("IDS_MSG_DLG_IPINPUT_BTN_NEXT_GREATEST_ADDRESS_MESSAGE"),
                                                              Resource.getInstance().getMsg("IDS_MSG_DLG_IPINPUT_BTN_NEXT_GREATEST_ADDRESS_TITLE"),
                                                              Resource.getInstance().getMsg("IDS_MSG_DLG_IPINPUT_BTN_NEXT_GREATEST_ADDRESS_CAPTION"), MessageDialogButton.OK, MessageDialogIcon.Exclamation);
                // Focus and SelectAll run after the clamp, so the field ends up focused with 255
                // selected, ready to be typed over.
                txtStartOctet1.TextTextBox = "255";
                txtStartOctet1.Focus();
                txtStartOctet1.SelectAll();
            }
            else
            {
                // Only a valid or empty value is mirrored into the read-only first end octet, so
                // the end address never holds a rejected value.
                txtEndOctet1.TextTextBox = txtStartOctet1.TextTextBox;
                // A third digit completes the octet, so focus moves on and the next field's text
                // is selected for overwriting. Two digits, such as "19", leave focus where it is.
                if (txtStartOctet1.TextTextBox.Length == 3)
                {
                    txtStartOctet2.Focus();
                    txtStartOctet2.SelectAll();
                }

            }
        }

        private void txtStartOctet2_TextChanged(object sender, EventArgs e)
        {
            int result = 0;
            if ((!string.IsNullOrEmpty(txtStartOctet2.TextTextBox) && !int.TryParse(txtStartOctet2.TextTextBox, out result))
               || result < 0 || result > 255)
            {
                ZACMessageBox.Show(txtStartOctet2.TextTextBox + Resource.getInstance().getMsg("IDS_MSG_DLG_IPINPUT_BTN_NEXT_GREATEST_ADDRESS_MESSAGE"),
                                                              Resource.getInstance().getMsg("IDS_MSG_DLG_IPINPUT_BTN_NEXT_GREATEST_ADDRESS_TITLE"),
                                                              Resource.getInstance().getMsg("IDS_MSG_DLG_IPINPUT_BTN_NEXT_GREATEST_ADDRESS_CAPTION"), MessageDialogButton.OK, MessageDialogIcon.Exclamation);
                txtStartOctet2.TextTextBox = "255";
                txtStartOctet2.Focus();
                txtStartOctet2.SelectAll();
            }
            else
            {
                // Keeps the second end octet equal to the second start octet, as the end-address
                // validation requires.
                txtEndOctet2.TextTextBox = txtStartOctet2.TextTextBox;
                if (txtStartOctet2.TextTextBox.Length == 3)
                {
                    txtStartOctet3.Focus();
                    txtStartOctet3.SelectAll();
                }

            }

        }

        /// <summary>
        /// This value is not copied to txtEndOctet3, which the user types separately; a third digit
        /// moves focus to the fourth start octet.
        /// </summary>
        private void txtStartOctet3_TextChanged(object sender, EventArgs e)
        {
            int result = 0;
            if ((!string.IsNullOrEmpty(txtStartOctet3.TextTextBox) && !int.TryParse(txtStartOctet3.TextTextBox, out result))
               || result < 0 || result > 255)
            {
                ZACMessageBox.Show(txtStartOctet3.TextTextBox + Resource.getInstance().getMsg("IDS_MSG_DLG_IPINPUT_BTN_NEXT_GREATEST_ADDRESS_MESSAGE"),
                                                              Resource.getInstance().getMsg("IDS_MSG_DLG_IPINPUT_BTN_NEXT_GREATEST_ADDRESS_TITLE"),
                                                              Resource.getInstance().getMsg("IDS_MSG_DLG_IPINPUT_BTN_NEXT_GREATEST_ADDRESS_CAPTION"), MessageDialogButton.OK, MessageDialogIcon.Exclamation);
                txtStartOctet3.TextTextBox = "255";
                txtStartOctet3.Focus();
                txtStartOctet3.SelectAll();
            }
            else if (txtStartOctet3.TextTextBox.Length == 3)
            {
                txtStartOctet4.Focus();
                txtStartOctet4.SelectAll();
            }


        }

        /// <summary>
        /// The last start octet clamps out-of-range input the same way but does not advance; the
        /// user moves on with Down or Enter in its KeyDown handler.
        /// </summary>
        private void txtStartOctet4_TextChanged(object sender, EventArgs e)
        {
            int result = 0;
            if ((!string.IsNullOrEmpty(txtStartOctet4.TextTextBox) && !int.TryParse(txtStartOctet4.TextTextBox, out result))
               || result < 0 || result > 255)
            {
                ZACMessageBox.Show(txtStartOctet4.TextTextBox + Resource.getInstance().getMsg("IDS_MSG_DLG_IPINPUT_BTN_NEXT_GREATEST_ADDRESS_MESSAGE"),
                                                              Resource.getInstance().getMsg("IDS_MSG_DLG_IPINPUT_BTN_NEXT_GREATEST_ADDRESS_TITLE"),
                                                              Resource.getInstance().getMsg("IDS_MSG_DLG_IPINPUT_BTN_NEXT_GREATEST_ADDRESS_CAPTION"), MessageDialogButton.OK, MessageDialogIcon.Exclamation);
                txtStartOctet4.TextTextBox = "255";
                txtStartOctet4.Focus();
                txtStartOctet4.SelectAll();
            }
        }

        /// <summary>
        /// A third digit in the third end octet moves focus to the fourth end octet.
        /// </summary>
        private void txtEndOctet3_TextChanged(object sender, EventArgs e)
        {
            int result = 0;
            if ((!string.IsNullOrEmpty(txtEndOctet3.TextTextBox) && !int.TryParse(txtEndOctet3.TextTextBox, out result))
               || result < 0 || result > 255)
            {
                ZACMessageBox.Show(txtEndOctet3.TextTextBox + Resource.getInstance().getMsg("IDS_MSG_DLG_IPINPUT_BTN_NEXT_GREATEST_ADDRESS_MESSAGE"),
                                                              Resource.getInstance().getMsg("IDS_MSG_DLG_IPINPUT_BTN_NEXT_GREATEST_ADDRESS_TITLE"),
                                                              Resource.getInstance().getMsg("IDS_MSG_DLG_IPINPUT_BTN_NEXT_GREATEST_ADDRESS_CAPTION"), MessageDialogButton.OK, MessageDialogIcon.Exclamation);
                txtEndOctet3.TextTextBox = "255";
                txtEndOctet3.Focus();
                txtEndOctet3.SelectAll();

            }
            else if (txtEndOctet3.TextTextBox.Length == 3)
            {
                txtEndOctet4.Focus();
                txtEndOctet4.SelectAll();
            }
        }

        /// <summary>
        /// Clamps the last end octet like the others; moving on to the timeout is left to Down or
        /// Enter.
        /// </summary>
        private void txtEndOctet4_TextChanged(object sender, EventArgs e)
        {
            int result = 0;
            if ((!string.IsNullOrEmpty(txtEndOctet4.TextTextBox) && !int.TryParse(txtEndOctet4.TextTextBox, out result))
               || result < 0 || result > 255)
            {
                ZACMessageBox.Show(txtEndOctet4.TextTextBox + Resource.getInstance().getMsg("IDS_MSG_DLG_IPINPUT_BTN_NEXT_GREATEST_ADDRESS_MESSAGE"),
                                                              Resource.getInstance().getMsg("IDS_MSG_DLG_IPINPUT_BTN_NEXT_GREATEST_ADDRESS_TITLE"),
                                                              Resource.getInstance().getMsg("IDS_MSG_DLG_IPINPUT_BTN_NEXT_GREATEST_ADDRESS_CAPTION"), MessageDialogButton.OK, MessageDialogIcon.Exclamation);
                txtEndOctet4.TextTextBox = "255";
                txtEndOctet4.Focus();
                txtEndOctet4.SelectAll();
            }
        }

        /// <summary>
        /// The main-keyboard period and the keypad decimal both act as an octet separator. KeyPress
        /// then drops the dot character itself, because it is not a digit.
        /// </summary>
        private void txtStartOctet1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode.Equals(Keys.OemPeriod) || e.KeyCode.Equals(Keys.Decimal))
            {
                // The separator advances only from a non-empty field with the caret at the end, so
                // typing "." mid-number or in an empty field does nothing.
                if (!string.IsNullOrEmpty(txtStartOctet1.TextTextBox) && txtStartOctet1.SelectionStart == txtStartOctet1.TextTextBox.Length)
                {
                    txtStartOctet2.SelectAll();
                    txtStartOctet2.Focus();
                }
            }
            else if (e.KeyCode.Equals(Keys.Right))
            {
                // Right arrow leaves the field only when the caret is already past the last
                // character. Otherwise it moves the caret as usual.
                if (txtStartOctet1.SelectionStart == txtStartOctet1.TextTextBox.Length)
                {
                    txtStartOctet2.Focus();
                }
            }
        }

        private void txtStartOctet2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode.Equals(Keys.OemPeriod) || e.KeyCode.Equals(Keys.Decimal))
            {
                if (!string.IsNullOrEmpty(txtStartOctet2.TextTextBox) && txtStartOctet2.SelectionStart == txtStartOctet2.TextTextBox.Length)
                {
                    txtStartOctet3.SelectAll();
                    txtStartOctet3.Focus();
                }
            }
            else if (e.KeyCode.Equals(Keys.Left))
            {
                // Left arrow at caret position 0 goes back to the previous octet with the caret at
                // its end, mirroring the Right-arrow move forward.
                if (txtStartOctet2.SelectionStart == 0)
                {
                    txtStartOctet1.Focus();
                    txtStartOctet1.SelectionStart = txtStartOctet1.TextTextBox.Length;
                }
            }
            else if (e.KeyCode.Equals(Keys.Right))
            {
                if (txtStartOctet2.SelectionStart == txtStartOctet2.TextTextBox.Length)
                {
                    txtStartOctet3.Focus();
                }
            }
        }

        private void txtStartOctet3_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode.Equals(Keys.OemPeriod) || e.KeyCode.Equals(Keys.Decimal))
            {
                if (!string.IsNullOrEmpty(txtStartOctet3.TextTextBox) && txtStartOctet3.SelectionStart == txtStartOctet3.TextTextBox.Length)
                {
                    txtStartOctet4.SelectAll();
                    txtStartOctet4.Focus();
                }
            }
            else if (e.KeyCode.Equals(Keys.Left))
            {
                if (txtStartOctet3.SelectionStart == 0)
                {
                    txtStartOctet2.Focus();
                    txtStartOctet2.SelectionStart = txtStartOctet2.TextTextBox.Length;
                }
            }
            else if (e.KeyCode.Equals(Keys.Right))
            {
                if (txtStartOctet3.SelectionStart == txtStartOctet3.TextTextBox.Length)
                {
                    txtStartOctet4.Focus();
                }
            }
        }

        private void txtStartOctet4_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode.Equals(Keys.Left))
            {
                if (txtStartOctet4.SelectionStart == 0)
                {
                    txtStartOctet3.Focus();
                    txtStartOctet3.SelectionStart = txtStartOctet3.TextTextBox.Length;
                }
            }
            else if (e.KeyCode.Equals(Keys.Down) || e.KeyCode.Equals(Keys.Enter))
            {
                // Down or Enter jumps from the start address to the third end octet, skipping the
                // two mirrored read-only fields. The SelectAll after setting the caret leaves the
                // whole value selected.
                txtEndOctet3.Focus();
                txtEndOctet3.SelectionStart = txtEndOctet3.TextTextBox.Length;
                txtEndOctet3.SelectAll();
            }
        }

        private void txtEndOctet3_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode.Equals(Keys.OemPeriod) || e.KeyCode.Equals(Keys.Decimal))
            {
                if (!string.IsNullOrEmpty(txtEndOctet3.TextTextBox) && txtEndOctet3.SelectionStart == txtEndOctet3.TextTextBox.Length)
                {
                    txtEndOctet4.SelectAll();
                    txtEndOctet4.Focus();
                }
            }
            else if (e.KeyCode.Equals(Keys.Up))
            {
                // Up always returns to the fourth start octet, whatever the caret position.
                txtStartOctet4.Focus();
                txtStartOctet4.SelectionStart = txtStartOctet4.TextTextBox.Length;
            }
            else if (e.KeyCode.Equals(Keys.Right))
            {
                if (txtEndOctet3.SelectionStart == txtEndOctet3.TextTextBox.Length)
                {
                    txtEndOctet4.Focus();
                }
            }
        }

        private void txtEndOctet4_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode.Equals(Keys.Left))
            {
                if (txtEndOctet4.SelectionStart == 0)
                {
                    txtEndOctet3.Focus();
                    txtEndOctet3.SelectionStart = txtEndOctet3.TextTextBox.Length;
                }
            }
            else if (e.KeyCode.Equals(Keys.Down) || e.KeyCode.Equals(Keys.Enter))
            {
                // Down or Enter in the last end octet moves to the timeout with its text selected
                // for overwriting.
                txtTimeout.Focus();
                txtTimeout.SelectionStart = txtTimeout.TextTextBox.Length;
                txtTimeout.SelectAll();
            }
        }

        private void txtTimeout_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode.Equals(Keys.Up))
            {
                txtEndOctet4.Focus();
                txtEndOctet4.SelectionStart = txtEndOctet4.TextTextBox.Length;

            }
            else if (e.KeyCode.Equals(Keys.Enter))
            {
                // Enter in the timeout runs the same path as clicking Next. The null arguments are
                // fine because btnNext_Click does not read them.
                btnNext_Click(null, null);
            }
        }


	}
}
