/*
 * Draws a check box as a fixed-size panel that shows one of three resource images. Every mouse
 * press toggles the state and then notifies CheckedChange subscribers. Setting Checked from code
 * repaints but raises no event.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using ZENVIVIK.Properties;

namespace ZENVIVIK
{
    class CustomCheckbox : Panel
    {
        #region Properties
        private bool isChecked;
        public bool Checked
        {
            get
            {
                return isChecked;
            }
            set
            {
                isChecked = value;
                this.Invalidate();
            }
        }        
        #endregion

        #region Event Handler
        /// <summary>
        /// Backing delegate for CheckedChange; it stays null until a handler is added, and the
        /// mouse handler checks for that before invoking it.
        /// </summary>
        private EventHandler theCheckedChangeHandler;
        public event EventHandler CheckedChange
        {
            add
            {
                theCheckedChangeHandler += value;
            }
            remove
            {
                theCheckedChangeHandler -= value;
            }
        }
        #endregion
        public CustomCheckbox()
        {
            isChecked = false;
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.DoubleBuffered = true;
            this.MouseDown += (sender, e) =>
            {
                isChecked = !isChecked;
                this.Invalidate();
                if (theCheckedChangeHandler != null)
                    theCheckedChangeHandler(this, new EventArgs());
            };
            this.SizeChanged += (sender, e) =>
            {
                // Forces the size back to the unchecked image's size whenever anything resizes the
                // control; assigning an unchanged size raises no further event, so this does not
                // loop.
                this.Size = Resources.checkbox.Size;
                this.Invalidate();
            };
            // Runs the handler above once, so the control starts at the image size.
            this.OnSizeChanged(EventArgs.Empty);
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            Image img = Resources.checkbox;
            // A checked box shows the checked image even when disabled; the disabled image appears
            // only while the box is unchecked.
            if (isChecked)
            {
                img = Resources.checkbox_checked;
            }
            else if (!this.Enabled)
            {
                img = Resources.checkbox_disable;
            }
            pevent.Graphics.DrawImage(img, 0 , 0);
            img.Dispose();
        }
    }
}
