/*
 * Drives a two-step, modal workflow that pushes configuration to a group of access points of one
 * model. run first shows a configuration dialog whose radio options come from the first access
 * point only. If the user picked at least one SSID profile, run then passes those choices, with
 * the whole access point list, to a progress dialog that applies them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Xml.XPath;

namespace ZENVIVIK
{
    class UtilUpdateConfigFile
    {
        private bool success = false;
        List<wrapper.AP> selectedAPs;
        String modelName = "";

        /// <summary>
        /// The list is stored by reference, not copied, and run needs it to hold at least one
        /// entry.
        /// </summary>
        public UtilUpdateConfigFile(List<wrapper.AP> selectedAPs, String modelName)
        {
            this.selectedAPs = selectedAPs;
            this.modelName = modelName;
        }

        public void run()
        {
            // Indexing element zero throws ArgumentOutOfRangeException on an empty list; the first
            // access point's channel support and firmware version stand for every selected access
            // point.
            DialogApplyConfiguration dialogApplyConfiguration = new DialogApplyConfiguration(modelName,
                                                                                            selectedAPs[0].getSupportChannel1(),
                                                                                            selectedAPs[0].getSupportChannel2(),
                                                                                            selectedAPs[0].getFirmwareVersion()
                                                                                            );
            dialogApplyConfiguration.ShowDialog();

            // With no SSID profile selected (a count of 0), nothing is applied and the progress
            // dialog never opens.
            if (dialogApplyConfiguration.getSelectedSSIDProfiles().Count > 0)
            {
                DialogApplyConfigurationProgress dialogProcessing = new DialogApplyConfigurationProgress(dialogApplyConfiguration.getSelectedSSIDProfiles(),
                                                                                                        selectedAPs,
                                                                                                        dialogApplyConfiguration.getActivedRadios(),
                                                                                                        dialogApplyConfiguration.getSelectedChannels(),
                                                                                                        dialogApplyConfiguration.getSelectedOutputPowers(),
                                                                                                        modelName);
                dialogProcessing.ShowDialog();
            }
        }

        /// <summary>
        /// Reports the success flag, which starts as false.
        /// </summary>
        public bool isSuccess()
        {
            return success;
        }
    }
}
