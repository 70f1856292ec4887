/*
 * A text cell that paints the shared background and borders, then left-aligned, vertically
 * centered text. It can be bound to one CheckBoxCell so that a left click on the text also toggles
 * that box. The toggle goes through the check cell's Value setter, which repaints the check cell;
 * then this cell repaints itself and asks the check cell to raise CellStateChanged, so listeners
 * see the same event as a direct click on the box.
 */
using System.Windows.Forms;
using System.Drawing;



namespace ZENVIVIK
{
    public class TextBoxCell : DataGridViewTextBoxCell
    {
        private CheckBoxCell chkBox;

        /// <summary>
        /// Only the first binding is kept; later calls are ignored while a cell is bound.
        /// </summary>
        public void bindChkCell(CheckBoxCell cell)
        {
            if (chkBox == null)
            {
                chkBox = cell;
            }
        }


        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            CellRenderer.paintBackgroundAndBorder(graphics, clipBounds, cellBounds, ColumnIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);

            // A null value draws as an empty string over the painted background.
            string text = value != null ? value.ToString() : "";
            if (text != null)
            {
                SizeF contentSize = graphics.MeasureString(text, cellStyle.Font);
                SolidBrush textForeground = new SolidBrush(cellStyle.ForeColor);
                // Text starts at the style's left padding and is centered vertically by its
                // measured height.
                graphics.DrawString(text, cellStyle.Font, textForeground, cellBounds.X + cellStyle.Padding.Left, cellBounds.Y + (cellBounds.Height - contentSize.Height) / 2);

                textForeground.Dispose();
            }
        }


        protected override void OnMouseUp(DataGridViewCellMouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button == MouseButtons.Left)
            {
                // Without a bound check cell a click has no effect beyond the base handling.
                if (chkBox != null)
                {
                    nextState();
                    notifyChanged(e);
                }
            }
        }

        private void nextState()
        {
            if (chkBox != null)
            {
                // Reads and writes the bool Value, so the check cell repaints itself.
                bool state = chkBox.Value;
                chkBox.Value = !state;
            }
        }

        /// <summary>
        /// invalidate and let the bound check cell raise its CellStateChanged
        /// </summary>
        /// <param name="e"></param>
        private void notifyChanged(DataGridViewCellMouseEventArgs e)
        {
            // Repaints this cell first, then lets the check cell raise its event with this click's
            // arguments.
            if (DataGridView != null)
            {
                DataGridView.InvalidateCell(this);
            }
            if (chkBox != null)
            {
                chkBox.updateStated(e);
            }
        }
    }
}
