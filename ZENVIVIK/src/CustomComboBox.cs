/*
 * Builds a combo box from two layered children: a real ComboBox in drop-down-list mode at the
 * bottom of the panel, and a drawn ComboBoxLookAndFeel added above it and brought to the front.
 * Clicking the face opens or closes the real list. The list's focus changes switch the face's
 * focus look. Each selection change copies the item's text onto the face and raises
 * SelectedItemChanged. The two subclasses at the end only choose which face to pass in.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace ZENVIVIK
{
    public abstract class CustomComboBox : Panel
    {
        #region Member     
        
        private EventHandler theSelectedItemChangedHandler;
        private ComboBox cbo;
        private ComboBoxLookAndFeel lookAndFeel;
        #endregion

        #region Event      
        public event EventHandler SelectedItemChanged
        {
            add
            {
                theSelectedItemChangedHandler += value;
            }
            remove
            {
                theSelectedItemChangedHandler -= value;
            }
        }
        #endregion

        #region Properties        
        public int SelectedIndex
        {
            get
            {
                return cbo.SelectedIndex;
            }
            set
            {
                cbo.SelectedIndex = value;
                // The explicit call raises SelectedItemChanged even when the assigned index equals
                // the current one, a case in which the list itself raises no SelectedValueChanged.
                invokeSelectedItemChangedHandler();
            }
        }

        public object SelectedItem
        {
            get
            {
                return cbo.SelectedItem;
            }
            set
            {
                cbo.SelectedItem = value;
                invokeSelectedItemChangedHandler();
            }
        }

        public ComboBox.ObjectCollection Items
        {
            get
            {
                return cbo.Items;
            }
        }
        [Browsable(true)]
        public new bool Enabled
        {
            get
            {
                return base.Enabled;
            }
            set
            {
                // The face is updated before the panel. lookAndFeel is typed as the base class,
                // but Enabled is virtual there, so a face that overrides it, as the plain face
                // does to recolour itself, receives the call.
                lookAndFeel.Enabled = value;
                base.Enabled = value;
            }
        }
       
        #endregion
        public CustomComboBox(ComboBoxLookAndFeel lookAndFeel)
        {
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.DoubleBuffered = true;
            this.lookAndFeel = lookAndFeel;
             cbo = new ComboBox();
            cbo.DropDownStyle = ComboBoxStyle.DropDownList;
            cbo.ForeColor = lookAndFeel.ForeColor;
            cbo.Font = lookAndFeel.Font;
            // Thirty visible rows; cbo_DropDown also compares the item count with this value to
            // decide whether to leave room for a scroll bar.
            cbo.MaxDropDownItems = 30;
            cbo.Width = lookAndFeel.Width;
            // Bottom-aligned to the face's height and anchored left, right and bottom, so the list
            // sits beneath the face's lower part and follows the panel's width when it resizes.
            cbo.Location = new Point(0, lookAndFeel.Height - cbo.Height);
            cbo.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            cbo.DropDown += new EventHandler(cbo_DropDown);
            cbo.GotFocus += (sender, e) =>
            {
                this.lookAndFeel.setFocus(true);
            };
            cbo.LostFocus += (sender, e) =>
            {
                this.lookAndFeel.setFocus(false);
            };
            cbo.SelectedValueChanged += (sender, e) =>
            {
                // A cleared selection puts an empty string on the face instead of calling ToString
                // on null.
                if (cbo.SelectedItem != null)
                    lookAndFeel.setSelectedText(cbo.SelectedItem.ToString());
                else
                    lookAndFeel.setSelectedText("");
                invokeSelectedItemChangedHandler();
            };
            lookAndFeel.Click += (sender, e) =>
            {
                cbo.DroppedDown = !cbo.DroppedDown;
            };
            this.Size = lookAndFeel.Size;
            this.Controls.Add(cbo);
            // The face is added after the list and brought to the front, so it covers the list and
            // receives the clicks that toggle DroppedDown.
            this.Controls.Add(lookAndFeel);
            
            lookAndFeel.BringToFront();
            this.SizeChanged += (s, e) =>
            {
                // A resizable face follows the panel's new size. Otherwise the panel snaps back to
                // the face's fixed size, and the nested event from that assignment sets the same
                // size and ends there.
                if (lookAndFeel.isResizable())
                {
                    lookAndFeel.Size = this.Size;
                    cbo.Width = this.Size.Width;
                }
                else
                {
                    this.Size = lookAndFeel.Size;
                }
            };
        }

        private void invokeSelectedItemChangedHandler()
        {
            if (theSelectedItemChangedHandler != null)
                theSelectedItemChangedHandler(cbo, EventArgs.Empty);
        }

        private void cbo_DropDown(object sender, EventArgs e)
        {
            ComboBox senderComboBox = (ComboBox)sender;
            // Starts from the current drop-down width, so the list only ever grows. For example,
            // 40 items exceed the 30 shown, so a 17-pixel scroll bar is added. A widest item of
            // 120 pixels then gives 120 + 17 + 5 = 142, which is used if larger than the current
            // width.
            int width = senderComboBox.DropDownWidth;
            int vertScrollBarWidth = 
                (senderComboBox.Items.Count > senderComboBox.MaxDropDownItems)
                ? SystemInformation.VerticalScrollBarWidth : 0;

            using (Graphics g = senderComboBox.CreateGraphics())
            {
                int newWidth;
                foreach (var s in ((ComboBox)sender).Items)
                {
                    newWidth = (int)g.MeasureString(s.ToString(), senderComboBox.Font).Width 
                        + vertScrollBarWidth + 5; // +5 is a bit extra space - change width as needed
                    if (width < newWidth)
                    {
                        width = newWidth;
                    }
                }
            }

            senderComboBox.DropDownWidth = width;

            // Set senderComboBox to focus to disable scroll option on combobox
            senderComboBox.Focus();

        }

     
    }
    public class CustomDecoratedComboBox : CustomComboBox
    {
        public CustomDecoratedComboBox() : base(new DecoratedLookAndFeel()) { }
    }
    public class CustomPlainComboBox : CustomComboBox
    {
        public CustomPlainComboBox() : base(new PlainLookAndFeel()) { }
    }
    
}
