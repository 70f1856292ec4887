/*
 * A transparent panel that draws a group-box frame with a caption. On each paint the caption is
 * measured, and a border runs at half the caption height, left from just before the caption, down,
 * along the bottom, up the right side and back to just after the caption, leaving a gap where the
 * text sits. A white line is then drawn on the last pixel row, and the caption is drawn in bold
 * 13-pixel Arial, 14 pixels from the left. Setting GroupName stores the caption and invalidates,
 * so the next paint shows it.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace ZENVIVIK
{
    public class CustomGroupBox : Panel
    {
        #region Attributes and Rules

        public String GroupName
        {
            // Starts as an empty string, so the frame is drawn with an almost closed top until a
            // name is set.
            get { return text; }
            set
            {
                this.text = value;
                Invalidate();
            }
        }

        private static readonly Font FONT_DEFAULT = new Font("Arial", 13, FontStyle.Bold, GraphicsUnit.Pixel);
        private static readonly Brush BRUSH_BLACK = new SolidBrush(Color.Black);
        private static readonly Pen PEN_BORDER = new Pen(new SolidBrush(Color.FromArgb(217, 225, 231)));


        private string text = "";

        private const int PADDING_TEXT_LEFT = 14;

        #endregion

        #region Constructors

        public CustomGroupBox()
        {
            BackColor = Color.Transparent;
        }

        #endregion

        #region Methods

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);

            SizeF textSize = pe.Graphics.MeasureString(this.GroupName, FONT_DEFAULT);
            // Vertical middle of the caption, for example a 16-pixel text height puts the top
            // border at y = 8.
            int y = Convert.ToInt32(textSize.Height / 2);
            int x1 = this.Width - 1;
            // Despite its name this is a y coordinate: the bottom frame row, one above the
            // control's last pixel row.
            int x2 = this.Height-2;
            int x3 = Convert.ToInt32(textSize.Width);

            // Polyline order matters: it starts 2 pixels before the caption and ends one pixel
            // before the caption's right end, so the top line is broken exactly under the text.
            pe.Graphics.DrawLines(PEN_BORDER, new Point[]{
                    new Point(PADDING_TEXT_LEFT - 2, y),    // before of text
                    new Point(0, y),                          // top left
                    new Point(0, x2),             // bottom left
                    new Point(x1, x2),            // bottom right
                    new Point(x1, y),                       // top right
                    new Point(PADDING_TEXT_LEFT + x3 - 1, y)// after of text
                });

            SolidBrush whiteBrush = new SolidBrush(Color.White);
            Pen whitePen = new Pen(whiteBrush);
            // Covers the last pixel row, below the frame's bottom line at Height - 2, with white.
            pe.Graphics.DrawLine(whitePen, 0, Height - 1, Width - 1, Height - 1);
            whitePen.Dispose();
            whiteBrush.Dispose();

            // Drawn last so the caption sits above any border pixels near its ends.
            pe.Graphics.DrawString(this.GroupName, FONT_DEFAULT, BRUSH_BLACK, PADDING_TEXT_LEFT, 0);
        }

        #endregion
    }

}
