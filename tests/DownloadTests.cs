/*
 * Tests the download, preview, file-size and retry paths of the real MainWindow by filling its
 * Wait list directly and serving files from a local Server. Each test writes its Options through
 * App.Start, then clicks menu items and buttons on the UI thread. It polls list rows, tab captions
 * and the log until the window goes idle. Every item's path lies under the Set folder in
 * App.DownloadDir, and the number given to Item becomes its file number, so 2 gives Image0002.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace DRARETRO.Tests
{
    public class DownloadTests
    {
        /// <summary>
        /// Uses backslashes like NewOptions' DefaultFolder, so expected paths compare equal as
        /// strings.
        /// </summary>
        static readonly string Folder = App.DownloadDir.Replace('/', '\\') + "\\Set";
        /// <summary>
        /// With Server(50), a file goes out in 40 chunks of 2 KB with 50 ms between them, about 2
        /// s, long enough to watch progress and speed.
        /// </summary>
        const int Size = 80 * 1024;

        /// <summary>A Wait item as the analysis builds it (MainWindow.PageAnalysis.cs), default plugin.</summary>
        static ListViewItem Item(App app, string link, int n, string preview = "")
        {
            // Columns used by the tests are 0 link, 1 target path, 3 size, 4 status, 5 plugin name
            // and 6 preview file name; NewFileName's result is appended to Folder directly, so it
            // carries its own leading backslash.
            var sub = new[] { link, Folder + (string)app.Call("NewFileName", "Image", n, Folder), preview, "", "New", "",
                preview == "" ? "" : PluginControl.Instance.ValidateFileName(preview) };
            // Only checked items are started, as
            // StartsOnlyCheckedItemsWithAPathAndDoesNothingWithoutThem shows.
            return new ListViewItem(sub) { Checked = true };
        }

        /// <summary>
        /// Adds the items on the UI thread and raises WaitItemsCount by the same number, so the
        /// counter matches the rows added.
        /// </summary>
        static void Fill(App app, params ListViewItem[] items) => app.Ui(() =>
        {
            app.List("WaitLinksList").Items.AddRange(items);
            app.Window.WaitItemsCount += items.Length;
        });

        static string[] Col(App app, string list, int i) => app.Rows(list).Select(r => r[i]).ToArray();
        static string Log(App app) => app.Ui(() => app.Window.LogBox.Text);
        /// <summary>
        /// Tab indexes are 0 Wait, 1 Active, 2 Completed, 3 Errors, as the captions asserted in the
        /// first test show.
        /// </summary>
        static string Caption(App app, int tab) => app.Ui(() => app.Field<TabControl>("MainTabControl").TabPages[tab].Text);
        /// <summary>
        /// Idle means no file is downloading and the Download button is shown again.
        /// </summary>
        static bool Idle(App app) => app.Ui(() => !app.Window.fileDownloading && app.Field<Button>("DownloadButton").Visible);

        /// <summary>Answers the open ReTryDialog with its Yes or No button.</summary>
        static void Answer(App app, string button)
        {
            var dlg = app.Form<ReTryDialog>();
            // The dialog's buttons sit inside its first child control; the one whose text starts
            // with "Yes" or "No" is clicked.
            app.Ui(() => dlg.Controls[0].Controls.OfType<Button>().Single(b => b.Text.StartsWith(button)).PerformClick());
            // Waiting for the dialog to hide keeps the next step from seeing this same dialog
            // again.
            app.Until(() => dlg.IsDisposed || !dlg.Visible);
        }

        [Fact]
        public void DownloadsCheckedItemsInParallelIntoNumberedFilesAndSendsFailuresToErrors()
        {
            var o = App.NewOptions();
            o.MaximumRetries = 0;
            o.MaximumGlobalRetries = 0; // no 10 s auto-Yes: the test answers
            using (var srv = new Server(50).Add("/a", "image/png", new byte[Size]).Add("/b", "image/gif", new byte[Size])
                .Add("/c", "image/jpeg", new byte[Size]).Add("/d", "image/jpeg", new byte[Size]))
            using (var app = App.Start(o))
            {
                // A folder that cannot be made (a file stands in its path) fails with the IOException's text.
                File.WriteAllText(Path.Combine(App.DownloadDir, "file"), "");
                // Folder minus its last three characters "Set" is DownloadDir plus a backslash, so
                // the path runs through the plain file "file" and its folder cannot be created.
                var blocked = new ListViewItem(new[] { srv.Url + "d", Folder.Remove(Folder.Length - 3) + "file\\Set\\Image0005.jpg", "", "", "New", "", "" }) { Checked = true };
                Fill(app, Item(app, srv.Url + "a", 1), Item(app, srv.Url + "b", 2), Item(app, srv.Url + "c", 3), Item(app, srv.Url + "gone", 4), blocked);
                // A file already at the failing item's path is the user's: it stays.
                Directory.CreateDirectory(Path.Combine(App.DownloadDir, "Set"));
                File.WriteAllText(Path.Combine(App.DownloadDir, "Set", "Image0004.jpg"), "mine");
                // The box is set after start, so it decides concurrency here: of five items, two
                // become active and three wait.
                app.Ui(() => app.Field<NumericUpDown>("ConcurrentDownloadsBox").Value = 2);
                app.Click("DownloadButton");
                Assert.Equal(2, app.Rows("ActiveLinksList").Length);
                Assert.Equal(3, app.Rows("WaitLinksList").Length);
                Assert.Equal("Active - 2", Caption(app, 1));
                // Column 4 of an active row shows progress ending in "%" while it downloads.
                app.Until(() => Col(app, "ActiveLinksList", 4).Any(s => s.EndsWith("%")));
                app.Until(() => app.Field<Label>("SpeedLabel").Text != "0 Kb/s");
                Assert.Matches(@"^[1-9]\d* Kb/s$", app.Ui(() => app.Field<Label>("SpeedLabel").Text));

                // Both failures lead to one retry dialog; No leaves them in Errors.
                Answer(app, "No");
                app.Until(() => Idle(app));
                // The extension follows the content type: image/png gives .png, image/gif .gif and
                // image/jpeg .jpg.
                Assert.Equal(new[] { Folder + "\\Image0001.png", Folder + "\\Image0002.gif", Folder + "\\Image0003.jpg" }, Col(app, "CompletedLinksList", 1).OrderBy(s => s));
                // 80 * 1024 bytes show as "80 Kb".
                Assert.All(app.Rows("CompletedLinksList"), r => Assert.Equal(new[] { "80 Kb", "Completed" }, new[] { r[3], r[4] }));
                Assert.Equal(Size, new FileInfo(Path.Combine(App.DownloadDir, "Set", "Image0002.gif")).Length);
                var errors = app.Rows("ErrorLinksList").OrderBy(r => r[0]).ToArray();
                Assert.Equal(new[] { srv.Url + "d", srv.Url + "gone" }, errors.Select(r => r[0]));
                Assert.Contains("404", errors[1][4]);
                Assert.NotEqual("", errors[0][4]);
                Assert.DoesNotContain("Direct link", errors[0][4]);
                Assert.Equal(new[] { "Wait - 0", "Active - 0", "Completed - 3", "Errors - 2" }, Enumerable.Range(0, 4).Select(i => Caption(app, i)));
                Assert.Contains("Files: 3, errors: 2", Log(app));
                Assert.Equal("mine", File.ReadAllText(Path.Combine(App.DownloadDir, "Set", "Image0004.jpg")));
            }
        }

        [Fact]
        public void CancelSelectedAndCancelAllReturnActiveItemsToWait()
        {
            var o = App.NewOptions();
            o.ConcurrentDownloads = 1;
            // One at a time, with 200 ms per 2 KB chunk, a file takes about 8 s, so both cancels
            // land mid-download.
            using (var srv = new Server(200).Add("/a", "image/jpeg", new byte[Size]).Add("/b", "image/jpeg", new byte[Size]))
            using (var app = App.Start(o))
            {
                ListViewItem a = Item(app, srv.Url + "a", 1), b = Item(app, srv.Url + "b", 2);
                Fill(app, a, b);
                app.Click("DownloadButton");
                Assert.Equal(new[] { srv.Url + "b" }, Col(app, "WaitLinksList", 0));

                // Reading Handle creates the list's window before a is selected, so the selection
                // is made on the live control.
                app.Ui(() => { var h = app.List("ActiveLinksList").Handle; a.Selected = true; });
                app.Click("ActiveCancelSelectedMenuItem");
                app.Until(() => a.ListView == app.List("WaitLinksList"));
                Assert.Equal(new[] { srv.Url + "b" }, Col(app, "ActiveLinksList", 0)); // b starts, a is not started again
                // The cancelled item is unchecked, which is why it is not picked up again while b
                // runs.
                Assert.False(app.Ui(() => a.Checked));
                Assert.True(app.Ui(() => app.Window.fileDownloading));

                app.Click("CancelAllButton");
                app.Until(() => Idle(app));
                Assert.Equal(new[] { "New", "New" }, Col(app, "WaitLinksList", 4));
                Assert.True(app.Ui(() => b.Checked && b.BackColor == System.Drawing.Color.White));
                Assert.Equal("Wait - 2", Caption(app, 0));
                Assert.Equal("Active - 0", Caption(app, 1));
                // Cancel All leaves no partial file anywhere under the download folder.
                Assert.Empty(Directory.GetFiles(App.DownloadDir, "*", SearchOption.AllDirectories));
                Assert.False(app.Ui(() => Application.OpenForms.OfType<ReTryDialog>().Any()));
            }
        }

        [Fact]
        public void DownloadsPreviewsIntoThePreviewsFolderAndShowsThem()
        {
            var o = App.NewOptions();
            o.ConcurrentPreviewDownloads = 1;
            using (var srv = new Server().Add("/p1.jpg", "image/jpeg", new byte[3000]).Add("/p2.jpg", "image/jpeg", new byte[4000]))
            using (var app = App.Start(o))
            {
                Fill(app, Item(app, srv.Url + "f1", 1, srv.Url + "p1.jpg"), Item(app, srv.Url + "f2", 2, srv.Url + "p2.jpg"),
                    Item(app, srv.Url + "f3", 3, srv.Url + "none.jpg"));
                // Cancelling with nothing running does not clear the previews queued next.
                app.Click("ActiveCancelAllMenuItem"); // with nothing running: the queued previews still run
                app.Click("DownloadPreviewsAllMenuItem");
                app.Until(() => !app.Field<bool>("previewDownloading") && Idle(app));
                string dir = Path.Combine(App.Dir, "Previews");
                foreach (var (row, size) in new[] { (0, 3000), (1, 4000) })
                    Assert.Equal(size, new FileInfo(Path.Combine(dir, app.Rows("WaitLinksList")[row][6])).Length);
                Assert.Equal(2, Directory.GetFiles(dir).Length);
                Assert.Contains("Preview downloading error: " + srv.Url + "none.jpg", Log(app));

                // Showing previews blocks the UI thread in a modal form, so it is posted and the
                // test polls for the form.
                app.Post(() => app.Click("ShowPreviewsAllMenuItem"));
                var form = app.Form<Previews>();
                var panel = form.MainPanel;
                // The failed preview still gets a checkbox: three items give three controls.
                app.Until(() => panel.Controls.Count == 3);
                // Each checkbox's Tag is its Wait item, in list order.
                Assert.Equal(Col(app, "WaitLinksList", 0), app.Ui(() => panel.Controls.Cast<CheckBox>().Select(c => ((ListViewItem)c.Tag).Text).ToArray()));
                app.Ui(() => form.Close());
                app.Until(() => form.IsDisposed);
                Assert.Equal(3, app.Rows("WaitLinksList").Length);
            }
        }

        [Fact]
        public void ResizingOrGoingToAPageWhilePreviewsBuildWaitsForThePage()
        {
            var o = App.NewOptions();
            o.PreviewsPerPage = 2;
            using (var app = App.Start(o))
            {
                // Only the second item has a preview file; the links are never served, so the
                // others have none.
                var items = Enumerable.Range(1, 3).Select(n => Item(app, "http://127.0.0.1/f" + n, n, "http://127.0.0.1/p" + n + ".jpg")).ToArray();
                Fill(app, items);
                // The second preview is a pipe: reading it holds the worker until the test writes to it.
                string pipe = Path.Combine(App.Dir, "Previews", items[1].SubItems[6].Text);
                Directory.CreateDirectory(Path.GetDirectoryName(pipe));
                // Reading a FIFO blocks until a writer opens it, which holds the build on the
                // second preview.
                System.Diagnostics.Process.Start("mkfifo", "\"" + pipe + "\"").WaitForExit();
                app.Post(() => app.Click("ShowPreviewsAllMenuItem"));
                var form = app.Form<Previews>();
                var bar = (ProgressBar)typeof(Previews).GetField("BuildProgressBar", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                // With two previews per page, 50 means the first is done and the second is waiting
                // on the pipe.
                app.Until(() => bar.Value == 50);
                try
                {
                    // Setting Width does not raise ResizeEnd, so OnResizeEnd is invoked directly
                    // to trigger a rebuild.
                    app.Ui(() => { form.Width += 100; typeof(Form).GetMethod("OnResizeEnd", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { EventArgs.Empty }); });
                    var box = (TextBox)typeof(Previews).GetField("PageNumberToGoBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                    app.Ui(() => { box.Text = "2"; typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new object[] { new KeyEventArgs(Keys.Return) }); });
                }
                finally { new Thread(() => File.WriteAllText(pipe, "")) { IsBackground = true }.Start(); }
                app.Until(() => form.MainPanel.Controls.Count == 2);
                // After the release the first page, items 0 and 1, is what shows.
                Assert.Equal(new[] { items[0].Text, items[1].Text }, app.Ui(() => form.MainPanel.Controls.Cast<CheckBox>().Select(c => ((ListViewItem)c.Tag).Text).ToArray()));
                app.Ui(() => form.Close());
                app.Until(() => form.IsDisposed);
            }
        }

        [Fact]
        public void GetsFileSizesAndReportsTheTotal()
        {
            var o = App.NewOptions();
            o.ConcurrentGettingSize = 1;
            using (var srv = new Server().Add("/a", "image/jpeg", new byte[10 * 1024]).Add("/b", "image/jpeg", new byte[30 * 1024 + 500]))
            using (var app = App.Start(o))
            {
                Fill(app, Item(app, srv.Url + "a", 1), Item(app, srv.Url + "b", 2), Item(app, srv.Url + "gone", 3));
                app.Click("ActiveCancelAllMenuItem"); // with nothing running: the queued sizes still run
                app.Click("GetFileSizeAllMenuItem");
                app.Until(() => !app.Field<bool>("gettingSize"));
                // 10240 bytes show as "10 Kb" and 31220 bytes, 30.49 Kb, as "30 Kb"; the 404
                // leaves the size empty.
                Assert.Equal(new[] { "10 Kb", "30 Kb", "" }, Col(app, "WaitLinksList", 3));
                Assert.Contains("Getting file size error: " + srv.Url + "gone", Log(app));
                Assert.True(app.Ui(() => app.Field<Button>("DownloadButton").Visible));

                // The report is a modal message box, so the click is posted and CloseBox answers
                // it.
                app.Post(() => app.Click("CalculateAllMenuItem"));
                app.CloseBox("Report");
                // The total counts only known sizes: 10240 + 31220 = 41460 bytes, shown as 40 Kb.
                Assert.Contains("Total size: 40 Kb (0.04 Mb)\nFiles: 3\nSize unknown: 1", Log(app));
            }
        }

        [Fact]
        public void StartsOnlyCheckedItemsWithAPathAndDoesNothingWithoutThem()
        {
            using (var srv = new Server().Add("/a", "image/jpeg", new byte[2000]))
            using (var app = App.Start(App.NewOptions()))
            {
                var unchecked_ = Item(app, srv.Url + "a", 1);
                unchecked_.Checked = false;
                // A forum-tag link whose path column is the bare "Set" is not started.
                var forum = new ListViewItem(new[] { "[URL=" + srv.Url + "a][IMG]p[/IMG][/URL]", "Set", "p", "", "New", "", "" }) { Checked = true };
                Fill(app, unchecked_, forum);
                // Null arguments match the handler's two parameters through Call's null check.
                app.Call("DownloadButton_Click", null, null);
                // Nothing eligible means the window stays idle and logs no download start.
                Assert.True(Idle(app));
                Assert.Equal(2, app.Rows("WaitLinksList").Length);
                Assert.DoesNotContain("Downloading files", Log(app));

                var good = Item(app, srv.Url + "a", 2);
                Fill(app, good);
                app.Click("DownloadButton");
                app.Until(() => Idle(app));
                Assert.Equal(new[] { Folder + "\\Image0002.jpg" }, Col(app, "CompletedLinksList", 1));
                Assert.Equal(new[] { unchecked_.Text, forum.Text }, Col(app, "WaitLinksList", 0));
                Assert.Equal("Wait - 2", Caption(app, 0));
            }
        }

        [Fact]
        public void RetryDialogYesRequeuesErrorsAndCountsAttempts()
        {
            var o = App.NewOptions();
            o.MaximumRetries = 0;
            o.MaximumGlobalRetries = 0;
            // The server has no files yet, so every request gets a 404.
            using (var srv = new Server())
            using (var app = App.Start(o))
            {
                Fill(app, Item(app, srv.Url + "late", 1));
                app.Click("DownloadButton");
                var first = app.Form<ReTryDialog>();
                Assert.Equal(1, app.Ui(() => first.RetryAttempt));
                Answer(app, "Yes");
                // The failed item went back to Wait and was downloaded again: it failed a second time.
                var second = app.Form<ReTryDialog>();
                // Yes sent the item back to Wait and downloaded it again, which raised the attempt
                // count to 2.
                Assert.Equal(2, app.Ui(() => second.RetryAttempt));
                Assert.Equal("Errors - 1", Caption(app, 3));
                // Adding the path now lets the third attempt succeed.
                srv.Add("/late", "image/png", new byte[5000]);
                Answer(app, "Yes");
                app.Until(() => Idle(app));
                Assert.Equal(new[] { Folder + "\\Image0001.png" }, Col(app, "CompletedLinksList", 1));
                Assert.Empty(app.Rows("ErrorLinksList"));
                // After a run with no errors the window's attempt count is back at 1.
                Assert.Equal(1, app.Field<int>("RetryAttempt"));
            }
        }

        [Fact]
        public void RedirectRuleWithoutALnkGroupTakesTheWholeMatchForSizeAndDownload()
        {
            var o = App.NewOptions();
            o.MaximumRetries = 0;
            o.GettingSizeMaximumRetries = 0;
            o.MaximumGlobalRetries = 0;
            using (var srv = new Server().Add("/page", "text/html", "<a href=\"/files/x.png\">x</a>").Add("/files/x.png", "image/png", new byte[5000]))
            using (var app = App.Start(o))
            {
                var rx = (Plugin)Activator.CreateInstance(typeof(Plugin), true);
                rx.PluginName = "rx";
                // The pattern matches "/files/x.png" in the page's HTML; there is no lnk group, so
                // the whole match is the file link.
                rx.RedirectRulesList.Add(new[] { @"/files/\w+\.png", "1", "", "GET", "", "", "", "" });
                app.Ui(() => PluginControl.Instance.pluginsCollection.Add(rx));
                var item = Item(app, srv.Url + "page", 1);
                item.SubItems[5].Text = "rx";
                Fill(app, item);
                app.Click("GetFileSizeAllMenuItem");
                app.Until(() => !app.Field<bool>("gettingSize"));
                // 5000 bytes, 4.88 Kb, show as "4 Kb", so the size shown is rounded down.
                Assert.Equal(new[] { "4 Kb" }, Col(app, "WaitLinksList", 3));
                app.Click("DownloadButton");
                // Also stopping on a retry dialog turns a failed download into an assertion
                // failure instead of a timeout.
                app.Until(() => Idle(app) || Application.OpenForms.OfType<ReTryDialog>().Any());
                Assert.Equal(new[] { Folder + "\\Image0001.png" }, Col(app, "CompletedLinksList", 1));
            }
        }

        [Fact]
        public void WithRenameFilesOffKeepsTheServersName()
        {
            var o = App.NewOptions();
            o.RenameFiles = false;
            using (var srv = new Server().Add("/pics/photo.jpg", "image/gif", new byte[2000]))
            using (var app = App.Start(o))
            {
                var item = Item(app, srv.Url + "pics/photo.jpg", 7);
                // With RenameFiles off, NewFileName gives "\OFN" instead of a numbered name.
                Assert.Equal(Folder + "\\OFN", item.SubItems[1].Text);
                Fill(app, item);
                app.Click("DownloadButton");
                app.Until(() => Idle(app));
                // The name comes from the link's last segment, but the extension follows the
                // image/gif content type.
                Assert.Equal(new[] { Folder + "\\photo.gif" }, Col(app, "CompletedLinksList", 1));
                Assert.True(File.Exists(Path.Combine(App.DownloadDir, "Set", "photo.gif")));
            }
        }
    }
}
