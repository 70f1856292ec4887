using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZENVIVIK
{
    /// <summary>
    /// Class for custom textbox.
    /// </summary>
    class CustomTextbox : Panel
    {
        #region Properties
        /// <summary>
        /// Font size is in pixels because the constructor passes GraphicsUnit.Pixel, so the text
        /// does not scale with the system DPI setting.
        /// </summary>
        private const string DEFAULT_FONT_NAME = "Arial";
        private const int DEFAULT_FONT_SIZE = 12;

        // Textbox states
        private const int TEXTBOX_NORMAL = 0x01;
        /// <summary>
        /// These state values are only compared in OnPaint's switch; any other value leaves the
        /// previous border and background colors in place.
        /// </summary>
        private const int TEXTBOX_FOCUS = 0x02;
        private const int TEXTBOX_DISABLE = 0x00;

        /// <summary>
        /// Starts as normal; focus, leave and enabled changes on the inner textbox move it between
        /// the three states.
        /// </summary>
        private int textboxStatus = TEXTBOX_NORMAL;
        private TextBox textbox = new TextBox();
        private int textboxHeight = 24;
        /// <summary>
        /// Set only through PasswordChar; the zero char default leaves the text unmasked.
        /// </summary>
        private char passwordChar;
        /// <summary>
        /// Holds the text copied on Leave; TextTextBox reads the inner textbox directly and does
        /// not use this field.
        /// </summary>
        private string textTextbox = "";
        private Color borderColor;
        private Color backColor;
        private HorizontalAlignment textAlign;
        private bool readOnly;
        /// <summary>
        /// Zero until MaxLength is set, while the inner textbox keeps its own default limit until
        /// then.
        /// </summary>
        private int maxLength;

        // Colors for original state
        private Color normalBorder = ColorTranslator.FromHtml("#a7b4bc");
        /// <summary>
        /// Focus background equals normal background, so focus shows only as a border color change.
        /// </summary>
        private Color focusBorder = ColorTranslator.FromHtml("#7eb4ea");
        private Color disableBorder = ColorTranslator.FromHtml("#cfd8de");

        private Color normalBackground = ColorTranslator.FromHtml("#ffffff");
        private Color focusBackground = ColorTranslator.FromHtml("#ffffff");
        private Color disableBackground = ColorTranslator.FromHtml("#edf0f3");

        // Properties
        /// <summary>
        /// Get or set the enable state of the textbox.
        /// </summary>
        public new bool Enabled
        {
            get { return base.Enabled; }
            set
            {
                base.Enabled = value;
                // Paints at once on a new Graphics instead of waiting for Invalidate, so the
                // border reflects the new state right away. Bounds is in parent coordinates and is
                // only passed through here.
                this.OnPaint(new PaintEventArgs(this.CreateGraphics(), this.Bounds));
            }
        }
        /// <summary>
        /// Get or set the maximum input characters 
        /// </summary>
        public virtual int MaxLength
        {
            get
            {
                return this.maxLength;
            }
            set
            {
                this.maxLength = value;
                // Forwarded because typing happens in the inner textbox; the panel itself has no
                // length limit.
                this.textbox.MaxLength = this.maxLength;
            }
        }
        /// <summary>
        /// Get or set ReadOnly state
        /// <para>True if set text box ReadOnly State, false otherwise.</para>
        /// </summary>
        public bool ReadOnly
        {
            get { return readOnly; }
            set
            {
                readOnly = value;
                // The flag is forwarded to the inner textbox in both directions.
                textbox.ReadOnly = readOnly;
                if (readOnly)
                {
                    this.OnPaint(new PaintEventArgs(this.CreateGraphics(), this.Bounds));
                }
            }
        }
        /// <summary>
        /// Get or set TextAlign property.
        /// </summary>
        public HorizontalAlignment TextAlign
        {
            get { return this.textAlign; }
            set
            {
                this.textAlign = value;
                // Forwarded to the inner textbox, which owns the text layout.
                this.textbox.TextAlign = this.textAlign;
            }
        }
        /// <summary>
        /// Get or set text of textbox. 
        /// </summary>
        public string TextTextBox
        {
            get { return this.textbox.Text; }
            // Reads and writes the inner textbox, so the value is always current, even while it
            // has focus.
            set { this.textbox.Text = value; }
        }
        /// <summary>
        /// Set PasswordChar for textbox. 
        /// </summary>
        public Char PasswordChar
        {
            get { return passwordChar; }
            set
            {
                this.passwordChar = value;
                this.textbox.PasswordChar = this.passwordChar;
            }
        }
        /// <summary>
        /// Get or set next output Characters from textbox. 
        /// </summary>
        public int SelectionStart
        {
            get { return this.textbox.SelectionStart; }
            set { this.textbox.SelectionStart = value; }
        }
        /// <summary>
        /// Get or set Maximum number of Characters display from textbox. 
        /// </summary>
        public int SelectionLength
        {
            get { return this.textbox.SelectionLength; }
            set { this.textbox.SelectionLength = value; }
        }
        /// <summary>
        /// Get or set height of textbox. 
        /// </summary>
        public int TextboxHeight
        {
            get { return textboxHeight; }
            // Applied only at the next paint, where OnPaint forces the panel Height to this value.
            set { textboxHeight = value; }
        }
        /// <summary>
        /// Get or set normal border color. 
        /// </summary>
        public Color NormalBorder
        {
            get { return normalBorder; }
            // The color setters do not invalidate; a change appears on the next repaint.
            set { normalBorder = value; }
        }
        /// <summary>
        /// Get or set focus border color. 
        /// </summary>
        public Color FocusBorder
        {
            get { return focusBorder; }
            set { focusBorder = value; }
        }
        /// <summary>
        /// Get or set disable border color. 
        /// </summary>
        public Color DisableBorder
        {
            get { return disableBorder; }
            set { disableBorder = value; }
        }
        /// <summary>
        /// Get or set normal background color. 
        /// </summary>
        public Color NormalBackground
        {
            get { return normalBackground; }
            set { normalBackground = value; }
        }
        /// <summary>
        /// Get or set focused background color. 
        /// </summary>
        public Color FocusBackground
        {
            get { return focusBackground; }
            set { focusBackground = value; }
        }
        /// <summary>
        /// Get or set disable background color. 
        /// </summary>
        public Color DisableBackground
        {
            get { return disableBackground; }
            set { disableBackground = value; }
        }
        /// <summary>
        /// Get or set CustomTextbox panel's Padding. 
        /// </summary>
        public new Padding Padding
        {
            get { return base.Padding; }
            set
            {
                // Moves the inner textbox horizontally to the new left padding and keeps its
                // vertical position; OnPaint then narrows its width by the same amount.
                base.Padding = value; this.textbox.Location = new Point(value.Left, this.textbox.Location.Y);
            }
        }
        #endregion

        #region Events
        /// <summary>
        /// Hides Panel.TextChanged so subscribers see changes to the inner textbox text instead of
        /// the panel's Text.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        /// <summary>
        /// Occurs when the property value changes.
        /// </summary>
        public new event EventHandler TextChanged;
        /// <summary>
        /// Occurs when a key is pressed while the textbox has focus.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public new event KeyPressEventHandler KeyPress;
        /// <summary>
        /// Occurs when a key is released while the control has focus.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public new event KeyEventHandler KeyDown;
        #endregion

        #region Public methods
        /// <summary>
        /// Select the textbox.
        /// </summary>
        public new void Focus()
        {
            // Focus goes to the inner textbox, because the panel itself does not take keyboard
            // input.
            this.textbox.Focus();
        }
        /// <summary>
        /// Select all text in the textbox.
        /// </summary>
        public new void SelectAll()
        {
            this.textbox.SelectAll();
        }
        #endregion

        #region Constructor
        /// <summary>
        /// CustomTextbox constructor.
        /// </summary>
        public CustomTextbox()
        {
            this.textbox.Font = new Font(DEFAULT_FONT_NAME, DEFAULT_FONT_SIZE, GraphicsUnit.Pixel);
            this.textbox.BorderStyle = BorderStyle.None;
            // Offsets the borderless textbox inside the one-pixel border; with the default height
            // of 24, OnPaint gives it a height of 18.
            this.textbox.Location = new Point(5, 4);
            this.textbox.Text = textTextbox;
            // This handler and the later GotFocus handler both run on focus, in the order they
            // were added: the caret is reset to 0, then everything is selected.
            this.textbox.GotFocus += new EventHandler((sender, e) =>
            {
                this.textbox.SelectionStart = 0;
            });

            this.textbox.TextChanged += new EventHandler((sender, e) =>
            {
                if (this.TextChanged != null)
                {
                    // The inner textbox is passed as sender, not this panel.
                    this.TextChanged(sender, e);
                }
            });
            this.textbox.KeyPress += new KeyPressEventHandler((sender, e) =>
            {
                if (this.KeyPress != null)
                {
                    this.KeyPress(sender, e);
                }
            });
            this.textbox.KeyDown += new KeyEventHandler((sender, e) =>
            {
                if (this.KeyDown != null)
                {
                    this.KeyDown(sender, e);
                }
            });

            // The textbox must be a child control so it is drawn and gets input inside the panel.
            this.Controls.Add(this.textbox);

            this.textbox.Click += new EventHandler((sender, e) =>
            {
                this.textboxStatus = TEXTBOX_FOCUS;
                // Invalidate queues a repaint, so OnPaint recolors the border with the new state.
                this.Invalidate();
            });

            this.textbox.Leave += new EventHandler((sender, e) =>
            {
                this.textboxStatus = TEXTBOX_NORMAL;
                // Keeps the last committed text when focus leaves the control.
                this.textTextbox = this.textbox.Text;
                this.Invalidate();
            });

            // Fires when the inner textbox's own enabled state changes, which includes changes
            // inherited from this panel.
            this.textbox.EnabledChanged += new EventHandler((sender, e) =>
            {
                if (!this.textbox.Enabled)
                {
                    this.textboxStatus = TEXTBOX_DISABLE;
                    this.Invalidate();
                }
                else
                {
                    this.textboxStatus = TEXTBOX_NORMAL;
                    this.Invalidate();
                }
            });

            this.textbox.GotFocus += new EventHandler((sender, e) =>
            {
                this.textbox.SelectAll();
                this.textboxStatus = TEXTBOX_FOCUS;
                this.Invalidate();
            });

            this.textbox.LostFocus += new EventHandler((sender, e) =>
            {
                this.textboxStatus = TEXTBOX_NORMAL;
                this.Invalidate();
            });
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Handle OnPaint event.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pevent)
        {
            // Forces the panel to TextboxHeight on every paint, which overrides any height set in
            // the designer or by docking.
            this.Height = textboxHeight;
            var graphics = pevent.Graphics;

            // Clears with the inner textbox's current back color, which was set at the end of the
            // previous paint, so a state change fully shows only after a second paint.
            graphics.Clear(this.textbox.Enabled ? this.textbox.BackColor : this.disableBackground);
            // With Padding.Left 5 and a 200 px client width, the textbox becomes 185 px wide,
            // leaving room for the border on the right.
            this.textbox.Width = this.ClientSize.Width - this.Padding.Left - 10;
            this.textbox.Height = this.ClientSize.Height - 6;

            // Set color.
            switch (textboxStatus)
            {
                case TEXTBOX_NORMAL:
                    borderColor = normalBorder;
                    backColor = normalBackground;
                    break;
                case TEXTBOX_FOCUS:
                    borderColor = focusBorder;
                    backColor = focusBackground;
                    break;
                case TEXTBOX_DISABLE:
                    borderColor = disableBorder;
                    backColor = disableBackground;
                    break;
            }

            // Draw border.
            System.Drawing.SolidBrush bgBrush = new System.Drawing.SolidBrush(borderColor);
            System.Drawing.Pen bgPen = new System.Drawing.Pen(bgBrush);

            // Draw rectangle.
            graphics.DrawRectangle(bgPen, 0, 0, this.Width - 1, this.Height - 1);
            bgPen.Dispose();
            bgBrush.Dispose();
            // Sets the textbox color last, so the cleared background above uses the color from the
            // previous state.
            this.textbox.BackColor = backColor;
        }
        #endregion
    }
}
