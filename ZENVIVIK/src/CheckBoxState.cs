/*
 * Holds an on/off check state as an index into a two-image table: index 0 is unchecked and any
 * other index is checked. nextState steps the index cyclically, setChecked steps it only when the
 * wanted state differs, and getImage returns the image for the current index.
 */
using System.Windows.Forms;


namespace ZENVIVIK
{
    public class CheckBoxState
    {
        private const int ICON_INDEX_DEFAULT = 0;

        private static readonly System.Drawing.Image[] ICON = new System.Drawing.Image[] { Properties.Resources.checkbox, Properties.Resources.checkbox_checked };


        private int iconIndex;


        public CheckBoxState()
        {
            this.iconIndex = ICON_INDEX_DEFAULT;
        }


        public void nextState()
        {
            // Wraps around the table, so with two images the index goes 0 → 1 → 0.
            iconIndex = (iconIndex + 1) % ICON.Length;
        }


        public bool isChecked()
        {
            return iconIndex != ICON_INDEX_DEFAULT;
        }

        public void setChecked(bool state)
        {
            // Setting the state it already has leaves it as is, so repeated sets don't flip it.
            if (state != isChecked())
            {
                nextState();
            }
        }


        public System.Drawing.Image getImage()
        {
            return ICON[iconIndex];
        }
    }
}
