using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Linq;

namespace ZENVIVIK
{
    /** 
 * This data grid view supports vertical scrolling without a scrollbar.
 * 
 * To support easier use of this data grid view, be sure to argee to all conditions specified below.
 * 
 * 1. The column header's height should be the same with the custom data grid view's default row height.(HEADER_HEIGHT)
 * 2. Make sure AllowUserToAddRows is set to false before adding any rows/columns to it.
 * 3. Make sure AllowUserToDeleteRows is set to false before adding any rows/columns to it.
 * 4. Make sure AllowUserToResizeColumns is set to false before adding any rows/columns to it.
 * 5. Make sure AllowUserToResizeRows is set to false before adding any rows/columns to it.
 * 6. Make sure RowHeadersVisible is set to false before adding any rows/columns to it.
 * 7. Make sure MultiSelect is set to false before adding any rows/columns to it.  
 * 8. Make sure SelectionMode is set to FullRowSelect before adding any rows/columns to it.
 * 9. Make sure ColumnHeadersHeightSizeMode is set to DisableResizing before adding any rows/columns to it.
 * 10. Make sure ScrollBars is set to None before adding any rows/columns to it.
 * 11. The width of the data grid view should not be less than any column's width. Otherwise the data grid view becomes useless because its smaller than what it supposed to be.
 **/
    public class CustomDataGridView : DataGridView
    {

        public static readonly Color COLOR_BORDER_CONTROL = Color.FromArgb(167, 180, 188);
        public static readonly Color COLOR_ROW_EVEN = Color.FromArgb(247, 249, 251);
        public static readonly Color COLOR_ROW_SELECTION = Color.FromArgb(223, 236, 245);
        public static readonly Color COLOR_LINE_HORIZONTAL = Color.FromArgb(214, 221, 225);
        public static readonly Color COLOR_LINE_VERTICAL = Color.FromArgb(234, 238, 240);

        private static readonly Pen PEN_BORDER_CONTROL
            = new Pen(new SolidBrush(COLOR_BORDER_CONTROL));
        private static readonly Pen PEN_BORDER_CELL_HORIZONTAL
            = new Pen(new SolidBrush(COLOR_LINE_HORIZONTAL));
        private static readonly Pen PEN_BORDER_CELL_VERTICAL
            = new Pen(new SolidBrush(COLOR_LINE_VERTICAL));
        private static readonly Brush[] BRUSH_ROW
            = new Brush[] { new SolidBrush(Color.White), new SolidBrush(COLOR_ROW_EVEN) };

        private static readonly Font FONT_TEXT = new Font("Arial", 12, GraphicsUnit.Pixel);

        private static readonly Padding PADDING_CELL = new Padding(9, 0, 0, 0);

        private const int ROW_HEIGHT = 34;

        private const int HEADER_HEIGHT = 34;

        private CustomScrollBar scrollBar;

        private int lastFirstDisplayedScrollingRowIndex;

        private int lastRowIndex;


        /* This property gets the rows whose check box cell is checked. */
        public List<DataGridViewRow> SelectedRows
        {
            get
            {
                List<DataGridViewRow> list = new List<DataGridViewRow>();
                foreach (DataGridViewRow row in Rows)
                {
                    if (Rows.Count > 0 )
                    {
                        CheckBoxCell cell = row.Cells[0] as CheckBoxCell;
                        if (cell != null && cell.Value == true)
                        {
                            list.Add(row);
                        }
                    }
                }
                return list;
            }
        }


        /// <summary>
        /// Sets the fixed-height layout that the rest of the class relies on: row and header height
        /// both 34, no built-in scroll bars, one full-row selection.
        /// </summary>
        public CustomDataGridView() : base()
        {
            this.SetStyle(ControlStyles.UserPaint
                | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer, true);
            this.DoubleBuffered = true;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToResizeColumns = false;
            AllowUserToResizeRows = false;
            RowHeadersVisible = false;
            MultiSelect = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            BorderStyle = BorderStyle.FixedSingle;
            AlternatingRowsDefaultCellStyle.BackColor = COLOR_ROW_EVEN;
            RowsDefaultCellStyle.SelectionBackColor = COLOR_ROW_SELECTION;
            Font = FONT_TEXT;
            DefaultCellStyle.Padding = PADDING_CELL;
            ScrollBars = ScrollBars.None;
            ColumnAdded += handleColumnAddedEvent;
            RowsAdded += handleRowAddedEvent;
            RowsRemoved += handleRowRemovedEvent;
            SizeChanged += handleSizeChangedEvent;
            scrollBar = new CustomScrollBar();
            // Places the 15-pixel scroll bar just inside the right border and below the header;
            // the anchor keeps it there as the grid resizes. It stays hidden until rows overflow
            // the visible area.
            scrollBar.Location = new Point(Width - 15 - 1, HEADER_HEIGHT + 1);
            scrollBar.Height = Height - HEADER_HEIGHT - 2;
            scrollBar.Anchor = AnchorStyles.Top | AnchorStyles.Right | AnchorStyles.Bottom;
            scrollBar.Scroll += handleScrollEvent;
            scrollBar.Hide();
            Controls.Add(scrollBar);
            this.MouseWheel += CustomDataGridView_MouseWheel;
        }

