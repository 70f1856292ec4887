/*
 * Navigation button that passes the same image for each 0 and 1 pair, so its look never depends on
 * whether its right neighbour is the active button.
 */
using System.Windows.Forms;

namespace ZENVIVIK
{
    public class ApplyConfigurationNavButton
       : NavButton
    {
        public ApplyConfigurationNavButton()
            : base(Properties.Resources.nav_apply_active,
                   Properties.Resources.nav_apply0,
                   Properties.Resources.nav_apply0,
                   Properties.Resources.nav_apply_hover0,
                   Properties.Resources.nav_apply_hover0,
                   Properties.Resources.nav_apply_press0,
                   Properties.Resources.nav_apply_press0)
        {
        }
    }
}
