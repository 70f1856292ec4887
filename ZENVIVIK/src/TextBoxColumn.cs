/*
 * Sets up a read-only column that fills leftover width, with a sortable header and TextBoxCell
 * cells for left-aligned text.
 */
using System.Windows.Forms;

namespace ZENVIVIK
{
    public class TextBoxColumn : DataGridViewTextBoxColumn
    {
        public TextBoxColumn()
        {
            AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            FillWeight = 100;
            HeaderCell = new SortableHeaderCell();
            CellTemplate = new TextBoxCell();
            ReadOnly = true;
        }
    }
}
