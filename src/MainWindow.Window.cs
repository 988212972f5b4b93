/*
 * This part of MainWindow handles the window itself. On closing it saves options, layout, tables,
 * recent links and cookies, then releases the clipboard viewer, hotkey, tray icon and agent, and
 * can shut Windows down. It joins the Win32 clipboard viewer chain so that WndProc can pass new
 * clipboard contents through GetLinkFromClipboard into the same handler used for drag and drop. A
 * background worker scans a page for set links with a plugin regex and hands them to
 * ChooseSetsAndGetLinks. Two timers, armed from the Timers dialog through NextTimeOfDay, start or
 * cancel downloading once their stored time passes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Windows.Forms;

namespace DRARETRO
{
    public partial class MainWindow : Form
    {
        // clipboard viewer chain (user32; these calls throw under Mono)
        private const int WM_DRAWCLIPBOARD = 0x0308;
        /// <summary>
        /// Sent when a viewer leaves the chain: wParam is the window leaving and lParam the window
        /// that followed it.
        /// </summary>
        private const int WM_CHANGECBCHAIN = 0x030D;

        /// <summary>
        /// Returns the window that was next in the chain; this window must forward clipboard
        /// messages to it.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern IntPtr SetClipboardViewer(IntPtr hWndNewViewer);

        [DllImport("user32.dll")]
        private static extern bool ChangeClipboardChain(IntPtr hWndRemove, IntPtr hWndNewNext);

        [DllImport("user32.dll")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int Msg, IntPtr wParam, IntPtr lParam);

        // times set in the Timers dialog
        private DateTime StartDownloadTime;
        /// <summary>
        /// Both times are absolute moments from NextTimeOfDay. The tick handlers compare them with
        /// DateTime.Now, so they matter only while the matching timer is enabled.
        /// </summary>
        private DateTime CancelDownloadTime;

        /// <summary>
        /// Confirms, cancels work, saves everything it can, tears down the system hooks, and
        /// finally runs the shutdown command if one was requested.
        /// </summary>
        private void MainWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            // error shutdown during Load: skip the usual handling
            if (closeProgramForced)
                return;

            // The message box is reached only when every earlier test passes, so a Windows logoff,
            // a pending shutdown or an automatic update never asks the user.
            if (Options.Instance.ConfirmExit && !shutDown && !autoUpdate && e.CloseReason == CloseReason.UserClosing &&
                MessageBox.Show("Exit " + appName + "?", "Confirm exit", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                // Returning here skips all saving and teardown while the window stays open.
                e.Cancel = true;
                return;
            }

            // Active items are saved as Wait by SaveRecentLinks below.
            if (Working)
                CancelAllButton_Click(this, EventArgs.Empty);

            // One try block covers every save. If, for example, Settings.xml cannot be written,
            // RecentLinks.xml and Cookies.txt are skipped too, but the teardown below still runs.
            try
            {
                Options o = Options.Instance;
                o.DefaultFolder = DefaultFolderBox.Text;
                o.DefaultFileName = DefaultFileNameBox.Text;
                o.DownloadPreviews = DownloadPreviewsCheckBox.Checked;
                o.ShowPreviews = ShowPreviewsCheckBox.Checked;
                o.GetFileSize = GetFileSizeCheckBox.Checked;
                o.IsHidden = !Visible;
                o.StartAgent = AgentActive;
                // RestoreBounds holds the normal-size rectangle while the window is minimized or
                // maximized, so the next start does not reopen at full-screen size.
                Rectangle b = WindowState == FormWindowState.Normal ? Bounds : RestoreBounds;
                o.LocX = b.X;
                o.LocY = b.Y;
                o.Width = b.Width;
                o.Height = b.Height;
                // The lists already held by Options are refilled in place, not replaced.
                SaveColumnWidths(WaitLinksList, o.WaitColumnWidthMass);
                SaveColumnWidths(ActiveLinksList, o.ActiveColumnWidthMass);
                SaveColumnWidths(CompletedLinksList, o.CompletedColumnWidthMass);
                SaveColumnWidths(ErrorLinksList, o.ErrorColumnWidthMass);
                o.HSplitter = MainSplitContainer.SplitterDistance;
                o.VSplitter = SplitLogPreview.SplitterDistance;
                // Hashtable enumeration order is not defined, so the saved rows may come out in a
                // different order from how they were entered.
                o.AutoReplaceTable = TableToList(AutoReplaceTable);
                o.CategoriesTable = TableToList(CategoriesTable);

                // The window state goes to application settings, while the normal bounds go into
                // Options.
                Properties.Settings.Default.WinState = WindowState;
                Properties.Settings.Default.Save();

                OptionsControl.SaveSettings(o, o.ProgramDirectory + "\\Settings.xml");
                SaveRecentLinks(o.ProgramDirectory + "\\RecentLinks.xml");

                // four lines per cookie, as Load reads them: domain, name, value, path
                List<string> lines = new List<string>();
                // Each cookie adds exactly four lines, so Load can read the file in groups of
                // four.
                foreach (Cookie c in Cookies)
                    lines.AddRange(new string[] { c.Domain, c.Name, c.Value, c.Path });
                File.WriteAllLines(o.ProgramDirectory + "\\Cookies.txt", lines, Encoding.Default);
            }
            catch (Exception ex)
            {
                // the program still closes
                MessageBox.Show(ex.Message, "Saving settings error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Leaving the clipboard chain before the handle is destroyed keeps the other viewers
            // linked to each other.
            UnregisterClipboardViewer();
            HotKeyHelper.Instance.UnRegister();
            TrayIcon.Visible = false;
            if (AgentActive)
                Agent.myAgent.Close();

            // "-s -t 0" asks Windows to power off with no delay. A failure is only logged.
            if (shutDown)
            {
                try
                {
                    Process.Start("shutdown.exe", "-s -t 0");
                }
                catch (Exception ex)
                {
                    WriteMessageToLog("Shutdown error: " + ex.Message, ErrorMsgColor);
                }
            }
        }

        /// <summary>
        /// Replaces the contents of widths with one width per column, in column order.
        /// </summary>
        private static void SaveColumnWidths(ListView list, List<int> widths)
        {
            widths.Clear();
            foreach (ColumnHeader column in list.Columns)
                widths.Add(column.Width);
        }

        /// <summary>
        /// Turns each entry into {key, value} through ToString. A null key or value throws here,
        /// which the try block in FormClosing catches.
        /// </summary>
        private static List<string[]> TableToList(Hashtable table)
        {
            List<string[]> list = new List<string[]>();
            foreach (DictionaryEntry pair in table)
                list.Add(new string[] { pair.Key.ToString(), pair.Value.ToString() });
            return list;
        }

        /// <summary>
        /// Bounds are recorded only in the Normal state, so maximizing the window does not
        /// overwrite the saved size.
        /// </summary>
        private void MainWindow_ResizeEnd(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Normal)
            {
                Options.Instance.LocX = Location.X;
                Options.Instance.LocY = Location.Y;
                Options.Instance.Width = Size.Width;
                Options.Instance.Height = Size.Height;
            }
        }

        private void ExitMainMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void TrayIcon_MouseClick(object sender, MouseEventArgs e)
        {
            // the middle button starts the download at once
            if (e.Button == MouseButtons.Middle && !fileDownloading)
                ResumeDownloadOnStart(this, EventArgs.Empty);
        }

        private void TrayIcon_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ShowHideTrayMenuItem_Click(sender, e);
        }

        private void TrayTimer_Tick(object sender, EventArgs e)
        {
            // The index wraps with a modulo: with 4 frames, index 3 is followed by 0. A missing or
            // empty frame array leaves the icon as it is.
            if (TrayFrames != null && TrayFrames.Length > 0)
            {
                TrayIcon.Icon = TrayFrames[TrayIndex];
                TrayIndex = (TrayIndex + 1) % TrayFrames.Length;
            }
        }

        /// <summary>
        /// Cuts DMovingIcon into square frames of its height, one tray icon per frame.
        /// </summary>
        private Icon[] CutTrayFrames()
        {
            Bitmap strip = Properties.Resources.DMovingIcon;
            // The frame count is the width divided by the height, rounded down, so a 64×16 strip
            // gives four 16×16 frames. A strip narrower than it is tall still gives one frame.
            int size = strip.Height;
            Icon[] icons = new Icon[Math.Max(1, strip.Width / size)];
            for (int i = 0; i < icons.Length; i++)
            {
                // Math.Min keeps the clone rectangle inside a strip narrower than its height. Each
                // icon wraps the handle returned by GetHicon, while the frame bitmap is disposed.
                using (Bitmap frame = strip.Clone(new Rectangle(i * size, 0, Math.Min(size, strip.Width), size), strip.PixelFormat))
                    icons[i] = Icon.FromHandle(frame.GetHicon());
            }
            return icons;
        }

        private void RegisterClipboardViewer()
        {
            // The flag stops a second registration into the chain. On failure the flag stays
            // false, so WndProc ignores clipboard messages.
            if (!ClipboardViewerRegistered)
            {
                try
                {
                    ClipboardViewerNext = SetClipboardViewer(Handle);
                    ClipboardViewerRegistered = true;
                }
                catch (Exception ex)
                {
                    WriteMessageToLog("Watch clipboard error: " + ex.Message, ErrorMsgColor);
                }
            }
        }

        private void UnregisterClipboardViewer()
        {
            // The flag is cleared only when leaving the chain succeeds.
            if (ClipboardViewerRegistered)
            {
                try
                {
                    ChangeClipboardChain(Handle, ClipboardViewerNext);
                    ClipboardViewerRegistered = false;
                }
                catch (Exception ex)
                {
                    WriteMessageToLog("Watch clipboard error: " + ex.Message, ErrorMsgColor);
                }
            }
        }

        protected override void WndProc(ref Message m)
        {
            // WM_DRAWCLIPBOARD arrives when the clipboard contents change. Reading is skipped
            // while DontReadFromClipboard is set, but the message is still forwarded.
            if (m.Msg == WM_DRAWCLIPBOARD)
            {
                if (ClipboardViewerRegistered && !DontReadFromClipboard)
                {
                    try
                    {
                        string text = Clipboard.GetText();
                        // With the filter on, at least one non-empty filter entry must occur in
                        // the text. For example, filters {"abc", ""} pass the text "x abc y". A
                        // clipboard holding no text gives "" and matches no entry. Any error while
                        // reading is swallowed.
                        if (!Options.Instance.UseClipboardFilter || Options.Instance.ClipboardFilter.Any(f => f != "" && text.Contains(f)))
                            GetLinkFromClipboard();
                    }
                    catch { }
                }
                // Forwarding lets later viewers in the chain see the change as well.
                if (ClipboardViewerNext != IntPtr.Zero)
                    SendMessage(ClipboardViewerNext, m.Msg, m.WParam, m.LParam);
            }
            else if (m.Msg == WM_CHANGECBCHAIN)
            {
                // If the window leaving is this window's successor, link to the one after it;
                // otherwise pass the notice down the chain.
                if (m.WParam == ClipboardViewerNext)
                    ClipboardViewerNext = m.LParam;
                else if (ClipboardViewerNext != IntPtr.Zero)
                    SendMessage(ClipboardViewerNext, m.Msg, m.WParam, m.LParam);
            }
            // Every message, including the two handled above, still reaches the default handling.
            base.WndProc(ref m);
        }

        /// <summary>
        /// Hands the clipboard to the drop code: a URL, HTML with its SourceURL header, files or
        /// plain text.
        /// </summary>
        public void GetLinkFromClipboard()
        {
            // Builds a synthetic drop at (0, 0) that allows and requests Copy, so the drop handler
            // treats the clipboard exactly like dragged data.
            WaitLinksList_DragDrop(this, new DragEventArgs(Clipboard.GetDataObject(), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
        }

        private void AgentMenuItem_Click(object sender, EventArgs e)
        {
            // the constructor sets Agent.myAgent; the agent resets both flags when it closes
            new Agent().Show();
            AgentActive = true;
            AgentMenuItem.Enabled = false;
            // The agent starts in step with the main window. Maximum is set before Value so the
            // copied value always fits the new range.
            Agent.myAgent.AgentTotal.Text = "T: " + WaitItemsCount;
            Agent.myAgent.AgentProgressBar.Maximum = ProgressBar.Maximum;
            Agent.myAgent.AgentProgressBar.Value = ProgressBar.Value;
        }

        private void AboutHelpMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show(appName + "\nVersion: " + Assembly.GetExecutingAssembly().GetName().Version, "About...", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void RussianHelpMenuItem_Click(object sender, EventArgs e)
        {
            OpenHelpFile("Russian.htm");
        }

        private void EnglishHelpMenuItem_Click(object sender, EventArgs e)
        {
            OpenHelpFile("English.htm");
        }

        private void OpenHelpFile(string name)
        {
            string path = Options.Instance.ProgramDirectory + "\\Help\\" + name;
            try
            {
                // Process.Start on a file path opens it with the program the shell associates with
                // it. A missing file is reported together with its path.
                Process.Start(path);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\nFile: " + path, "Open URL error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void LockBox_Click(object sender, EventArgs e)
        {
            // Images[0] is the locked state, Images[1] the unlocked one
            bool locked = Options.Instance.LockStartingNumber = !Options.Instance.LockStartingNumber;
            StartingNumberBox.Enabled = !locked;
            LockBox.Image = LockImageList.Images[locked ? 0 : 1];
        }

        private void SetFolderButton_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog.SelectedPath = DefaultFolderBox.Text;
            if (FolderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                // A trailing backslash is dropped, so "D:\Pics\" is stored as "D:\Pics".
                DefaultFolderBox.Text = FolderBrowserDialog.SelectedPath.TrimEnd('\\');
                Options.Instance.DefaultFolder = DefaultFolderBox.Text;
            }
        }

        private void DefaultFileNameBox_Validating(object sender, CancelEventArgs e)
        {
            // If the plugin's cleanup leaves nothing, the name falls back to "Image", so the box
            // never stays empty.
            DefaultFileNameBox.Text = PluginControl.Instance.ValidateFileName(DefaultFileNameBox.Text.Trim());
            if (DefaultFileNameBox.Text == "")
                DefaultFileNameBox.Text = "Image";
        }

        private void GetLinksButton_VisibleChanged(object sender, EventArgs e)
        {
            // Exactly one of the two buttons is visible at any time.
            CancelGetLinksButton.Visible = !GetLinksButton.Visible;
        }

        private void CancelGetLinksButton_Click(object sender, EventArgs e)
        {
            // the completion handlers call SetDefaultValues
            if (PageDownloadBWorker.IsBusy)
                PageDownloadBWorker.CancelAsync();
            if (AnalyseBWorker.IsBusy)
                AnalyseBWorker.CancelAsync();
            WriteMessageToLog("Cancelling...", ErrorMsgColor);
        }

        /// <summary>
        /// Runs off the UI thread. The argument is {pageCode, page URL}; the result is a list of
        /// {set link, set name}.
        /// </summary>
        private void MultiSetAnalyseBW_DoWork(object sender, DoWorkEventArgs e)
        {
            string[] args = (string[])e.Argument;
            string url = args[1];
            Plugin plugin = PluginControl.Instance.GetParsingPluginByURL(url);
            string pattern = plugin.ParsingMultithreadRegEx;
            // A custom pattern has to define the named groups lnk and snm. If a group is missing,
            // its Value is empty. The default pattern captures anchors whose href contains one of
            // its thread or topic markers.
            if (pattern == "")
                pattern = "<a.*?href\\s*=\\s*\"(?<lnk>[^\"]*(?:showthread|thread_title|topic|\\#new)[^\"]*)\".*?>(?<snm>[^<]*?)</a>";
            WriteMessageToLog("Searching for sets (plugin " + plugin.PluginName + ")...", HeaderMsgColor);
            WriteMessageToLog(pattern, CommentMsgColor);

            List<string[]> sets = new List<string[]>();
            foreach (Match m in Regex.Matches(args[0], pattern, RegexOptions.IgnoreCase | RegexOptions.Singleline))
            {
                // The link is URL-decoded, then passed to the plugin's decodeUrl, then made
                // absolute from the page URL and the plugin's base URL.
                string link = PluginControl.Instance.AddUrlPrefix(PluginControl.Instance.decodeUrl(HttpUtility.UrlDecode(m.Groups["lnk"].Value)), url, plugin.ParsePageCodeBaseURL);
                // A repeated link keeps the name of its first match: two anchors to the same page
                // yield one set, named from the first anchor's text.
                if (!sets.Exists(s => s[0] == link))
                    sets.Add(new string[] { link, PluginControl.Instance.ValidateFileName(m.Groups["snm"].Value.Trim()) });
            }
            WriteMessageToLog("Sets found: " + sets.Count, sets.Count > 0 ? SuccessMsgColor : ErrorMsgColor);
            e.Result = sets;
        }

        private void MultiSetAnalyseBW_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Reading Result when Error is set would throw, so Error is checked first.
            List<string[]> sets = e.Error == null ? e.Result as List<string[]> : null;
            if (sets == null || sets.Count == 0)
            {
                SetDefaultValues();
                WriteMessageToLog(e.Error != null ? "Multithread page analysing error!\nError: " + e.Error.Message : "No sets found!", ErrorMsgColor);
            }
            else if (!ChooseSetsAndGetLinks(sets))
                SetDefaultValues();
        }

        private void SetTimerMenuItem_Click(object sender, EventArgs e)
        {
            using (TimersDialog dialog = new TimersDialog())
            {
                // show the timers that are already set
                dialog.StartTimeCheckBox.Checked = StartDownloadTimer.Enabled;
                // The pickers show the stored times only for timers that are running; otherwise
                // the dialog keeps its own defaults.
                if (StartDownloadTimer.Enabled)
                    dialog.StartTimePicker.Value = StartDownloadTime;
                dialog.CancelTimeCheckBox.Checked = CancelDownloadTimer.Enabled;
                if (CancelDownloadTimer.Enabled)
                    dialog.CancelTimePicker.Value = CancelDownloadTime;

                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    if (dialog.StartTimeCheckBox.Checked)
                    {
                        StartDownloadTime = NextTimeOfDay(dialog.StartTimePicker.Value);
                        StartDownloadTimer.Start();
                        WriteMessageToLog("Download will start at " + StartDownloadTime, HeaderMsgColor);
                    }
                    else
                        StartDownloadTimer.Stop();

                    if (dialog.CancelTimeCheckBox.Checked)
                    {
                        CancelDownloadTime = NextTimeOfDay(dialog.CancelTimePicker.Value);
                        CancelDownloadTimer.Start();
                        WriteMessageToLog("Download will be cancelled at " + CancelDownloadTime, HeaderMsgColor);
                    }
                    else
                        CancelDownloadTimer.Stop();
                }
            }
        }

        /// <summary>
        /// Today at the picked time, or tomorrow if that time has passed.
        /// </summary>
        private static DateTime NextTimeOfDay(DateTime picked)
        {
            // The picker's date is ignored. At 22:00, a pick of 23:00 gives today 23:00, while
            // 21:30 gives tomorrow 21:30. A time equal to now also moves to tomorrow because the
            // test is strict.
            DateTime t = DateTime.Today + picked.TimeOfDay;
            return t > DateTime.Now ? t : t.AddDays(1);
        }

        private void StartDownloadTimer_Tick(object sender, EventArgs e)
        {
            // The >= test still fires on a late tick. Stopping first makes the timer fire once,
            // even when a download is already running and nothing is started.
            if (DateTime.Now >= StartDownloadTime)
            {
                StartDownloadTimer.Stop();
                WriteMessageToLog("Timer: starting download...", HeaderMsgColor);
                if (!fileDownloading)
                    ResumeDownloadOnStart(this, EventArgs.Empty);
            }
        }

        private void CancelDownloadTimer_Tick(object sender, EventArgs e)
        {
            // Fires once like the start timer, and cancels only while a file is downloading.
            if (DateTime.Now >= CancelDownloadTime)
            {
                CancelDownloadTimer.Stop();
                WriteMessageToLog("Timer: cancelling download...", HeaderMsgColor);
                if (fileDownloading)
                    CancelAllButton_Click(this, EventArgs.Empty);
            }
        }
    }
}
