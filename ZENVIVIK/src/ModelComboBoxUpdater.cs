/*
 * Fills a combo box with the distinct names of added APs and keeps the list sorted with a
 * selection present. Changes and removals are ignored here, and APModelComboBoxUpdater adds
 * removal handling on the same box.
 */
using System;
using wrapper;
using System.Collections.Generic;

namespace ZENVIVIK
{
    public class ModelComboBoxUpdater : APListListener
    {
        /// <summary>
        /// Shared with subclasses and never null after construction.
        /// </summary>
        protected CustomComboBox cbo;

        public ModelComboBoxUpdater(CustomComboBox cbo)
        {
            if (cbo == null)
            {
                throw new ArgumentNullException("cbo");
            }

            this.cbo = cbo;
        }

        public override void updateOnAdd(IEnumerable<AP> addedElements)
        {
            foreach (AP ap in addedElements)
            {
                if (!this.cbo.Items.Contains(ap.getName()))
                {
                    this.cbo.Items.Add(ap.getName());
                }
            }
            if (this.cbo.Items.Count > 0)
            {
                // The selection is saved because clearing Items below drops it. With none saved,
                // the first sorted name is chosen; e.g. items B, A with nothing selected end as A,
                // B with A selected.
                string oldVal = string.Empty;

                if (this.cbo.SelectedItem != null)
                {
                    oldVal = this.cbo.SelectedItem as string;
                }

                List<string> strings = new List<string>();
                foreach (object o in this.cbo.Items)
                {
                    strings.Add(o as string);
                }

                strings.Sort();
                this.cbo.Items.Clear();
                foreach (string s in strings)
                {
                    this.cbo.Items.Add(s);
                }

                if (!string.IsNullOrEmpty(oldVal))
                {
                    this.cbo.SelectedItem = oldVal;
                }
                else
                {
                    this.cbo.SelectedItem = this.cbo.Items[0];
                }
            }
        }

        public override void updateOnChange(IEnumerable<AP> updatedElements)
        {
        }

        public override void updateOnRemove(IEnumerable<AP> removedElements)
        {
        }
    }
}
