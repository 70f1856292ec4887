/*
 * Shows a modal splash dialog while a background worker loads the global configuration, then
 * closes the dialog once loading ends. Because run blocks until that close, isSuccess reports the
 * load result only after run has returned.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Threading;

namespace ZENVIVIK
{
    class FlowSplashScreen
    {
        /// <summary>
        /// Written on the worker thread and read through isSuccess once run has returned.
        /// </summary>
        private Boolean success;
        private DialogSplashScreen frmSplashScreen;

        [DllImport("user32.dll")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);

        public FlowSplashScreen()
        {
            this.frmSplashScreen = new DialogSplashScreen();
            this.success = false;
        }

        private void initializeResourceFile()
        {
            // Lade Resourcen Datei - für die Konfiguration des Programms (global)
            if (Resource.initialize("config.cfg"))
            {
                this.success = true;
            }
            else
            {
                this.success = false;
            }
            // Holds the worker an extra second so the splash stays visible even when loading is
            // quick.
            System.Threading.Thread.Sleep(1000);
        }

        public void run()
        {
            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += (sender, e) =>
            {
                this.initializeResourceFile();
            };
            worker.RunWorkerCompleted += (sender, e) =>
            {
                // Closing the dialog ends the blocking ShowDialog call in run, which lets run
                // return.
                this.frmSplashScreen.Close();
            };
            worker.RunWorkerAsync();

            // Damit der Startup Screen im Vordergrund ist
            SetForegroundWindow(this.frmSplashScreen.Handle);
            this.frmSplashScreen.ShowDialog();
        }

        public Boolean isSuccess()
        {
            return this.success;
        }
    }
}
