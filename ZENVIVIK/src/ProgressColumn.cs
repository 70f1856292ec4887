/*
 * Sets up a column that fills leftover grid width, with a sortable header and ProgressCell cells
 * drawing progress bars.
 */
using System.Windows.Forms;

namespace ZENVIVIK
{
    public class ProgressColumn : DataGridViewImageColumn
    {
        public ProgressColumn()
        {
            AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            FillWeight = 100;
            HeaderCell = new SortableHeaderCell();
            CellTemplate = new ProgressCell();
        }
    }
}
