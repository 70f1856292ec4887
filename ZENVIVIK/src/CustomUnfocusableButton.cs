using System;
using System.Windows.Forms;
using System.Drawing;

namespace ZENVIVIK
{
    /// <summary>
    /// Derrived from standard Button, custom button with image and text
    /// </summary>
    public class CustomUnfocusableButton : Button
    {
        #region Properties
        /// <summary>
        /// Gap in pixels between the image and the text used by WidthImageText.
        /// </summary>
        const int IMAGE_TEXT_DISTANCE = 8;
        /// <summary>
        /// Public spacing constant for laying out buttons; this class does not use it.
        /// </summary>
        public const int BUTTONS_DISTANCE = 6;
        private string text;
        private Image imageActive, imageInactive, imageHover;
        private int maxWidth;

        /// <summary>
        /// Get or set the button's text.
        /// </summary>
        public string Text
        {
            get
            {
                return this.text;
            }

            set
            {
                // Null is stored as an empty string so the measuring code never receives null.
                this.text = (value == null ? "" : value);
                this.Invalidate();
            }
        }

        /// <summary>
        /// Get or set the button's active image.
        /// </summary>
        public Image ImageActive
        {
            get
            {
                return imageActive;
            }

            set
            {
                imageActive = value;
            }
        }

        /// <summary>
        /// Get or set the button's inactive image.
        /// </summary>
        public Image ImageInactive
        {
            get
            {
                return imageInactive;
            }

            set
            {
                imageInactive = value;
            }
        }

        /// <summary>
        /// Get or set the button's hover image.
        /// </summary>
        public Image ImageHover
        {
            get
            {
                return imageHover;
            }

            set
            {
                imageHover = value;
            }
        }

        /// <summary>
        /// Get width hold image and text.
        /// </summary>
        public int WidthImageText
        {
            get
            {
                using (System.Drawing.Graphics g = this.CreateGraphics())
                {
                    //Calculate width to hold image and text
                    SizeF size = g.MeasureString(Text, this.Font);
                    // For example, a 16 px image with text measured at 40.7 px gives 16 + 8 + 40 =
                    // 64.
                    int width = this.Image != null ? (this.Image.Width + IMAGE_TEXT_DISTANCE + (int)size.Width) : (int)size.Width;
                    if (this.Image == null && string.IsNullOrEmpty(this.Text))
                    {
                        // A button with neither an image nor text keeps its current width.
                        return this.Width;
                    }
                    // Clamped to MaximumWidth, which defaults to 150.
                    return width < this.MaximumWidth ? width : this.MaximumWidth;
                }
            }
        }

        /// <summary>
        /// Get or set the button's maximum width.
        /// </summary>
        public int MaximumWidth
        {
            get
            {
                return this.maxWidth;
            }

            set
            {
                this.maxWidth = value;
            }
        }
        #endregion

        #region Contructor
        /// <summary>
        /// Constructor.
        /// </summary>
        public CustomUnfocusableButton()
        {
            this.text = "";
            // Not selectable, so clicking does not take focus from other controls such as an open
            // text box.
            this.SetStyle(ControlStyles.Selectable, false);
            // The button draws itself in OnPaint, and double buffering prevents flicker when the
            // image changes on hover.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.DoubleBuffered = true;
            this.FlatStyle = FlatStyle.Flat;
            this.FlatAppearance.BorderSize = 0;
            // Transparent pressed and hover backgrounds, so only the image swap shows those
            // states.
            this.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.BackColor = Color.White;
            this.MaximumWidth = 150;
            this.EnabledChanged += new EventHandler((obj, e) =>
            {
                // Only an enable change sets the image from ImageActive or ImageInactive;
                // assigning those properties does not update the image already shown.
                this.Image = this.Enabled ? this.ImageActive : this.ImageInactive;
                this.ForeColor = this.Enabled ? Color.Black : Color.FromArgb(160, 160, 160);
            });
            this.MouseEnter += new EventHandler((obj, e) =>
            {
                if (this.ImageHover != null)
                {
                    // Without a hover image, the current image is left as it is.
                    this.Image = this.ImageHover;
                }
            });
            this.MouseLeave += new EventHandler((obj, e) =>
            {
                if (this.ImageActive != null)
                {
                    // Restores the active image even if the button is disabled, which replaces the
                    // inactive image.
                    this.Image = this.ImageActive;
                }
            });
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Override paint.
        /// </summary>
        /// <param name="pevent">Paint event argument.</param>
        protected override void OnPaint(PaintEventArgs pevent)
        {
            // The base paint draws the background and image, and this method draws the text on top
            // of it.
            base.OnPaint(pevent);
            var graphics = pevent.Graphics;
            SizeF size = graphics.MeasureString(this.text, this.Font);
            float width = size.Width < this.MaximumWidth ? size.Width : this.MaximumWidth;
            // Horizontal offset between image and text.
            float px = this.Image != null ? this.Image.Width + this.DefaultMargin.Left + 4 : ((this.Width - width) / 2);
            float py = (this.Height - size.Height) / 2;
            System.Drawing.SolidBrush bgBrush = new SolidBrush(this.ForeColor);
            graphics.DrawString(this.Text, this.Font, bgBrush, px, py);
            bgBrush.Dispose();
        }

        /// <summary>
        /// Enable / disable state of text and image.
        /// </summary>
        private void OnEnabledChanged(object obj, EventArgs e)
        {
            // Handle change image and text foreground based on Enable / Disable state.
            this.Image = this.Enabled ? ImageActive : ImageInactive;
            this.ForeColor = this.Enabled ? Color.Black : Color.FromArgb(160, 160, 160);
        }

        /// <summary>
        /// Mouse hover state.
        /// </summary>
        private void OnMouseEnter(object obj, EventArgs e)
        {
            // Change image to HoverImage when mouse roll over.
            if (this.ImageHover != null)
            {
                this.Image = this.ImageHover; ;
            }
        }

        /// <summary>
        /// Mouse leave state.
        /// </summary>
        private void OnMouseLeave(object obj, EventArgs e)
        {
            // Change image to ActiveImage when mouse not roll over.
            if (this.ImageActive != null)
            {
                this.Image = this.ImageActive; ;
            }
        }
        #endregion
    }
}