        /* Handles the mouse wheel event. */
        void CustomDataGridView_MouseWheel(object sender, MouseEventArgs e)
        {
            // One wheel notch moves exactly one row either way, whatever the size of Delta; a
            // Delta of zero does nothing.
            int newIndex = 0;

            if(e.Delta > 0){
                newIndex = FirstDisplayedScrollingRowIndex - 1;
            }
            else if(e.Delta < 0)
            {
                newIndex = FirstDisplayedScrollingRowIndex + 1;
            }
            else
            {
                return;
            }

            // Scrolling past the first or last row is ignored, so FirstDisplayedScrollingRowIndex
            // is only ever given a valid index.
            if (0 <= newIndex && newIndex < RowCount)
            {
                FirstDisplayedScrollingRowIndex = newIndex;
                computeScrollBarValues();
            }
        }


        /**
     * When show the component, display rows and scroll to where it was.
     **/
        public new void Show()
        {
            // Restores the selection and scroll position saved by Hide; indices that no longer fit
            // the current rows, for example after rows were removed while hidden, are skipped.
            if (0 <= lastRowIndex && lastRowIndex < Rows.Count)
            {
                Rows[lastRowIndex].Selected = true;
                CurrentCell = Rows[lastRowIndex].Cells[0];
            }

            if (0 <= lastFirstDisplayedScrollingRowIndex
                && lastFirstDisplayedScrollingRowIndex < RowCount)
            {
                FirstDisplayedScrollingRowIndex = lastFirstDisplayedScrollingRowIndex;
                scrollBar.Value = FirstDisplayedScrollingRowIndex;
            }

            base.Show();
        }

        /* When hide the component, remember where it scrolled to and current row. */
        public new void Hide()
        {
            // Saves the scroll position and current row so that Show can restore them.
            lastFirstDisplayedScrollingRowIndex = FirstDisplayedScrollingRowIndex;
            if (CurrentRow != null)
                lastRowIndex = CurrentRow.Index;

            base.Hide();
        }

        /// <summary>
        /// Sets one cell's value from any thread: a worker's call runs on the grid's thread. A grid
        /// already disposed (its dialog closed) is left alone.
        /// </summary>
        public void setCellValue(int row, string column, object value)
        {
            if (IsDisposed)
            {
                return;
            }
            if (InvokeRequired)
            {
                Invoke((MethodInvoker)delegate { Rows[row].Cells[column].Value = value; });
            }
            else
            {
                Rows[row].Cells[column].Value = value;
            }
        }

        /* This method controlls the check box header cells at once. */
        public void checkAll(Boolean check)
        {
            if (Columns.Count > 0)
            {
                CheckBoxHeaderCell checkHeader = Columns[0].HeaderCell as CheckBoxHeaderCell;
                if (checkHeader != null)
                {
                    checkHeader.Value = check;
                }

            }

        }


        /**
     * After new rows are added to the rows collection, change the added rows' properties to have identical
     * height and therefore to make each rows "even".(The last row's height may be different from others because different
     * monitor's pixels per inch.)
     * It also changes ordinal column.  change cells' values in ordinal column and commit value change.
     **/
        protected override void OnRowsAdded(DataGridViewRowsAddedEventArgs e)
        {
            base.OnRowsAdded(e);
            // Each added row is given the same height, so the row-count arithmetic used for
            // scrolling and empty-area painting holds.
            for (int i = 0; i < e.RowCount; i++)
            {
                Rows[e.RowIndex + i].Height = ROW_HEIGHT;
            }
            // The scroll bar appears once the rows no longer fit, e.g. with a height of 300: 8
            // rows need 8*34+34 = 306 > 300.
            if (RowCount * ROW_HEIGHT + HEADER_HEIGHT > Height)
            {
                computeScrollBarValues();
                scrollBar.Show();
            }


            // Renumbers every row from the first added row to the end, so rows inserted in the
            // middle also shift the numbers after them; numbers are 1-based.
            for (int j = e.RowIndex; j < RowCount; j++)
            {
                foreach (DataGridViewColumn column in Columns)
                {
                    if (column is OrdinalColumn)
                    {
                        Rows[j].Cells[column.Index].Value = j + 1;
                        CommitEdit(DataGridViewDataErrorContexts.Commit);
                    }
                }
            }


        }


