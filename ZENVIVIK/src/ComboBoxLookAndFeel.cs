/*
 * Supplies the drawn face of a combo box: a double-buffered panel that stores the text to show and
 * repaints when that text changes. It routes its own size, mouse and focus events to virtual hooks
 * that do nothing here. Subclasses draw their skin in OnPaint and implement setFocus. They may
 * also override Enabled and isResizable, which the owning combo box reads.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using ZENVIVIK.Properties;

namespace ZENVIVIK
{
    public abstract class ComboBoxLookAndFeel : Panel
    {
        /// <summary>
        /// Shared by every instance; the size is 12 pixels whatever the screen DPI, because the
        /// unit is GraphicsUnit.Pixel.
        /// </summary>
        protected static readonly Font DEFAULT_FONT = new Font("Arial", 12,GraphicsUnit.Pixel);
        protected string selectedText;
        public ComboBoxLookAndFeel()
        {
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.DoubleBuffered = true;
            this.Font = DEFAULT_FONT;
            // Each event goes to a virtual hook, so a subclass reacts by overriding only the hooks
            // it needs; these subscriptions exist before any subclass constructor runs.
            this.SizeChanged += new EventHandler(handleSizeChangedEvent);
            this.MouseEnter += new EventHandler(handleMouseEnteredEvent);
            this.MouseLeave += new EventHandler(handleMouseLeftEvent);
            this.MouseDown += new MouseEventHandler(handleMouseDownedEvent);
            this.MouseUp += new MouseEventHandler(handleMouseUppedEvent);
            this.LostFocus += new EventHandler(handleLostFocusEvent);
            
        }
        
        /// <summary>
        /// Declared virtual new so that a subclass can override it, and code holding a
        /// ComboBoxLookAndFeel reference still reaches that override.
        /// </summary>
        public virtual new bool Enabled {
            get
            {
                return base.Enabled;
            }
            set
            {
                base.Enabled = value;
            }
        }
        
        public void setSelectedText(string selectedText)
        {
            this.selectedText = selectedText;
            this.Invalidate();
        }
        public abstract void setFocus(bool focus);
        public virtual bool isResizable()
        {
            return false;
        }
        #region Private Method
        protected virtual float getYCoordinateOfTheSelectedText(Font font, Graphics context)
        {
            SizeF size = context.MeasureString(selectedText, font);
            // Centres the text vertically: a Height of 24 and text 14 pixels tall give a top of
            // (24 - 14) / 2 = 5.
            return (this.Height - size.Height)/2;
        }
        #endregion

        #region Overriding Event Handler
        protected virtual void handleSizeChangedEvent(Object sender, EventArgs e)
        {

        }
        protected virtual void handleMouseEnteredEvent(Object sender, EventArgs e)
        {

        }

        protected virtual void handleMouseLeftEvent(Object sender, EventArgs e)
        {

        }

        protected virtual void handleMouseDownedEvent(Object sender, MouseEventArgs e)
        {

        }
        protected virtual void handleMouseUppedEvent(Object sender, MouseEventArgs e)
        {

        }

        protected virtual void handleLostFocusEvent(Object sender, EventArgs e)
        {

        }

        #endregion
    }
}
