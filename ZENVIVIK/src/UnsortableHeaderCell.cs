/*
 * Header cells built on CustomHeaderCell with its BACKGROUND constant: a plain unsortable header,
 * a check box header that drives check cells, and a text header that draws its caption with
 * ellipsis trimming. CheckBoxHeaderCell keeps its own CheckBoxState; a left click flips it and
 * then copies the new state into every registered CheckBoxCell through their Value setters, which
 * repaint those cells but don't raise their CellStateChanged. Setting Value does the same from
 * code, while Selected only changes and repaints the header. Cells reach the header only after
 * registerCell, and unregisterAllCells empties the list.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;


namespace ZENVIVIK
{
    public class UnsortableHeaderCell : CustomHeaderCell
    {
        /// <summary>
        /// Passes the base's background constant, so each subclass here shares that background.
        /// </summary>
        public UnsortableHeaderCell()
            : base(CustomHeaderCell.BACKGROUND)
        {
        }
    }


    public class CheckBoxHeaderCell : UnsortableHeaderCell
    {
        public bool Value
        {
            get
            {
                return state.isChecked();
            }
            set
            {
                // Header state must change before notifyCells, since it copies the header's Value
                // into each cell.
                Selected = value;
                notifyCells();
            }
        }

        /// <summary>
        /// Set-only, and it updates the header alone without touching registered cells.
        /// </summary>
        public bool Selected
        {
            set
            {
                state.setChecked(value);
                if (DataGridView != null)
                {
                    DataGridView.InvalidateCell(this);
                }
            }
        }


        private List<CheckBoxCell> cellList;
        private CheckBoxState state;


        public CheckBoxHeaderCell()
        {
            this.cellList = new List<CheckBoxCell>();
            this.state = new CheckBoxState();
        }

        /// <summary>
        /// Adding the same cell twice keeps two entries; the second update is harmless because
        /// setChecked ignores an unchanged state.
        /// </summary>
        public void registerCell(CheckBoxCell cell)
        {
            this.cellList.Add(cell);
        }

        public void unregisterAllCells()
        {
            this.cellList.Clear();
        }


        protected override void doExtraDrawing(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates dataGridViewElementState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            // Centers the check icon in the header the same way CheckBoxCell does.
            int iconX = cellBounds.X + (cellBounds.Width - this.state.getImage().Width) / 2;
            int iconY = cellBounds.Y + (cellBounds.Height - this.state.getImage().Height) / 2;

            graphics.DrawImage(this.state.getImage(), iconX, iconY);
        }

        protected override void OnMouseUp(DataGridViewCellMouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button == MouseButtons.Left)
            {
                // Flips the header and then pushes the new state to every registered cell.
                this.state.nextState();
                this.notifyCells();
            }
        }


        /// <summary>
        /// Cells only change when their state differs, and each changed cell repaints itself.
        /// </summary>
        private void notifyCells()
        {
            foreach (CheckBoxCell cell in this.cellList)
            {
                cell.Value = this.Value;
            }
        }
    }


    public class TextHeaderCell : UnsortableHeaderCell
    {
        protected override void doExtraDrawing(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates dataGridViewElementState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            // Only string values are drawn; any other value leaves the header without text.
            string textContent = value as string;
            if (textContent != null)
            {
                SizeF contentSize = graphics.MeasureString(textContent, cellStyle.Font);
                StringFormat stringFormat = new StringFormat();
                stringFormat.Trimming = StringTrimming.EllipsisCharacter;
                // Box starts at the left padding and is as tall as the measured text, centered
                // vertically; width is the cell width less both paddings plus 5, for example 100 −
                // 4 − 4 + 5 = 97.
                RectangleF textBoxCell = new RectangleF(cellBounds.X + cellStyle.Padding.Left,
                                                        cellBounds.Y + (cellBounds.Height - contentSize.Height) / 2,
                                                        cellBounds.Width - cellStyle.Padding.Left - cellStyle.Padding.Right + 5,
                                                        contentSize.Height);
                SolidBrush textForeground = new SolidBrush(cellStyle.ForeColor);
                // Text longer than the box is cut with an ellipsis instead of wrapping.
                graphics.DrawString(textContent, cellStyle.Font, textForeground, textBoxCell, stringFormat);

                textForeground.Dispose();
            }
        }
    }
}
