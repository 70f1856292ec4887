/*
 * A label that paints its own text with double buffering and an optional one-pixel border in a
 * configurable color. On each paint the text is measured within MaximumSize less padding and drawn
 * at the padding offset, in a box of exactly the measured size. With no border and AutoSize off,
 * painting also resizes the control to fit the measured text plus padding, while with the border
 * on, the current size is kept and outlined. LabelSize works out that same fitted size on demand
 * through a new Graphics, without changing the control.
 */
using System.Windows.Forms;
using System.Drawing;

namespace ZENVIVIK
{
    class CustomLabel : Label
    {
        bool hasBorder;
        Color borderLabel = ColorTranslator.FromHtml("#d9e1e7");

        public bool ShowBorder
        {
            get { return hasBorder; }
            // Doesn't invalidate, so a change shows only at the next repaint, unlike BorderLabel.
            set { this.hasBorder = value; }
        }

        public Color BorderLabel
        {
            get { return this.borderLabel; }
            set { this.borderLabel = value; Invalidate(); }
        }

        public Size LabelSize
        {
            get
            {
                Size labelSize;
                using (Graphics g = CreateGraphics())
                {
                    Size maxSize = this.MaximumSize;
                    // Measuring area is the maximum size less padding, for example 200×100 with
                    // padding 3 on every side gives 194×94.
                    SizeF maxBounds = new SizeF(maxSize.Width - (Padding.Left + Padding.Right), MaximumSize.Height - (Padding.Top + Padding.Bottom));
                    SizeF textSize = g.MeasureString(Text, Font, maxBounds);
                    // Measured float sizes are truncated before padding is added back, for example
                    // 57.8 wide with padding 3 + 3 gives 63.
                    Size requestedSize = new Size((int)(textSize.Width) + Padding.Left + Padding.Right, (int)textSize.Height + Padding.Top + Padding.Bottom);
                    labelSize = requestedSize;
                }
                return labelSize;
            }
        }

        public CustomLabel()
        {
            hasBorder = false;
            this.ForeColor = Color.Black;
            this.BorderStyle = BorderStyle.None;
            this.BackColor = Color.Transparent;
            // UserPaint makes OnPaint below do all drawing, and the buffering flags avoid flicker
            // from the transparent background.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.DoubleBuffered = true;
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            Graphics g = pevent.Graphics;

            Size maxSize = this.MaximumSize;
            SizeF maxBounds = new SizeF(maxSize.Width - (Padding.Left + Padding.Right), MaximumSize.Height - (Padding.Top + Padding.Bottom));
            SizeF textSize = g.MeasureString(Text, Font, maxBounds);

            if (hasBorder)
            {
                // The rectangle is one pixel smaller than the client area because DrawRectangle
                // draws width + 1 pixels.
                g.DrawRectangle(new Pen(borderLabel), this.ClientRectangle.X, this.ClientRectangle.Y, this.ClientRectangle.Width - 1, this.ClientRectangle.Height - 1);
            }
            else if (!this.AutoSize)
            {
                // Changes the control's size while painting, so the label shrinks or grows to its
                // text on every paint when it has no border and isn't auto-sized.
                this.Width = (int)textSize.Width + Padding.Left + Padding.Right;
                this.Height = (int)textSize.Height + Padding.Top + Padding.Bottom;
            }

            RectangleF textBounds = this.ClientRectangle;
            // Shifts the text one pixel up and left of the padding edge.
            textBounds.X += Padding.Left - 1;
            textBounds.Y += Padding.Top - 1;
            // Using the measured size as the layout box keeps drawing wrapped the same way as
            // measuring.
            textBounds.Width = textSize.Width;
            textBounds.Height = textSize.Height;

            SolidBrush foregroundBrush = new SolidBrush(this.ForeColor);
            g.DrawString(this.Text, this.Font, foregroundBrush, textBounds);
            foregroundBrush.Dispose();
        }
    }
}
