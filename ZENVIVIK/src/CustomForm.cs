/*
 * A Windows Forms base form that paints its own background: a vertical gradient from UnderColor to
 * AboveColor, an optional inner border, and a bottom strip image shown in a child PictureBox.
 * ShowButtonPanel shows that strip and shortens the gradient by ExcessSpacing so it ends above the
 * strip. Each paint repositions the PictureBox from the current client size, and ResizeRedraw
 * makes resizing trigger that paint.
 */
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing;

namespace ZENVIVIK
{
    public class CustomForm : Form
    {
        #region Paint Event

        protected override void OnPaint(PaintEventArgs pevent)
        {
            picture.Visible = pictureVisibility;
            picture.BackgroundImage = imageButtonWrapper;
            picture.Height = imageButtonWrapper.Height;
            // The strip sits 55 pixels above the client bottom and is inset 2 pixels on each side.
            picture.Top = this.ClientRectangle.Height - 55;
            picture.Left = 2;
            picture.Width = this.ClientRectangle.Width - 4;
            // Uses the full window Height, not the client height. Example: Height 400 with the
            // panel shown and ExcessSpacing 83 gives a gradient rectangle 317 pixels tall.
            int val = ShowButtonPanel ? this.Height - ExcessSpacing : this.Height;

            /*Variables*/
            Graphics g = pevent.Graphics;
            Rectangle rect = new Rectangle(0, 0, Width, val);
            LinearGradientBrush gBrush = new LinearGradientBrush(rect, underColor, aboveColor, LinearGradientMode.Vertical);
            // The fill covers the whole client area, so below the gradient rectangle the colors
            // come from the brush's wrap mode.
            g.FillRectangle(gBrush, ClientRectangle);

            gBrush.Dispose();

            if (ShowInsideFormBorder)
            {
                /*Border*/
                Pen borderBrush = new Pen(BorderColor);
                // Inset 1 pixel from the left and 2 from the top, with width and height shrunk to
                // match.
                g.DrawRectangle(borderBrush, 1, 2, ClientRectangle.Width - 3, ClientRectangle.Height - 4);
                borderBrush.Dispose();
            }
            // Called after the custom drawing, so Paint event handlers draw on top of the gradient
            // and border.
            base.OnPaint(pevent);
        }
        #endregion

        #region Public Declarations
        private PictureBox picture = new PictureBox();
        private Color underColor = ColorTranslator.FromHtml("#ffffff");
        private Color aboveColor = ColorTranslator.FromHtml("#e5e9ed");
        private Color borderColor;
        private bool pictureVisibility = false;
        private int excessSpacing = 0;
        private Image imageButtonWrapper = Properties.Resources.bg_btn_wrap;
        private bool showInsideFormBorder = false;
        public bool ShowButtonPanel
        {
            get { return pictureVisibility; }
            // Invalidate forces a repaint so the strip appears or hides at once.
            set { pictureVisibility = value; Invalidate(); }
        }
        public Image ImageButtonWrapper
        {
            get { return imageButtonWrapper; }
            set { imageButtonWrapper = value; Invalidate(); }
        }
        public Color AboveColor
        {

            get { return aboveColor; }
            // No Invalidate here, so a new color shows only on the next repaint. The same holds
            // for the other setters without it.
            set { aboveColor = value; }
        }


        public Color UnderColor
        {
            get { return underColor; }
            set { underColor = value; }
        }

        /* Border color */
        public Color BorderColor
        {
            get { return borderColor; }
            set { borderColor = value; }
        }

        /* Excess Spacing */
        public int ExcessSpacing
        {
            get { return excessSpacing; }
            set { excessSpacing = value; }
        }

        /* Show Inside Border */
        public bool ShowInsideFormBorder
        {
            get { return showInsideFormBorder; }
            set { showInsideFormBorder = value; }
        }
        #endregion

        #region Default Font settings
        private const string DEFAULT_FONT_NAME = "Arial";
        private const int DEFAULT_FONT_SIZE = 12;
        #endregion

        #region Default
        public CustomForm()
        {
            // Scaling is off and the font is sized in pixels, so layout stays fixed regardless of
            // system font or DPI settings.
            AutoScaleMode = AutoScaleMode.None;
            Font = new Font(DEFAULT_FONT_NAME, DEFAULT_FONT_SIZE, GraphicsUnit.Pixel);
            SetStyle(ControlStyles.ResizeRedraw, true);


            MinimizeBox = false;
            MaximizeBox = false;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;

            BorderColor = Color.Black;
            ExcessSpacing = 83;
            ShowInsideFormBorder = true;

            // The PictureBox must be in Controls for the strip to show.
            this.Controls.Add(picture);

        }
        #endregion

    }
}
