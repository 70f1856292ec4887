/*
 * Draws the plain combo face with GDI+ primitives: a background fill, a one-pixel border, a
 * drop-down icon near the right edge and the selected text on the left. Border and background
 * colours live in two fields changed by Enabled, setFocus and the mouse and focus hooks, each
 * change followed by a repaint. The face reports itself resizable, so the owning combo box
 * stretches it to the panel's size.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using ZENVIVIK.Properties;
namespace ZENVIVIK
{
    class PlainLookAndFeel : ComboBoxLookAndFeel
    {
        #region Constant

        private static readonly Color COLOR_BORDER_NORMAL = Color.FromArgb(167, 180, 188);
        private static readonly Color COLOR_BORDER_FOCUS = Color.FromArgb(126, 180, 234);
        private static readonly Color COLOR_BORDER_DISABLE = Color.FromArgb(207, 216, 222);
        private static readonly Color COLOR_BACKGROUND = Color.FromArgb(255, 255, 255);
        private static readonly Color COLOR_BACKGROUND_DISABLE = Color.FromArgb(237, 240, 243);
        private static readonly Color COLOR_TEXT = Color.FromArgb(94, 94, 94);

        private const int DEFAULT_HEIGHT = 24;
        #endregion

        #region Properties
        private Color currentBorderColor;
        private Color currentBackgroundColor;

        /// <summary>
        /// Picks the colour pair from the new value, replacing any focus border; the owning combo
        /// box's Enabled setter reaches this override.
        /// </summary>
        public override bool Enabled
        {
            get
            {
                return base.Enabled;
            }
            set
            {
                base.Enabled = value;
                if (value)
                {
                    currentBorderColor = COLOR_BORDER_NORMAL;
                    currentBackgroundColor = COLOR_BACKGROUND;
                }
                else
                {
                    currentBorderColor = COLOR_BORDER_DISABLE;
                    currentBackgroundColor = COLOR_BACKGROUND_DISABLE;
                }
                this.Invalidate();
            }
        }
        #endregion
        public PlainLookAndFeel()
        {
            currentBackgroundColor = COLOR_BACKGROUND;
            currentBorderColor = COLOR_BORDER_NORMAL;
            this.ForeColor = COLOR_TEXT;
            this.Height = DEFAULT_HEIGHT;
        }

        public override bool isResizable()
        {
            return true;
        }
        public override void setFocus(bool focus)
        {
            this.currentBorderColor = focus ? COLOR_BORDER_FOCUS : COLOR_BORDER_NORMAL;
            this.Invalidate();
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(currentBackgroundColor);
            SolidBrush brush = new SolidBrush(this.currentBorderColor);
            Pen pen = new Pen(brush);
            // DrawRectangle covers one pixel more than the given width and height, so subtracting
            // 1 keeps the right and bottom lines inside the control.
            e.Graphics.DrawRectangle(pen, 0, 0, this.Width - 1, this.Height - 1);
            pen.Dispose();
            /* DRAW DROP DOWN ICO */
            int top = (this.Height - Resources.ico_sort_down.Height) / 2;

            // Places the icon so its right margin equals the margin that would centre it in a
            // square of side Height. For example, Height 24 and an 8-pixel icon give (24 - 8) / 2
            // + 8 = 16, so the icon is drawn at Width - 16.
            int left =  (this.Height - Resources.ico_sort_down.Width) / 2;
            left += Resources.ico_sort_down.Width;
            left = this.Width - left;
            
            e.Graphics.DrawImage(Resources.ico_sort_down, left, top,
                Resources.ico_sort_down.Width, Resources.ico_sort_down.Height);
            
            /* DRAW TEXT */
            StringFormat format = new StringFormat();
            format.Trimming = StringTrimming.EllipsisCharacter;
            // Text starts 3 pixels in and is Width - Height / 2 - 5 wide, trimmed with an
            // ellipsis; with Width 150 and Height 24 that is 133 pixels.
            RectangleF ractangleF = new RectangleF(3, this.getYCoordinateOfTheSelectedText(this.Font, e.Graphics),
                this.Width - this.Height / 2 - 5, e.Graphics.MeasureString(this.selectedText, this.Font).Height);
            brush = new SolidBrush(this.ForeColor);
            e.Graphics.DrawString(this.selectedText, this.Font, brush, ractangleF, format);
            brush.Dispose();
        }
        #region Overriding Event Handler
        protected override void handleMouseEnteredEvent(Object sender, EventArgs e)
        {
            this.currentBorderColor = COLOR_BORDER_FOCUS;
            this.Invalidate();
        }

        protected override void handleMouseLeftEvent(Object sender, EventArgs e)
        {
            // While the face holds focus, the focus border stays after the pointer leaves.
            if (!this.Focused)
            {
                this.currentBorderColor = COLOR_BORDER_NORMAL;
                this.Invalidate();
            }
        }

        protected override void handleMouseDownedEvent(Object sender, MouseEventArgs e)
        {
            // Takes focus so that the lost-focus hook later restores the normal border.
            this.Focus();
            this.currentBorderColor = COLOR_BORDER_FOCUS;
            this.Invalidate();
        }

        protected override void handleLostFocusEvent(Object sender, EventArgs e)
        {
            this.currentBorderColor = COLOR_BORDER_NORMAL;
            this.Invalidate();
        }

        #endregion
    }
}
