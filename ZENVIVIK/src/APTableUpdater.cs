/*
 * Mirrors the AP list in a grid whose rows hold a check box, then name, system name, channel, IP,
 * MAC and firmware version. Additions append rows. Changes rewrite channel and firmware in rows
 * matched on the other four fields. Removals delete rows that match all six. Each update first
 * calls checkAll(false).
 */
using System.Collections.Generic;
using wrapper;

namespace ZENVIVIK
{
    public class APTableUpdater : TableUpdater
    {
        public APTableUpdater(CustomDataGridView dgv) : base(dgv)
        {
        }

        public override void updateOnAdd(IEnumerable<AP> addedElements)
        {
            this.dgv.checkAll(false);
            foreach (AP ap in addedElements)
            {
                    this.dgv.Rows.Add(new object[] { false, ap.getName(), ap.getSystemName(), ap.getChannel(), ap.getIP(), ap.getMAC(), ap.getFirmwareVersion() });
            }
        }

        public override void updateOnChange(IEnumerable<AP> updatedElements)
        {
            
            this.dgv.checkAll(false);
            foreach (AP ap in updatedElements)
            {
                foreach (System.Windows.Forms.DataGridViewRow dgvr in this.dgv.Rows)
                {
                    // Channel and firmware are left out of the match because they are the values
                    // being refreshed, so a row is identified by the other four fields.
                    if (  dgvr.Cells[1].Value.Equals(ap.getName()) &&
                        dgvr.Cells[2].Value.Equals(ap.getSystemName()) &&
                        dgvr.Cells[4].Value.Equals(ap.getIP()) &&
                        dgvr.Cells[5].Value.Equals(ap.getMAC()))
                    {
                        dgvr.Cells[3].Value = ap.getChannel();
                        dgvr.Cells[6].Value = ap.getFirmwareVersion();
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
                    if (dgvr.Cells[1].Value.Equals(ap.getName()) &&
                        dgvr.Cells[2].Value.Equals(ap.getSystemName()) &&
                        dgvr.Cells[3].Value.Equals(ap.getChannel()) &&
                        dgvr.Cells[4].Value.Equals(ap.getIP()) &&
                        dgvr.Cells[5].Value.Equals(ap.getMAC()) &&
                        dgvr.Cells[6].Value.Equals(ap.getFirmwareVersion()))
                    {
                        // Indices are collected instead of removed on the spot, since deleting
                        // during the loop would shift the rows still to be visited.
                        iToRemove.Push(dgvr.Index);
                    }
                }

                while (iToRemove.Count > 0)
                {
                    // Rows were pushed in ascending order, so popping removes the highest index
                    // first and the lower stored ones stay valid; e.g. pushes 2 then 5 remove row
                    // 5, then row 2.
                    this.dgv.Rows.RemoveAt(iToRemove.Pop());
                }
            }
        }
    }
}
