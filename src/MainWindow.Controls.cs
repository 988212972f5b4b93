/*
 * Loads saved link lists into the wait, completed and error list views, loads plugin XML files
 * into two plugin collections, and handles the main window's checkboxes, address box,
 * drag-and-drop and toolbar events. Page work starts in one of three ways: GetLinks queues the
 * address for PageDownloadBWorker; dropped HTML or a single dropped page file is passed straight
 * to PageDownloadBWorker_RunWorkerCompleted as if it had been downloaded; several dropped page
 * files go through two dialogs and then to AnalyseBWorker. ButtonsEnable(false) and hiding
 * GetLinksButton come before each start of background work, and GetLinks only runs while that
 * button is visible or the window is hidden. The methods share pageIsMultiSet, the three item
 * counters, AutoReplaceTable and the settings in Options.Instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Web;
using System.Threading;
using System.ComponentModel;
using System.Drawing;

using System.Data.SQLite;

namespace DRARETRO
{
    public partial class MainWindow : Form
    {
        /// <summary>
        /// Returns the plural suffix for a count: "s" for every value other than 1, including 0 and
        /// negatives. For example, 0 gives "s", 1 gives "" and 5 gives "s".
        /// </summary>
        private string getEnding(int cnt)
        {
            if (cnt != 1)
                return "s";
            return "";
        }

        // userFile: a file the user chose, whose error is only reported (no rename, no close).
        // replace: the lists are emptied once the file has been read.
        private void LoadRecentLinks(string path, bool userFile = false, bool replace = false)
        {
            // A path that does not exist is ignored without any message, and the lists and
            // counters stay as they were.
            if (File.Exists(path))
            {
                try
                {
                    // The 600000 ms tip stays up while reading, until the completion tip further
                    // down replaces it on success.
                    this.TrayIcon.ShowBalloonTip(600000, "Please wait", "Reading links...", ToolTipIcon.Warning);

                    // Fills RecentLinks.Instance.RecentLinksList. Each entry is a string array
                    // read below by index 0 to 7, so every row needs at least eight fields.
                    RecentLinksControl.LoadRecentLinks(ref RecentLinks.Instance, path);

                    // Rows are sorted into three buckets first, so that each list view gets one
                    // AddRange call instead of one Add per row.
                    List<ListViewItem> wItems = new List<ListViewItem>();
                    List<ListViewItem> cItems = new List<ListViewItem>();
                    List<ListViewItem> eItems = new List<ListViewItem>();

                    foreach (string[] part in RecentLinks.Instance.RecentLinksList)
                    {
                        // The first six fields go into the columns as they are. The seventh column
                        // is field 2 passed through the plugin file-name validator.
                        ListViewItem item = new ListViewItem(new string[] {
                            part[0],
                            part[1],
                            part[2],
                            part[3],
                            part[4],
                            part[5],
                            PluginControl.Instance.ValidateFileName(part[2])});

                        // Convert.ToBoolean accepts only "True" or "False" (case-insensitive). Any
                        // other text throws FormatException, which sends the whole load to the
                        // catch block below.
                        item.Checked = Convert.ToBoolean(part[6]);
                        // The status letter decides the target list. A row whose status is not W,
                        // C or E is dropped and is not counted.
                        string status = part[7];

                        if (status == "W")
                        {
                            item.BackColor = Color.White;
                            wItems.Add(item);
                            // Counters are incremented on top of their current values, so a load
                            // without replace appends to the existing totals.
                            WaitItemsCount++;
                        }
                        else if (status == "C")
                        {
                            item.BackColor = DoneListColor;
                            cItems.Add(item);
                            CompletedItemsCount++;
                        }
                        else if (status == "E")
                        {
                            item.BackColor = ErrorListColor;
                            eItems.Add(item);
                            ErrorItemsCount++;
                        }
                    }
                    // The singleton list is emptied once its rows have been turned into list view
                    // items.
                    RecentLinks.Instance.RecentLinksList.Clear();
                    // With replace, the views are cleared and the counters are set to this file's
                    // counts, which overrides the increments above. For example, 10 waiting plus 3
                    // from the file becomes 13 in the loop and is then reset to 3. Without replace
                    // it stays 13.
                    if (replace)
                    {
                        WaitLinksList.Items.Clear();
                        CompletedLinksList.Items.Clear();
                        ErrorLinksList.Items.Clear();
                        WaitItemsCount = wItems.Count;
                        CompletedItemsCount = cItems.Count;
                        ErrorItemsCount = eItems.Count;
                    }

                    ListViewItem[] lvItems;

                    // AddRange takes an array, so each bucket is copied into a new array of
                    // exactly its size.
                    lvItems = new ListViewItem[wItems.Count];
                    wItems.CopyTo(lvItems);
                    WaitLinksList.Items.AddRange(lvItems);

                    lvItems = new ListViewItem[cItems.Count];
                    cItems.CopyTo(lvItems);
                    CompletedLinksList.Items.AddRange(lvItems);

                    lvItems = new ListViewItem[eItems.Count];
                    eItems.CopyTo(lvItems);
                    ErrorLinksList.Items.AddRange(lvItems);

                    lvItems = null;
                    wItems = null;
                    cItems = null;
                    eItems = null;

                    this.TrayIcon.ShowBalloonTip(1000, "Report", "Reading links - done!", ToolTipIcon.Info);

                    // Only tabs 0, 2 and 3 are retitled here; tab 1 is left alone.
                    MainTabControl.TabPages[0].Text = "Wait - " + WaitItemsCount;
                    MainTabControl.TabPages[2].Text = "Completed - " + CompletedItemsCount;
                    MainTabControl.TabPages[3].Text = "Errors - " + ErrorItemsCount;

                    // The agent window mirrors the wait count only while it is active.
                    if (AgentActive) Agent.myAgent.AgentTotal.Text = "T: " + WaitItemsCount;
                }
                catch (Exception error)
                {
                    try
                    {
                        // A file the program loaded by itself is renamed to "bad_" plus its name
                        // in the same folder, so the same path no longer holds it. Errors from the
                        // rename are ignored.
                        FileInfo fi = new FileInfo(path);
                        string badName = "bad_" + fi.Name;
                        if (!userFile) File.Move(path, path.Replace(fi.Name, badName));
                    }
                    catch { }
                    MessageBox.Show(error.Message, "Loading recent files error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // For a user-chosen file the error is only shown and the program keeps
                    // running. Otherwise closeProgramForced is set before Close is called.
                    if (userFile) return;
                    this.closeProgramForced = true;
                    this.Close();
                }
            }
        }

        private void MainWindow_Shown(object sender, EventArgs e)
        {
            // The window hides at start when StartMinimized is on, or when position remembering is
            // on and the window was hidden last time.
            if (Options.Instance.StartMinimized || (Options.Instance.RememberSizeAndPosition && Options.Instance.IsHidden))
                this.Hide();

            // The update check runs on a background worker so the window is not blocked.
            if (Options.Instance.CheckForUpdate)
                CheckForUpdateBW.RunWorkerAsync();

            if (Options.Instance.ResumeDownload)
                this.ResumeDownloadOnStart(sender, e);
        }

        private void LoadPluginsToMemory()
        {
            // Both collections are cleared first, so calling this again reloads the plugins
            // instead of adding duplicates.
            int count = 0;
            PluginControl.Instance.pluginsCollection.Clear();
            PluginControl.Instance.parsingPluginsCollection.Clear();
            this.WriteMessageToLog("Loading plugins...", HeaderMsgColor);

            // Only *.xml files at the top level of the plugins directory are read.
            string[] xmlPlugins = Directory.GetFiles(Options.Instance.PluginsDirectory, "*.xml");

            foreach (string file in xmlPlugins)
            {
                try
                {
                    Plugin currentPlugin = null;
                    // LoadPlugin fills currentPlugin through the ref parameter.
                    PluginControl.LoadPlugin(ref currentPlugin, file);

                    if (currentPlugin.RedirectRulesList.Count > 0)
                    {
                        bool needToResave = false;
                        // Redirect rules with fewer than eight fields are rebuilt as eight: the
                        // first seven are copied and the eighth is an empty string. For example, a
                        // seven-field rule gains a trailing "".
                        for (int i = 0; i < currentPlugin.RedirectRulesList.Count; i++)
                            if (currentPlugin.RedirectRulesList[i].Length < 8)
                            {
                                string[] paddedRule = { currentPlugin.RedirectRulesList[i][0], currentPlugin.RedirectRulesList[i][1], currentPlugin.RedirectRulesList[i][2], currentPlugin.RedirectRulesList[i][3], currentPlugin.RedirectRulesList[i][4], currentPlugin.RedirectRulesList[i][5], currentPlugin.RedirectRulesList[i][6], "" };
                                currentPlugin.RedirectRulesList[i] = paddedRule;
                                needToResave = true;
                            }
                        // The padded rules are written back to the file and the plugin is read
                        // again, so both the file and the in-memory object use the eight-field
                        // form.
                        if (needToResave)
                        {
                            PluginControl.SavePlugin(currentPlugin, file);
                            PluginControl.LoadPlugin(ref currentPlugin, file);
                        }
                    }

                    // A plugin with a parse-page-code condition goes into the parsing collection;
                    // every other plugin goes into the general one. Each plugin lands in exactly
                    // one of the two.
                    if (currentPlugin.ParsePageCodeCondition != "")
                        PluginControl.Instance.parsingPluginsCollection.Add(currentPlugin);
                    else
                        PluginControl.Instance.pluginsCollection.Add(currentPlugin);

                    this.WriteMessageToLog(Path.GetFileNameWithoutExtension(file), SuccessMsgColor);
                }
                catch (Exception e)
                {
                    // A file that fails to load is logged and skipped, and the loop goes on to the
                    // next file.
                    this.WriteMessageToLog(Path.GetFileNameWithoutExtension(file) + "\nError: " + e.Message, ErrorMsgColor);
                }
            }

            // The count shown is the sum of both collections, so it includes only the plugins that
            // loaded.
            count = PluginControl.Instance.pluginsCollection.Count + PluginControl.Instance.parsingPluginsCollection.Count;

            if (count > 0)
                this.WriteMessageToLog(count + " plugins loaded!\n", HeaderMsgColor);
            else
                this.WriteMessageToLog("Warning! No plugins loaded!\nTo update plugins go Settings --> Plugin manager --> Update pluguns", ErrorMsgColor);
        }

        private void RenameCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            Options.Instance.RenameFiles = RenameCheckBox.Checked;
        }

        private void DownloadPreviewsCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Show-previews follows download-previews: turning downloads off also turns off and
            // disables showing.
            ShowPreviewsCheckBox.Enabled = DownloadPreviewsCheckBox.Checked;
            ShowPreviewsCheckBox.Checked = DownloadPreviewsCheckBox.Checked;
        }

        private void GetForumLinksCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            Options.Instance.GetForumLinks = GetForumLinksCheckBox.Checked;
            // Turning forum links on disables and unchecks previews and file size. Unchecking
            // previews here also fires its own handler and so clears ShowPreviewsCheckBox.
            if (Options.Instance.GetForumLinks)
            {
                DownloadPreviewsCheckBox.Enabled = false;
                DownloadPreviewsCheckBox.Checked = false;

                GetFileSizeCheckBox.Enabled = false;
                GetFileSizeCheckBox.Checked = false;
            }
            else
            {
                // Turning forum links off only re-enables the two boxes; their checked state is
                // not restored.
                DownloadPreviewsCheckBox.Enabled = true;

                GetFileSizeCheckBox.Enabled = true;
            }
        }

        private void WatchClipboardCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            Options.Instance.WatchClipboard = WatchClipboardCheckBox.Checked;
            if (Options.Instance.WatchClipboard)
            {
                // чтобы не сработало автоанализирование
                this.DontReadFromClipboard = true;
                this.RegisterClipboardViewer();
                this.DontReadFromClipboard = false;
            }
            else
                this.UnregisterClipboardViewer();
        }

        private void SpecifySubfolderCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            Options.Instance.SpecifySubfolder = SpecifySubfolderCheckBox.Checked;
        }

        private void DefaultFileNameBox_VisibleChanged(object sender, EventArgs e)
        {
            // Clears any highlighted text in both boxes when the name box shows or hides.
            DefaultFileNameBox.SelectionLength = 0;
            AddressBox.SelectionLength = 0;
        }

        private void DefaultFileNameBox_Enter(object sender, EventArgs e)
        {
            // On focus, a simulated Right arrow key moves the caret, which removes the selection
            // that focus would leave.
            SendKeys.Send("{RIGHT}");
        }

        private void DefaultFileNameBox_Leave(object sender, EventArgs e)
        {
            // On leaving the box the text is trimmed, and an empty or whitespace-only name falls
            // back to "Image".
            DefaultFileNameBox.Text = DefaultFileNameBox.Text.Trim();
            if (DefaultFileNameBox.Text == "")
                DefaultFileNameBox.Text = "Image";
        }

        private void DefaultFileNameBox_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter adds the trimmed name to the history list unless an item with exactly the same
            // text is already there.
            if (e.KeyCode == Keys.Return)
            {
                DefaultFileNameBox.Text = DefaultFileNameBox.Text.Trim();
                if (!DefaultFileNameBox.Items.Contains(DefaultFileNameBox.Text))
                    DefaultFileNameBox.Items.Add(DefaultFileNameBox.Text);
            }
        }

        private void AddressBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                GetLinks();
        }

        public void AddressBox_DragEnter(object sender, DragEventArgs e)
        {
            // URL, text and HTML drops are always accepted. File drops are accepted only while
            // GetLinksButton is visible, that is, when no page work is in progress.
            if (e.Data.GetDataPresent("UniformResourceLocator", false) ||
                                e.Data.GetDataPresent(DataFormats.Text, false) ||
                                    e.Data.GetDataPresent(DataFormats.Html, false))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else if (e.Data.GetDataPresent(DataFormats.FileDrop, false) && GetLinksButton.Visible)
            {
                string[] filenames = e.Data.GetData(DataFormats.FileDrop) as string[];
                if (filenames != null)
                    e.Effect = DragDropEffects.Copy;
                else
                    e.Effect = DragDropEffects.None;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        public void AddressBox_DragDrop(object sender, DragEventArgs e)
        {
            // Only the Text format is used, so a drop that has no text form leaves the address
            // unchanged.
            if (e.Data.GetDataPresent(DataFormats.Text, false))
            {
                AddressBox.Text = e.Data.GetData(DataFormats.Text).ToString();
            }
        }

        public void WaitLinksList_DragDrop(object sender, DragEventArgs e)
        {

            // A drag can carry several formats at once, so the order of these checks decides which
            // one wins: URL first, then HTML, then files, then plain text.
            if (e.Data.GetDataPresent("UniformResourceLocator", false))
            {
                // The URL branch reads the Text form of the drop and starts a normal page fetch.
                AddressBox.Text = e.Data.GetData(DataFormats.Text).ToString();
                GetLinks();
            }
            else if (e.Data.GetDataPresent(DataFormats.Html, false))
            {
                string url = "";
                // HTML drag data uses the Windows HTML clipboard format, whose header may include
                // a SourceURL line with the page the fragment came from.
                string htmlBuffer = e.Data.GetData(DataFormats.Html).ToString();
                Encoding sourceEncoding = Encoding.UTF8;
                Encoding targetEncoding = Encoding.Default;

                #region Определим кодировку

                // в буфере сохраняется урл откуда была взята картинка - вытаскиваем его
                // in the buffer stores URL from where the picture was taken - pull it
                Match matchURL = Regex.Match(htmlBuffer, @"SourceURL:(http.+)", RegexOptions.IgnoreCase);
                // "." does not match a newline, so the capture runs to the end of the SourceURL
                // line, and Trim removes the trailing carriage return.
                if (matchURL.Captures.Count > 0)
                {
                    url = matchURL.Groups[1].ToString().Trim();
                }
                else
                {
                    // With no SourceURL header, the first quoted href starting with http is used
                    // instead; the lazy match stops at the first closing quote.
                    matchURL = Regex.Match(htmlBuffer, "href\\s*=\\s*\"(http.+?)\\s*\"", RegexOptions.IgnoreCase);
                    if (matchURL.Captures.Count > 0)
                    {
                        url = matchURL.Groups[1].ToString();
                    }
                }

                // If no URL was found, url stays empty, is not a well-formed absolute URI, and
                // only a "Bad URL" note is logged.
                if (Uri.IsWellFormedUriString(url, UriKind.Absolute))
                {
                    CookieContainer cookies = new CookieContainer();
                    string domain = null;
                    foreach (Cookie cookie in this.Cookies)
                    {
                        domain = cookie.Domain;
                        if (domain.StartsWith("."))
                            domain = domain.Substring(1);

                        if (url.Contains(domain))
                        {
                            cookies.Add(cookie);
                        }
                    }

                    // чтоб получился полный URL страницы - чтоб сработали разные плагины закачки
                    // to get full URL of the page - to trigger different plugins
                    htmlBuffer = htmlBuffer.Insert(0, "SourceURL:" + url + "\n");

                    this.WriteMessageToLog("Downloading page...", HeaderMsgColor);
                    this.WriteMessageToLog("URL: " + url, CommentMsgColor);

                    try
                    {
                        // The request is made only to learn the page's character set; the response
                        // body is never read.
                        HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                        request.CookieContainer = cookies;
                        // With a 5000 ms timeout, a slow server raises an exception here; it is
                        // logged and the buffer keeps the default encoding.
                        request.Timeout = 5000;

                        using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                        {
                            // The reported charset name is lowercased and looked up. An unknown
                            // name throws, the catch logs it, and targetEncoding stays
                            // Encoding.Default.
                            targetEncoding = Encoding.GetEncoding(response.CharacterSet.ToLower());
                            this.WriteMessageToLog("Encoding: " + targetEncoding.WebName, CommentMsgColor);
                        }
                    }
                    catch (Exception ex)
                    {
                        this.WriteMessageToLog("Page downloading error!\nError: " + ex.Message, ErrorMsgColor);
                    }
                }
                else
                {
                    this.WriteMessageToLog("Bad URL: " + url, CommentMsgColor);
                }

                // sourceEncoding is always UTF-8 here, so conversion runs whenever the page's
                // encoding, or the default one kept after a failure, differs from it.
                if (sourceEncoding != targetEncoding)
                {
                    this.WriteMessageToLog("Converting buffer content from " + sourceEncoding.WebName + " to " + targetEncoding.WebName + "...", CommentMsgColor);
                    // Encodes the buffer with the target encoding, converts those bytes from UTF-8
                    // to the target, and decodes the result with the target.
                    byte[] sourceBuffer = targetEncoding.GetBytes(htmlBuffer);
                    byte[] targetBuffer = Encoding.Convert(sourceEncoding, targetEncoding, sourceBuffer);
                    htmlBuffer = targetEncoding.GetString(targetBuffer);
                }

                #endregion

                // The exact Shift state is checked, so Shift combined with another modifier does
                // not count. If Shift is not held, pageIsMultiSet keeps its earlier value.
                if (Control.ModifierKeys == Keys.Shift)
                    pageIsMultiSet = true;

                // Puts the UI into the same busy state that GetLinks sets before a real download.
                ButtonsEnable(false);
                ProgressBarsMarquee(true);
                GetLinksButton.Visible = false;

                // Builds completion arguments with the buffer as Result, no error and not
                // cancelled, so the download-completed handler treats the dropped HTML as a
                // successful download without running the worker.
                RunWorkerCompletedEventArgs value = new RunWorkerCompletedEventArgs(htmlBuffer, null, false);
                this.PageDownloadBWorker_RunWorkerCompleted(null, value);
            }
            else if (e.Data.GetDataPresent(DataFormats.FileDrop) && GetLinksButton.Visible)
            {
                // File drops act only while GetLinksButton is visible, which matches the check in
                // AddressBox_DragEnter.
                string[] filenames = e.Data.GetData(DataFormats.FileDrop) as string[];
                this.GetLinksFromHTMFile(filenames);
            }
            else if (e.Data.GetDataPresent(DataFormats.Text, false))
            {
                // Plain text is taken as an address and fetched like typed input.
                AddressBox.Text = e.Data.GetData(DataFormats.Text).ToString();
                GetLinks();
            }
        }

        private void AddReplaceItemButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog opens with the current address as the link. On OK, the name becomes a
                // key whose value GetLinks later substitutes for the typed name.
                using (AddNewReplaceItem addNewBox = new AddNewReplaceItem())
                {
                    addNewBox.LinkBox.Text = AddressBox.Text;
                    if (addNewBox.ShowDialog() == DialogResult.OK)
                    {
                        AutoReplaceTable.Add(addNewBox.NameBox.Text, addNewBox.LinkBox.Text);
                        AddressBox.Items.Add(addNewBox.NameBox.Text);
                        AddressBox.SelectedItem = addNewBox.NameBox.Text;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one from adding to the table, is logged rather than
                // shown in a message box.
                WriteMessageToLog(ex.Message, ErrorMsgColor);
            }
        }

        private void DeleteReplaceItemButton_Click(object sender, EventArgs e)
        {
            // An entry is deleted only when the current text is a key of the table and the user
            // confirms.
            if (AutoReplaceTable.ContainsKey(AddressBox.Text))
                if (MessageBox.Show("Are you sure you want to delete the following item from autoreplace list?\n" + AddressBox.Text, "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    AutoReplaceTable.Remove(AddressBox.Text);
                    AddressBox.Items.Remove(AddressBox.Text);
                    AddressBox.Text = "";
                }
        }

        private void DeleteReplaceItemButton_MouseUp(object sender, MouseEventArgs e)
        {
            // A right-click on the delete button offers to clear the whole list, but only when the
            // box has items.
            if (e.Button == MouseButtons.Right)
                if (AddressBox.Items.Count > 0)
                    if (MessageBox.Show("Are you sure you want to clear autoreplace list?", "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        AutoReplaceTable.Clear();
                        AddressBox.Items.Clear();
                        AddressBox.Text = "";
                    }
        }

        private void GetLinksFromHTMFile(string[] filenames)
        {
            // The address is needed so that the parsing plugin can be chosen from it, so without
            // an address nothing is read.
            if (AddressBox.Text == "")
            {
                MessageBox.Show("Fill in the \"URL\" box for the proper selection of the parsing plugin!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                AddressBox.Focus();
                return;
            }

            // With one file, anything other than .htm, .html or .asp (any case) is silently
            // ignored.
            if (filenames.Length == 1)
            {
                FileInfo fi = new FileInfo(filenames[0]);

                if (fi.Extension.ToUpper() == ".HTM" || fi.Extension.ToUpper() == ".HTML" || fi.Extension.ToUpper() == ".ASP")
                {
                    StreamReader sr = new StreamReader(fi.FullName, Encoding.Default);
                    string htmlBuffer = sr.ReadToEnd();
                    sr.Close();
                    sr.Dispose();
                    // The file is read with the default encoding first. If "utf-8" appears
                    // anywhere in it, in any case (for example in a meta charset tag), it is read
                    // again as UTF-8.
                    if (htmlBuffer.ToLower().Contains("utf-8"))
                    {
                        StreamReader sr2 = new StreamReader(fi.FullName, Encoding.UTF8);
                        htmlBuffer = sr2.ReadToEnd();
                        sr2.Close();
                        sr2.Dispose();
                    }

                    // As with an HTML drop, the text goes straight to the download-completed
                    // handler as a successful result.
                    RunWorkerCompletedEventArgs value = new RunWorkerCompletedEventArgs(htmlBuffer, null, false);
                    this.PageDownloadBWorker_RunWorkerCompleted(null, value);
                }
            }
            else if (filenames.Length > 1)
            {
                // выключаем форумные ссылки
                // turn off the forum links
                GetForumLinksCheckBox.Checked = false;

                // Each entry is the page's full path and its file name with the extension text
                // removed, for example "C:\p\set1.htm" gives "set1".
                List<string[]> links = new List<string[]>();

                // формируем список ссылок на страницы
                // build a list of links to pages
                foreach (string file in filenames)
                {
                    FileInfo fi = new FileInfo(file);
                    if (fi.Extension.ToUpper() == ".HTM" || fi.Extension.ToUpper() == ".HTML" || fi.Extension.ToUpper() == ".ASP")
                    {
                        links.Add(new string[] { fi.FullName, fi.Name.Replace(fi.Extension, "") });
                    }
                }

                using (FoundSets foundSets = new FoundSets())
                {
                    foundSets.LinkSets = links;

                    // After OK, the list is rebuilt from the dialog: links not colored gray are
                    // kept, each paired with the subfolder box at the same index, and the link's
                    // Text is then used as the file path.
                    if (foundSets.ShowDialog() == DialogResult.OK)
                    {
                        links.Clear();

                        for (int i = 0; i < foundSets.Links.Count; i++)
                        {
                            if (foundSets.Links[i].LinkColor != Color.Gray)
                            {
                                links.Add(new string[2] { foundSets.Links[i].Text, foundSets.SubDirNameBoxes[i].Text });
                            }
                        }

                        // If every link was grayed out, nothing more happens.
                        if (links.Count > 0)
                        {
                            using (SpecifyNameDialog specifyNameDialog = new SpecifyNameDialog())
                            {
                                #region Формирование данных в диалоге

                                // The naming dialog starts from the main window's starting number,
                                // file name, name history and category names.
                                specifyNameDialog.StartingNumberBox.Value = StartingNumberBox.Value;
                                specifyNameDialog.FilenameBox.Text = DefaultFileNameBox.Text;
                                foreach (string item in DefaultFileNameBox.Items)
                                    specifyNameDialog.FilenameBox.Items.Add(item);

                                // формирование списка категории сетов
                                // forming a list of set names categories
                                foreach (Object category in CategoriesTable.Keys)
                                    specifyNameDialog.CategoryBox.Items.Add(category);

                                #endregion

                                if (specifyNameDialog.ShowDialog() == DialogResult.OK)
                                {
                                    #region Присваивание значений из диалога - переменным

                                    // присваиваем значения subdir = категория + подкатегория
                                    // the values-assign subdir = категория + подкатегория
                                    string subdir = null;
                                    // The subfolder is built as "\" + the category's mapped value,
                                    // followed by "\" + the typed subfolder. For example, a
                                    // category mapped to "Auto" plus subfolder "Red" gives
                                    // "\Auto\Red", and a subfolder alone gives "\Red" because
                                    // appending to null yields the string.
                                    if (specifyNameDialog.CategoryBox.Text != "" && CategoriesTable.ContainsKey(specifyNameDialog.CategoryBox.Text))
                                        subdir = @"\" + CategoriesTable[specifyNameDialog.CategoryBox.Text];

                                    if (specifyNameDialog.SubDirNameBox.Text != "")
                                        subdir += @"\" + specifyNameDialog.SubDirNameBox.Text;

                                    // если заполнено поле - выставляем его введенным значением
                                    // if the field is populated - set an entered value
                                    if (specifyNameDialog.FilenameBox.Text != "")
                                        DefaultFileNameBox.Text = specifyNameDialog.FilenameBox.Text;

                                    // если включен бокс выставления номера - перезаписываем его
                                    // if included box display of the number - overwrite it
                                    if (StartingNumberBox.Enabled)
                                        StartingNumberBox.Value = specifyNameDialog.StartingNumberBox.Value;

                                    // сохраняем введенные названия в историю
                                    // save entered name in the history
                                    foreach (string item in specifyNameDialog.FilenameBox.Items)
                                        if (!DefaultFileNameBox.Items.Contains(item))
                                            DefaultFileNameBox.Items.Add(item);

                                    // Focus moves to the wait list only when the chosen name was
                                    // new to the history.
                                    if (!DefaultFileNameBox.Items.Contains(specifyNameDialog.FilenameBox.Text))
                                    {
                                        DefaultFileNameBox.Items.Add(specifyNameDialog.FilenameBox.Text);
                                        WaitLinksList.Focus();
                                    }

                                    #endregion

                                    #region Обработка многопоточной закачки - Multithreads download processing

                                    // All pages are joined into one buffer, each preceded by a
                                    // marker tag that holds the page's path and subfolder text
                                    // joined by "--", followed by that page's code.
                                    string allPagesCode = "";
                                    StreamReader sr = null;
                                    foreach (string[] link in links)
                                    {
                                        try
                                        {
                                            // A page file that cannot be read is skipped, so the
                                            // buffer holds only the pages that were read.
                                            sr = new StreamReader(link[0], Encoding.Default);
                                            string buf = sr.ReadToEnd();
                                            sr.Close();
                                            sr.Dispose();
                                            allPagesCode += "href=\"http://NEWNAME=" + link[0] + "--" + link[1] + "\"src=\"http://nedkartinki\" " + buf;
                                        }
                                        catch (Exception)
                                        {
                                            // On a read failure the current reader is closed, and
                                            // the loop goes on with the next page.
                                            sr?.Close();
                                        }
                                    }
                                    // sr still refers to the last reader created; closing an
                                    // already closed StreamReader again has no further effect.
                                    if (sr != null)
                                    {
                                        sr.Close();
                                        sr.Dispose();
                                    }

                                    // формируем данные для передачи в AnalyseBWorker - Form the data to pass to AnalyseBWorker
                                    string[] analyseArgs = { allPagesCode, DefaultFolderBox.Text + subdir, DefaultFileNameBox.Text, "1", AddressBox.Text };

                                    #endregion

                                    this.Text = appName + " - Analysing multithread page...";
                                    AnalyseBWorker.RunWorkerAsync(analyseArgs);
                                }
                            }
                        }
                    }
                }
            }
        }

        public void SettingProxy()
        {
            // A custom proxy is used only when it is enabled and both host and port are non-empty;
            // otherwise the system proxy is restored.
            if (Options.Instance.UseProxy && Options.Instance.ProxyHost != "" && Options.Instance.ProxyPort != "")
            {
                try
                {
                    // A port that is not a valid number makes Int32.Parse throw. The message box
                    // shows the error and the previous default proxy stays in place.
                    WebProxy proxy = new WebProxy(Options.Instance.ProxyHost, Int32.Parse(Options.Instance.ProxyPort));
                    // Explicit credentials are set only when both login and password are filled;
                    // otherwise the current user's default credentials are used.
                    if (Options.Instance.ProxyLogin != "" && Options.Instance.ProxyPassword != "")
                    {
                        proxy.UseDefaultCredentials = false;
                        proxy.Credentials = new NetworkCredential(Options.Instance.ProxyLogin, Options.Instance.ProxyPassword);
                    }
                    else
                    {
                        proxy.Credentials = null;
                        proxy.UseDefaultCredentials = true;
                    }
                    // Replacing the process-wide default proxy affects every WebRequest created
                    // afterwards that does not set its own proxy.
                    WebRequest.DefaultWebProxy = proxy;
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message, "Setting proxy error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                WebRequest.DefaultWebProxy = WebRequest.GetSystemWebProxy();
            }
        }

        private void ButtonsEnable(bool State)
        {
            // Busy state (false) starts the tray timer. Idle state (true) stops and disposes it
            // and restores the normal tray icon.
            if (!State)
            {
                TrayTimer.Start();
            }
            else
            {
                TrayTimer.Stop();
                TrayTimer.Dispose();
                TrayIcon.Icon = global::DRARETRO.Properties.Resources.MainIco;
            }
            // The same flag enables or disables the download button, its visibility and every menu
            // item listed, so none of these actions can start while work is running.
            DownloadButton.Enabled = State;
            DownloadButton.Visible = State;
            OpenLinksMenuItem.Enabled = State;
            OpenLinksMainMenuItem.Enabled = State;
            SaveToFileMenuItem.Enabled = State;
            SaveToFileMainMenuItem.Enabled = State;
            CopyToClipboardMenuItem.Enabled = State;
            CopyToClipboardMainMenuItem.Enabled = State;
            CopyForumLinksMenuItem.Enabled = State;
            CopyForumLinksMainMenuItem.Enabled = State;
            SaveForumLinksMenuItem.Enabled = State;
            FindDuplicateMenuItem.Enabled = State;
            FindDuplicateLinksMenuItem.Enabled = State;
            FindDuplicateFilePathsMenuItem.Enabled = State;
            CompareWithSetNamesLogMenuItem.Enabled = State;
            DownloadPreviewsMenuItem.Enabled = State;
            DownloadPreviewsAllMenuItem.Enabled = State;
            DownloadPreviewsSelectedMenuItem.Enabled = State;
            HighlightLinksWithoutPreviewsMenuItem.Enabled = State;
            GetFileSizeMenuItem.Enabled = State;
            CalculateTotalFileSizeMenuItem.Enabled = State;
            FindInFilePathMenuItem.Enabled = State;
            ExitMainMenuItem.Enabled = State;
            ExitTrayMenuItem.Enabled = State;
            SettingsMenuItem.Enabled = State;
            CheckForUpdatesMenuItem.Enabled = State;
            PluginManagerMenuItem.Enabled = State;

            // The speed display is reset to zero on every change of state, both entering and
            // leaving busy.
            SpeedLabel.Text = "0 Kb/s";

            if (AgentActive) Agent.myAgent.SpeedLabel.Text = "0";
        }

        private void GetLinksButton_Click(object sender, EventArgs e)
        {
            // The cursor position relative to the button shows which part was clicked, since the
            // button has a drop-down area drawn by the paint handler.
            int mouseX = GetLinksButton.PointToClient(Cursor.Position).X;
            int mouseY = GetLinksButton.PointToClient(Cursor.Position).Y;

            // A click in the rightmost 18 pixels opens the drop-down menu 25 pixels below the
            // button's top. For example, on a 120-pixel-wide button, x from 102 to 120 opens the
            // menu.
            if (mouseX >= GetLinksButton.Width - 18 && mouseX <= GetLinksButton.Width && mouseY >= 0 && mouseY <= GetLinksButton.Height)
            {
                GetLinksButtonContextMenu.Show(this.PointToScreen(GetLinksButton.Location).X, this.PointToScreen(GetLinksButton.Location).Y + 25);
            }
            else
            {
                // A click anywhere else fetches the address as a single-set page, so
                // pageIsMultiSet is cleared first.
                pageIsMultiSet = false;
                GetLinks();
            }
        }

        private void GetLinksButton_Paint(object sender, PaintEventArgs e)
        {
            int imageWidth = global::DRARETRO.Properties.Resources.DropDown.Width;
            int marginRight = 5;
            // The separator sits at width minus image width minus twice the margin. For example,
            // with width 120 and a 10-pixel image, the line is at x = 100 and the image is drawn
            // at x = 105, y = 10.
            int lineX = GetLinksButton.Width - imageWidth - (marginRight * 2);
            e.Graphics.DrawLine(Pens.Black, lineX, 3, lineX, GetLinksButton.Height - 4);
            e.Graphics.DrawImage(global::DRARETRO.Properties.Resources.DropDown, GetLinksButton.Width - imageWidth - marginRight, 10);
        }

        private void GetMultiThreadPageMenuItem_Click(object sender, EventArgs e)
        {
            // Nothing happens while a page download is running; otherwise the page is fetched in
            // multi-set mode.
            if (!PageDownloadBWorker.IsBusy)
            {
                pageIsMultiSet = true;
                GetLinks();
            }
        }

        private void GetLinks()
        {
            AddressBox.Text = AddressBox.Text.Trim();

            // if workflow button is hidden - downloads a file,
            // if the programm window is hidden - program receives a command from the agent
            if (GetLinksButton.Visible || !this.Visible)
            {
                if (AddressBox.Text != "")
                {
                    // A typed name that is an auto-replace key is swapped for its stored link
                    // before anything else.
                    if (AutoReplaceTable.ContainsKey(AddressBox.Text))
                        AddressBox.Text = AutoReplaceTable[AddressBox.Text].ToString();

                    if (!AddressBox.Text.StartsWith("http://") && !AddressBox.Text.StartsWith("https://"))
                    {
                        AddressBox.Text = "http://" + AddressBox.Text;
                    }

                    try
                    {
                        // A busy download worker makes the request do nothing, with no message.
                        if (!PageDownloadBWorker.IsBusy)
                        {
                            if (pageIsMultiSet)
                                this.Text = appName + " - Downloading multithread page...";
                            else
                                this.Text = appName + " - Downloading page...";

                            ButtonsEnable(false);
                            ProgressBarsMarquee(true);
                            GetLinksButton.Visible = false;

                            // The download queue is reset to exactly one entry: the address with
                            // an empty second field.
                            pagesToDownload.Clear();
                            pagesToDownload.Add(new string[] { AddressBox.Text, "" });

                            PageDownloadBWorker.RunWorkerAsync();
                        }
                    }
                    catch (Exception e)
                    {
                        // If starting the download throws, SetDefaultValues runs before the error
                        // is shown.
                        SetDefaultValues();
                        MessageBox.Show(e.Message, "Getting page error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        private void SetMainWindowHeader(string header)
        {
            // When called from a worker thread, the call is passed to the UI thread with Invoke,
            // which waits until the title has been set.
            if (this.InvokeRequired)
            {
                this.Invoke(new delSetMainWindowHeader(SetMainWindowHeader), new object[] { header });
            }
            else
            {
                this.Text = header;
            }
        }
    }
}
