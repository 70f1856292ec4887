/*
 * Shows a modal backup dialog for the selected AP list and records that it ran. The caller builds
 * it with the list, calls run, then reads isSuccess, which stays false until run returns.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using wrapper;

namespace ZENVIVIK
{
    class FlowBackup
    {
        private bool success;

        private List<AP> selectedAPs;

        [DllImport("user32.dll")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);

        public FlowBackup(List<AP> selectedAPs)
        {
            this.selectedAPs = selectedAPs;
        }
        public void run()
        {
            DialogConfigurationBackup backupDlg = new DialogConfigurationBackup(selectedAPs);
            backupDlg.Owner = MainWindow.hThis;
            // Reading Handle creates the dialog's window before ShowDialog, so it can be brought
            // to the front first.
            SetForegroundWindow(backupDlg.Handle);
            backupDlg.ShowDialog();

            success = true;
        }

        public bool isSuccess()
        {
            return success;
        }
    }
}
