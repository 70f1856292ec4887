using System.Windows.Forms;

namespace ZENVIVIK
{
    /// <summary>
    /// Double-buffered panel without border or background of its own, used for the main window's
    /// layout areas; it shows whatever BackColor and BackgroundImage the designer gives it.
    /// </summary>
    public class CustomBlankPanel : Panel
    {
        public CustomBlankPanel()
        {
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.DoubleBuffered = true;
        }
    }
}
