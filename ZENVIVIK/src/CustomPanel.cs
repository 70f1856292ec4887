/*
 * A white, double-buffered panel that paints a one-pixel border in a gray-blue color around its
 * whole area after the base paint. Disposing the panel also disposes its components container when
 * one exists.
 */
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace ZENVIVIK
{
    public class CustomPanel : Panel
    {
        private IContainer components;
        private Color backgroundColor = Color.White;
        private Color borderColor = Color.FromArgb(167, 180, 188);

        public CustomPanel()
        {
            // UserPaint with double buffering keeps the border and background from flickering on
            // resize.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.DoubleBuffered = true;
            this.BackColor = backgroundColor;
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            SolidBrush brush = new SolidBrush(borderColor);
            Pen pen = new Pen(brush);
            // Width - 1 and Height - 1 keep the outline inside the control, since DrawRectangle
            // covers width + 1 pixels, for example Width 100 draws x 0 to 99.
            pe.Graphics.DrawRectangle(pen, 0, 0, this.Width-1, this.Height-1);
            pen.Dispose();
            brush.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit Dispose, not from a finalizer pass.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
        }
    }
}
