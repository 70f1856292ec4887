/*
 * A cell that paints only a white rectangle over its bounds, with no shared borders and no value,
 * so its column shows as blank white space.
 */
using System.Windows.Forms;
using System.Drawing;

namespace ZENVIVIK
{
    public class ScrollCell : CustomDrawingCell
    {
        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates elementState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            graphics.FillRectangle(new SolidBrush(Color.White), cellBounds);
        }
    }
}
