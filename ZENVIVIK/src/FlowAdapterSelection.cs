/*
 * Makes sure a network adapter is chosen before a flow that needs one continues. run opens the
 * adapter selection dialog only when the shared Resource has no network interface yet. It then
 * maps the dialog's error level to the Error flag. For a missing adapter or a corrupt
 * configuration file it first shows an error message box. Callers such as FlowAPDiscovering read
 * Error after run and stop when it is true.
 */
using System;
using System.Runtime.InteropServices;

namespace ZENVIVIK
{
    internal class FlowAdapterSelection
    {
        [DllImport("user32.dll")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);    //only for DialogAdapterSelection

        private bool error;
        /// <summary>
        /// Stays false unless run shows the selection dialog and that dialog reports one of the
        /// three error levels checked below.
        /// </summary>
        public bool Error
        {
            get { return error; }
            private set { error = value; }
        }

        public FlowAdapterSelection()
        {
            Error = false;
        }

        public void run()
        {
            // An adapter already set on the shared Resource skips the dialog entirely, so Error
            // stays false and the caller proceeds.
            if (Resource.getInstance().getNetworkInterface() == null)
            {
                DialogAdapterSelection d = new DialogAdapterSelection();
                SetForegroundWindow(d.Handle);    //To prevent system taking it back behind Win SELSAVO
                d.ShowDialog();
                Resource r = Resource.getInstance();
                // Error levels other than the three checked here leave Error false, letting the
                // caller continue as if selection succeeded.
                if (d.Error == (int)DialogAdapterSelection.ErrorLevel.ERROR_NO_NIC)
                {
                    ZACMessageBox.Show(r.getMsg("IDS_MSG_DLG_ADAPTER_SELECTION_BTN_OK_NO_NIC_MESSAGE", ""),
                            r.getMsg("IDS_MSG_DLG_ADAPTER_SELECTION_BTN_OK_NO_NIC_TITLE", ""),
                            r.getMsg("IDS_MSG_DLG_ADAPTER_SELECTION_BTN_OK_NO_NIC_CAPTION", ""),
                            MessageDialogButton.OK, MessageDialogIcon.Error);
                    Error = true;
                }
                else if (d.Error == (int)DialogAdapterSelection.ErrorLevel.ERROR_CORRUPT_CONFIG_FILE)
                {
                    ZACMessageBox.Show(r.getMsg("IDS_MSG_DLG_ADAPTER_SELECTION_BTN_OK_CORRUPT_CONFIG_FILE_MESSAGE", ""),
                            r.getMsg("IDS_MSG_DLG_ADAPTER_SELECTION_BTN_OK_CORRUPT_CONFIG_FILE_TITLE", ""),
                            r.getMsg("IDS_MSG_DLG_ADAPTER_SELECTION_BTN_OK_CORRUPT_CONFIG_FILE_CAPTION", ""),
                            MessageDialogButton.OK, MessageDialogIcon.Error);
                    Error = true;
                }
                else if (d.Error == (int)DialogAdapterSelection.ErrorLevel.ERROR_QUIT_PROGRAM)
                {
                    Error = true;
                }
            }
        }
    }
}