        /**
     * This method draws some lines that marks outer border of the control 
     * and lines between  cells within empty area of the control.
     * 
     * Empty area is area following area that contains present rows.
     **/
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int borderWidth = BorderStyle == BorderStyle.None ? 0 : 1;
            // Empty area begins below the header and the rows now on screen, counting partly shown
            // rows, and it is only painted when that point lies above the bottom edge.
            int yEmptyStart = HEADER_HEIGHT + DisplayedRowCount(true) * ROW_HEIGHT + borderWidth;
            int displayedRow_index = FirstDisplayedScrollingRowIndex + 1;
            if (yEmptyStart < Height)
            {
                Rectangle area = new Rectangle(borderWidth, yEmptyStart, Width - borderWidth * 2, ROW_HEIGHT);


                // draw even rows on empty area
                while (area.Y < Height)
                {
                    // Continues the colour alternation of the real rows into the empty area, so
                    // blank bands carry on the striped pattern below the last row.
                    e.Graphics.FillRectangle(BRUSH_ROW[(displayedRow_index + 1) % 2], area);
                    e.Graphics.DrawLine(PEN_BORDER_CELL_HORIZONTAL,
                        area.X, area.Bottom - 1, area.Right - 1, area.Bottom - 1);
                    displayedRow_index++;
                    area.Y += ROW_HEIGHT;
                }

                // draw cell lines on empty area
                if (Columns.Count > 0)
                {
                    // The extra 2 pixels line the vertical separators up with the grid's own cell
                    // borders; each line sits at the right edge of the previous column.
                    int xCursor = Columns[0].Width + 2;
                    for (int j = 1; j < Columns.Count; j++)
                    {
                        e.Graphics.DrawLine(PEN_BORDER_CELL_VERTICAL,
                        xCursor, yEmptyStart, xCursor, Height);
                        xCursor += Columns[j].Width;
                    }
                }
            }
            // draw border at last
            e.Graphics.DrawRectangle(PEN_BORDER_CONTROL, 0, 0, Width - 1, Height - 1);
        }

        /* reset all sortable head cells' states. for allowing only one sortable head cell to be sorted at a time.*/
        private void resetHeaderCells(object sender, DataGridViewCellMouseEventArgs mouseEvent)
        {
            foreach (DataGridViewColumn column in Columns)
            {
                SortableHeaderCell cell = column.HeaderCell as SortableHeaderCell;
                // The sender is skipped, so the header that was just pressed keeps its state while
                // every other sortable header is cleared.
                if (cell != null && cell != sender)
                {
                    cell.resetSortState();
                }
            }
        }

        /* When a new row is added link text box cell's backcolor property to the row's check box property.*/
        private void handleRowAddedEvent(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // Rows are only linked to the select-all header when column 0 is a check-box column
            // whose header is a CheckBoxHeaderCell.
            if (Columns.Count > 0 && Columns[0] is CheckBoxColumn)
            {
                CheckBoxHeaderCell header = Columns[0].HeaderCell as CheckBoxHeaderCell;
                if (header != null)
                {
                    for (int i = 0; i < e.RowCount; i++)
                    {
                        CheckBoxCell checkBox = Rows[e.RowIndex + i].Cells[0] as CheckBoxCell;
                        if (checkBox != null)
                        {
                            foreach (DataGridViewCell cell in Rows[e.RowIndex + i].Cells)
                            {
                                if (cell is TextBoxCell)
                                {
                                    TextBoxCell textCell = (TextBoxCell)cell;
                                    textCell.bindChkCell(checkBox);
                                }
                            }

                            header.registerCell(checkBox);
                            // Any row unchecked later clears the header's select-all state; an
                            // unchecked new row clears it straight away.
                            checkBox.CellStateChanged += delegate(object headerCell, DataGridViewCellMouseEventArgs args)
                            {
                                if (!checkBox.Value)
                                {
                                    header.Selected = false;
                                }
                            };
                            if (!checkBox.Value)
                            {
                                header.Selected = false;
                            }

                        }
                    }
                }
            }
        }


