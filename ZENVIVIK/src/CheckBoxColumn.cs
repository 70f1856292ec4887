/*
 * Sets up a fixed 32-pixel column whose header is a CheckBoxHeaderCell and whose cells come from a
 * CheckBoxCell template.
 */
using System.Windows.Forms;

namespace ZENVIVIK
{
    public class CheckBoxColumn : DataGridViewImageColumn
    {
        private const int CELL_WIDTH_DEFAULT = 32;


        public CheckBoxColumn()
        {
            AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            Width = CELL_WIDTH_DEFAULT;
            HeaderCell = new CheckBoxHeaderCell();
            CellTemplate = new CheckBoxCell();
        }
    }
}
