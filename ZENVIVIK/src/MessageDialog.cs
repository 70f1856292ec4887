using System.Drawing;
using System.Windows.Forms;

namespace ZENVIVIK
{
    //Dialog Button
    public enum MessageDialogButton
    {
        OK,
        OKCancel,
        Yes,
        YesNo,
        YesCancel,
        /// <summary>
        /// OKLater pairs OK with a deferral option.
        /// </summary>
        OKLater
    };

    //Dialog Icon
    public enum MessageDialogIcon
    {
        Error,
        Exclamation,
        Information
    };

    // Dialog Result for Show function
    public enum MessageDialogResult
    {
        Accepted,
        Refused,
        /// <summary>
        /// Closed means the dialog was dismissed without choosing a button.
        /// </summary>
        Closed
    };
}
