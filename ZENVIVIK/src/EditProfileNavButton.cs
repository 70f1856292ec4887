/*
 * Navigation button built from seven images, with separate 1 variants shown when its right
 * neighbour is active; unlike the list button, constructing it leaves the active button unchanged.
 */
using System.Windows.Forms;

namespace ZENVIVIK
{
    public class EditProfileNavButton
       : NavButton
    {
        public EditProfileNavButton()
            : base(Properties.Resources.nav_editprofile_active,
                   Properties.Resources.nav_editprofile0,
                   Properties.Resources.nav_editprofile1,
                   Properties.Resources.nav_editprofile_hover0,
                   Properties.Resources.nav_editprofile_hover1,
                   Properties.Resources.nav_editprofile_press0,
                   Properties.Resources.nav_editprofile_press1)
        {
        }
    }
}
