/*
 * Sets up a fixed 16-pixel column with an unsortable header and ScrollCell cells, giving a blank
 * white strip.
 */
using System.Windows.Forms;

namespace ZENVIVIK
{
    public class ScrollColumn : DataGridViewImageColumn
    {
        private const int WIDTH_DEFAULT = 16;


        public ScrollColumn()
        {
            AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            Width = WIDTH_DEFAULT;
            HeaderCell = new UnsortableHeaderCell();
            CellTemplate = new ScrollCell();
        }
    }
}
