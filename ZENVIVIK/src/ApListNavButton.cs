/*
 * Navigation button built from its own seven images; constructing it makes it the shared active
 * button, so the last instance created starts out active.
 */
using System.Windows.Forms;

namespace ZENVIVIK
{
    public class ApListNavButton
       : NavButton
    {
        public ApListNavButton()
            : base(Properties.Resources.nav_aplist_active,
                   Properties.Resources.nav_aplist0,
                   Properties.Resources.nav_aplist1,
                   Properties.Resources.nav_aplist_hover0,
                   Properties.Resources.nav_aplist_hover1,
                   Properties.Resources.nav_aplist_press0,
                   Properties.Resources.nav_aplist_press1)
        {
            activeBtn = this;
        }
    }
}
