/*
 * Opens each selected AP's web interface by passing an http URL, built from its IP and the
 * resource's web port, to Process.Start. Success is set only after all launches finish; an
 * exception stops the loop and shows an error dialog instead.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;

namespace ZENVIVIK
{
    class FlowWeb
    {
        private bool success;
        private List<wrapper.AP> selectedAPs;

        public FlowWeb(List<wrapper.AP> selectedAPs)
        {
            this.selectedAPs = selectedAPs;
        }

        // Run the WebUI to all the selected APs
        public void run()
        {
            Resource resource = Resource.getInstance();
            try
            {
                foreach (wrapper.AP selectedAP in selectedAPs)
                {
                    Process.Start("http://" + selectedAP.getIP() + ":" + resource.getWebPort());
                    System.Threading.Thread.Sleep(300);
                }
                success = true;
            } catch (Exception) {
                ZACMessageBox.Show(resource.getMsg("IDS_MSG_FLOW_WEB_RUN_MESSAGE", ""), resource.getMsg("IDS_MSG_FLOW_WEB_RUN_TITLE", ""), resource.getMsg("IDS_MSG_FLOW_WEB_RUN_CAPTION", ""), MessageDialogButton.OK, MessageDialogIcon.Error);
            }
        }

        public bool isSuccess()
        {
            return success;
        }
    }
}