        /* At row removing, re-register the remaining rows' check box cells with the check box header. */
        private void handleRowRemovedEvent(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            if (Columns.Count > 0 && Columns[0] is CheckBoxColumn)
            {
                CheckBoxHeaderCell header = Columns[0].HeaderCell as CheckBoxHeaderCell;
                if (header != null)
                {
                    // All registrations are dropped and rebuilt from the remaining rows, so no
                    // removed cell stays registered. With no rows left, the header is unselected.
                    header.unregisterAllCells();

                    if (Rows.Count == 0)
                    {
                        header.Selected = false;
                    }
                    else
                    {
                        foreach (DataGridViewRow row in Rows)
                        {
                            CheckBoxCell checkBox = row.Cells[0] as CheckBoxCell;
                            if (checkBox != null)
                            {
                                header.registerCell(checkBox);

                                if (!checkBox.Value)
                                {
                                    header.Selected = false;
                                }

                            }
                        }
                    }
                }
            }
            // close scroll bar when number of rows less than adequate number.
            if (RowCount * ROW_HEIGHT + HEADER_HEIGHT <= Height)
            {
                scrollBar.Hide();
            }

            // if the scroll bar is visible, change the value of the scroll bar when row removed.
            else if (scrollBar.Visible)
            {
                computeScrollBarValues();
            }


            // Change ordinal values of rows against deleted rows.
            for (int j = e.RowIndex; j < RowCount; j++)
            {
                foreach (DataGridViewColumn column in Columns)
                {
                    if (column is OrdinalColumn)
                    {
                        Rows[j].Cells[column.Index].Value = j + 1;
                    }
                }
            }
        }

        private void handleSizeChangedEvent(object sender, EventArgs e)
        {
            computeScrollBarValues();
        }

        /* Scroll without scroll bar itself, by passing scroll event of scroll bar to the control */
        private void handleScrollEvent(object sender, ScrollEventArgs e)
        {
            // Scrolling from the bar is applied only while there is a scrolled row and the new
            // value is a valid row index.
            if (FirstDisplayedScrollingRowIndex >= 0 && 0 <= e.NewValue && e.NewValue < RowCount)
            {
                FirstDisplayedScrollingRowIndex = e.NewValue;
            }
        }

        /* When a column be added set header's height and its mouse event. */
        private void handleColumnAddedEvent(object sender, DataGridViewColumnEventArgs e)
        {
            SortableHeaderCell headerCell = e.Column.HeaderCell as SortableHeaderCell;
            if (headerCell != null)
            {
                headerCell.MouseDown += resetHeaderCells;
            }
            // The header height is fixed at HEADER_HEIGHT on every added column, because the
            // scroll and paint arithmetic assume it equals ROW_HEIGHT.
            ColumnHeadersHeight = HEADER_HEIGHT;
            ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
        }

        /* compute scroll bar's maximum, minumum values and re display by considering new values */
        private void computeScrollBarValues()
        {
            // Gets the largest valid first-row index by scrolling to the last row and reading back
            // where the grid actually places it, then scrolls back. That value becomes the scroll
            // bar maximum.
            if (FirstDisplayedScrollingRowIndex >= 0)
            {
                int currentFirstIndex = FirstDisplayedScrollingRowIndex;
                FirstDisplayedScrollingRowIndex = RowCount - 1;
                int maximumValue = FirstDisplayedScrollingRowIndex;
                FirstDisplayedScrollingRowIndex = currentFirstIndex;
                scrollBar.Minimum = 0;
                scrollBar.Maximum = maximumValue;
                scrollBar.Value = FirstDisplayedScrollingRowIndex;
                // A page is the number of rows that fit, rounded to the nearest whole row: with a
                // height of 300, 266/34 = 7 remainder 28, and 28 > 17, so LargeChange is 8.
                int remainder = (Height - HEADER_HEIGHT) % ROW_HEIGHT;
                scrollBar.LargeChange = (Height - HEADER_HEIGHT) / ROW_HEIGHT;
                if (remainder > ROW_HEIGHT / 2)
                    scrollBar.LargeChange += 1;

            }
        }
    }
}
