/*
 * Shows a centered warning panel with a title and up to three hint rows, each a label followed by
 * an icon button, and lets the host subscribe to the buttons' clicks through three events. The
 * constructor fills in text from the shared Resource instance, colors the labels and works out
 * three row slots that share one left edge. show() picks which rows appear from a hint value for
 * the selected model and current tab, moves visible rows into the top slots, then lays out the
 * buttons and shows the control. Layout is redone on every paint: when the panel is too short for
 * the last slot, labels are hidden, buttons form one centered row and tooltips carry the text
 * instead.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Resources;
using System.Xml.XPath;
using System.Windows.Forms;

using ZENVIVIK.Properties;

namespace ZENVIVIK
{
	public partial class CustomNoProfilePanel : System.Windows.Forms.UserControl
	{
        #region Parameters
        /// <summary>
        /// Applied over the designer's black text in the constructor: the title gets this darker
        /// color, the hint lines get the lighter body color below.
        /// </summary>
        private Color titleTextColor = Color.FromArgb(74, 87, 111);
        private Color bodyTextColor = Color.FromArgb(162, 167, 177);

        /// <summary>
        /// Backing delegates for the three public click events; the button Click handlers invoke
        /// them and they stay null until someone subscribes.
        /// </summary>
        private EventHandler _eventClickAPList;
        private EventHandler _eventClickCreate;
        private EventHandler _eventClickOpen;

        /// <summary>
        /// Row slots filled in by the constructor: all share the same X and keep the designer Y of
        /// the second, third and fourth lines (275, 309, 343). show() moves the visible rows into
        /// these slots top-down so no empty gap is left.
        /// </summary>
        private Point firstLocation;
        private Point secondLocation;
        private Point thirdLocation;
        #endregion

        private PrivateFontCollection priFontCollect = new PrivateFontCollection();
        #region Constructor
        public CustomNoProfilePanel()
		{
            // Set before InitializeComponent so the fixed pixel positions from the designer are
            // not rescaled.
            this.AutoScaleMode = AutoScaleMode.None;

			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

            // This code turns on double buffer. Clears up flickering.

            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.DoubleBuffered = true;

            // Colors are set whether or not the resources are loaded, so labels look right even
            // when their text stays empty.
            lblTitle.ForeColor = titleTextColor;
            lblFirstLine.ForeColor = bodyTextColor;
            lblSecondLine.ForeColor = bodyTextColor;
            lblThirdLine.ForeColor = bodyTextColor;
            lblFourthLine.ForeColor = bodyTextColor;
            // Without an initialized Resource the labels keep the designer's empty text and the
            // buttons get no tooltips, so the later centering works with whatever size LabelSize
            // reports for empty labels.
            if (Resource.hasBeenInitialized())
            {
                Resource res = Resource.getInstance();

                lblFourthLine.Text = res.getMsg("IDS_MAINSCREEN_NOPROFILE_LBL_FOURTHLINE", "");

                lblThirdLine.Text = res.getMsg("IDS_MAINSCREEN_NOPROFILE_LBL_THIRDLINE", "");

                lblSecondLine.Text = res.getMsg("IDS_MAINSCREEN_NOPROFILE_LBL_SECONDLINE", "");

                lblFirstLine.Text = res.getMsg("IDS_MAINSCREEN_NOPROFILE_LBL_FIRSTLINE", "");

                lblTitle.Text = res.getMsg("IDS_MAINSCREEN_NOPROFILE_LBL_TITLE", "");

                // Each tooltip repeats the text of the label in its button's row; the tooltips
                // only become active in the compact layout of _drawButtons, where those labels are
                // hidden.
                toolTipAPlist.SetToolTip(btnAPList, lblSecondLine.Text);
                toolTipCreate.SetToolTip(btnCreate, lblThirdLine.Text);
                toolTipOpenFile.SetToolTip(btnOpen, lblFourthLine.Text);
            }

            // Centers against this.Width, which InitializeComponent has just set to 832, so a
            // title 300 wide lands at X = (832 - 300) / 2 = 266.
            lblTitle.Location = new Point((this.Width - lblTitle.LabelSize.Width) / 2, lblTitle.Location.Y);
            lblFirstLine.Location = new Point((this.Width - lblFirstLine.LabelSize.Width) / 2, lblFirstLine.Location.Y);

            // Rows two to four are aligned as one block: the widest label-plus-button pair decides
            // the shared left edge. For pairs of 300+38, 350+24 and 280+30 the widest is 374, so
            // alignX = (832 - 374) / 2 = 229.
            int allLineWidth = lblSecondLine.LabelSize.Width + btnAPList.Width;
            allLineWidth = allLineWidth < lblThirdLine.LabelSize.Width + btnCreate.Width ? lblThirdLine.LabelSize.Width + btnCreate.Width : allLineWidth;
            allLineWidth = allLineWidth < lblFourthLine.LabelSize.Width + btnOpen.Width ? lblFourthLine.LabelSize.Width + btnOpen.Width : allLineWidth;
            int alignX = (this.Width - allLineWidth) / 2;
            firstLocation = new Point(alignX, lblSecondLine.Location.Y);
            secondLocation = new Point(alignX, lblThirdLine.Location.Y);
            thirdLocation = new Point(alignX, lblFourthLine.Location.Y);
        }
        #endregion

        public event EventHandler ClickAPList
        {
            // Lock-free subscribe: combine into a snapshot of the current delegate and store it
            // only if the field still holds that snapshot; if another thread changed it in
            // between, CompareExchange returns the new value and the loop retries with it.
            add
            {
                System.EventHandler eventHandler = _eventClickAPList;
                System.EventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    System.EventHandler value2 = (System.EventHandler)System.Delegate.Combine(eventHandler2, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange<System.EventHandler>(ref _eventClickAPList, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
            // Same retry loop for unsubscribing; Delegate.Remove leaves the list unchanged if the
            // handler was never added, and yields null once the last handler is gone.
            remove
            {
                System.EventHandler eventHandler = _eventClickAPList;
                System.EventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    System.EventHandler value2 = (System.EventHandler)System.Delegate.Remove(eventHandler2, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref _eventClickAPList, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
        }
        public event EventHandler ClickCreate
        {
            add
            {
                System.EventHandler eventHandler = _eventClickCreate;
                System.EventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    System.EventHandler value2 = (System.EventHandler)System.Delegate.Combine(eventHandler2, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange<System.EventHandler>(ref _eventClickCreate, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
            remove
            {
                System.EventHandler eventHandler = _eventClickCreate;
                System.EventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    System.EventHandler value2 = (System.EventHandler)System.Delegate.Remove(eventHandler2, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref _eventClickCreate, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
        }
        public event EventHandler ClickOpen
        {
            add
            {
                System.EventHandler eventHandler = _eventClickOpen;
                System.EventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    System.EventHandler value2 = (System.EventHandler)System.Delegate.Combine(eventHandler2, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange<System.EventHandler>(ref _eventClickOpen, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
            remove
            {
                System.EventHandler eventHandler = _eventClickOpen;
                System.EventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    System.EventHandler value2 = (System.EventHandler)System.Delegate.Remove(eventHandler2, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref _eventClickOpen, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
        }

        /// <summary>
        /// Hover swaps in the highlighted icon and MouseLeave puts the normal one back; the same
        /// pair exists for the other two buttons.
        /// </summary>
        private void btnAPList_MouseEnter(Object sender, EventArgs e)
        {
            btnAPList.BackgroundImage = Resources.btn_icon_aplist_hover;
        }
        private void btnAPList_MouseLeave(Object sender, EventArgs e)
        {
            btnAPList.BackgroundImage = Resources.btn_icon_aplist;
        }
        /// <summary>
        /// Forwards the button's own sender and args, so subscribers receive the button, not this
        /// panel, as sender.
        /// </summary>
        private void btnAPList_Click(Object sender, EventArgs e)
        {
            if (_eventClickAPList != null)
            {
                _eventClickAPList(sender, e);
            }	
        }
        private void btnCreate_MouseEnter(Object sender, EventArgs e)
        {
            btnCreate.BackgroundImage = Resources.btn_icon_create_hover;
        }
        private void btnCreate_MouseLeave(Object sender, EventArgs e)
        {
            btnCreate.BackgroundImage = Resources.btn_icon_create;
        }
        private void btnCreate_Click(Object sender, EventArgs e)
        {
            if (_eventClickCreate != null)
            {
                _eventClickCreate(sender, e);
            }
        }
        private void btnOpen_MouseEnter(Object sender, EventArgs e)
        {
            btnOpen.BackgroundImage = Resources.btn_icon_open_hover;
        }
        private void btnOpen_MouseLeave(Object sender, EventArgs e)
        {
            btnOpen.BackgroundImage = Resources.btn_icon_open;
        }
        private void btnOpen_Click(Object sender, EventArgs e)
        {
            if (_eventClickOpen != null)
            {
                _eventClickOpen(sender, e);
            }
        }

        /// <summary>
        /// Chooses rows by a hint value, then lays out buttons and makes the control visible. Row
        /// labels set here may be overridden by _drawButtons, which ties label visibility to button
        /// visibility.
        /// </summary>
        public void show()
        {
            Resource res = Resource.getInstance();
            // Tab indexes 0 to 4 map in reverse to 4 to 0; any other tab leaves -1, which is still
            // passed to getHintValue.
            int checkType = -1;
            switch (CustomTabControl.CurrentTabIndex)
            {
                case 0:
                    checkType = 4;
                    break;
                case 1:
                    checkType = 3;
                    break;
                case 2:
                    checkType = 2;
                    break;
                case 3:
                    checkType = 1;
                    break;
                case 4:
                    checkType = 0;
                    break;
            }
            // Reset every call so a previous case 0 does not leave the first line hidden; only
            // case 0 hides it again.
            lblFirstLine.Visible = true;
            // The case values read as bit sets: 1 shows the access-point row, 2 the create row, 4
            // the open row, and sums combine them (3 = 1 + 2, 5 = 1 + 4, 6 = 2 + 4). Any value not
            // listed, including 7, falls to default and shows all three rows.
            switch (res.getHintValue(res.SelectedModel, checkType))
            {
                case 0:
                    {
                        lblFirstLine.Visible = false;
                        lblSecondLine.Visible = false;
                        btnAPList.Visible = false;
                        lblThirdLine.Visible = false;
                        btnCreate.Visible = false;
                        lblFourthLine.Visible = false;
                        btnOpen.Visible = false;
                        // Hidden rows still get a slot because _drawButtons tests lblFourthLine's
                        // position to decide between layouts.
                        lblSecondLine.Location = firstLocation;
                        lblThirdLine.Location = secondLocation;
                        lblFourthLine.Location = thirdLocation;
                        break;
                    }
                case 1:
                    {
                        lblSecondLine.Visible = true;
                        btnAPList.Visible = true;
                        lblThirdLine.Visible = false;
                        btnCreate.Visible = false;
                        lblFourthLine.Visible = false;
                        btnOpen.Visible = false;
                        lblSecondLine.Location = firstLocation;
                        lblThirdLine.Location = secondLocation;
                        lblFourthLine.Location = thirdLocation;
                        break;
                    }
                case 2:
                    {
                        lblSecondLine.Visible = false;
                        btnAPList.Visible = false;
                        lblThirdLine.Visible = true;
                        btnCreate.Visible = true;
                        lblFourthLine.Visible = false;
                        btnOpen.Visible = false;
                        lblSecondLine.Location = secondLocation;
                        lblThirdLine.Location = firstLocation;
                        lblFourthLine.Location = thirdLocation;
                        break;
                    }
                case 3:
                    {
                        lblSecondLine.Visible = true;
                        btnAPList.Visible = true;
                        lblThirdLine.Visible = true;
                        btnCreate.Visible = true;
                        lblFourthLine.Visible = false;
                        btnOpen.Visible = false;
                        lblSecondLine.Location = firstLocation;
                        lblThirdLine.Location = secondLocation;
                        lblFourthLine.Location = thirdLocation;
                        break;
                    }
                case 4:
                    {
                        lblSecondLine.Visible = false;
                        btnAPList.Visible = false;
                        lblThirdLine.Visible = false;
                        btnCreate.Visible = false;
                        lblFourthLine.Visible = true;
                        btnOpen.Visible = true;
                        // With only the open row visible it moves to the top slot, and the hidden
                        // rows take the lower two.
                        lblSecondLine.Location = secondLocation;
                        lblThirdLine.Location = thirdLocation;
                        lblFourthLine.Location = firstLocation;
                        break;
                    }
                case 5:
                    {
                        lblSecondLine.Visible = true;
                        btnAPList.Visible = true;
                        lblThirdLine.Visible = false;
                        btnCreate.Visible = false;
                        lblFourthLine.Visible = true;
                        btnOpen.Visible = true;
                        lblSecondLine.Location = firstLocation;
                        lblThirdLine.Location = thirdLocation;
                        lblFourthLine.Location = secondLocation;
                        break;
                    }
                case 6:
                    {
                        lblSecondLine.Visible = false;
                        btnAPList.Visible = false;
                        lblThirdLine.Visible = true;
                        btnCreate.Visible = true;
                        lblFourthLine.Visible = true;
                        btnOpen.Visible = true;
                        lblSecondLine.Location = thirdLocation;
                        lblThirdLine.Location = firstLocation;
                        lblFourthLine.Location = secondLocation;
                        break;
                    }
                default:
                    {
                        lblSecondLine.Visible = true;
                        btnAPList.Visible = true;
                        lblThirdLine.Visible = true;
                        btnCreate.Visible = true;
                        lblFourthLine.Visible = true;
                        btnOpen.Visible = true;
                        lblSecondLine.Location = firstLocation;
                        lblThirdLine.Location = secondLocation;
                        lblFourthLine.Location = thirdLocation;
                        break;
                    }
            }
            _drawButtons();
            Show();
        }

        /// <summary>
        /// Relaying out on every paint makes the control switch between the row and compact layouts
        /// as its size changes.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            _drawButtons();
            base.OnPaint(e);
        }

        /// <summary>
        /// Places the buttons in one of two layouts, chosen by whether the bottom of lblFourthLine,
        /// at whichever slot it currently holds, fits inside pnlShow.
        /// </summary>
        private void _drawButtons()
        {
            // Compact layout: labels two to four are hidden, tooltips are turned on, and visible
            // buttons are placed in one row under the first line with 20-pixel gaps, the total
            // counting a trailing gap after each button.
            if (pnlShow.Height < lblFourthLine.Location.Y + lblFourthLine.LabelSize.Height)
            {
                lblSecondLine.Visible = false;
                lblThirdLine.Visible = false;
                lblFourthLine.Visible = false;
                toolTipAPlist.Active = true;
                toolTipCreate.Active = true;
                toolTipOpenFile.Active = true;
                int btnWidth = 0;
                btnWidth = btnAPList.Visible ? btnAPList.Width + 20 : 0;
                btnWidth = btnCreate.Visible ? btnWidth + btnCreate.Width + 20 : btnWidth;
                btnWidth = btnOpen.Visible ? btnWidth + btnOpen.Width + 20 : btnWidth;
                // With all three buttons visible, btnWidth = 38+20 + 24+20 + 30+20 = 152, so
                // alignX = (824 - 152) / 2 = 336.
                int alignX = (pnlShow.Width - btnWidth) / 2;

                // Twelve pixels below the first line; with a label height of 20 that is 229 + 20 +
                // 12 = 261, raised by 10 if a button 30 high would overflow the panel.
                int lineY = lblFirstLine.Location.Y + lblFirstLine.LabelSize.Height + 12;
                lineY = lineY + btnAPList.Height > pnlShow.Height ? lineY - 10 : lineY;
                btnAPList.Location = new Point(alignX, lineY);
                // A hidden button passes its position on, so the next visible button starts where
                // the hidden one would have been, keeping the row contiguous.
                btnCreate.Location = btnAPList.Visible ? new Point(btnAPList.Location.X + btnAPList.Width + 20, lineY) : btnAPList.Location;
                btnOpen.Location = btnCreate.Visible ? new Point(btnCreate.Location.X + btnCreate.Width + 20, lineY) : btnCreate.Location;
            }
            else
            {
                // Row layout: each label shows only when its button does, tooltips are off because
                // the text is visible, and each button sits just right of its label's text, lifted
                // 6 pixels (8 for the open button) to line up with it.
                lblSecondLine.Visible = btnAPList.Visible;
                lblThirdLine.Visible = btnCreate.Visible;
                lblFourthLine.Visible = btnOpen.Visible;
                toolTipAPlist.Active = false;
                toolTipCreate.Active = false;
                toolTipOpenFile.Active = false;
                btnAPList.Location = new Point(lblSecondLine.Location.X + lblSecondLine.LabelSize.Width, lblSecondLine.Location.Y - 6);
                btnCreate.Location = new Point(lblThirdLine.Location.X + lblThirdLine.LabelSize.Width, lblThirdLine.Location.Y - 6);
                btnOpen.Location = new Point(lblFourthLine.Location.X + lblFourthLine.LabelSize.Width, lblFourthLine.Location.Y - 8);
            }
        }
	}
}
