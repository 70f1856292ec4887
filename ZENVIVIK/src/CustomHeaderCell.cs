/*
 * Abstract base for the grid's column header cells: it paints a tiled background image, a bottom
 * border and, for every column but the first, a left border, then hands over to an overridable
 * hook for subclass drawing. Subclasses change the look by swapping the protected background
 * image, which Paint reads on each repaint. Mouse-down on the cell is re-raised as a public
 * MouseDown event with the cell as sender, so the owning grid can react to a click on one header.
 */
using System.Windows.Forms;
using System.Drawing;
using ZENVIVIK.Properties;

namespace ZENVIVIK
{
    /**
 * Custom header cell class for custom data grid view.
 **/
    public abstract class CustomHeaderCell : DataGridViewColumnHeaderCell
    {
        /// <summary>
        /// Shared header images; subclasses assign one of these to the background field to show
        /// normal, hover, pressed or active states.
        /// </summary>
        protected static readonly Image BACKGROUND = Resources.thead;
        protected static readonly Image BACKGROUND_HOVER = Resources.thead_hover;
        protected static readonly Image BACKGROUND_PRESS = Resources.thead_press;
        protected static readonly Image BACKGROUND_ACTIVE = Resources.thead_active;
        protected static readonly Color COLOR_BORDER_DEFAULT = Color.FromArgb(192, 200, 206);
        /// <summary>
        /// Current image used by Paint; replacing it takes effect on the next repaint.
        /// </summary>
        protected Image background;
        protected Pen borderPen;


        /// <summary>
        /// Raised from OnMouseDown after the base handling, with this cell as sender, so listeners
        /// can tell which header was pressed.
        /// </summary>
        public event DataGridViewCellMouseEventHandler MouseDown;


        public CustomHeaderCell(Image background)
            : base()
        {
            this.background = background;
            this.borderPen = new Pen(new SolidBrush(COLOR_BORDER_DEFAULT));
        }


        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds,
                int rowIndex, DataGridViewElementStates dataGridViewElementState, object value,
                object formattedValue, string errorText, DataGridViewCellStyle cellStyle,
                DataGridViewAdvancedBorderStyle advancedBorderStyle,
                DataGridViewPaintParts paintParts)
        {
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, dataGridViewElementState, value,
                formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);

            TextureBrush backgroundBrush = new TextureBrush(background);
            // When the grid draws a border, the texture origin is shifted by one pixel so the
            // tiles line up with the area inside that border.
            if (DataGridView != null && DataGridView.BorderStyle != BorderStyle.None)
                backgroundBrush.TranslateTransform(1, 1);
            // The fill height is the image's height, not the cell's, so a taller cell is only
            // covered up to the image height.
            graphics.FillRectangle(backgroundBrush,
                cellBounds.X, cellBounds.Y, cellBounds.Width, background.Height);


            Point topLeft = new Point(cellBounds.X, cellBounds.Y);
            Point bottomLeft = new Point(cellBounds.X, cellBounds.Y + cellBounds.Height - 1);
            Point bottomRight = new Point(cellBounds.X + cellBounds.Width - 1, bottomLeft.Y);
            graphics.DrawLine(borderPen, bottomLeft, bottomRight);
            // The first column gets no left line because its left edge meets the grid's own
            // border.
            if (ColumnIndex > 0)
            {
                graphics.DrawLine(borderPen, topLeft, bottomLeft);
            }

            // Runs after the background and borders, so subclass drawing appears on top of them.
            doExtraDrawing(graphics, clipBounds, cellBounds,
                rowIndex, dataGridViewElementState, value,
                formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
        }


        /// <summary>
        /// Empty by default; a subclass overrides it to draw text or icons.
        /// </summary>
        protected virtual void doExtraDrawing(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds,
                int rowIndex, DataGridViewElementStates dataGridViewElementState, object value,
                object formattedValue, string errorText, DataGridViewCellStyle cellStyle,
                DataGridViewAdvancedBorderStyle advancedBorderStyle,
                DataGridViewPaintParts paintParts)
        {
        }

        protected override void OnMouseDown(DataGridViewCellMouseEventArgs e)
        {
            base.OnMouseDown(e);
            // The null check skips raising when nothing has subscribed.
            if (MouseDown != null)
            {
                MouseDown(this, e);
            }
        }





    }
}
