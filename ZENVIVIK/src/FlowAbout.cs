using System;
using System.Reflection;
using System.Windows.Forms;

namespace ZENVIVIK
{
    /// <summary>
    /// Shows the About box: program name, version and the copyright line of the language file.
    /// </summary>
    class FlowAbout
    {
        public void run()
        {
            Resource r = Resource.getInstance();
            ZACMessageBox.Show(r.getMsg("IDS_DLG_ABOUT_LBL_VERSION", "") + " " + Assembly.GetExecutingAssembly().GetName().Version.ToString(3) + Environment.NewLine + r.getMsg("IDS_MAINSCREEN_COPYRIGHT", ""),
                Application.ProductName,
                r.getMsg("IDS_MAINSCREEN_TOOLTIP_ABOUT_TITLE", ""),
                MessageDialogButton.OK, MessageDialogIcon.Information);
        }
    }
}
