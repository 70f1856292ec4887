/*
 * Shows a DialogMessage modally and returns the result it records. The dialog is owned by
 * MainWindow.hThis when that is set and is brought to the foreground first. The second overload
 * also sets whether the dialog appears in the taskbar.
 */
using System;
using System.Runtime.InteropServices;

namespace ZENVIVIK
{
    public class ZACMessageBox
    {
        [DllImport("user32.dll")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);

        public static MessageDialogResult Show(string message, string title, string dialogCaption,
            MessageDialogButton button, MessageDialogIcon icon)
        {
            DialogMessage messageDialog = new DialogMessage(message, title, dialogCaption, button, icon);
            if (MainWindow.hThis != null)
                messageDialog.Owner = MainWindow.hThis;

            // Reading Handle creates the window handle before the dialog is shown, so
            // SetForegroundWindow has a real window to act on.
            var hwnd = messageDialog.Handle;
            SetForegroundWindow(hwnd);

            messageDialog.ShowDialog();
            return messageDialog.getResult();
        }

        public static MessageDialogResult Show(string message, string title, string dialogCaption,
            MessageDialogButton button, MessageDialogIcon icon, bool showInTaskBar)
        {
            DialogMessage messageDialog = new DialogMessage(message, title, dialogCaption, button, icon);
            messageDialog.ShowInTaskbar = showInTaskBar;
            if (MainWindow.hThis != null)
                messageDialog.Owner = MainWindow.hThis;

            var hwnd = messageDialog.Handle;
            SetForegroundWindow(hwnd);

            messageDialog.ShowDialog();
            return messageDialog.getResult();
        }
    }
}
