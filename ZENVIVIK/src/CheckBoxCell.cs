/*
 * A grid cell that shows a two-state check box image centered in the cell and flips it when the
 * left mouse button is released over it. The on/off state lives in a private CheckBoxState, and
 * the Value property reads it, sets it and asks the grid to repaint the cell. CellStateChanged is
 * raised after each click toggle and whenever updateStated is called, which TextBoxCell does after
 * toggling a bound check cell.
 */
using System.Windows.Forms;
using System.Drawing;


namespace ZENVIVIK
{
    public class CheckBoxCell : CustomDrawingCell
    {
        public event DataGridViewCellMouseEventHandler CellStateChanged;


        /// <summary>
        /// Each cell instance owns its own state object, which starts unchecked.
        /// </summary>
        private CheckBoxState state;


        public CheckBoxCell()
        {
            this.state = new CheckBoxState();
        }


        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates elementState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            CellRenderer.paintBackgroundAndBorder(graphics, clipBounds, cellBounds, ColumnIndex, elementState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);

            // Centers the icon, for example a 32-pixel cell and a 16-pixel image give X + 8;
            // integer division drops a leftover odd pixel.
            int iconX = cellBounds.X + (cellBounds.Width - this.state.getImage().Width) / 2;
            int iconY = cellBounds.Y + (cellBounds.Height - this.state.getImage().Height) / 2;

            graphics.DrawImage(this.state.getImage(), iconX, iconY);
        }

        /// <summary>
        /// Only a left-button release toggles, and the state changes before listeners are told, so
        /// handlers read the new Value.
        /// </summary>
        protected override void OnMouseUp(DataGridViewCellMouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button == MouseButtons.Left)
            {
                this.state.nextState();
                if (CellStateChanged != null)
                {
                    this.CellStateChanged(this, e);
                }
            }
        }

        /// <summary>
        /// Raises CellStateChanged without touching the state, for callers that already changed
        /// Value.
        /// </summary>
        public void updateStated(DataGridViewCellMouseEventArgs e)
        {
            if (this.CellStateChanged != null)
            {
                this.CellStateChanged(this, e);
            }
        }

        /// <summary>
        /// This bool property hides the base cell's object Value, so it reads the check state
        /// rather than the value the grid stores; setting it doesn't raise CellStateChanged.
        /// </summary>
        public bool Value
        {
            get
            {
                return this.state.isChecked();
            }
            set
            {
                this.state.setChecked(value);
                // A cell not yet in a grid only stores the new state.
                if (DataGridView != null)
                {
                    DataGridView.InvalidateCell(this);
                }
            }
        }
    }
}
