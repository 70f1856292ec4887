/*
 * Shows a language dialog modally, owned by the main window and brought to the foreground, then
 * records success once it closes.
 */
using System;

namespace ZENVIVIK
{
    class FlowLanguage
    {
        private bool success;

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);

        public void run()
        {
            DialogLanguage dialogLanguage = new DialogLanguage();
            dialogLanguage.Owner = MainWindow.hThis;
            SetForegroundWindow(dialogLanguage.Handle);
            // ShowDialog blocks until the dialog closes, so success becomes true afterward
            // whatever the user chose.
            dialogLanguage.ShowDialog();
            this.success = true;
        }

        public bool isSuccess()
        {
            return this.success;
        }
    }
}
