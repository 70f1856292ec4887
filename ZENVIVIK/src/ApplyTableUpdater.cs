/*
 * Keeps an existing AP grid current without adding rows. From index 1 its columns are system name,
 * channel, IP, MAC and firmware, with no name column. Changes refresh channel and firmware on rows
 * matched by system name, IP and MAC, and removals delete rows matching all five fields.
 */
using System.Collections.Generic;
using wrapper;

namespace ZENVIVIK
{
    public class ApplyTableUpdater : TableUpdater
    {
        public ApplyTableUpdater(CustomDataGridView dgv) : base(dgv)
        {
        }

        /// <summary>
        /// Added APs leave this grid untouched.
        /// </summary>
        public override void updateOnAdd(IEnumerable<AP> addedElements)
        {
        }

        public override void updateOnChange(IEnumerable<AP> updatedElements)
        {
            this.dgv.checkAll(false);
            foreach (AP ap in updatedElements)
            {
                foreach (System.Windows.Forms.DataGridViewRow dgvr in this.dgv.Rows)
                {
                    // From channel on, the column indices are one lower than in the AP table
                    // because there is no name column, so a change of name alone is not seen here.
                    if (
                        dgvr.Cells[1].Value.Equals(ap.getSystemName()) &&
                        dgvr.Cells[3].Value.Equals(ap.getIP()) &&
                        dgvr.Cells[4].Value.Equals(ap.getMAC()))
                    {
                        dgvr.Cells[2].Value = ap.getChannel();
                        dgvr.Cells[5].Value = ap.getFirmwareVersion();
                    }
                }
            }
        }

        public override void updateOnRemove(IEnumerable<AP> removedElements)
        {
            Stack<int> iToRemove = new Stack<int>();
            foreach (AP ap in removedElements)
            {
                this.dgv.checkAll(false);
                foreach (System.Windows.Forms.DataGridViewRow dgvr in this.dgv.Rows)
                {
                    if (
                        dgvr.Cells[1].Value.Equals(ap.getSystemName()) &&
                        dgvr.Cells[2].Value.Equals(ap.getChannel()) &&
                        dgvr.Cells[3].Value.Equals(ap.getIP()) &&
                        dgvr.Cells[4].Value.Equals(ap.getMAC()) &&
                        dgvr.Cells[5].Value.Equals(ap.getFirmwareVersion()))
                    {
                        iToRemove.Push(dgvr.Index);
                    }
                }

                while (iToRemove.Count > 0)
                {
                    // Popping removes the highest collected index first, so the earlier indices
                    // still point at the right rows while deleting.
                    this.dgv.Rows.RemoveAt(iToRemove.Pop());
                }
            }
        }
    }
}
