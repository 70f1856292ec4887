/*
 * Runs the access point discovery flow and gathers the access points the user registers. run first
 * runs FlowAdapterSelection and stops if it reports an error. Built without a list, it loops
 * between an IP range input dialog and a discovery dialog for that range. Built with a list, it
 * opens one discovery dialog over that list. Each discovery dialog's registered access points are
 * appended to one list that getRegisteredAPList returns.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using wrapper;

namespace ZENVIVIK
{
    internal class FlowAPDiscovering
    {
        [DllImport("user32.dll")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);

        /// <summary>
        /// True only for the parameterless constructor, which makes run ask for an IP range instead
        /// of using a supplied list.
        /// </summary>
        private bool nonZON;
        private List<AP> apList;
        /// <summary>
        /// Accumulates across every loop pass and every run call; nothing in this class clears it.
        /// </summary>
        private List<AP> registeredAPList = new List<AP>();

        public FlowAPDiscovering()
        {
            nonZON = true;
        }

        public FlowAPDiscovering(List<AP> apList)
        {
            this.apList = apList;
            nonZON = false;
        }

        private void copyToRegisteredAPList(List<AP> sourceAPList)
        {
            if (sourceAPList.Count > 0)
            {
                registeredAPList.AddRange(sourceAPList);
            }
        }

        public void run()
        {
            FlowAdapterSelection faas = new FlowAdapterSelection();
            faas.run();
            // A failed or quit adapter selection ends the flow before any dialog opens, so the
            // registered list is left as it was.
            if (faas.Error == true) return;

            if (nonZON)
            {
                bool continueIPInput;
                do
                {
                    continueIPInput = false;
                    DialogIPInput d2 = new DialogIPInput();
                    if (MainWindow.hThis != null) d2.Owner = MainWindow.hThis;
                    d2.ShowDialog();
                    string inputIP_start = d2.getStartIPString();
                    string inputIP_end = d2.getEndIPString();
                    int inputTimeout = d2.getTimeOut();

                    // An empty start or end address, or a timeout of -1, skips discovery;
                    // continueIPInput then stays false and the loop ends.
                    if (inputIP_start != "" && inputIP_end != "" && inputTimeout != -1)
                    {
                        DialogAPDiscovering d3 = new DialogAPDiscovering(inputIP_start, inputIP_end, inputTimeout);
                        if (MainWindow.hThis != null) d3.Owner = MainWindow.hThis;
                        SetForegroundWindow(d3.Handle);
                        d3.ShowDialog();
                        // The loop repeats only when the discovery dialog reports a back request,
                        // which reopens the IP input dialog.
                        continueIPInput = d3.getBack();
                        copyToRegisteredAPList(d3.getRegisteredAPList());
                    }
                } while (continueIPInput);
            }
            else
            {
                DialogAPDiscovering d = new DialogAPDiscovering(apList);
                SetForegroundWindow(d.Handle);
                d.ShowDialog();
                copyToRegisteredAPList(d.getRegisteredAPList());
            }
        }

        /// <summary>
        /// Returns the live list rather than a copy, so additions from later runs show up in it
        /// too.
        /// </summary>
        public List<AP> getRegisteredAPList()
        {
            return registeredAPList;
        }
    }
}
