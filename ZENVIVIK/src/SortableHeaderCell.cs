/*
 * A header cell that shows whether its column is sorted: a right-aligned icon shows descending,
 * ascending or unsorted, and the background changes with hover, press and sorted state. On
 * mouse-up it reads the grid's SortOrder into iconIndex and then recomputes the background.
 * resetSortState returns the cell to unsorted, and the grid calls it on the other headers when one
 * is pressed, so only one header at a time shows a sort icon.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace ZENVIVIK
{
    /**
 * Custom header cell class that is capable of representing sorted state to user.
 **/
    public class SortableHeaderCell : CustomHeaderCell
    {
        /// <summary>
        /// Ordered so the SORT_* constants below index it directly.
        /// </summary>
        private static readonly Image[] SORT_ICON = new Image[] {
            Properties.Resources.ico_sort_down,
            Properties.Resources.ico_sort_up,
            Properties.Resources.ico_sort
        };
        private const int SORT_DECENDING = 0;
        private const int SORT_ASCENDING = 1;
        private const int SORT_NONE = 2;
        private const int PADDING_RIGHT = 10;
        private const int ICON_INDEX_DEFAULT = SORT_NONE;
        /// <summary>
        /// Chooses both the drawn icon and, in OnMouseLeave, whether the plain or active background
        /// is used.
        /// </summary>
        private int iconIndex;
        /// <summary>
        /// True when the pointer is outside the cell; decides the background after a mouse-up.
        /// </summary>
        private Boolean mouseLeft;


        public SortableHeaderCell()
            : base(BACKGROUND)
        {
            resetSortState();
            mouseLeft = true;
        }

        /**
     * Make this object stateless.
     **/
        public void resetSortState()
        {
            iconIndex = ICON_INDEX_DEFAULT;
            // Calling OnMouseLeave here sets the plain background, since iconIndex is now
            // unsorted, and marks the pointer as outside.
            OnMouseLeave(RowIndex);
        }


        protected override void doExtraDrawing(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds,
                int rowIndex, DataGridViewElementStates dataGridViewElementState, object value,
                object formattedValue, string errorText, DataGridViewCellStyle cellStyle,
                DataGridViewAdvancedBorderStyle advancedBorderStyle,
                DataGridViewPaintParts paintParts)
        {
            string str = value as string;
            if (str != null)
            {
                SizeF size = graphics.MeasureString(str, cellStyle.Font);
                StringFormat format = new StringFormat();
                format.Trimming = StringTrimming.EllipsisCharacter;
                // Text starts after the left padding, is centred by height, and ends before the
                // icon; with padding 9 and a 10-pixel icon, a 120-pixel cell gives a text width of
                // 120 - 10 - 9 - 10 + 5 = 96, trimmed with an ellipsis.
                RectangleF area = new RectangleF(
                    cellBounds.X + cellStyle.Padding.Left,
                    cellBounds.Y + (cellBounds.Height - size.Height) / 2,
                    cellBounds.Width - SORT_ICON[iconIndex].Width - cellStyle.Padding.Left - PADDING_RIGHT + 5,
                    size.Height);
                SolidBrush bru = new SolidBrush(cellStyle.ForeColor);
                graphics.DrawString(str, cellStyle.Font, bru, area, format);
                bru.Dispose();
            }

            // The icon sits PADDING_RIGHT pixels from the cell's right edge.
            int x_icon = cellBounds.X + cellBounds.Width - PADDING_RIGHT - SORT_ICON[iconIndex].Width;
            int y_icon = (cellBounds.Height - SORT_ICON[iconIndex].Height) / 2;
            graphics.DrawImage(SORT_ICON[iconIndex], x_icon, y_icon);
        }

        protected override void OnMouseEnter(int rowIndex)
        {
            base.OnMouseEnter(rowIndex);
            background = BACKGROUND_HOVER;
            mouseLeft = false;

        }

        protected override void OnMouseLeave(int rowIndex)
        {
            base.OnMouseLeave(rowIndex);
            // A sorted header keeps the active background after the pointer leaves.
            background = (iconIndex == SORT_NONE ? BACKGROUND : BACKGROUND_ACTIVE);
            mouseLeft = true;
        }

        protected override void OnMouseDown(DataGridViewCellMouseEventArgs e)
        {
            // The base call raises MouseDown first, so the grid resets the other headers before
            // this one shows the pressed image.
            base.OnMouseDown(e);
            background = BACKGROUND_PRESS;
        }

        protected override void OnMouseUp(DataGridViewCellMouseEventArgs e)
        {
            base.OnMouseUp(e);
            background = (mouseLeft ? BACKGROUND : BACKGROUND_HOVER);
            if (DataGridView != null)
            {
                // The grid-wide SortOrder is read, so the icon follows the grid's current sort
                // direction; any other value leaves iconIndex unchanged.
                switch (DataGridView.SortOrder)
                {
                    case SortOrder.Ascending:
                        iconIndex = SORT_ASCENDING;
                        break;
                    case SortOrder.Descending:
                        iconIndex = SORT_DECENDING;
                        break;
                    case SortOrder.None:
                        iconIndex = SORT_NONE;
                        break;
                }
                // Recomputes the background from the new sort state, replacing the image picked
                // above, and sets mouseLeft to true.
                OnMouseLeave(RowIndex);
            }
        }


    }
}
