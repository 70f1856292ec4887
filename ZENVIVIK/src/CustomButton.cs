/*
 * Draws a skinned button from three image slices per state: a middle slice tiled across the full
 * width, then the caption, then left and right end caps painted over the edges. Two fields decide
 * which slices are used. btnStatus follows EnabledChanged and selects the normal or disabled set.
 * buttonStatus follows mouse events and, only while the button is enabled, switches to the hover
 * or pressed set. Each handler updates its field and invalidates the button, and OnPaint reads
 * both fields when it paints.
 */
using System.Drawing;
using System.Windows.Forms;

using ZENVIVIK.Properties;

namespace ZENVIVIK
{
    class CustomButton : Button
    {
        
        #region Members

        /// <summary>
        /// Values for btnStatus only; the MOUSE_ constants are the values stored in buttonStatus.
        /// </summary>
        private const int BUTTON_ENABLE = 4;
        private const int BUTTON_DISABLE = 5;
        private const string DEFAULT_FONT_NAME = "Arial";
        private const int DEFAULT_FONT_SIZE = 13;
        private const int MOUSE_LEAVE = 0;
        private const int MOUSE_ENTER = 1;
        private const int MOUSE_DOWN = 2;
        private const int MOUSE_UP = 3;

        /// <summary>
        /// Enabled state, BUTTON_ENABLE or BUTTON_DISABLE, kept in step with Enabled by the
        /// EnabledChanged handler.
        /// </summary>
        private int btnStatus;
        
        // For Paint Event
        private StringFormat formatter;
        /// <summary>
        /// Slices for the paint in progress; OnPaint reassigns all three before it draws anything.
        /// </summary>
        private Image imageCenter;
        private Image imageLeft;
        private Image imageRight;

        #endregion

        #region Normal look
        private Image normalLeftImage;
        private Image normalRightImage;
        private Image normalMidImage;
        #endregion

        #region Hover look and feels
        private Image hoverLeftImage;
        private Image hoverRightImage;
        private Image hoverMidImage;
        #endregion

        #region Active look and feel
        private Image activeLeftImage;
        private Image activeRightImage;
        private Image activeMidImage;
        #endregion

        #region Disable look and feel
        private Image disableLeftImage;
        private Image disableRightImage;
        private Image disableMidImage;
        #endregion

        /// <summary>
        /// Mouse state, one of the MOUSE_ constants; it starts at 0, which is MOUSE_LEAVE, so the
        /// first paint uses the normal slices.
        /// </summary>
        private int buttonStatus;

        #region Properties

        #region Normal
        // Normal
        public Image PrimaryLeftImage
        {
            // The setters in these regions only store the image and request no repaint, so a new
            // slice appears on the next paint.
            get { return normalLeftImage; }
            set { normalLeftImage = value; }
        }

        public Image PrimaryMidImage
        {
            get { return normalMidImage; }
            set { normalMidImage = value; }
        }

        public Image PrimaryRightImage
        {
            get { return normalRightImage; }
            set { normalRightImage = value; }
        }
        #endregion
        #region Hover
        // Hover
        public Image HoverLeftImage
        {
            get { return hoverLeftImage; }
            set { hoverLeftImage = value; }
        }

        public Image HoverRightImage
        {
            get { return hoverRightImage; }
            set { hoverRightImage = value; }
        }

        public Image HoverMidImage
        {
            get { return hoverMidImage; }
            set { hoverMidImage = value; }
        }
        #endregion
        #region Active
        // Active
        public Image ActiveLeftImage
        {
            get { return activeLeftImage; }
            set { activeLeftImage = value; }
        }

        public Image ActiveRightImage
        {
            get { return activeRightImage; }
            set { activeRightImage = value; }
        }

        public Image ActiveMidImage
        {
            get { return activeMidImage; }
            set { activeMidImage = value; }
        }
        #endregion
        #region Disable

        // Disable
        public Image DisableLeftImage
        {
            get { return disableLeftImage; }
            set { disableLeftImage = value; }
        }

        public Image DisableRightImage
        {
            get { return disableRightImage; }
            set { disableRightImage = value; }
        }

        public Image DisableMidImage
        {
            get { return disableMidImage; }
            set { disableMidImage = value; }
        }
        #endregion

        #endregion

