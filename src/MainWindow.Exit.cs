/*
 * Handles exit-related form events: a menu item opens a download link and shows a message box if
 * that fails, and closing the form starts the configured updater when autoUpdate is set.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace DRARETRO
{
    public partial class MainWindow : Form
    {
        private void GetIIIUploaderMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start("http://downloads.example/soft/getiiiu.php?ext=rar");
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message + "\nURL: http://downloads.example/soft/getiiiu.php?ext=rar", "Open URL error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void MainWindow_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (autoUpdate)
            {
                try
                {
                    // The executable path is quoted so that a path with spaces arrives as one
                    // argument, and any launch failure is swallowed so the form still closes.
                    Process.Start(Options.Instance.UpdaterPath, "\"" + Process.GetCurrentProcess().MainModule.FileName + "\"");
                }
                catch
                { }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components stays null when no designer components were created.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
