/*
 * Shows the credential dialog for one AP and counts how often it has been shown, a count that
 * FlowCopyProfile carries across retries via setTimes and getTimes.
 */
using System;
using System.Runtime.InteropServices;

namespace ZENVIVIK
{
    class FlowCredential
    {
        /// <summary>
        /// Once the count equals 3, run shows the wrong-credential dialog instead and returns
        /// without incrementing, so the count stays at 3.
        /// </summary>
        private const int MAX = 3;

        private wrapper.AP ap;
        private uint times;
        public bool canceledInput;
        public bool APRemoval;

        [DllImport("User32.dll")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);

        public FlowCredential(wrapper.AP ap)
        {
            this.ap = ap;
        } //End of constructor

        public void run()
        {
            if (times == MAX)
            {
                DialogCredentialWrong dCredentialWrong = new DialogCredentialWrong(this);
                dCredentialWrong.Owner = MainWindow.hThis;
                SetForegroundWindow(dCredentialWrong.Handle);
                dCredentialWrong.ShowDialog();
                return;
            }

            DialogCredential dCredential = new DialogCredential(ap, this);
            dCredential.Owner = MainWindow.hThis;
            SetForegroundWindow(dCredential.Handle);
            dCredential.ShowDialog();
            // The cancel and removal flags are copied from the dialog only on this path; the
            // caller reads them to decide whether to stop retrying.
            canceledInput = dCredential.canceledInput;
            APRemoval = dCredential.APRemoval;

            increaseTimes();
        }

        public void increaseTimes()
        {
            times += 1;
        } //End of increaseTimes()

        public void setTimes(uint times)
        {
            this.times = times;
        } //End of setTimes()

        public uint getTimes()
        {
            return this.times;
        } //End of getTimes()
    } //End of class
}
