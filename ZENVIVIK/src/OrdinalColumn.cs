/*
 * Sets up a read-only, fixed 26-pixel column with an unsortable text header and OrdinalCell cells
 * that draw centered values.
 */
using System.Windows.Forms;


namespace ZENVIVIK
{
    public class OrdinalColumn : DataGridViewTextBoxColumn
    {
        private const int WIDTH_DEFAULT = 26;


        public OrdinalColumn()
        {
            AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            Width = WIDTH_DEFAULT;
            HeaderCell = new TextHeaderCell();
            CellTemplate = new OrdinalCell();
            ReadOnly = true;
        }
    }
}
