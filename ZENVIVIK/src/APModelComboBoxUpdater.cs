/*
 * Keeps a combo box of AP names in step with removals from the shared AP list. A name is taken out
 * only when no AP in that list still carries it, and the box gets a selection again if it still
 * has items.
 */
using System.Collections.Generic;
using wrapper;

namespace ZENVIVIK
{
    public class APModelComboBoxUpdater : ModelComboBoxUpdater
    {
        public APModelComboBoxUpdater(CustomComboBox cbo) : base(cbo)
        {
        }

        public override void updateOnRemove(IEnumerable<AP> removedElements)
        {
            foreach (AP ap in removedElements)
            {
                List<AP> temp = new List<AP>();

                temp = Resource.getInstance().getAPList().FindAll((AP c) => { return c.getName().Equals(ap.getName()); });

                // Several APs can share a name, so the entry stays while any of them remains.
                if (temp.Count == 0)
                {
                    if (this.cbo.SelectedItem != null && this.cbo.SelectedItem.ToString().Equals(ap.getName()))
                    {
                        this.cbo.SelectedItem = null;
                    }
                    this.cbo.Items.Remove(ap.getName());
                }
            }

            if (this.cbo.Items.Count > 0)
            {
                if (this.cbo.SelectedItem == null)
                {
                    this.cbo.SelectedItem = this.cbo.Items[0];
                }
            }
        }
    }
}
