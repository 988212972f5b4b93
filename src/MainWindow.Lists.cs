/*
 * Handles the main window's link lists (Wait, Active, Completed, Errors), the log box, and the
 * import and export of links through files and the clipboard. Items keep the link in Text, a path
 * or set name in subitem 1, a status in subitem 4 and a preview file name in subitem 6. A subitem
 * 1 with no backslash marks a forum item. Most list edits run under lockObject and are followed by
 * UpdateListCounters, which refreshes the cached counts and tab captions. Searches copy (item,
 * key) pairs on the UI thread in StartFindWorker, test the keys on a BackgroundWorker in
 * FindItems, then highlight the hits through FinishFindWorker and HighlightWaitItems.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace DRARETRO
{
    public partial class MainWindow : Form
    {
        /// <summary>
        /// FileDialog filters use the "description|pattern" format; the load and save handlers
        /// below share these.
        /// </summary>
        private const string XmlFilter = "XML Files (*.xml)|*.xml";
        private const string TxtFilter = "Text Files (*.txt)|*.txt";

        #region Helpers

        /// <summary>
        /// The file dialogs are shared, so the filter, extension and multiselect are set every time.
        /// </summary>
        private bool ShowFileDialog(FileDialog dialog, string filter, string ext, bool multiselect = false)
        {
            dialog.Filter = filter;
            dialog.DefaultExt = ext;
            // Only OpenFileDialog has Multiselect, so a SaveFileDialog passed here ignores the
            // flag.
            if (dialog is OpenFileDialog openDialog)
                openDialog.Multiselect = multiselect;
            // Cancel or close returns false, and every caller then returns without touching the
            // lists or files.
            return dialog.ShowDialog() == DialogResult.OK;
        }

        /// <summary>
        /// Recounts the lists after a change, then refreshes the tab captions and the agent total.
        /// </summary>
        private void UpdateListCounters()
        {
            // The cached counts are written under the same lock that the list edits in this file
            // take.
            lock (lockObject)
            {
                WaitItemsCount = WaitLinksList.Items.Count;
                WaitCheckedItemsCount = WaitLinksList.CheckedItems.Count;
                CompletedItemsCount = CompletedLinksList.Items.Count;
                ErrorItemsCount = ErrorLinksList.Items.Count;
            }
            // Tab indices 0 to 3 are Wait, Active, Completed and Errors. Active has no cached
            // count, so its live count is read; 12 Wait items give "Wait - 12".
            MainTabControl.TabPages[0].Text = "Wait - " + WaitItemsCount;
            MainTabControl.TabPages[1].Text = "Active - " + ActiveLinksList.Items.Count;
            MainTabControl.TabPages[2].Text = "Completed - " + CompletedItemsCount;
            MainTabControl.TabPages[3].Text = "Errors - " + ErrorItemsCount;
            // During a run "T:" holds the run's total (ProgressBarsSetMax).
            if (AgentActive && !Working)
                Agent.myAgent.AgentTotal.Text = "T: " + WaitItemsCount;
        }

        /// <summary>
        /// Copying into an array lets callers remove or reinsert the items without enumerating the
        /// collection they are changing.
        /// </summary>
        private static ListViewItem[] ItemsOf(IEnumerable items)
        {
            return items.Cast<ListViewItem>().ToArray();
        }

        private static void RemoveItems(ListView list, ListViewItem[] items)
        {
            // When the items are every item of the list, one Clear replaces a Remove per item; 500
            // selected out of 500 takes the Clear branch.
            if (items.Length == list.Items.Count)
                list.Items.Clear();
            else
                foreach (ListViewItem item in items)
                    list.Items.Remove(item);
        }

        private static bool IsForumLink(ListViewItem item)
        {
            // The test is case-sensitive and only looks at the start of the text.
            return item.Text.StartsWith("[URL=");
        }

        /// <summary>
        /// Puts the text on the clipboard; the flag keeps the clipboard viewer from reading it back.
        /// Empty text is skipped, because SetText("") throws. Returns whether anything was copied.
        /// </summary>
        private bool SetClipboardText(string text)
        {
            if (text == "")
                return false;
            DontReadFromClipboard = true;
            try
            {
                Clipboard.SetText(text);
            }
            finally
            {
                // The finally block resets the flag even if SetText throws, so the clipboard
                // viewer is never left switched off.
                DontReadFromClipboard = false;
            }
            return true;
        }

        private bool CopyLinks(IEnumerable items, bool forumOnly)
        {
            // Texts are joined with CRLF. With no items, or no forum links when forumOnly is set,
            // the text is "", nothing is copied and false comes back; CopyAllForumLinksAndClear
            // relies on that. Two forum links among five items give two lines.
            return SetClipboardText(string.Join("\r\n", ItemsOf(items).Where(i => !forumOnly || IsForumLink(i)).Select(i => i.Text)));
        }

        /// <summary>
        /// The subfolder dialog of MainWindow.PageAnalysis.cs without the file name and number; the category
        /// row stays unless hideCategory.
        /// </summary>
        private static SpecifyNameDialog NewSubfolderDialog(bool hideCategory)
        {
            SpecifyNameDialog dialog = new SpecifyNameDialog();
            dialog.StartingNumberBox.Visible = false;
            dialog.StartingNumberLabel.Visible = false;
            dialog.FileNameLabel.Visible = false;
            dialog.FileNamePanel.Visible = false;
            dialog.RefreshButton.Visible = false;
            dialog.SubdirForEachPostBox.Visible = false;
            dialog.CategoryLabel.Visible = !hideCategory;
            dialog.CategoryPanel.Visible = !hideCategory;
            // The 30-pixel difference between the two heights is the category row being shown or
            // hidden.
            dialog.Height = hideCategory ? 95 : 125;
            return dialog;
        }

        /// <summary>
        /// Highlights the hits that are in the Wait list, resets the other items, and reports the
        /// count as "N noun(s) rest" or "No nouns rest".
        /// </summary>
        private void HighlightWaitItems(IEnumerable<ListViewItem> hits, string noun, string rest)
        {
            // The hash set keeps the scan linear in the Wait list; hits that are not in the Wait
            // list are simply never matched.
            HashSet<ListViewItem> hitSet = new HashSet<ListViewItem>(hits);
            ListViewItem first = null;
            int count = 0;
            foreach (ListViewItem item in WaitLinksList.Items)
            {
                bool hit = hitSet.Contains(item);
                // Every Wait item is repainted, so highlights from an earlier search are cleared.
                item.BackColor = hit ? Color.LightCoral : Color.White;
                if (hit)
                {
                    // first ends up as the topmost hit in the current list order, which is
                    // scrolled into view below.
                    first ??= item;
                    count++;
                }
            }

            // With no hits the noun is pluralised with a plain "s", and nothing is logged.
            if (count == 0)
            {
                MessageBox.Show("No " + noun + "s" + rest, "Report", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            first.EnsureVisible();
            // With 3 hits, noun "duplicate link" and rest " found!", the text is "3 duplicate
            // link", then the ending getEnding gives for 3, then " found!".
            string report = count + " " + noun + getEnding(count) + rest;
            WriteMessageToLog(report, ErrorMsgColor);
            MessageBox.Show(report, "Report", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Starts a search worker on a snapshot of (item, key) pairs of the Wait list.
        /// </summary>
        private void StartFindWorker(BackgroundWorker worker, string title, Func<ListViewItem, string> key)
        {
            // An empty Wait list never reaches the worker, so FindItems never divides by a zero
            // count.
            if (worker.IsBusy || WaitLinksList.Items.Count == 0)
                return;
            // The bar runs 0 to 100 to match the percentages that FindItems reports.
            ProgressBar.Maximum = 100;
            ProgressBar.Value = 0;
            Text = appName + " - " + title;
            // Keys are read here on the UI thread. The worker receives only this list of tuples
            // and reads only the keys, never the controls.
            worker.RunWorkerAsync(ItemsOf(WaitLinksList.Items).Select(i => (i, key(i))).ToList());
        }

        /// <summary>
        /// Runs on the worker thread: hits are the items whose key is in the set returned by
        /// isHit, which sees each key once, in list order. Progress is reported in percent.
        /// </summary>
        private static List<ListViewItem> FindItems(object sender, DoWorkEventArgs e, Func<string, bool> isHit)
        {
            BackgroundWorker worker = (BackgroundWorker)sender;
            // The cast matches the list built in StartFindWorker; tuple element names do not
            // change the runtime type.
            List<(ListViewItem Item, string Key)> pairs = (List<(ListViewItem, string)>)e.Argument;
            List<ListViewItem> hits = new List<ListViewItem>();
            // Starting at -1 guarantees that the first percentage is always sent.
            int reported = -1;
            for (int i = 0; i < pairs.Count; i++)
            {
                // isHit is called exactly once per pair, in list order, so predicates that keep
                // state, such as a seen set, work.
                if (isHit(pairs[i].Key))
                    hits.Add(pairs[i].Item);
                // Integer percent: 3 items report 33, 66 and 100. With 1000 items, progress is
                // sent only when the percent changes, at most 100 times.
                int percent = 100 * (i + 1) / pairs.Count;
                if (percent != reported)
                    worker.ReportProgress(reported = percent);
            }
            return hits;
        }

        private void FinishFindWorker(RunWorkerCompletedEventArgs e, string noun, string rest)
        {
            // Bars and title are reset whether the search succeeded or failed.
            ProgressBar.Value = 0;
            if (AgentActive) Agent.myAgent.AgentProgressBar.Value = 0;
            Text = appName;
            // When DoWork threw, reading e.Result would itself throw, so the error branch has to
            // come first.
            if (e.Error != null)
                MessageBox.Show(e.Error.Message, "Search error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            else
                HighlightWaitItems((List<ListViewItem>)e.Result, noun, rest);
        }

        #endregion

        #region Link files

        private void OpenLinksMenuItem_Click(object sender, EventArgs e)
        {
            LoadLinksFile(true);
        }

        private void AddLinksMenuItem_Click(object sender, EventArgs e)
        {
            LoadLinksFile(false);
        }

        /// <summary>
        /// Loads a RecentLinks file; replace clears the Wait, Completed and Errors lists once the
        /// file has been read.
        /// </summary>
        private void LoadLinksFile(bool replace)
        {
            // Cancelling the dialog leaves all lists untouched.
            if (!ShowFileDialog(OpenFileDialog, XmlFilter, "xml"))
                return;
            // The load runs under lockObject, so its list changes do not interleave with other
            // locked edits.
            lock (lockObject)
            {
                LoadRecentLinks(OpenFileDialog.FileName, true, replace);
            }
            // The lists changed, so the counters and captions are refreshed after the lock is
            // released.
            UpdateListCounters();
        }

        private void SaveToFileLinksMenuItem_Click(object sender, EventArgs e)
        {
            // SaveRecentLinks logs its own errors.
            if (ShowFileDialog(SaveFileDialog, XmlFilter, "xml"))
                SaveRecentLinks(SaveFileDialog.FileName);
        }

        #endregion

        #region Get links from files / clipboard

        private void GetLinksFromHTMMainMenuItem_Click(object sender, EventArgs e)
        {
            // GetLinksButton is hidden while a page download started by ChooseSetsAndGetLinks
            // runs, so the import is refused then. The true argument allows several files, and all
            // of FileNames are passed.
            if (GetLinksButton.Visible && ShowFileDialog(OpenFileDialog, "HTML Files (*.htm;*.html;*.asp)|*.htm;*.html;*.asp", "htm", true))
                GetLinksFromHTMFile(OpenFileDialog.FileNames);
        }

        private void GetLinksFromTXTMainMenuItem_Click(object sender, EventArgs e)
        {
            GetLinksFromTxtFile(false);
        }

        private void GetLinksFromPlainTXTMainMenuItem_Click(object sender, EventArgs e)
        {
            GetLinksFromTxtFile(true);
        }

        /// <summary>
        /// Reads page URLs from a .txt file and fetches the sets chosen in FoundSets. A plain file
        /// has one URL per line; in a QuickNote file a non-URL line right above a URL names its set.
        /// </summary>
        private void GetLinksFromTxtFile(bool plainUrls)
        {
            // Same busy check as the HTML import; a cancelled dialog also ends here.
            if (!GetLinksButton.Visible || !ShowFileDialog(OpenFileDialog, TxtFilter, "txt"))
                return;
            // Each entry is { page URL, set name } as FoundSets expects.
            List<string[]> sets = new List<string[]>();
            // setName carries the name read from the previous line, if any.
            string setName = "";
            try
            {
                foreach (string line in File.ReadAllLines(OpenFileDialog.FileName, Encoding.Default))
                {
                    string s = line.Trim();
                    bool isUrl = plainUrls ? s != "" : s.StartsWith("http://") || s.StartsWith("https://");
                    // A plain URL names its set by its last segment, as a QuickNote line does.
                    if (isUrl)
                        sets.Add(new string[] { s, plainUrls ? PluginControl.Instance.ValidateFileName(s.TrimEnd('/').Split('/').Last()) : setName });
                    setName = plainUrls || isUrl ? "" : PluginControl.Instance.ValidateFileName(s);
                }
            }
            catch (Exception exc)
            {
                // On a read error nothing is fetched and the address box is left unchanged.
                MessageBox.Show(exc.Message, "Reading file error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // With no URLs the outcome is only logged; no dialog is shown.
            if (sets.Count == 0)
            {
                WriteMessageToLog("No page URLs found in " + OpenFileDialog.FileName, ErrorMsgColor);
                return;
            }
            // The parsing plugin and the base URL come from the address box.
            AddressBox.Text = sets[0][0];
            // The result is ignored here because a cancelled choice needs no further handling.
            ChooseSetsAndGetLinks(sets);
        }

        /// <summary>
        /// Shows the sets in FoundSets and fetches the marked ones, each into its own subfolder
        /// (NEWNAME markers, MainWindow.PageAnalysis.cs). Returns false when nothing was started.
        /// </summary>
        private bool ChooseSetsAndGetLinks(List<string[]> sets)
        {
            // Each chosen entry is { link text, subfolder name }.
            List<string[]> chosen = new List<string[]>();
            using (FoundSets foundSets = new FoundSets())
            {
                foundSets.LinkSets = sets;
                // Links and SubDirNameBoxes are parallel by index. Grey links are the unmarked
                // ones, and nothing is collected unless the dialog closes with OK.
                if (foundSets.ShowDialog() == DialogResult.OK)
                    for (int i = 0; i < foundSets.Links.Count; i++)
                        if (foundSets.Links[i].LinkColor != Color.Gray)
                            chosen.Add(new string[] { foundSets.Links[i].Text, foundSets.SubDirNameBoxes[i].Text });
            }
            // Cancel, or no marked set, returns before any window state changes.
            if (chosen.Count == 0)
                return false;

            pageIsMultiSet = false;
            Text = appName + " - Downloading page...";
            // Buttons are disabled and the marquee started before the worker runs, so the busy
            // state is visible for the whole download.
            ButtonsEnable(false);
            ProgressBarsMarquee(true);
            GetLinksButton.Visible = false;
            // Old entries are dropped, and the list is fully filled before RunWorkerAsync, so the
            // worker sees only this choice.
            pagesToDownload.Clear();
            pagesToDownload.AddRange(chosen);
            PageDownloadBWorker.RunWorkerAsync();
            return true;
        }

        private void GetLinksFromClipboardMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Any exception while reading the clipboard is discarded, and the menu item then
                // does nothing.
                GetLinkFromClipboard();
            }
            catch { }
        }

        #endregion

        #region Copy to clipboard, forum links

        private void CopyAllLinksMenuItem_Click(object sender, EventArgs e)
        {
            CopyLinks(WaitLinksList.Items, false);
        }

        private void CopySelectedLinksMenuItem_Click(object sender, EventArgs e)
        {
            CopyLinks(WaitLinksList.SelectedItems, false);
        }

        private void CopyAllForumLinksMenuItem_Click(object sender, EventArgs e)
        {
            CopyLinks(WaitLinksList.Items, true);
        }

        private void CopySelectedForumLinksMenuItem_Click(object sender, EventArgs e)
        {
            CopyLinks(WaitLinksList.SelectedItems, true);
        }

        /// <summary>
        /// Used by the agent's "F" label. The Wait list is cleared only when forum links were copied.
        /// </summary>
        public void CopyAllForumLinksAndClear()
        {
            // Passing this as sender matches neither the Completed nor the Errors clear item, so
            // the Wait branch of ClearLinksMenuItem_Click runs.
            if (CopyLinks(WaitLinksList.Items, true))
                ClearLinksMenuItem_Click(this, EventArgs.Empty);
        }

        /// <summary>
        /// Writes each set name on its own line, followed by that set's forum links.
        /// </summary>
        private void SaveForumLinksMenuItem_Click(object sender, EventArgs e)
        {
            if (!ShowFileDialog(SaveFileDialog, TxtFilter, "txt"))
                return;
            List<string> lines = new List<string>();
            // GroupBy keeps the first-appearance order of set names and the item order inside each
            // set. Forum items A1, B1, A2 in sets A and B give the lines "A", A1, A2, "B", B1.
            foreach (IGrouping<string, ListViewItem> set in ItemsOf(WaitLinksList.Items).Where(IsForumLink).GroupBy(i => i.SubItems[1].Text))
            {
                lines.Add(set.Key);
                lines.AddRange(set.Select(i => i.Text));
            }
            try
            {
                // A write failure is only shown in a message box; nothing is logged.
                File.WriteAllLines(SaveFileDialog.FileName, lines, Encoding.Default);
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Saving forum links error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        #region Subfolder, original names, renaming

        private void EditFolderSelectedMenuItem_Click(object sender, EventArgs e)
        {
            EditFolder(WaitLinksList.SelectedItems);
        }

        private void EditFolderAllMenuItem_Click(object sender, EventArgs e)
        {
            EditFolder(WaitLinksList.Items);
        }

        /// <summary>
        /// Moves the items to DefaultFolder\category\subfolder, keeping their file names. Forum
        /// items hold only the set name, which becomes the subfolder name.
        /// </summary>
        private void EditFolder(IEnumerable items)
        {
            using (SpecifyNameDialog dialog = NewSubfolderDialog(false))
            {
                // The category list is refilled from CategoriesTable each time the dialog is
                // built.
                foreach (object category in CategoriesTable.Keys)
                    dialog.CategoryBox.Items.Add(category);
                // Cancelling changes no item.
                if (dialog.ShowDialog() != DialogResult.OK)
                    return;

                string subPath = "";
                // A category name typed in but missing from the table is ignored, leaving subPath
                // empty.
                if (dialog.CategoryBox.Text != "" && CategoriesTable.ContainsKey(dialog.CategoryBox.Text))
                    subPath = "\\" + CategoriesTable[dialog.CategoryBox.Text];
                if (dialog.SubDirNameBox.Text != "")
                    subPath = subPath + "\\" + dialog.SubDirNameBox.Text;

                lock (lockObject)
                {
                    foreach (ListViewItem item in items)
                    {
                        string path = item.SubItems[1].Text;
                        // "D:\old\set\01.jpg" with default folder "D:\Pics" and subPath "\Y\Z"
                        // becomes "D:\Pics\Y\Z\01.jpg", since the substring keeps "\01.jpg". A
                        // forum item just takes the subfolder text, even when it is "".
                        item.SubItems[1].Text = path.Contains("\\") ? DefaultFolderBox.Text + subPath + path.Substring(path.LastIndexOf('\\')) : dialog.SubDirNameBox.Text;
                    }
                }
            }
        }

        private void OriginalNamesSelectedMenuItem_Click(object sender, EventArgs e)
        {
            SetOriginalNames(WaitLinksList.SelectedItems);
        }

        private void OriginalNamesAllMenuItem_Click(object sender, EventArgs e)
        {
            SetOriginalNames(WaitLinksList.Items);
        }

        /// <summary>
        /// The file name OFN makes FileDownloader keep the server's name.
        /// </summary>
        private void SetOriginalNames(IEnumerable items)
        {
            lock (lockObject)
            {
                foreach (ListViewItem item in items)
                {
                    string path = item.SubItems[1].Text;
                    if (path.Contains("\\"))
                        item.SubItems[1].Text = path.Remove(path.LastIndexOf('\\') + 1) + "OFN";
                }
            }
        }

        private void RenameSelectedMenuItem_Click(object sender, EventArgs e)
        {
            RenameFiles(WaitLinksList.SelectedItems);
        }

        private void RenameAllMenuItem_Click(object sender, EventArgs e)
        {
            RenameFiles(WaitLinksList.Items);
        }

        /// <summary>
        /// Numbers the files from the starting number with the default file name through
        /// NewFileName; {SUBDIRNAME} becomes the item's folder name. Forum items are skipped.
        /// </summary>
        private void RenameFiles(IEnumerable items)
        {
            // Numbering starts at the current value of the number box; count advances only for
            // renamed items.
            int start = (int)StartingNumberBox.Value;
            int count = 0;
            lock (lockObject)
            {
                foreach (ListViewItem item in items)
                {
                    string path = item.SubItems[1].Text;
                    // Forum items are skipped without using up a number.
                    if (!path.Contains("\\"))
                        continue;
                    // folder is the path before its last backslash, and is passed both as the
                    // prefix and as NewFileName's third argument.
                    string folder = path.Remove(path.LastIndexOf('\\'));
                    // With start 5 and three path items, the numbers are 5, 6 and 7, and count
                    // ends at 3.
                    item.SubItems[1].Text = folder + NewFileName(DefaultFileNameBox.Text, start + count++, folder);
                }
            }
            // The box moves on by count, to 8 in that example, so the next rename continues the
            // sequence; a disabled box is left unchanged.
            if (StartingNumberBox.Enabled)
                StartingNumberBox.Value = StartingNumberBox.Value + count;
        }

        #endregion

        #region Marking

        private void MarkSelectedLinksMenuItem_Click(object sender, EventArgs e)
        {
            SetChecked(WaitLinksList.SelectedItems, true);
        }

        private void MarkAllLinksMenuItem_Click(object sender, EventArgs e)
        {
            SetChecked(WaitLinksList.Items, true);
        }

        private void UnmarkSelectedLinksMenuItem_Click(object sender, EventArgs e)
        {
            SetChecked(WaitLinksList.SelectedItems, false);
        }

        private void UnmarkAllLinksMenuItem_Click(object sender, EventArgs e)
        {
            SetChecked(WaitLinksList.Items, false);
        }

        private void SetChecked(IEnumerable items, bool value)
        {
            lock (lockObject)
            {
                // Setting Checked goes through the list's check events, so during a download each
                // change also adjusts the progress total.
                foreach (ListViewItem item in items)
                    item.Checked = value;
            }
        }

        private void WaitLinksList_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // ItemChecked fires after the change, so CheckedItems already includes the new state.
            WaitCheckedItemsCount = WaitLinksList.CheckedItems.Count;
        }

        /// <summary>
        /// Keeps the progress total of a running download in step with the marked items.
        /// </summary>
        private void WaitLinksList_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // Outside a download the progress total is not in use, so check changes leave it
            // alone.
            if (!fileDownloading)
                return;
            // ItemCheck fires before the change, and NewValue is the state being applied.
            if (e.NewValue == CheckState.Checked)
                AddProgressMaximum();
            else
                SubtractProgressMaximum();
        }

        #endregion

        #region Moving and sorting

        private void MoveOnTopMenuItem_Click(object sender, EventArgs e)
        {
            MoveSelectedWaitItems(true);
        }

        private void MoveToBottomMenuItem_Click(object sender, EventArgs e)
        {
            MoveSelectedWaitItems(false);
        }

        /// <summary>
        /// Reinserts the selected Wait items at the top or the bottom in their old order. A column
        /// sort is switched off first, or it would sort them back.
        /// </summary>
        private void MoveSelectedWaitItems(bool toTop)
        {
            // Only an active sort is reset; index 2 is the same unsorted column image that
            // WaitLinksList_ColumnClick uses.
            if (WaitLinksList.ListViewItemSorter != null)
            {
                WaitLinksList.ListViewItemSorter = null;
                foreach (ColumnHeader column in WaitLinksList.Columns)
                    column.ImageIndex = 2;
            }
            // The selection is copied first because removing items changes SelectedItems while the
            // loop runs.
            ListViewItem[] items = ItemsOf(WaitLinksList.SelectedItems);
            // A move adds no work, so it must not change the progress total.
            WaitLinksList.ItemCheck -= WaitLinksList_ItemCheck;
            lock (lockObject)
            {
                // BeginUpdate holds repainting until EndUpdate, rather than once per removal and
                // insert.
                WaitLinksList.BeginUpdate();
                // Inserting at index i keeps the old relative order: A and B at positions 5 and 9
                // end up at 0 and 1.
                for (int i = 0; i < items.Length; i++)
                {
                    WaitLinksList.Items.Remove(items[i]);
                    if (toTop)
                        WaitLinksList.Items.Insert(i, items[i]);
                    else
                        WaitLinksList.Items.Add(items[i]);
                    // Each moved item is reselected, so the moved block stays selected for further
                    // moves.
                    items[i].Selected = true;
                }
                WaitLinksList.EndUpdate();
            }
            WaitLinksList.ItemCheck += WaitLinksList_ItemCheck;
        }

        private void WaitLinksList_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            ListView list = (ListView)sender;
            // One handler serves all three lists; any sender other than Wait or Completed gets the
            // Errors sorter.
            ListViewColumnSorter sorter = list == WaitLinksList ? lvWaitColumnSorter : list == CompletedLinksList ? lvCompletedColumnSorter : lvErrorColumnSorter;
            // Clicking the sorted column again flips its order; clicking a new column starts
            // ascending.
            if (e.Column == sorter.SortColumn)
                sorter.Order = sorter.Order == SortOrder.Ascending ? SortOrder.Descending : SortOrder.Ascending;
            else
            {
                sorter.SortColumn = e.Column;
                sorter.Order = SortOrder.Ascending;
            }
            lock (lockObject)
            {
                // The sort runs under lockObject, so it does not interleave with other locked
                // edits of the list.
                list.ListViewItemSorter = sorter;
                list.Sort();
            }
            foreach (ColumnHeader column in list.Columns)
                column.ImageIndex = column.Index != e.Column ? 2 : sorter.Order == SortOrder.Ascending ? 1 : 0;
        }

        private void CompletedMoveSelectedToWaitMenuItem_Click(object sender, EventArgs e)
        {
            MoveToWait(CompletedLinksList, CompletedLinksList.SelectedItems);
        }

        private void CompletedMoveAllToWaitMenuItem_Click(object sender, EventArgs e)
        {
            MoveToWait(CompletedLinksList, CompletedLinksList.Items);
        }

        private void ErrorsMoveToWaitSelectedMenuItem_Click(object sender, EventArgs e)
        {
            MoveToWait(ErrorLinksList, ErrorLinksList.SelectedItems);
        }

        private void ErrorsMoveToWaitAllMenuItem_Click(object sender, EventArgs e)
        {
            MoveToWait(ErrorLinksList, ErrorLinksList.Items);
        }

        /// <summary>
        /// Moves items from the Completed or Errors list back to Wait as new, marked links.
        /// </summary>
        private void MoveToWait(ListView source, IEnumerable items)
        {
            // The items are copied before removal because removing them changes SelectedItems.
            ListViewItem[] moved = ItemsOf(items);
            lock (lockObject)
            {
                // Items must leave the source list first, since a ListViewItem cannot be added to
                // a second ListView while it still belongs to one.
                RemoveItems(source, moved);
                foreach (ListViewItem item in moved)
                {
                    item.BackColor = Color.White;
                    // Subitem 4 holds the status; clearing the colour also drops any error or
                    // search highlight.
                    item.SubItems[4].Text = "New";
                    item.Checked = true;
                }
                WaitLinksList.Items.AddRange(moved);
            }
            UpdateListCounters();
        }

        #endregion

        #region Duplicates, set-names log, find, highlight

        private void FindDuplicateLinksMenuItem_Click(object sender, EventArgs e)
        {
            // The key is the link text itself.
            StartFindWorker(FindDuplicateBW, "Searching for duplicate links...", i => i.Text);
        }

        /// <summary>
        /// The first occurrence of a link is not a hit, so deleting the hits keeps one copy.
        /// </summary>
        private void FindDuplicateBW_DoWork(object sender, DoWorkEventArgs e)
        {
            HashSet<string> seen = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            // Add returns false for a link already seen, and that turns it into a hit.
            e.Result = FindItems(sender, e, link => !seen.Add(link.Trim()));
        }

        private void FindDuplicateBW_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Math.Min keeps the value within Maximum, since a larger value would make the
            // progress bar throw.
            ProgressBar.Value = Math.Min(e.ProgressPercentage, ProgressBar.Maximum);
            if (AgentActive) Agent.myAgent.AgentProgressBar.Value = Math.Min(e.ProgressPercentage, Agent.myAgent.AgentProgressBar.Maximum);
        }

        private void FindDuplicateBW_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            FinishFindWorker(e, "duplicate link", " found!");
        }

        private void FindDuplicateFilePathsMenuItem_Click(object sender, EventArgs e)
        {
            // The key is the path in subitem 1.
            StartFindWorker(FindDuplicateFilePathsBW, "Searching for duplicate file paths...", i => i.SubItems[1].Text);
        }

        /// <summary>
        /// As for links. Paths ending in \OFN get their names from the server, and forum items hold
        /// a set name instead of a path, so both are skipped.
        /// </summary>
        private void FindDuplicateFilePathsBW_DoWork(object sender, DoWorkEventArgs e)
        {
            HashSet<string> seen = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            // The && chain means forum and OFN paths never enter the seen set; two "D:\x\OFN"
            // paths are never hits.
            e.Result = FindItems(sender, e, path => path.Contains("\\") && !path.Trim().EndsWith("\\OFN") && !seen.Add(path.Trim()));
        }

        private void FindDuplicateFilePathsBW_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            FinishFindWorker(e, "duplicate file path", " found!");
        }

        private void CompareWithSetNamesLogMenuItem_Click(object sender, EventArgs e)
        {
            string logPath = Options.Instance.ProgramDirectory + "\\SetNames.log";
            // The file is checked here, before the worker starts; DoWork reads the same path
            // again.
            if (!File.Exists(logPath))
            {
                MessageBox.Show("The set names log does not exist!\n" + logPath, "Report", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            StartFindWorker(CompareSetNamesWithLogBW, "Comparing with set names log...", i => i.SubItems[1].Text);
        }

        /// <summary>
        /// The set name is the last folder of the path, as FileDownloader logs it; forum items
        /// hold the set name itself.
        /// </summary>
        private void CompareSetNamesWithLogBW_DoWork(object sender, DoWorkEventArgs e)
        {
            // Log lines are trimmed, blank ones dropped, and lookups ignore case.
            HashSet<string> logged = new HashSet<string>(File.ReadAllLines(Options.Instance.ProgramDirectory + "\\SetNames.log", Encoding.Default)
                .Select(l => l.Trim()).Where(l => l != ""), StringComparer.OrdinalIgnoreCase);
            e.Result = FindItems(sender, e, path =>
            {
                // A file path loses its file name; a forum item has no backslash and stays as it
                // is.
                string folder = path.Contains("\\") ? path.Remove(path.LastIndexOf('\\')) : path;
                // "D:\Pics\SetA\01.jpg" gives "D:\Pics\SetA" and then "SetA". For forum item
                // "SetA", LastIndexOf is -1, so Substring(0) keeps "SetA".
                return logged.Contains(folder.Substring(folder.LastIndexOf('\\') + 1).Trim());
            });
        }

        private void CompareSetNamesWithLogBW_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            FinishFindWorker(e, "link", " belonging to sets in the set names log found!");
        }

        private void FindInFilePathMenuItem_Click(object sender, EventArgs e)
        {
            using (SpecifyNameDialog dialog = NewSubfolderDialog(true))
            {
                // The subfolder dialog doubles as a text prompt, and its subfolder box holds the
                // search text.
                dialog.Text = "Find in file path:";
                // Cancel or empty text ends here without clearing old highlights.
                if (dialog.ShowDialog() != DialogResult.OK || dialog.SubDirNameBox.Text == "")
                    return;
                string text = dialog.SubDirNameBox.Text;
                // The match is a case-insensitive substring test on subitem 1.
                HighlightWaitItems(ItemsOf(WaitLinksList.Items).Where(i => i.SubItems[1].Text.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0),
                    "file path", " containing \"" + text + "\" found!");
            }
        }

        private void HighlightLinksWithoutPreviewsMenuItem_Click(object sender, EventArgs e)
        {
            // An item counts as a hit when subitem 6 is empty or names a file missing from
            // PreviewDirectory; each check hits the disk on the UI thread.
            HighlightWaitItems(ItemsOf(WaitLinksList.Items).Where(i => i.SubItems[6].Text == "" || !File.Exists(Options.Instance.PreviewDirectory + "\\" + i.SubItems[6].Text)),
                "link", " without previews found!");
        }

        #endregion

        #region Open in browser, open file or folder

        private void OpenSelectedLinksInBrowserMenuItem_Click(object sender, EventArgs e)
        {
            // The Wait and Errors menus share this handler, and the sender picks the list.
            ListView list = sender == ErrOpenLinksMenuItem || sender == ErrOpenSelectedLinksInBrowserMenuItem ? ErrorLinksList : WaitLinksList;
            OpenInBrowser(list.SelectedItems);
        }

        private void OpenAllLinksInBrowserMenuItem_Click(object sender, EventArgs e)
        {
            OpenInBrowser((sender == ErrOpenAllLinksInBrowserMenuItem ? ErrorLinksList : WaitLinksList).Items);
        }

        private void OpenInBrowser(IEnumerable items)
        {
            // Links open one by one; a failure shows its own message and the loop goes on with the
            // next link.
            foreach (ListViewItem item in ItemsOf(items))
            {
                try
                {
                    Process.Start(item.Text);
                }
                catch (Exception exc)
                {
                    MessageBox.Show(exc.Message + "\nURL: " + item.Text, "Open URL error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void CompletedOpenFileMenuItem_Click(object sender, EventArgs e)
        {
            if (CompletedLinksList.SelectedItems.Count == 0)
                return;
            // Only the first selected item is opened.
            string file = CompletedLinksList.SelectedItems[0].SubItems[1].Text;
            try
            {
                if (File.Exists(file))
                    Process.Start(file);
                else
                    MessageBox.Show("File does not exist!\n" + file, "Open file error!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message + "\n" + file, "Open file error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void CompletedOpenFolderMenuItem_Click(object sender, EventArgs e)
        {
            if (CompletedLinksList.SelectedItems.Count == 0)
                return;
            string path = CompletedLinksList.SelectedItems[0].SubItems[1].Text;
            try
            {
                // The folder is the path before the last backslash. A path without one makes
                // Remove(-1) throw, and the catch below reports it.
                Process.Start(path.Remove(path.LastIndexOf('\\')));
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message + "\n" + path, "Open folder error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        #region List events and clearing

        /// <summary>
        /// Shows the preview of the first selected item. The image is copied, so the preview file
        /// is not kept open.
        /// </summary>
        private void LinksList_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListView list = (ListView)sender;
            // With nothing selected, the preview shown before stays in place.
            if (list.SelectedItems.Count == 0)
                return;
            string name = list.SelectedItems[0].SubItems[6].Text;
            string file = Options.Instance.PreviewDirectory + "\\" + name;
            Image preview = null;
            // An empty name or a missing file falls through to the NoPreview image.
            if (name != "" && File.Exists(file))
            {
                // A file that cannot be decoded is ignored and gets the NoPreview image.
                try
                {
                    // Read through a stream: Mono passes a file name to GDI+ without MONO_IOMAP.
                    using (FileStream stream = File.OpenRead(file))
                    using (Image image = Image.FromStream(stream))
                        preview = new Bitmap(image);
                }
                catch { }
            }
            PreviewBox.Image = preview ?? NoPreview.Images[0];
        }

        private void LinksList_KeyDown(object sender, KeyEventArgs e)
        {
            ListView list = (ListView)sender;
            // Delete removes the selected items from whichever list has focus, then refreshes the
            // counts.
            if (e.KeyCode == Keys.Delete)
            {
                lock (lockObject)
                {
                    RemoveItems(list, ItemsOf(list.SelectedItems));
                }
                UpdateListCounters();
            }
            else if (e.Control && e.KeyCode == Keys.A)
            {
                // Ctrl+A selects every item of the focused list.
                foreach (ListViewItem item in list.Items)
                    item.Selected = true;
            }
        }

        private void ClearLinksMenuItem_Click(object sender, EventArgs e)
        {
            // The sender picks the list, and any other sender clears Wait; only the Wait clear
            // takes lockObject.
            if (sender == CompletedClearMenuItem)
                CompletedLinksList.Items.Clear();
            else if (sender == ErrorsClearMenuItem)
                ErrorLinksList.Items.Clear();
            else
            {
                lock (lockObject)
                {
                    WaitLinksList.Items.Clear();
                }
            }
            UpdateListCounters();
        }

        #endregion

        #region Log

        private void CopyAllLogMenuItem_Click(object sender, EventArgs e)
        {
            // Copying goes through SetClipboardText, so an empty log copies nothing.
            SetClipboardText(LogBox.Text);
        }

        private void CopyLogSelectionMenuItem_Click(object sender, EventArgs e)
        {
            // With no selection, Copy has nothing to put on the clipboard.
            if (LogBox.SelectionLength == 0)
                return;
            // Copy writes the clipboard directly, so the viewer flag is set around it just as in
            // SetClipboardText.
            DontReadFromClipboard = true;
            try
            {
                LogBox.Copy();
            }
            finally
            {
                DontReadFromClipboard = false;
            }
        }

        private void SaveToFileLogMenuItem_Click(object sender, EventArgs e)
        {
            if (!ShowFileDialog(SaveFileDialog, TxtFilter, "txt"))
                return;
            try
            {
                // Lines writes each log line on its own line of the file; errors are only shown.
                File.WriteAllLines(SaveFileDialog.FileName, LogBox.Lines, Encoding.Default);
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Saving log error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void ClearLogMenuItem_Click(object sender, EventArgs e)
        {
            LogBox.Clear();
        }

        #endregion
    }
}
