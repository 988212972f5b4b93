/*
 * Runs three kinds of background work for the main window: file downloads, preview downloads and
 * file size lookups. Items move between the Wait, Active, Completed and Error list views while
 * lockObject is held. Workers run on background threads and report through events, and the
 * handlers re-enter on the UI thread through InvokeIfAlive before they update items, the progress
 * bar and the counters and start the next queued workers. The Threads list, the CancelAll flag and
 * the three busy flags behind Working are shared by all three kinds of run. When a preview run
 * ends it can chain into showing previews and then a size run, and a finished download run saves
 * the links and offers a retry.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace DRARETRO
{
    public partial class MainWindow : Form
    {
        // Files completed in the current download run, for the summary.
        private int DownloadedFilesCount;

        // A file, preview or size run is going.
        private bool Working => fileDownloading || previewDownloading || gettingSize;

        #region Helpers

        /// <summary>
        /// Each overload calls itself again on the UI thread when it is reached from a worker, so
        /// LogBox is only touched on the UI thread; this overload uses the log's own colors.
        /// </summary>
        private void WriteMessageToLog(string message)
        {
            if (InvokeRequired) { InvokeIfAlive(new delWriteMessageToLog2(WriteMessageToLog), message); return; }
            WriteMessageToLog(message, LogBox.ForeColor, LogBox.BackColor);
        }

        private void WriteMessageToLog(string message, Color color)
        {
            if (InvokeRequired) { InvokeIfAlive(new delWriteMessageToLog(WriteMessageToLog), message, color); return; }
            WriteMessageToLog(message, color, LogBox.BackColor);
        }

        private void WriteMessageToLog(string message, Color foreColor, Color backColor)
        {
            if (InvokeRequired) { InvokeIfAlive(new delWriteMessageToLog1(WriteMessageToLog), message, foreColor, backColor); return; }
            if (IsDisposed) return;
            message += "\n";
            LogBox.AppendText(message);
            // Selects just the appended text, newline included, so that only it is colored. For
            // example, if the text was 10 characters long and the message is "ab", the selection
            // starts at 10 with length 3.
            LogBox.Select(LogBox.TextLength - message.Length, message.Length);
            LogBox.SelectionColor = foreColor;
            LogBox.SelectionBackColor = backColor;
            // Collapses the selection to the end, so the caret sits after the new line and
            // ScrollToCaret brings it into view.
            LogBox.Select(LogBox.TextLength, 0);
            LogBox.ScrollToCaret();
        }

        // Workers may still report after the window has been closed.
        private void InvokeIfAlive(Delegate method, params object[] args)
        {
            try
            {
                // Invoke is synchronous, so the worker waits until the UI thread has run the
                // method. The filter swallows exceptions only when the form is disposed, disposing
                // or has no handle; any other exception still reaches the worker.
                Invoke(method, args);
            }
            catch (Exception) when (IsDisposed || Disposing || !IsHandleCreated) { }
        }

        private void ProgressBarsMarquee(bool state)
        {
            // A download may still be counting on the bar, so only an idle bar is reset.
            bool reset = !state && !Working;
            ProgressBar.Style = state ? ProgressBarStyle.Marquee : ProgressBarStyle.Blocks;
            if (reset) ProgressBar.Value = 0;
            // The agent window's bar mirrors the main bar's style and reset.
            if (AgentActive)
            {
                Agent.myAgent.AgentProgressBar.Style = ProgressBar.Style;
                if (reset) Agent.myAgent.AgentProgressBar.Value = 0;
            }
        }

        /// <summary>
        /// Resets the link-search controls. The title and buttons are restored only when no run is
        /// going, so a finished search does not re-enable the buttons during a download.
        /// </summary>
        private void SetDefaultValues()
        {
            GetLinksButton.Visible = true;
            pageIsMultiSet = false;
            ProgressBarsMarquee(false);
            if (!Working)
            {
                Text = appName;
                ButtonsEnable(true);
            }
        }

        /// <summary>
        /// Returns a name starting with a backslash. For example, with fileName "{SUBDIRNAME}_",
        /// number 7, padding 3 and folder "C:\Sets\Beach\", the trailing backslash is trimmed,
        /// "Beach" is substituted and the result is "\Beach_007.jpg". PadLeft never shortens, so
        /// 1234 stays "1234".
        /// </summary>
        private string NewFileName(string fileName, int number, string folder)
        {
            if (!Options.Instance.RenameFiles)
                return "\\OFN";
            string subdir = folder.TrimEnd('\\');
            fileName = fileName.Replace("{SUBDIRNAME}", subdir.Substring(subdir.LastIndexOf('\\') + 1));
            return "\\" + fileName + number.ToString().PadLeft(Options.Instance.FNumberZeroPadding, '0') + ".jpg";
        }

        private void SaveRecentLinks(string path)
        {
            try
            {
                // The rows are built while the lists are locked, so workers cannot move items
                // between lists in the middle of a snapshot.
                lock (lockObject)
                {
                    // Active items are stored as new Wait items, so they resume on the next start.
                    AddRecentLinksRows(ActiveLinksList, "W");
                    AddRecentLinksRows(WaitLinksList, "W");
                    AddRecentLinksRows(CompletedLinksList, "C");
                    AddRecentLinksRows(ErrorLinksList, "E");
                }
                RecentLinksControl.SaveRecentLinks(RecentLinks.Instance, path);
            }
            catch (Exception ex)
            {
                // A failed save is only logged, so callers carry on.
                WriteMessageToLog("Saving links error!\nFile: " + path + "\nError: " + ex.Message, ErrorMsgColor);
            }
            finally
            {
                // Runs even when the save fails, so rows never pile up in the shared list from one
                // save to the next.
                RecentLinks.Instance.RecentLinksList.Clear();
            }
        }

        /// <summary>
        /// Each row holds eight fields: sub-items 0 to 3, the status (forced to "New" for active
        /// items), sub-item 5, the checked state as "True" or "False" (always "True" for active
        /// items), and the list letter.
        /// </summary>
        private void AddRecentLinksRows(ListView list, string letter)
        {
            bool active = list == ActiveLinksList;
            foreach (ListViewItem item in list.Items)
                RecentLinks.Instance.RecentLinksList.Add(new string[] { item.Text, item.SubItems[1].Text, item.SubItems[2].Text, item.SubItems[3].Text,
                    active ? "New" : item.SubItems[4].Text, item.SubItems[5].Text, (active || item.Checked).ToString(), letter });
        }

        /// <summary>
        /// Called with the item count at the start of every run; the value goes back to 0 and the
        /// agent window shows the total.
        /// </summary>
        private void ProgressBarsSetMax(int max)
        {
            if (InvokeRequired) { InvokeIfAlive(new delProgressBarsSetMax(ProgressBarsSetMax), max); return; }
            ProgressBar.Maximum = max;
            ProgressBar.Value = 0;
            if (AgentActive)
            {
                Agent.myAgent.AgentProgressBar.Maximum = max;
                Agent.myAgent.AgentProgressBar.Value = 0;
                Agent.myAgent.AgentTotal.Text = "T: " + max;
            }
        }

        private void SetTotalProgress(string operation)
        {
            if (InvokeRequired) { InvokeIfAlive(new delSetTotalProgress(SetTotalProgress), operation); return; }
            if (IsDisposed) return;
            // The value stops at Maximum, so extra reports cannot push it past the bar's limit.
            // The title then reads like "Downloading files [3/10]".
            if (ProgressBar.Value < ProgressBar.Maximum) ProgressBar.Value++;
            Text = appName + " - " + operation + " [" + ProgressBar.Value + "/" + ProgressBar.Maximum + "]";
            if (AgentActive)
            {
                Agent.myAgent.AgentProgressBar.Value = ProgressBar.Value;
                Agent.myAgent.AgentCurrent.Text = "D: " + ProgressBar.Value;
            }
        }

        #endregion

        #region Downloads

        private void DownloadButton_Click(object sender, EventArgs e)
        {
            // FinishFileDownloading also calls this, with null arguments, to begin a retry run.
            if (Working)
                return;
            // Forum items hold a set name with no "\" and cannot be downloaded.
            int count = WaitLinksList.CheckedItems.Cast<ListViewItem>().Count(i => i.SubItems[1].Text.Contains("\\"));
            if (count == 0)
                return;
            fileDownloading = true;
            CancelAll = false;
            ErrorsCount = 0;
            DownloadedFilesCount = 0;
            lock (lockObject)
            {
                // Workers add to this byte total under the same lock.
                TotalDownloadedBytes = 0;
            }
            ButtonsEnable(false);
            ProgressBarsSetMax(count);
            SpeedMeasureTimer.Start();
            WriteMessageToLog("Downloading files (" + count + ")...", HeaderMsgColor);
            StartNextDownloads();
        }

        /// <summary>
        /// Walks the Wait list from the top and moves each checked item whose sub-item 1 contains
        /// "\" into the Active list with its own downloader thread. It stops at the concurrency
        /// limit, at the end of the list or when CancelAll is set. For example, with a limit of 3
        /// and 1 active download, it starts at most 2. It is called when a run starts and after
        /// every download finishes.
        /// </summary>
        private void StartNextDownloads()
        {
            lock (lockObject)
            {
                int i = 0;
                while (!CancelAll && ActiveDownloads < Options.Instance.ConcurrentDownloads && i < WaitLinksList.Items.Count)
                {
                    ListViewItem item = WaitLinksList.Items[i];
                    if (!item.Checked || !item.SubItems[1].Text.Contains("\\"))
                    {
                        i++;
                        continue;
                    }
                    // i is not advanced, because RemoveAt shifts the next item into slot i.
                    WaitLinksList.Items.RemoveAt(i);
                    WaitItemsCount--;
                    item.BackColor = ActiveListColor;
                    ActiveLinksList.Items.Add(item);
                    FileDownloader f = new FileDownloader(item);
                    f.ProgressChanged += FileDownloader_ProgressChanged;
                    f.ReportRetry += ReportRetry;
                    f.DownloadCompleted += SetStatus;
                    // The downloader is listed in Threads before its thread starts, so cancel
                    // buttons can always reach it.
                    Threads.Add(f);
                    ActiveDownloads++;
                    new Thread(f.StartDownload) { IsBackground = true }.Start();
                }
            }
            UpdateListCounters();
        }

        /// <summary>
        /// Runs on the worker thread. delta is added to the total that SpeedMeasureTimer_Tick
        /// drains, and the item's status is then updated on the UI thread.
        /// </summary>
        private void FileDownloader_ProgressChanged(FileDownloader f, long downloaded, long totalSize, long delta)
        {
            lock (lockObject)
            {
                TotalDownloadedBytes += delta;
            }
            SetProgress(f, downloaded, totalSize);
        }

        private void SetProgress(FileDownloader f, long downloaded, long totalSize)
        {
            if (InvokeRequired) { InvokeIfAlive(new delSetProgress(SetProgress), f, downloaded, totalSize); return; }
            if (IsDisposed) return;
            // Shows a percentage when the size is known, for example 512000 of 2048000 bytes gives
            // "25%". When totalSize is 0 or less it shows kilobytes received instead.
            f.DownloadItem.SubItems[4].Text = totalSize > 0 ? downloaded * 100 / totalSize + "%" : downloaded / 1024 + " Kb";
        }

        /// <summary>
        /// Moves a finished item out of the Active list according to its downloader's
        /// downloadState. "Completed" goes to Completed, "Cancelled" goes back to Wait, and any
        /// other state goes to Error. It then frees the slot, advances the progress bar, starts the
        /// next downloads and ends the run when none are left active.
        /// </summary>
        private void SetStatus(FileDownloader f)
        {
            if (InvokeRequired) { InvokeIfAlive(new delSetStatus(SetStatus), f); return; }
            if (IsDisposed) return;
            ListViewItem item = f.DownloadItem;
            bool failed = false;
            lock (lockObject)
            {
                ActiveLinksList.Items.Remove(item);
                if (f.downloadState == "Completed")
                {
                    // A completed item shows its final file name and size.
                    item.SubItems[1].Text = f.downloadedFileName;
                    item.SubItems[3].Text = f.downloadedFileSize;
                    item.SubItems[4].Text = "Completed";
                    item.BackColor = DoneListColor;
                    CompletedLinksList.Items.Add(item);
                    CompletedItemsCount++;
                    DownloadedFilesCount++;
                }
                else if (f.downloadState == "Cancelled")
                {
                    item.SubItems[4].Text = "New";
                    item.BackColor = Color.White;
                    // Cancel all keeps the item marked for a later run; a single cancel unmarks it,
                    // or StartNextDownloads below would start it again at once.
                    item.Checked = CancelAll;
                    WaitLinksList.Items.Add(item);
                    WaitItemsCount++;
                }
                else
                {
                    item.SubItems[4].Text = f.downloadResult;
                    item.BackColor = ErrorListColor;
                    ErrorLinksList.Items.Add(item);
                    ErrorItemsCount++;
                    ErrorsCount++;
                    failed = true;
                    // IOError means the disk is full: start nothing more.
                    if (f.downloadState == "IOError") CancelAll = true;
                }
                // The slot count and Threads change under the same lock that StartNextDownloads
                // reads them under.
                ActiveDownloads--;
                Threads.Remove(f);
            }
            if (failed)
                WriteMessageToLog("Downloading error: " + item.Text + "\n" + f.downloadResult, ErrorMsgColor);
            // Every finished item advances the bar, including cancelled and failed ones.
            SetTotalProgress("Downloading files");
            StartNextDownloads();
            // When CancelAll is set, nothing new starts, so the run ends once the last active
            // download has reported.
            if (ActiveDownloads == 0)
                FinishFileDownloading();
        }

        /// <summary>
        /// Clears the busy flag first, so Working is false when DownloadButton_Click is called for
        /// a retry. It logs a summary, saves the lists and, when there were errors and no cancel,
        /// offers a retry.
        /// </summary>
        private void FinishFileDownloading()
        {
            fileDownloading = false;
            SpeedMeasureTimer.Stop();
            ButtonsEnable(true);
            Text = appName;
            WriteMessageToLog((CancelAll ? "Downloading stopped!" : "Downloading completed!") + " Files: " + DownloadedFilesCount + ", errors: " + ErrorsCount + "\n", ErrorsCount > 0 ? ErrorMsgColor : SuccessMsgColor);
            SaveRecentLinks(Options.Instance.ProgramDirectory + "\\RecentLinks.xml");
            if (ErrorsCount > 0 && !CancelAll)
            {
                using (ReTryDialog dlg = new ReTryDialog())
                {
                    dlg.RetryAttempt = RetryAttempt;
                    dlg.MessageLabel.Text = ErrorsCount + " file" + getEnding(ErrorsCount) + " failed to download.\nRetry?";
                    if (dlg.ShowDialog() == DialogResult.Yes)
                    {
                        // The dialog can change the attempt number, and it is carried into the
                        // next run.
                        RetryAttempt = dlg.RetryAttempt;
                        // Takes every item in the Error list, including items left there by
                        // earlier runs, and returns all of them to Wait checked.
                        ListViewItem[] errors = ErrorLinksList.Items.Cast<ListViewItem>().ToArray();
                        lock (lockObject)
                        {
                            ErrorLinksList.Items.Clear();
                            foreach (ListViewItem item in errors)
                            {
                                item.SubItems[4].Text = "New";
                                item.BackColor = Color.White;
                                item.Checked = true;
                            }
                            WaitLinksList.Items.AddRange(errors);
                            WaitItemsCount += errors.Length;
                            ErrorItemsCount = 0;
                        }
                        UpdateListCounters();
                        DownloadButton_Click(null, null);
                        // The new run's own finish handles shutdown, disconnect and resetting
                        // CancelAll.
                        return;
                    }
                }
            }
            if (!CancelAll)
            {
                // The attempt number goes back to 1 only when a run ends without a cancel and
                // without a retry.
                RetryAttempt = 1;
                if (ShutdownCheckBox.Checked)
                {
                    // shutDown is set before Close.
                    shutDown = true;
                    Close();
                }
                else if (DisconnectCheckBox.Checked)
                {
                    try
                    {
                        // rasdial with /disconnect hangs up the dial-up connection. A failure to
                        // start it is only logged.
                        Process.Start("rasdial.exe", "/disconnect");
                    }
                    catch (Exception ex)
                    {
                        WriteMessageToLog("Disconnect error!\n" + ex.Message, ErrorMsgColor);
                    }
                }
            }
            // The next run starts with CancelAll clear. A cancelled run has skipped both the retry
            // offer and the shutdown or disconnect steps.
            CancelAll = false;
        }

        private void ReportRetry(FileDownloader f)
        {
            if (InvokeRequired) { InvokeIfAlive(new delReportRetry(ReportRetry), f); return; }
            if (IsDisposed) return;
            // The retry count shows in the item's status column until the next progress report
            // overwrites it.
            f.DownloadItem.SubItems[4].Text = "Retry #" + f.retryAttempt;
            WriteMessageToLog("Retry #" + f.retryAttempt + ": " + f.DownloadItem.Text + "\n" + f.downloadResult, CommentMsgColor);
        }

        private void CancelAllButton_Click(object sender, EventArgs e)
        {
            // With nothing running it would only stop the next preview or size run.
            if (!Working)
                return;
            // Set before the workers are cancelled, so their completion handlers start nothing
            // new. Queued preview and size workers are cancelled as well.
            CancelAll = true;
            Text = appName + " - Cancelling downloading...";
            lock (lockObject)
            {
                foreach (object t in Threads)
                {
                    if (t is FileDownloader f) f.Cancel();
                    else if (t is PreviewDownloader p) p.Cancel();
                    else if (t is SizeFinder s) s.Cancel();
                }
            }
        }

        private void CancelAllButton_MouseUp(object sender, MouseEventArgs e)
        {
            // Right click: start nothing new, but let the active downloads finish.
            if (e.Button != MouseButtons.Right)
                return;
            lock (lockObject)
            {
                if (ActiveLinksList.Items.Count > 0)
                {
                    Text = appName + " - Cancelling downloading... (keeping active downloads...)";
                    // Downloads already running keep going, and because CancelAll is set,
                    // SetStatus starts none of the waiting items.
                    CancelAll = true;
                }
            }
        }

        private void ActiveCancelSelectedMenuItem_Click(object sender, EventArgs e)
        {
            lock (lockObject)
            {
                // Only file downloaders whose item is selected are cancelled. With CancelAll
                // clear, SetStatus returns each of them to Wait unchecked.
                foreach (FileDownloader f in Threads.OfType<FileDownloader>())
                    if (f.DownloadItem.Selected) f.Cancel();
            }
        }

        private void ConcurrentDownloadsBox_ValueChanged(object sender, EventArgs e)
        {
            // Takes effect at the next StartNextDownloads call; downloads already running are not
            // stopped when the value is lowered.
            Options.Instance.ConcurrentDownloads = (int)ConcurrentDownloadsBox.Value;
        }

        private void SpeedMeasureTimer_Tick(object sender, EventArgs e)
        {
            long bytes;
            lock (lockObject)
            {
                // The total is read and cleared in one locked step, so bytes added between ticks
                // are counted exactly once.
                bytes = TotalDownloadedBytes;
                TotalDownloadedBytes = 0;
            }
            // Kilobytes per second over the tick interval, in integer math. For example, 2048000
            // bytes in a 2000 ms tick gives 2000 Kb over 2 s, which is 1000 Kb/s.
            long speed = bytes / 1024 / (SpeedMeasureTimer.Interval / 1000);
            SpeedLabel.Text = speed + " Kb/s";
            if (AgentActive) Agent.myAgent.SpeedLabel.Text = speed.ToString();
        }

        private void ShutdownCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            Options.Instance.Shutdown = ShutdownCheckBox.Checked;
        }

        private void DisconnectCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            Options.Instance.Disconnect = DisconnectCheckBox.Checked;
        }

        #endregion

        #region Previews

        /// <summary>
        /// Shows the Previews dialog for the items. Only on OK does it remove the tagged items
        /// still in the Wait list, clear every item's Tag, and save the lists.
        /// </summary>
        private void ShowPreviews(ListViewItem[] items)
        {
            if (items.Length == 0)
                return;
            using (Previews p = new Previews { BuildingList = items })
            {
                if (p.ShowDialog(this) != DialogResult.OK)
                    return;
            }
            // "Leave only marked images": unmarked items carry a Tag.
            lock (lockObject)
            {
                foreach (ListViewItem item in items)
                {
                    // The item may have moved to another list while the dialog was open, so only
                    // items still waiting are removed.
                    if (item.Tag != null && item.ListView == WaitLinksList)
                    {
                        WaitLinksList.Items.Remove(item);
                        WaitItemsCount--;
                    }
                    item.Tag = null;
                }
            }
            UpdateListCounters();
            SaveRecentLinks(Options.Instance.ProgramDirectory + "\\RecentLinks.xml");
        }

        private void StartPreviewDownload(ListViewItem[] items)
        {
            if (previewDownloading)
                return;
            // The directory is created first, so the workers have somewhere to write.
            Directory.CreateDirectory(Options.Instance.PreviewDirectory);
            // Forum items have no preview file name.
            ListViewItem[] todo = items.Where(i => i.SubItems[2].Text != "" && i.SubItems[6].Text != "").ToArray();
            if (todo.Length == 0)
            {
                // With nothing to fetch, the chain still continues to the preview dialog and the
                // size run.
                PreviewChainEnd();
                return;
            }
            previewDownloading = true;
            ButtonsEnable(false);
            ProgressBarsSetMax(todo.Length);
            WriteMessageToLog("Downloading previews (" + todo.Length + ")...", HeaderMsgColor);
            lock (lockObject)
            {
                foreach (ListViewItem item in todo)
                {
                    PreviewDownloader p = new PreviewDownloader(item);
                    p.DownloadCompleted += PreviewDownloaded;
                    p.ReportRetry += PreviewReportRetry;
                    // Every downloader is queued in Threads at once, and StartQueuedPreviews
                    // starts only as many as the limit allows.
                    Threads.Add(p);
                }
            }
            StartQueuedPreviews();
        }

        private void StartQueuedPreviews()
        {
            lock (lockObject)
            {
                List<PreviewDownloader> all = Threads.OfType<PreviewDownloader>().ToList();
                // Free slots are the limit minus the started downloaders still listed. For
                // example, with a limit of 4, 1 started and 10 queued, 3 start. A count of zero or
                // less starts none.
                int free = Options.Instance.ConcurrentPreviewDownloads - all.Count(p => p.IsStarted);
                foreach (PreviewDownloader p in all.Where(p => !p.IsStarted).Take(free))
                {
                    // Marked here, so a queued downloader is never started twice.
                    p.IsStarted = true;
                    new Thread(p.StartPreviewDownload) { IsBackground = true }.Start();
                }
            }
        }

        private void PreviewDownloaded(PreviewDownloader f)
        {
            if (InvokeRequired) { InvokeIfAlive(new delPreviewDownloaded(PreviewDownloaded), f); return; }
            if (IsDisposed) return;
            // Errors are logged, but the item stays where it is.
            if (f.downloadState == "Error")
                WriteMessageToLog("Preview downloading error: " + f.DownloadItem.SubItems[2].Text + "\n" + f.downloadResult, ErrorMsgColor);
            bool left;
            lock (lockObject)
            {
                Threads.Remove(f);
                // Queued downloaders that have not started are dropped on cancel, so the run ends
                // once the started ones report. The dropped ones never advance the bar.
                if (CancelAll)
                    foreach (PreviewDownloader p in Threads.OfType<PreviewDownloader>().Where(p => !p.IsStarted).ToArray())
                        Threads.Remove(p);
                left = Threads.OfType<PreviewDownloader>().Any();
            }
            SetTotalProgress("Downloading previews");
            if (left)
            {
                if (!CancelAll) StartQueuedPreviews();
                return;
            }
            PreviewChainEnd();
        }

        /// <summary>
        /// Ends a preview run. CancelAll is captured before it may be cleared, and the UI and
        /// CancelAll are reset only when no download or size run is going. Unless the run was
        /// cancelled or started by hand, it then shows the just-found links still waiting and
        /// starts a size run. The size run starts only after the modal previews dialog closes. The
        /// two flags are cleared last, so the next automatic chain works.
        /// </summary>
        private void PreviewChainEnd()
        {
            previewDownloading = false;
            bool cancelled = CancelAll;
            if (!fileDownloading && !gettingSize)
            {
                Text = appName;
                ButtonsEnable(true);
                CancelAll = false;
            }
            // A cancelled run chains into nothing.
            if (!cancelled && ShowPreviewsCheckBox.Checked && !dontShowPreviews)
                ShowPreviews(JustFoundLinks.Where(i => i.ListView == WaitLinksList).ToArray());
            if (!cancelled && GetFileSizeCheckBox.Checked && !dontGetSize)
                AutoGetFileSize();
            dontShowPreviews = dontGetSize = false;
        }

        private void PreviewReportRetry(PreviewDownloader f)
        {
            if (InvokeRequired) { InvokeIfAlive(new delPreviewReportRetry(PreviewReportRetry), f); return; }
            if (IsDisposed) return;
            // Only logged; the item's status column is left unchanged.
            WriteMessageToLog("Preview retry #" + f.retryAttempt + ": " + f.DownloadItem.SubItems[2].Text + "\n" + f.downloadResult, CommentMsgColor);
        }

        private void DownloadPreviewsSelectedMenuItem_Click(object sender, EventArgs e)
        {
            // A manual run chains into nothing.
            dontShowPreviews = dontGetSize = true;
            StartPreviewDownload(WaitLinksList.SelectedItems.Cast<ListViewItem>().ToArray());
        }

        private void DownloadPreviewsAllMenuItem_Click(object sender, EventArgs e)
        {
            dontShowPreviews = dontGetSize = true;
            StartPreviewDownload(WaitLinksList.Items.Cast<ListViewItem>().ToArray());
        }

        private void ShowPreviewsSelectedMenuItem_Click(object sender, EventArgs e)
        {
            ShowPreviews(WaitLinksList.SelectedItems.Cast<ListViewItem>().ToArray());
        }

        private void ShowPreviewsAllMenuItem_Click(object sender, EventArgs e)
        {
            ShowPreviews(WaitLinksList.Items.Cast<ListViewItem>().ToArray());
        }

        private void PreviewBox_Click(object sender, EventArgs e)
        {
            ShowPreviewsSelectedMenuItem_Click(sender, e);
        }

        private void ClearPreviewDirectoryMenuItem_Click(object sender, EventArgs e)
        {
            // An empty keep set makes DeletePreviewFiles remove every file in the preview
            // directory.
            PreviewBox.Image = NoPreview.Images[0];
            DeletePreviewFiles(new HashSet<string>());
        }

        private void DeletePreviewsNotInListMenuItem_Click(object sender, EventArgs e)
        {
            // Keeps the preview names (sub-item 6) from all four lists and compares them
            // case-insensitively, like Windows file names.
            DeletePreviewFiles(new HashSet<string>(new[] { WaitLinksList, ActiveLinksList, CompletedLinksList, ErrorLinksList }
                .SelectMany(l => l.Items.Cast<ListViewItem>()).Select(i => i.SubItems[6].Text), StringComparer.OrdinalIgnoreCase));
        }

        // Deletes the preview files whose names are not in keep; files in use are skipped.
        private void DeletePreviewFiles(HashSet<string> keep)
        {
            int count = 0;
            // A missing directory still logs "0 previews deleted."
            if (Directory.Exists(Options.Instance.PreviewDirectory))
                foreach (string file in Directory.GetFiles(Options.Instance.PreviewDirectory))
                {
                    if (keep.Contains(Path.GetFileName(file)))
                        continue;
                    try
                    {
                        File.Delete(file);
                        count++;
                    }
                    catch { }
                }
            WriteMessageToLog(count + " preview" + getEnding(count) + " deleted.", SuccessMsgColor);
        }

        #endregion

        #region File sizes

        /// <summary>
        /// Ignored while a size run is going or when there are no items. Every item gets a queued
        /// SizeFinder, and only up to ConcurrentGettingSize of them run at once.
        /// </summary>
        private void GetFileSize(ListViewItem[] items)
        {
            if (gettingSize || items.Length == 0)
                return;
            gettingSize = true;
            ButtonsEnable(false);
            ProgressBarsSetMax(items.Length);
            WriteMessageToLog("Getting file size (" + items.Length + ")...", HeaderMsgColor);
            lock (lockObject)
            {
                foreach (ListViewItem item in items)
                {
                    SizeFinder s = new SizeFinder(item);
                    s.DownloadCompleted += SizeGot;
                    s.ReportRetry += SizeReportRetry;
                    Threads.Add(s);
                }
            }
            StartQueuedSizeFinders();
        }

        private void StartQueuedSizeFinders()
        {
            lock (lockObject)
            {
                List<SizeFinder> all = Threads.OfType<SizeFinder>().ToList();
                // The slot count works as in StartQueuedPreviews: the limit minus the finders
                // already started and still listed.
                int free = Options.Instance.ConcurrentGettingSize - all.Count(s => s.IsStarted);
                foreach (SizeFinder s in all.Where(s => !s.IsStarted).Take(free))
                {
                    // Marked here, so a queued finder is never started twice.
                    s.IsStarted = true;
                    new Thread(s.GetSize) { IsBackground = true }.Start();
                }
            }
        }

        private void AutoGetFileSize()
        {
            // Only the just-found links still in the Wait list are checked.
            GetFileSize(JustFoundLinks.Where(i => i.ListView == WaitLinksList).ToArray());
        }

        private void GetFileSizeAllMenuItem_Click(object sender, EventArgs e)
        {
            GetFileSize(WaitLinksList.Items.Cast<ListViewItem>().ToArray());
        }

        private void GetFileSizeSelectedMenuItem_Click(object sender, EventArgs e)
        {
            GetFileSize(WaitLinksList.SelectedItems.Cast<ListViewItem>().ToArray());
        }

        private void SizeGot(SizeFinder f)
        {
            if (InvokeRequired) { InvokeIfAlive(new delSizeGot(SizeGot), f); return; }
            if (IsDisposed) return;
            // An item no longer in any list is left unchanged, but its finder is still removed and
            // counted.
            if (f.DownloadItem.ListView != null)
            {
                if (f.downloadState == "Completed")
                    f.DownloadItem.SubItems[3].Text = f.downloadResult;
                else if (f.downloadState == "Error")
                    WriteMessageToLog("Getting file size error: " + f.DownloadItem.Text + "\n" + f.downloadResult, ErrorMsgColor);
            }
            bool left;
            lock (lockObject)
            {
                Threads.Remove(f);
                // On cancel, queued finders that have not started are dropped, so the run ends
                // after the started ones report.
                if (CancelAll)
                    foreach (SizeFinder s in Threads.OfType<SizeFinder>().Where(s => !s.IsStarted).ToArray())
                        Threads.Remove(s);
                left = Threads.OfType<SizeFinder>().Any();
            }
            SetTotalProgress("Getting file size");
            if (left)
            {
                if (!CancelAll) StartQueuedSizeFinders();
                return;
            }
            // The run is over. The UI is restored only if no download or preview run is still
            // going. The done message is logged even after a cancel.
            gettingSize = false;
            if (!fileDownloading && !previewDownloading)
            {
                Text = appName;
                ButtonsEnable(true);
                CancelAll = false;
            }
            WriteMessageToLog("Getting file size - done!\n", SuccessMsgColor);
        }

        private void SizeReportRetry(SizeFinder f)
        {
            if (InvokeRequired) { InvokeIfAlive(new delSizeReportRetry(SizeReportRetry), f); return; }
            if (IsDisposed) return;
            // Only logged; the item's size column is left unchanged.
            WriteMessageToLog("Size retry #" + f.retryAttempt + ": " + f.DownloadItem.Text + "\n" + f.downloadResult, CommentMsgColor);
        }

        private void CalculateAllMenuItem_Click(object sender, EventArgs e)
        {
            ReportTotalFileSize(WaitLinksList.Items.Cast<ListViewItem>());
        }

        private void CalculateMarkedMenuItem_Click(object sender, EventArgs e)
        {
            // Only checked items are summed.
            ReportTotalFileSize(WaitLinksList.CheckedItems.Cast<ListViewItem>());
        }

        // Sums the "N Kb" sizes; an empty or "Unknown" size counts as unknown.
        private void ReportTotalFileSize(IEnumerable<ListViewItem> items)
        {
            long totalKb = 0;
            int files = 0, unknown = 0;
            foreach (ListViewItem item in items)
            {
                files++;
                string size = item.SubItems[3].Text;
                // Only "N Kb" sizes are added; any other text also counts as unknown. For example,
                // "350 Kb", "1200 Kb" and "Unknown" give 1550 Kb, 1.51 Mb, 3 files, 1 unknown.
                if (size.EndsWith(" Kb") && long.TryParse(size.Substring(0, size.Length - 3), out long kb))
                    totalKb += kb;
                else
                    unknown++;
            }
            string report = "Total size: " + totalKb + " Kb (" + (totalKb / 1024.0).ToString("0.##") + " Mb)\nFiles: " + files + "\nSize unknown: " + unknown;
            WriteMessageToLog(report, HeaderMsgColor);
            // The same report goes to the log and to a message box.
            MessageBox.Show(report, "Report", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        #endregion
    }
}
