/*
 * Paints the shared look of the custom grid cells: it fills the cell with the selection or normal
 * back color, then draws a one-pixel line along the bottom and, for every column except the first,
 * one along the left edge. The short overload supplies the default pens, and the long one takes
 * pens from the caller. The cell types here call it at the start of their Paint and then draw
 * their content on top.
 */
using System.Drawing;
using System.Windows.Forms;


namespace ZENVIVIK
{
    public abstract class CellRenderer
    {
        /// <summary>
        /// Color of the bottom line that separates rows.
        /// </summary>
        private static readonly Color COLOR_BORDER_HORIZONTAL = Color.FromArgb(214, 221, 225);
        /// <summary>
        /// Lighter color of the left line that separates columns.
        /// </summary>
        private static readonly Color COLOR_BORDER_VERTICAL = Color.FromArgb(234, 238, 240);

        /// <summary>
        /// Default pens are static, so every cell shares them and they stay alive for the whole
        /// process.
        /// </summary>
        private static readonly Pen PEN_BORDER_HORIZONTAL_DEFAULT = new Pen(new SolidBrush(COLOR_BORDER_HORIZONTAL));
        private static readonly Pen PEN_BORDER_VERTICAL_DEFAULT = new Pen(new SolidBrush(COLOR_BORDER_VERTICAL));


        public static void paintBackgroundAndBorder(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int columnIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            // Forwards to the full overload with the default row and column pens.
            paintBackgroundAndBorder(graphics, clipBounds, cellBounds, columnIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts, PEN_BORDER_HORIZONTAL_DEFAULT, PEN_BORDER_VERTICAL_DEFAULT);
        }


        /// <summary>
        /// Only graphics, cellBounds, columnIndex, cellState and cellStyle affect the drawing, and
        /// the Selected flag picks SelectionBackColor over BackColor for the fill.
        /// </summary>
        public static void paintBackgroundAndBorder(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int columnIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts, Pen horizontalBorderPen, Pen verticalBorderPen)
        {
            // background
            graphics.FillRectangle(new SolidBrush(cellState.HasFlag(DataGridViewElementStates.Selected) ? cellStyle.SelectionBackColor : cellStyle.BackColor), cellBounds);


            // border
            Point p1 = new Point(cellBounds.X, cellBounds.Y);
            // Height - 1 is the last pixel row inside the cell, for example Y = 20 and Height = 22
            // give row 41, so the line stays within the cell and the next row doesn't paint over
            // it.
            Point p2 = new Point(cellBounds.X, cellBounds.Y + cellBounds.Height - 1);
            // p3 shares p2's row and ends at the last pixel column inside the cell, so the bottom
            // line spans the full cell width.
            Point p3 = new Point(cellBounds.X + cellBounds.Width - 1, p2.Y);

            // Drawn for every cell, so each row ends with a horizontal divider.
            graphics.DrawLine(horizontalBorderPen, p2, p3);
            // The first column skips its left line, so the grid's outer left edge has no divider,
            // and each line between two columns is drawn once, by the right-hand cell.
            if (columnIndex > 0)
            {
                graphics.DrawLine(verticalBorderPen, p1, p2);
            }
        }
    }
}
