/*
 * Draws a navigation button entirely from supplied images, switching between normal, hover,
 * pressed and active pictures as the mouse moves. One static reference marks the active button
 * across all instances; clicking through PerformClick moves it and resets the previous button's
 * image. Each normal, hover and press image comes in a 0 and 1 variant, the 1 used when the right
 * neighbour set by setRightNeighbour is the active button. The overridden mouse handlers and
 * PerformClick do nothing while MainWindow.Enable is false.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZENVIVIK
{
    public abstract class NavButton
       : Button
    {
        protected static NavButton
            activeBtn;
        protected
            Image active,   normal0,   normal1,
                  hover0,    hover1,
                  press0,    press1;

        protected NavButton rightNeighbour;

        public NavButton(Image active, Image normal0, Image normal1, Image hover0, Image hover1, Image press0, Image press1)
        {
            this.active = active;
            this.normal0 = normal0;
            this.normal1 = normal1;
            this.hover0 = hover0;
            this.hover1 = hover1;
            this.press0 = press0;
            this.press1 = press1;

            // Kept unselectable so the button takes no keyboard focus.
            SetStyle(ControlStyles.Selectable, false);

            // User painting with double buffering avoids flicker when the background image is
            // swapped.
            SetStyle(ControlStyles.UserPaint |
                     ControlStyles.AllPaintingInWmPaint |
                     ControlStyles.OptimizedDoubleBuffer,
                     true);
            DoubleBuffered = true;
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            if (true == MainWindow.Enable)
            {
                BringToFront();
                BackgroundImage
                    = rightNeighbour == activeBtn
                      ? hover1
                      : hover0;
                base.OnMouseEnter(e);
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            if (true == MainWindow.Enable)
            {
                // The active button returns to its active image rather than a normal one.
                if (this == activeBtn)
                {
                    BackgroundImage = active;
                }
                else
                {
                    BackgroundImage
                        = rightNeighbour == activeBtn
                          ? normal1
                          : normal0;
                }
                base.OnMouseLeave(e);
            }
        }

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            if (true == MainWindow.Enable
                && mevent.Button == MouseButtons.Left)
            {
                BackgroundImage
                    = rightNeighbour == activeBtn
                      ? press1
                      : press0;
                base.OnMouseDown(mevent);
            }
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            // Releases of other mouse buttons, and all releases while disabled, never reach the
            // base Button handling.
            if (true == MainWindow.Enable
                && mevent.Button == MouseButtons.Left)
            {
                base.OnMouseUp(mevent);
            }
        }

        public new void PerformClick()
        {
            if (true == MainWindow.Enable)
            {
                // Button.PerformClick raises Click only when the control can be selected, so
                // selection is enabled just for this call.
                SetStyle(ControlStyles.Selectable, true);
                base.PerformClick();
                SetStyle(ControlStyles.Selectable, false);

                BringToFront();
                BackgroundImage = active;

                // Clicking the already active button skips the reset; before any button is active,
                // activeBtn may be null.
                if (null != activeBtn
                   && this != activeBtn)
                {
                    activeBtn.toInactiveState();
                }
                activeBtn = this;
            }
        }

        public bool isActive()
        {
            return (this == activeBtn);
        }

        public void setRightNeighbour(NavButton rightNeighbour)
        {
            this.rightNeighbour = rightNeighbour;
        }

        public void toInactiveState()
        {
            BackgroundImage
                = rightNeighbour == activeBtn
                  ? normal1
                  : normal0;
        }
    }
}