        /// <summary>
        /// Loads the default slices for all four states from the project resources, then sets up
        /// centred caption formatting, white 13-pixel text and double-buffered user painting.
        /// </summary>
        public CustomButton()
        {            
            // Default
            btnStatus = BUTTON_ENABLE;

            // Initialize normal images
            normalLeftImage = Resources.btn_normal_left;
            normalRightImage = Resources.btn_normal_right;
            normalMidImage = Resources.btn_normal_mid;

            // Initialize hover images
            hoverLeftImage = Resources.btn_hover_left;
            hoverRightImage = Resources.btn_hover_right;
            hoverMidImage = Resources.btn_hover_mid;

            // Initialize active images
            activeLeftImage = Resources.btn_done_left;
            activeRightImage = Resources.btn_done_right;
            activeMidImage = Resources.btn_done_mid;

            // Initialize disable images
            disableLeftImage = Resources.btn_disable_left;
            disableRightImage = Resources.btn_disable_right;
            disableMidImage = Resources.btn_disable_mid;

            formatter = new StringFormat();
            formatter.LineAlignment = StringAlignment.Center;
            formatter.Alignment = StringAlignment.Center;
            // LineLimit keeps only the lines that fit completely in the layout rectangle, so a
            // caption too tall for the button loses whole lines instead of showing clipped ones.
            formatter.FormatFlags = StringFormatFlags.LineLimit;

            this.ForeColor = Color.White;
            this.Font = new Font(DEFAULT_FONT_NAME, DEFAULT_FONT_SIZE, GraphicsUnit.Pixel);
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.DoubleBuffered = true;
            this.MouseEnter += (sender, e) =>
            {
                buttonStatus = MOUSE_ENTER;
                this.Invalidate();
            };
            this.MouseLeave += (sender, e) =>
            {
                buttonStatus = MOUSE_LEAVE;
                this.Invalidate();
            };
            this.MouseDown += (sender, e) =>
            {
                buttonStatus = MOUSE_DOWN;
                this.Invalidate();
            };
            this.MouseUp += (sender, e) =>
            {
                // Mouse up stores MOUSE_LEAVE rather than MOUSE_UP, so after a click the normal
                // slices show until the pointer raises MouseEnter again.
                buttonStatus = MOUSE_LEAVE;
                this.Invalidate();
            };

            // buttonStatus is not reset here, so after re-enabling, the slices follow the last
            // mouse state recorded.
            this.EnabledChanged += (sender, e) =>
            {
                if (this.Enabled == false)
                {
                    btnStatus = BUTTON_DISABLE;
                    this.Invalidate();
                }
                else
                {
                    btnStatus = BUTTON_ENABLE;
                    this.Invalidate();
                }
            };
        }

        // Main drawing event
        protected override void OnPaint(PaintEventArgs pevent)
        {
            // Resize this component
            this.Height = normalLeftImage.Height;

            // The height set above comes from the normal left slice on every paint, whatever state
            // is drawn. This first switch picks slices from the enabled state alone. The second
            // switch then replaces them with the mouse-state slices whenever the button is
            // enabled, so the disabled slices are used only while disabled. For example, enabled
            // with MOUSE_DOWN ends with the active slices.
            switch (btnStatus)
            {
                case BUTTON_ENABLE:
                    imageLeft = normalLeftImage;
                    imageRight = normalRightImage;
                    imageCenter = normalMidImage;
                    break;
                case BUTTON_DISABLE:
                    imageLeft = disableLeftImage;
                    imageRight = disableRightImage;
                    imageCenter = disableMidImage;
                    break;
            }
            if (btnStatus == BUTTON_ENABLE)
            {
                switch (buttonStatus)
                {
                    case MOUSE_LEAVE:
                        imageLeft = normalLeftImage;
                        imageRight = normalRightImage;
                        imageCenter = normalMidImage;
                        break;
                    case MOUSE_ENTER:
                        imageLeft = hoverLeftImage;
                        imageRight = hoverRightImage;
                        imageCenter = hoverMidImage;
                        break;
                    case MOUSE_DOWN:
                        imageLeft = activeLeftImage;
                        imageRight = activeRightImage;
                        imageCenter = activeMidImage;
                        break;
                    case MOUSE_UP:
                        imageLeft = hoverLeftImage;
                        imageRight = hoverRightImage;
                        imageCenter = hoverMidImage;
                        break;
                }
            }
            
            // Set up background        
            Bitmap bmp = new Bitmap(imageCenter);            
            // The TextureBrush repeats the middle slice from the origin, so a button wider than
            // the slice gets it tiled across the whole width. The copy and the brush are both
            // disposed straight after the fill.
            TextureBrush txtBrush = new TextureBrush(bmp);
            pevent.Graphics.FillRectangle(txtBrush, 0, 0,this.Width, this.imageCenter.Height);
            txtBrush.Dispose();
            bmp.Dispose();
            
            // Drawing Text
            SolidBrush blackForeColor = new SolidBrush(this.ForeColor);
            // The caption is drawn before the end caps, so the caps cover any text that reaches
            // the edges.
            pevent.Graphics.DrawString(this.Text, Font, blackForeColor, ClientRectangle, formatter);
            blackForeColor.Dispose(); // Avoid memory leak 
            

            // Draw Left Image            
            int xPosition = 0;
            pevent.Graphics.DrawImage(imageLeft,xPosition,0,imageLeft.Width,this.imageLeft.Height);

            // Draw right image
            xPosition = this.Size.Width - this.imageRight.Width;
            // The right cap is aligned to the right edge: with Width 120 and a 6-pixel cap it is
            // drawn at x = 114.
            pevent.Graphics.DrawImage(imageRight, xPosition, 0, imageRight.Width, this.imageRight.Height);
        }

    }
}
