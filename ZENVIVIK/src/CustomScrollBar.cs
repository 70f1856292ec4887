using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZENVIVIK
{
    /// <summary>
    /// Flat vertical scroll bar drawn over the grid's scroll column. Unlike the standard scroll
    /// bar, every value from Minimum to Maximum can be reached; LargeChange is the number of rows
    /// one page shows and sets the thumb's share of the track. Setting Value raises no Scroll
    /// event; only the user's clicks and drags do.
    /// </summary>
    public class CustomScrollBar : Control
    {
        private static readonly Brush BRUSH_TRACK = new SolidBrush(CustomDataGridView.COLOR_LINE_VERTICAL);
        private static readonly Brush BRUSH_THUMB = new SolidBrush(CustomDataGridView.COLOR_BORDER_CONTROL);

        private const int WIDTH_DEFAULT = 15;
        private const int THUMB_HEIGHT_MINIMUM = 20;

        private int minimum = 0;
        private int maximum = 0;
        private int scrollValue = 0;
        private int largeChange = 1;

        // Distance from the thumb's top to the mouse while the thumb is dragged; -1 otherwise.
        private int dragOffset = -1;

        public event ScrollEventHandler Scroll;

        public int Minimum
        {
            get { return minimum; }
            set { minimum = value; Invalidate(); }
        }

        public int Maximum
        {
            get { return maximum; }
            set { maximum = value; Invalidate(); }
        }

        public int LargeChange
        {
            get { return largeChange; }
            set { largeChange = value < 1 ? 1 : value; Invalidate(); }
        }

        public int Value
        {
            get { return scrollValue; }
            set { scrollValue = Math.Max(minimum, Math.Min(maximum, value)); Invalidate(); }
        }

        public CustomScrollBar()
        {
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.Selectable, false);
            this.DoubleBuffered = true;
            this.Width = WIDTH_DEFAULT;
        }

        /// <summary>
        /// Mono's DataGridView does not lay out its child controls by their anchors, so the bar
        /// keeps its right and bottom distances to the grid itself, as the grid's anchor asks.
        /// </summary>
        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            Control grid = Parent;
            if (grid == null) return;
            int rightGap = grid.Width - Right;
            int bottomGap = grid.Height - Bottom;
            grid.SizeChanged += (sender, args) =>
            {
                Bounds = new Rectangle(grid.Width - rightGap - Width, Top, Width, grid.Height - bottomGap - Top);
            };
        }

        /// <summary>
        /// The thumb takes LargeChange rows out of all rows, e.g. 8 of 20 rows (Maximum 12) on a
        /// 266 pixel track gives 266 * 8 / 20 = 106 pixels.
        /// </summary>
        private Rectangle getThumb()
        {
            int height = Math.Min(Height, Math.Max(THUMB_HEIGHT_MINIMUM, Height * largeChange / (maximum - minimum + largeChange)));
            int top = maximum > minimum ? (Height - height) * (scrollValue - minimum) / (maximum - minimum) : 0;
            return new Rectangle(2, top, Width - 4, height);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.FillRectangle(BRUSH_TRACK, ClientRectangle);
            e.Graphics.FillRectangle(BRUSH_THUMB, getThumb());
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left) return;
            // A press on the thumb starts a drag; a press on the track above or below it moves one
            // page that way.
            Rectangle thumb = getThumb();
            if (e.Y < thumb.Top)
            {
                scrollTo(scrollValue - largeChange, ScrollEventType.LargeDecrement);
            }
            else if (e.Y >= thumb.Bottom)
            {
                scrollTo(scrollValue + largeChange, ScrollEventType.LargeIncrement);
            }
            else
            {
                dragOffset = e.Y - thumb.Top;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            int trackSpace = Height - getThumb().Height;
            if (dragOffset >= 0 && trackSpace > 0)
            {
                // The thumb's top maps back to the nearest value, e.g. top 80 of 160 free pixels
                // with Maximum 12 gives 6.
                int top = e.Y - dragOffset;
                scrollTo(minimum + (int)Math.Round((double)top * (maximum - minimum) / trackSpace), ScrollEventType.ThumbTrack);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            dragOffset = -1;
        }

        private void scrollTo(int newValue, ScrollEventType type)
        {
            int oldValue = scrollValue;
            Value = newValue;
            if (scrollValue != oldValue && Scroll != null)
            {
                Scroll(this, new ScrollEventArgs(type, oldValue, scrollValue, ScrollOrientation.VerticalScroll));
            }
        }
    }
}
