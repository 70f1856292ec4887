/*
 * Enables a button when the shared AP list has entries after an addition and disables it when a
 * removal leaves that list empty; changes do nothing.
 */
using System;
using wrapper;
using System.Collections.Generic;

namespace ZENVIVIK
{
    public class UnfocusableButtonUpdater : APListListener
    {
        protected CustomUnfocusableButton button;

        public UnfocusableButtonUpdater(CustomUnfocusableButton button)
        {
            if (button == null)
            {
                throw new ArgumentNullException("button");
            }

            this.button = button;
        }

        public override void updateOnAdd(IEnumerable<AP> addedElements)
        {
            // The whole shared list is checked rather than addedElements, so the button is enabled
            // whenever the list holds any AP.
            if (Resource.getInstance().getAPList().Count > 0)
            {
                this.button.Enabled = true;
            }
        }

        public override void updateOnChange(IEnumerable<AP> updatedElements)
        {
        }

        public override void updateOnRemove(IEnumerable<AP> removedElements)
        {
            if (Resource.getInstance().getAPList().Count <= 0)
            {
                this.button.Enabled = false;
            }
        }
    }
}
