/*
 * Draws the decorated combo face from image slices: a left border, a tiled middle, a right border
 * and a drop-down button at the right end. The selected text is clipped into the middle.
 * handleSizeChangedEvent fixes the size, and the constructor computes the layout offsets once from
 * that size. The mouse and focus hooks swap the button image and the border set, and setFocus
 * repaints.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using ZENVIVIK.Properties;
namespace ZENVIVIK
{
    class DecoratedLookAndFeel : ComboBoxLookAndFeel
    {
        private const int DEFAULT_TEXT_BOX_WIDTH = 150;
        private const string DEFAULT_SELECTED_TEXT = "";
        private static readonly Color DEFAULT_FORECOLOR = Color.FromArgb(145, 145, 145);
        private static readonly Brush DEFAULT_BRUSH = new SolidBrush(DEFAULT_FORECOLOR);
        private Image currentButtonImage;
        private Image currentBorderLeft;
        private Image currentBorderMid;
        private Image currentBorderRight;
        private int startOfTheRightBorder;
        private int startOfTheButton;
        private int widthOfTheMidBorder;
        
        public DecoratedLookAndFeel()
        {
            this.ForeColor = DEFAULT_FORECOLOR;
            currentButtonImage = Resources.btn_model;
            setFocus(false);//Gray border
            // Runs handleSizeChangedEvent through the SizeChanged subscription made in the base
            // constructor, so Width is final before the offsets below are taken from it.
            this.OnSizeChanged(EventArgs.Empty);
            
            // The offsets stay valid because the size never changes. For example, a 20-pixel
            // button and 4-pixel border ends give a Width of 170. The button then starts at 150,
            // the right border at 146, and the middle is 146 - 4 = 142 wide.
            startOfTheButton = this.Width - Resources.btn_model.Width;
            startOfTheRightBorder = this.startOfTheButton - Resources.model_right.Width;            
            widthOfTheMidBorder = startOfTheRightBorder - Resources.model_left.Width;
            selectedText = DEFAULT_SELECTED_TEXT;
        }
        public override void setFocus(bool focus)
        {
            if (focus)
            {
                currentBorderLeft = Resources.model_focus_left;
                currentBorderMid = Resources.model_focus_mid;
                currentBorderRight = Resources.model_focus_right;
                
            }
            else {
                currentBorderLeft = Resources.model_left;
                currentBorderMid = Resources.model_mid;
                currentBorderRight = Resources.model_right;
            }
            this.Invalidate();
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            /* DRAW BORDER RIGHT BUTTON BACKGROUND */
            e.Graphics.DrawImage(this.currentBorderLeft, 0, 0);
            /* Create a texture brush to fill the width of the select box*/
            TextureBrush borderBrush = new TextureBrush(currentBorderMid);
            e.Graphics.FillRectangle(borderBrush, currentBorderLeft.Width, 0, widthOfTheMidBorder, currentBorderMid.Height);
            borderBrush.Dispose();
            e.Graphics.DrawImage(currentBorderRight, startOfTheRightBorder, 0);
            /* Draw ico_DropDown */            
            e.Graphics.DrawImage(currentButtonImage, startOfTheButton, 0, Resources.btn_model.Width, Resources.btn_model.Height);
            
            StringFormat format = new StringFormat();
            format.Trimming = StringTrimming.EllipsisCharacter;
            // Text starts at twice the left border's width and is clipped to the middle width with
            // an ellipsis; its height is the measured text height, and the base helper centres it
            // vertically.
            RectangleF rectangleF = new RectangleF(Resources.model_left.Width * 2,
                this.getYCoordinateOfTheSelectedText(this.Font, e.Graphics),
                widthOfTheMidBorder, e.Graphics.MeasureString(selectedText, this.Font).Height);
            e.Graphics.DrawString(selectedText, this.Font, DEFAULT_BRUSH, rectangleF, format);
        }

        #region Overriding Event Handler
        protected override void handleSizeChangedEvent(Object sender, EventArgs e)
        {
            this.Height = Resources.btn_model.Height;
            // Overrides any resize: the height comes from the button image, and the width is the
            // 150-pixel text area plus the button.
            this.Width = DEFAULT_TEXT_BOX_WIDTH + Resources.btn_model.Width;
        }
        protected override void handleMouseEnteredEvent(Object sender, EventArgs e)
        {
            currentButtonImage = Resources.btn_model_hover;
            this.setFocus(true);
        }

        protected override void handleMouseLeftEvent(Object sender, EventArgs e)
        {
            currentButtonImage = Resources.btn_model;
            // Leaving restores the border that matches actual focus, so a focused face keeps its
            // focus border.
            this.setFocus(this.Focused);
        }

        protected override void handleMouseDownedEvent(Object sender, MouseEventArgs e)
        {
            // Takes focus first, so the Focused check that follows selects the focus border.
            this.Focus();
            currentButtonImage = Resources.btn_model_press;
            this.setFocus(this.Focused);
        }

        protected override void handleMouseUppedEvent(Object sender, MouseEventArgs e)
        {
            currentButtonImage = Resources.btn_model;
            this.Invalidate();
        }

        protected override void handleLostFocusEvent(Object sender, EventArgs e)
        {
            this.setFocus(this.Focused);
        }
        #endregion
    }
}
