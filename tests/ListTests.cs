/*
 * Drives the running main window through its list menus and checks the results in the rows,
 * checkboxes, tab captions, counters, row colours and clipboard. Each test starts an App with
 * fresh options and seeds the Wait, Completed and Errors lists through Load. Load serializes
 * RecentLinks rows to a temp file and hands it to the window's LoadRecentLinks. The test then
 * clicks menu items and reads state back through App helpers on the UI thread. File dialogs are
 * answered by reaching into Mono's FileDialog private form, name box and button by reflection.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using Xunit;

namespace DRARETRO.Tests
{
    public class ListTests
    {
        /// <summary>
        /// Instance plus both visibilities, so reflection finds the Mono dialog's private fields
        /// whatever their access.
        /// </summary>
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        // Rows as RecentLinks stores them: link, path, preview, size, status, plugin, checked, list letter.
        static string[] Row(string link, string path, string letter = "W", bool check = true, string status = "New") =>
            new[] { link, path, "", "", status, "jpg", check.ToString(), letter };

        /// <summary>
        /// The download folder with backslashes, so it can be compared with the backslash paths the
        /// edit-folder test expects.
        /// </summary>
        static string Folder => App.DownloadDir.Replace('/', '\\');

        /// <summary>
        /// Temp files sit in App.Dir with a "tmp-" prefix.
        /// </summary>
        static string TempFile(string name)
        {
            string path = Path.Combine(App.Dir, "tmp-" + name);
            // Any file left from an earlier run is removed first, so existence and content checks
            // see only what this run writes.
            File.Delete(path);
            return path;
        }

        /// <summary>Writes the rows as a RecentLinks file and loads it the way the start does.</summary>
        static void Load(App app, params string[][] rows)
        {
            // Passing true allows a non-public parameterless constructor.
            var links = (RecentLinks)Activator.CreateInstance(typeof(RecentLinks), true);
            links.RecentLinksList.AddRange(rows);
            string path = TempFile("load.xml");
            // The using block closes the writer before LoadRecentLinks opens the file, so the XML
            // is fully written.
            using (var w = new StreamWriter(path)) new XmlSerializer(typeof(RecentLinks)).Serialize(w, links);
            app.Call("LoadRecentLinks", path, true, false);
        }

        /// <summary>Answers the window's open or save dialog (Mono's own form) with a file name and OK.</summary>
        static void PickFile(App app, string menuItem, string dialogField, string path)
        {
            // Posted rather than run through Ui, because the click opens a modal dialog that does
            // not return until it is answered below.
            app.Post(() => app.Click(menuItem));
            var dialog = app.Field<FileDialog>(dialogField);
            // Mono's CommonDialog keeps the window it shows in a private field named "form".
            var form = app.Ui(() => (Form)typeof(CommonDialog).GetField("form", Any).GetValue(dialog));
            // The name can only be typed once the form is shown.
            app.Until(() => form.Visible);
            app.Ui(() =>
            {
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Any).GetValue(dialog)).Text = path;
                ((Button)typeof(FileDialog).GetField("openSaveButton", Any).GetValue(dialog)).PerformClick();
            });
            // Waiting for the form to hide means the caller's next step runs after the dialog has
            // been answered.
            app.Until(() => !form.Visible);
        }

        static void Select(App app, string list, params int[] indexes) => app.Ui(() =>
        {
            var lv = app.List(list);
            // Reading Handle makes sure the list's native handle exists before selection is set.
            var handle = lv.Handle;
            // Every item is set, so earlier selections are cleared and only the given indexes end
            // up selected; indexes past the end are ignored.
            foreach (ListViewItem i in lv.Items) i.Selected = indexes.Contains(i.Index);
        });

        /// <summary>
        /// Checkbox state of each Wait row, in display order.
        /// </summary>
        static bool[] Checks(App app) => app.Ui(() => app.List("WaitLinksList").Items.Cast<ListViewItem>().Select(i => i.Checked).ToArray());
        /// <summary>
        /// Column 0 is the link, 1 the path and 4 the status, following the Row layout.
        /// </summary>
        static string[] Column(App app, string list, int column) => app.Rows(list).Select(r => r[column]).ToArray();
        // The Wait, Completed and Errors captions, and the counters behind them.
        static string[] Tabs(App app) => app.Ui(() => new[] { 0, 2, 3 }.Select(i => app.Window.MainTabControl.TabPages[i].Text).ToArray());
        /// <summary>
        /// Order is Wait, checked Wait, Completed, Errors, matching the four-number arrays the
        /// tests assert.
        /// </summary>
        static int[] Counts(App app) => new[] { "WaitItemsCount", "WaitCheckedItemsCount", "CompletedItemsCount", "ErrorItemsCount" }.Select(f => app.Field<int>(f)).ToArray();
        /// <summary>
        /// Back colour of each Wait row, used to see which rows were marked as duplicates.
        /// </summary>
        static Color[] Colors(App app) => app.Ui(() => app.List("WaitLinksList").Items.Cast<ListViewItem>().Select(i => i.BackColor).ToArray());
        /// <summary>
        /// Each found set as "link|name", taken from the first two fields of its LinkSets entry.
        /// </summary>
        static string[] Sets(App app, FoundSets f) => app.Ui(() => f.LinkSets.Select(s => s[0] + "|" + s[1]).ToArray());
        /// <summary>
        /// Clipboard access needs an STA thread, so it runs on the UI thread.
        /// </summary>
        static string Clip(App app) => app.Ui(() => Clipboard.GetText());

        [Fact]
        public void SavedLinkFileOpensAgainAndAddLinksAppends()
        {
            using (var app = App.Start(App.NewOptions()))
            {
                // Seeds two Wait rows (the second unchecked), one Completed row and one Errors
                // row.
                Load(app, Row("http://h/1.jpg", "D\\S\\1.jpg"), Row("http://h/2.jpg", "D\\S\\2.jpg", check: false),
                    Row("http://h/3.jpg", "D\\S\\3.jpg", "C", status: "Done"), Row("http://h/4.jpg", "D\\S\\4.jpg", "E", status: "404"));
                var lists = new[] { "WaitLinksList", "CompletedLinksList", "ErrorLinksList" };
                // Snapshot of all three lists, compared with the lists after reopening the saved
                // file.
                var before = lists.Select(l => app.Rows(l)).ToArray();
                string file = TempFile("saved.xml");

                // The saved file holds all three lists with their list letters.
                PickFile(app, "SaveToFileMenuItem", "SaveFileDialog", file);

                // Add Links appends the whole file, which doubles every list: Wait 2+2=4,
                // Completed 1+1=2, Errors 1+1=2, checked Wait 1+1=2.
                PickFile(app, "AddLinksMenuItem", "OpenFileDialog", file);
                Assert.Equal(new[] { "Wait - 4", "Completed - 2", "Errors - 2" }, Tabs(app));
                Assert.Equal(new[] { 4, 2, 2, 2 }, Counts(app));

                // Opening replaces the lists instead of appending, so the rows, checkboxes and
                // counts return to what was loaded.
                PickFile(app, "OpenLinksMainMenuItem", "OpenFileDialog", file);
                Assert.Equal(before, lists.Select(l => app.Rows(l)).ToArray());
                Assert.Equal(new[] { true, false }, Checks(app));
                Assert.Equal(new[] { "Wait - 2", "Completed - 1", "Errors - 1" }, Tabs(app));
                Assert.Equal(new[] { 2, 1, 1, 1 }, Counts(app));
            }
        }

        [Fact]
        public void OpeningABrokenLinkFileOnlyReportsIt()
        {
            using (var app = App.Start(App.NewOptions()))
            {
                Load(app, Row("http://h/1.jpg", "D\\S\\1.jpg"));
                string file = TempFile("broken.xml");
                // Not well-formed XML.
                File.WriteAllText(file, "<not links");
                PickFile(app, "OpenLinksMenuItem", "OpenFileDialog", file);
                // The load error is shown in a message box, which must be dismissed before the
                // window answers again.
                app.CloseBox("Loading recent files error!");
                // The broken file is left in place, the window stays open and the list loaded
                // earlier is untouched.
                Assert.True(File.Exists(file));
                Assert.False(app.Ui(() => app.Window.IsDisposed || !app.Window.Visible));
                Assert.Equal(new[] { "http://h/1.jpg" }, Column(app, "WaitLinksList", 0));
                Assert.Equal("Wait - 1", Tabs(app)[0]);
            }
        }

        [Fact]
        public void CopiesAllOrSelectedLinksAndForumLinksToTheClipboard()
        {
            using (var app = App.Start(App.NewOptions()))
            {
                string forum1 = "[URL=http://h/1.jpg][IMG]http://h/p1.jpg[/IMG][/URL]", forum2 = "[URL=http://h/2.jpg][IMG]http://h/p2.jpg[/IMG][/URL]";
                // Forum rows hold BBCode in the link column and a set name, "Set", in the path
                // column.
                Load(app, Row("http://h/a.jpg", "D\\S\\a.jpg"), Row(forum1, "Set"), Row("http://h/b.jpg", "D\\S\\b.jpg"), Row(forum2, "Set"));

                app.Click("CopyAllLinksMenuItem");
                // Copy all joins every link of Wait in list order with CRLF, with no trailing line
                // break.
                Assert.Equal("http://h/a.jpg\r\n" + forum1 + "\r\nhttp://h/b.jpg\r\n" + forum2, Clip(app));
                // Selects b and the second forum row.
                Select(app, "WaitLinksList", 2, 3);
                app.Click("CopyToClipboardMenuItem");
                Assert.Equal("http://h/b.jpg\r\n" + forum2, Clip(app));
                // The main-menu forum copy takes every forum row, whatever is selected.
                app.Click("CopyForumLinksMainMenuItem");
                Assert.Equal(forum1 + "\r\n" + forum2, Clip(app));
                Select(app, "WaitLinksList", 0, 1);
                // The selected-forum copy takes only forum rows among the selection: rows 0 and 1
                // give just forum1.
                app.Click("CopyForumLinksMenuItem");
                Assert.Equal(forum1, Clip(app));
                // Nothing to copy leaves the clipboard as it was.
                Select(app, "WaitLinksList", 0);
                app.Click("CopySelectedForumLinksMenuItem");
                Assert.Equal(forum1, Clip(app));
            }
        }

        [Fact]
        public void MarksAndUnmarksAllOrSelectedLinks()
        {
            using (var app = App.Start(App.NewOptions()))
            {
                // Two rows start checked, b unchecked.
                Load(app, Row("http://h/a.jpg", "a"), Row("http://h/b.jpg", "b", check: false), Row("http://h/c.jpg", "c"));
                app.Click("UnmarkAllLinksMenuItem");
                Assert.Equal(new[] { false, false, false }, Checks(app));
                // The second count is the checked count, which drops to 0.
                Assert.Equal(new[] { 3, 0, 0, 0 }, Counts(app));
                Select(app, "WaitLinksList", 1);
                // Marks only the selected row 1, so one row is checked.
                app.Click("MarkMenuItem");
                Assert.Equal(new[] { false, true, false }, Checks(app));
                Assert.Equal(new[] { 3, 1, 0, 0 }, Counts(app));
                app.Click("MarkAllLinksMenuItem");
                Assert.Equal(new[] { true, true, true }, Checks(app));
                // Row 1 is still selected, so unmarking leaves two of the three checked.
                app.Click("UnmarkMenuItem");
                Assert.Equal(new[] { true, false, true }, Checks(app));
                Assert.Equal(new[] { 3, 2, 0, 0 }, Counts(app));
            }
        }

        [Fact]
        public void RenamesFilesWithTheNameAndAZeroPaddedNumber()
        {
            var options = App.NewOptions();
            // An unlocked starting number advances after each rename, and padding 3 writes 7 as
            // "007".
            options.LockStartingNumber = false;
            options.FNumberZeroPadding = 3;
            using (var app = App.Start(options))
            {
                Load(app, Row("http://h/a.jpg", "D\\S\\a.jpg"), Row("http://h/b.jpg", "D\\S\\b.jpg"),
                    Row("http://h/c.jpg", "D\\T\\c.jpg"), Row("[URL=x]", "Set"));
                app.Ui(() => { app.Field<ComboBox>("DefaultFileNameBox").Text = "Pic"; app.Field<NumericUpDown>("StartingNumberBox").Value = 7; });
                Select(app, "WaitLinksList", 1);
                // Only the file name changes: D\S\b.jpg becomes D\S\Pic007.jpg, keeping folder and
                // extension, and the number box moves on to 8.
                app.Click("RenameMenuItem");
                Assert.Equal("D\\S\\Pic007.jpg", app.Rows("WaitLinksList")[1][1]);
                Assert.Equal(8, app.Ui(() => app.Field<NumericUpDown>("StartingNumberBox").Value));

                // {SUBDIRNAME} takes each row's parent folder name, so the S rows get "S_" and the
                // T row "T_".
                app.Ui(() => app.Field<ComboBox>("DefaultFileNameBox").Text = "{SUBDIRNAME}_");
                app.Click("RenameAllMenuItem");
                // Rename all keeps counting from 8 across the three file rows: 008, 009, 010. The
                // forum row keeps its set name and uses no number.
                Assert.Equal(new[] { "D\\S\\S_008.jpg", "D\\S\\S_009.jpg", "D\\T\\T_010.jpg", "Set" }, Column(app, "WaitLinksList", 1));
            }
        }

        [Fact]
        public void EditsTheSubfolderAndSetsOriginalNames()
        {
            var options = App.NewOptions();
            // The expected paths show that a category row's second value is the folder name,
            // "Auto".
            options.CategoriesTable.Add(new[] { "Cars", "Auto" });
            using (var app = App.Start(options))
            {
                Load(app, Row("http://h/a.jpg", "X:\\old\\S\\a.jpg"), Row("http://h/b.jpg", "X:\\old\\S\\b.jpg"), Row("[URL=x]", "Old set"));
                // Selects the first file row and the forum row.
                Select(app, "WaitLinksList", 0, 2);
                // Posted because the folder dialog is modal.
                app.Post(() => app.Click("EditFolderMenuItem"));
                var dialog = app.Form<SpecifyNameDialog>();
                app.Ui(() =>
                {
                    // In folder-edit mode the dialog hides the file name and starting number
                    // fields.
                    Assert.False(dialog.FileNamePanel.Visible || dialog.StartingNumberBox.Visible);
                    Assert.Contains("Cars", dialog.CategoryBox.Items.Cast<object>());
                    dialog.CategoryBox.Text = "Cars";
                    dialog.SubDirNameBox.Text = "New";
                    dialog.DialogResult = DialogResult.OK;
                });
                app.Until(() => !dialog.Visible);
                // The selected file row moves under download folder\Auto\New and keeps its name.
                // The selected forum row's set name becomes "New". The unselected row is
                // untouched.
                Assert.Equal(new[] { Folder + "\\Auto\\New\\a.jpg", "X:\\old\\S\\b.jpg", "New" }, Column(app, "WaitLinksList", 1));

                // Rows 0 and 2 are still selected. The file row's name becomes OFN, while the
                // forum row keeps its set name.
                app.Click("OriginalNamesMenuItem");
                Assert.Equal(new[] { Folder + "\\Auto\\New\\OFN", "X:\\old\\S\\b.jpg", "New" }, Column(app, "WaitLinksList", 1));
                // The all variant also gives the unselected file row OFN.
                app.Click("OriginalNamesAllMenuItem");
                Assert.Equal(new[] { Folder + "\\Auto\\New\\OFN", "X:\\old\\S\\OFN", "New" }, Column(app, "WaitLinksList", 1));
            }
        }

        [Fact]
        public void HighlightsDuplicateLinksAndFilePaths()
        {
            using (var app = App.Start(App.NewOptions()))
            {
                // Row 2 repeats row 0's link with surrounding spaces and another case, and its
                // path differs only in case. Two rows share \OFN, and two forum rows share "Set".
                Load(app, Row("http://h/A.jpg", "D\\S\\1.jpg"), Row("http://h/b.jpg", "D\\S\\OFN"), Row(" http://h/a.JPG ", "d\\s\\1.JPG"),
                    Row("http://h/c.jpg", "D\\S\\OFN"), Row("[URL=x]", "Set"), Row("[URL=y]", "Set"));
                // Row colours expected in the next asserts.
                Color W = Color.White, R = Color.LightCoral;

                app.Click("FindDuplicateLinksMenuItem");
                // Links are compared ignoring case and surrounding spaces, and only the later
                // copy, row 2, is coloured.
                Assert.Equal("1 duplicate link found!", app.CloseBox("Report"));
                Assert.Equal(new[] { W, W, R, W, W, W }, Colors(app));

                // The first of each path stays; \OFN paths and forum set names are no duplicates.
                app.Click("FindDuplicateFilePathsMenuItem");
                // The same count of one, since the only repeated real path is row 2 against row 0,
                // compared ignoring case.
                Assert.Equal("1 duplicate file path found!", app.CloseBox("Report"));
                Assert.Equal(new[] { W, W, R, W, W, W }, Colors(app));
                // The report also goes to the log, and the window title stays as it was.
                Assert.Contains("1 duplicate file path found!", app.Ui(() => app.Window.LogBox.Text));
                Assert.Equal("III Downloader", app.Ui(() => app.Window.Text));
            }
        }

        [Fact]
        public void MovingBackToWaitAndClearingKeepCountsAndCaptions()
        {
            using (var app = App.Start(App.NewOptions()))
            {
                // One Wait row, then two unchecked Completed rows and two unchecked Errors rows
                // with different statuses.
                Load(app, Row("http://h/w.jpg", "w"), Row("http://h/c1.jpg", "c1", "C", false, "Done"), Row("http://h/c2.jpg", "c2", "C", false, "Done"),
                    Row("http://h/e1.jpg", "e1", "E", false, "404"), Row("http://h/e2.jpg", "e2", "E", false, "Timeout"));
                // Selects c2, the second Completed row.
                Select(app, "CompletedLinksList", 1);
                app.Click("CompletedMoveToWaitMenuItem");
                app.Click("ErrorsMoveToWaitAllMenuItem");
                // Moved rows are appended to Wait in order: c2, then each error row.
                Assert.Equal(new[] { "http://h/w.jpg", "http://h/c2.jpg", "http://h/e1.jpg", "http://h/e2.jpg" }, Column(app, "WaitLinksList", 0));
                // Moving back resets every moved row to status "New", checked and white.
                Assert.Equal(new[] { "New", "New", "New", "New" }, Column(app, "WaitLinksList", 4));
                Assert.Equal(new[] { true, true, true, true }, Checks(app));
                Assert.All(Colors(app), c => Assert.Equal(Color.White, c));
                Assert.Equal(new[] { "Wait - 4", "Completed - 1", "Errors - 0" }, Tabs(app));
                // Wait 4, all 4 checked, one left in Completed, Errors empty.
                Assert.Equal(new[] { 4, 4, 1, 0 }, Counts(app));

                // Clears only Completed; the Wait caption stays at 4.
                app.Click("CompletedClearMenuItem");
                Assert.Equal(new[] { "Wait - 4", "Completed - 0" }, Tabs(app).Take(2));
                // This button empties the rest, and every counter returns to zero.
                app.Click("ClearLinksButton");
                Assert.Equal(new[] { "Wait - 0", "Completed - 0", "Errors - 0" }, Tabs(app));
                Assert.Equal(new[] { 0, 0, 0, 0 }, Counts(app));
            }
        }

        [Fact]
        public void SavesTheLogToAFile()
        {
            using (var app = App.Start(App.NewOptions()))
            {
                string file = TempFile("log.txt");
                PickFile(app, "SaveToFileLogContextMenuItem", "SaveFileDialog", file);
                var lines = app.Ui(() => app.Window.LogBox.Lines);
                // Read with Encoding.Default, the saved file holds the log box's lines one for
                // one.
                Assert.Equal(lines, File.ReadAllLines(file, Encoding.Default));
            }
        }

        [Fact]
        public void GetsLinksFromThePagesOfAPlainUrlFile()
        {
            var options = App.NewOptions();
            // Turns off the subfolder option and preview downloads for link fetching.
            options.SpecifySubfolder = false;
            options.DownloadPreviews = false;
            using (var server = new Server())
            using (var app = App.Start(options))
            {
                // Relative links: each page's own URL is their base.
                string Page(string title, params string[] images) => "<html><head><title>" + title + "</title></head><body>" +
                    string.Concat(images.Select(i => "<a href=\"img/" + i + "\"><img src=\"prev/" + i + "\"></a>")) + "</body></html>";
                server.Add("/p1.html", "text/html; charset=utf-8", Page("First set", "a1.jpg", "a2.jpg"));
                // The second page sits one folder deeper, so its relative links resolve under
                // sub/.
                server.Add("/sub/p2.html", "text/html; charset=utf-8", Page("Second set", "b1.jpg"));
                // Writes a plugin file and loads it into the running window.
                App.WritePlugin();
                app.Call("LoadPluginsToMemory");
                string file = TempFile("urls.txt");
                // The first URL has surrounding spaces and is followed by a blank line; both are
                // expected to be ignored.
                File.WriteAllLines(file, new[] { " " + server.Url + "p1.html ", "", server.Url + "sub/p2.html" });

                PickFile(app, "GetLinksFromPlainTXTMainMenuItem", "OpenFileDialog", file);
                var sets = app.Form<FoundSets>();
                // Each URL becomes a set named after its last path segment.
                Assert.Equal(new[] { server.Url + "p1.html|p1.html", server.Url + "sub/p2.html|p2.html" }, Sets(app, sets));
                // OK starts fetching the pages of the chosen sets.
                app.Ui(() => sets.DialogResult = DialogResult.OK);

                // The title reports the total from both pages: 2+1=3.
                app.Until(() => app.Window.Text == "III Downloader - 3 links found");
                // img/b1.jpg on sub/p2.html resolves to sub/img/b1.jpg, against that page's own
                // URL.
                Assert.Equal(new[] { "img/a1.jpg", "img/a2.jpg", "sub/img/b1.jpg" }.Select(i => server.Url + i), Column(app, "WaitLinksList", 0));
                // The folder above each file is named after its set.
                Assert.Equal(new[] { "p1.html", "p1.html", "p2.html" }, Column(app, "WaitLinksList", 1).Select(p => p.Split('\\').Reverse().ElementAt(1)));
                Assert.Equal("Wait - 3", Tabs(app)[0]);
                // The address box is left with the first page's URL, and the Get links button is
                // shown again.
                Assert.Equal(server.Url + "p1.html", app.Ui(() => app.Field<ComboBox>("AddressBox").Text));
                Assert.True(app.Field<Button>("GetLinksButton").Visible);
            }
        }

        [Fact]
        public void QuickNoteFileNamesSetsFromTheLineAboveAndCancelStartsNothing()
        {
            using (var app = App.Start(App.NewOptions()))
            {
                string file = TempFile("notes.txt");
                // Set names come from the line above a link; blank lines, a lone note and a
                // trailing line are mixed in.
                File.WriteAllLines(file, new[] { "My: set?", "http://h/a", "https://h/b", "", "note", "", "Other", "http://h/c", "trailing" });
                PickFile(app, "GetLinksFromTXTMainMenuItem", "OpenFileDialog", file);
                var sets = app.Form<FoundSets>();
                // "My: set?" names only the link straight below it, with ':' and '?' removed. The
                // next link gets an empty name. "note" and "trailing" produce no sets.
                Assert.Equal(new[] { "http://h/a|My set", "https://h/b|", "http://h/c|Other" }, Sets(app, sets));
                // Closing without OK starts no fetch: the button stays visible and the title
                // unchanged.
                app.Ui(() => sets.Close());
                app.Until(() => !sets.Visible);
                Assert.True(app.Field<Button>("GetLinksButton").Visible);
                Assert.Equal("III Downloader", app.Ui(() => app.Window.Text));
            }
        }
    }
}
