using System;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.Threading;

namespace ZENVIVIK
{
    /// <summary>
    /// ICMP handler class
    /// </summary>
    class UtilICMP
    {
        /// <summary>
        /// Return codes of run: 0 means the timer ran out, 1 means a reboot was detected.
        /// </summary>
        private const int ICMP_NOTHING = 0;
        private const int ICMP_REBOOT = 1;

        private System.Windows.Forms.Timer timer;
        private bool timerStopping;
        private string ip = "";

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="ip">IP address of DUT</param>
        /// <param name="isUpgradeFirmware">True if upgrading firmware, false otherwise</param>
        public UtilICMP(string ip, bool isUpgradeFirmware)
        {
            this.ip = ip;
            this.timer = new System.Windows.Forms.Timer();

            if (isUpgradeFirmware)
            {
                // A firmware upgrade gets twice the time limit, 4 minutes instead of 2.
                this.timer.Interval = 240000;   // 240 seconds
            }
            else
            {
                this.timer.Interval = 120000;   // 120 seconds
            }

            this.timer.Tick += new EventHandler(timer_Tick);
        }

        /// <summary>
        /// A Windows Forms timer ticks only on the UI thread, which is why run keeps pumping
        /// messages with DoEvents.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            // Stop the timer
            this.timer.Stop();
            this.timerStopping = true;
        }

        /// <summary>
        /// Run the ping
        /// </summary>
        /// <returns>Returns 0 if time-out, or returns 1 if the DUT rebooted</returns>
        public int run()
        {
            int timeout = 0;

            // Start the time
            this.timer.Start();

            // Send a ping
            Ping ping = new Ping();
            PingReply reply = null;

            while (true)
            {
                // Run blocks the UI thread, so DoEvents keeps the window responsive and lets the
                // timer tick.
                Application.DoEvents();
                
                // Waiting some times because the DUT cannot be downed immediately.
                try
                {
                    reply = ping.Send(this.ip, 500);
                }
                catch (Exception) { reply = null; }

                if (reply == null || reply.Status != IPStatus.Success)
                {
                    // Four failed pings in a row, each up to 500 ms, count as the device going
                    // down; any reply resets the count.
                    if (timeout > 2)
                    {
                        break;
                    }

                    timeout++;
                }
                else
                {
                    timeout = 0;
                    // A short sleep on another thread while messages keep being pumped gives about
                    // 500 ms between successful pings without freezing the UI.
                    Thread thread = new Thread(() =>
                    {
                        Thread.Sleep(500);
                    });

                    thread.Start();

                    while (thread.IsAlive) {
                        Application.DoEvents();
                    }
                }

                // If the device never goes down before the time limit, the result is a time-out,
                // not a reboot.
                if (this.timerStopping)
                {
                    return ICMP_NOTHING;
                }

                Thread.Yield();
            }

            // Send a ping until the DUT rebooted
            while (true)
            {
                Application.DoEvents();
                // Waiting some times because the DUT cannot be rebooted immediately.
                try
                {
                    reply = ping.Send(this.ip, 500);
                }
                catch (Exception) { reply = null; }

                // Checked before the reply; a time limit that expires without a successful reply
                // returns the time-out code.
                if (this.timerStopping && (reply == null || reply.Status != IPStatus.Success))
                    return ICMP_NOTHING;
                
                Thread.Yield();
                // The first successful reply after the outage counts as the device being back up.
                if (reply != null && reply.Status == IPStatus.Success)
                {
                    break;
                }
            }

            if (!this.timerStopping)
            {
                this.timer.Stop();
            }

            return ICMP_REBOOT;
        }
    }
}
