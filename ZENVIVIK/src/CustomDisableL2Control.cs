using System.Drawing;
using System.Windows.Forms;

using ZENVIVIK.Properties;

namespace ZENVIVIK
{
    /// <summary>
    /// Shown on the L2 isolation tab in place of the grid when the selected model is listed as
    /// NON_L2_ISOLATION_MODEL_n in config.cfg: a warning icon with a title and one line of text,
    /// centred in a bordered white panel.
    /// </summary>
    public class CustomDisableL2Control : UserControl
    {
        #region Parameters
        private Color titleTextColor = Color.FromArgb(74, 87, 111);
        private Color bodyTextColor = Color.FromArgb(162, 167, 177);

        private CustomPanel pnlBorder;
        private PictureBox picWarning;
        private CustomLabel lblTitle;
        private CustomLabel lblFirstLine;
        #endregion

        #region Constructor
        public CustomDisableL2Control()
        {
            this.AutoScaleMode = AutoScaleMode.None;
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.DoubleBuffered = true;
            this.BackColor = Color.White;
            // Sized before the anchored panel is added, so the panel keeps its bottom margin.
            this.Size = new Size(832, 498);

            pnlBorder = new CustomPanel();
            pnlBorder.Location = new Point(0, 0);
            pnlBorder.Size = new Size(832, 458);
            pnlBorder.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

            picWarning = new PictureBox();
            picWarning.BackColor = Color.White;
            picWarning.BackgroundImage = Resources.icon_warning;
            picWarning.Size = new Size(130, 138);
            picWarning.Location = new Point(340, 40);

            lblTitle = new CustomLabel();
            lblTitle.AutoSize = true;
            lblTitle.BackColor = Color.White;
            lblTitle.Font = new Font("Microsoft Sans Serif", 30F, FontStyle.Regular, GraphicsUnit.Pixel);
            lblTitle.ForeColor = titleTextColor;
            lblTitle.MaximumSize = new Size(800, 36);
            lblTitle.Location = new Point(0, 186);

            lblFirstLine = new CustomLabel();
            lblFirstLine.AutoSize = true;
            lblFirstLine.BackColor = Color.White;
            lblFirstLine.Font = new Font("Microsoft Sans Serif", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            lblFirstLine.ForeColor = bodyTextColor;
            lblFirstLine.MaximumSize = new Size(800, 20);
            lblFirstLine.Location = new Point(0, 229);

            // Texts are loaded only after Resource is initialized, as in CustomNoProfilePanel.
            if (Resource.hasBeenInitialized())
            {
                Resource res = Resource.getInstance();
                lblTitle.Text = res.getMsg("IDS_MAINSCREEN_DISABLEL2_LBL_TITLE", "");
                lblFirstLine.Text = res.getMsg("IDS_MAINSCREEN_DISABLEL2_LBL_FIRSTLINE", "");
            }

            pnlBorder.Controls.Add(picWarning);
            pnlBorder.Controls.Add(lblTitle);
            pnlBorder.Controls.Add(lblFirstLine);
            this.Controls.Add(pnlBorder);
            // The icon and both lines stay centred whenever the tab resizes the control.
            centerContent();
            this.Resize += (sender, e) => centerContent();
        }
        #endregion

        private void centerContent()
        {
            picWarning.Left = (pnlBorder.Width - picWarning.Width) / 2;
            lblTitle.Left = (pnlBorder.Width - lblTitle.LabelSize.Width) / 2;
            lblFirstLine.Left = (pnlBorder.Width - lblFirstLine.LabelSize.Width) / 2;
        }
    }
}
