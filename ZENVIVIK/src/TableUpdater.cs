/*
 * Abstract base for AP list listeners that update a grid. It requires a non-null
 * CustomDataGridView and keeps it for subclasses.
 */
namespace ZENVIVIK
{
    using System;
    using System.Windows.Forms;

    public abstract class TableUpdater : APListListener
    {
        protected CustomDataGridView dgv;
        
        public TableUpdater(CustomDataGridView dgv)
        {
            if (dgv == null)
            {
                throw new ArgumentNullException("dgv");
            }

            this.dgv = dgv;
        }

    }
}
