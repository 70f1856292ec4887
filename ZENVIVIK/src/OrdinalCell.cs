/*
 * A text cell that paints the shared background and borders, then draws the cell's value centered
 * both ways in the style's font and fore color.
 */
using System.Windows.Forms;
using System.Drawing;


namespace ZENVIVIK
{
    public class OrdinalCell : DataGridViewTextBoxCell
    {
        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            CellRenderer.paintBackgroundAndBorder(graphics, clipBounds, cellBounds, ColumnIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);

            // A null value becomes an empty string, so nothing shows, though the background and
            // borders are still drawn.
            string text = value != null ? value.ToString() : "";
            if (text != null)
            {
                SizeF contentSize = graphics.MeasureString(text, cellStyle.Font);
                SolidBrush textForeground = new SolidBrush(cellStyle.ForeColor);
                // Centering uses float sizes, for example a 26-pixel cell and 10-pixel text start
                // the text at X + 8; text wider than the cell starts left of the cell.
                graphics.DrawString(text,
                                    cellStyle.Font,
                                    textForeground,
                                    cellBounds.X + ((cellBounds.Width - contentSize.Width) / 2),
                                    cellBounds.Y + ((cellBounds.Height - contentSize.Height) / 2));

                // Brush is created per paint and released right after drawing.
                textForeground.Dispose();
            }
        }

    }
}
