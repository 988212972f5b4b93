/*
 * Starts the Windows Forms app at most once per install folder. A named mutex blocks a second
 * copy. Any unhandled exception shows its message, releases the mutex and restarts the app.
 */
using System;
using System.Windows.Forms;
using System.Web;
using System.Threading;


namespace DRARETRO {
    internal static class Program {
        /// <summary>
        /// A static field keeps the named mutex open for the whole run; a restart closes it first.
        /// </summary>
        private static Mutex mutex;

        [STAThread]
        static void Main() {
            
            // A second launch from the same folder finds the mutex already held, warns and exits
            // before any window is built.
            if (InstanceExists()) {
                MessageBox.Show("This DRARETRO executable is already running!\nPress Ok to exit", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            AppDomain.CurrentDomain.UnhandledException += OnUnhandledException;
            Application.EnableVisualStyles();
            Application.Run(new MainWindow());
            
        }

        static void OnUnhandledException(object sender, UnhandledExceptionEventArgs args) {
            MessageBox.Show(((Exception)args.ExceptionObject).Message + "\n\nIIIDownloader will restart now...", "Unhandled exception!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            // Closing the mutex before Restart lets the new process create it fresh instead of
            // seeing itself as a duplicate.
            mutex?.Close();
            Application.Restart();
        }



        private static bool InstanceExists() {
            bool createdNew = false;

            // The name is tied to the folder, so copies in different folders can run side by side;
            // a base directory of C:\Apps\Tool\ gives DRARETROCAppsTool.
            string mutexName = "DRARETRO" + AppDomain.CurrentDomain.BaseDirectory.Replace(":", "");
            mutexName= mutexName.Replace("\\", "");

            // If the constructor throws, createdNew stays false and the method reports an existing
            // instance.
            try {
                mutex = new Mutex(false, mutexName, out createdNew);
            }
            catch (Exception ) {}
            return !createdNew;
        }
    }
  
}
