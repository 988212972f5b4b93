/*
 * Exercises the main window against a local Server that serves set pages, a forum page and four
 * jpg files. Tests get links into the Wait list and download them, and drive the Agent,
 * multithread pages, timers and the tray icon. They also check what closing writes and what the
 * next start restores. Helpers build the options, start the app with the jpg plugin loaded, serve
 * the site and wait until the window is ready again. App.Start(keepFiles: true) starts on the
 * files the previous run left, which is how restoring is tested.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Xunit;

namespace DRARETRO.Tests
{
    public class WindowTests
    {
        static string AppFile(string name) => Path.Combine(App.Dir, name);

        static Options Opts()
        {
            var o = App.NewOptions();
            o.ResumeDownload = false;
            o.SpecifySubfolder = false;
            o.DownloadPreviews = false;
            o.ShowPreviews = true;
            return o;
        }

        /// <summary>Starts with the jpg downloading plugin in Plugins, loaded as the plugin manager reloads it.</summary>
        static App StartWithPlugin(Options o = null)
        {
            var app = App.Start(o ?? Opts());
            App.WritePlugin();
            app.Call("LoadPluginsToMemory");
            return app;
        }

        /// <summary>
        /// Builds a page with a title and one anchor per link; with no links the body is empty, as
        /// for empty.html.
        /// </summary>
        static string Page(string title, params string[] links) =>
            "<html><head><title>" + title + "</title></head><body>" + string.Concat(links.Select(l => "<a href=\"" + l + "\">x</a> ")) + "</body></html>";

        static Server Site()
        {
            var s = new Server();
            var jpg = new byte[] { 0xFF, 0xD8, 1, 2, 3, 0xFF, 0xD9 };
            const string html = "text/html; charset=utf-8";
            s.Add("/set1.html", html, Page("Set One", "/a.jpg", "/b.jpg"));
            s.Add("/set2.html", html, Page("Set Two", "/c.jpg", "/d.jpg"));
            // The forum page links to showthread1 twice, so the sets dialog must offer it once,
            // named by its anchor text.
            s.Add("/forum.html", html, "<html><body><a href=\"/showthread1.html\">First Set</a> <a href=\"/showthread2.html\">Second Set</a> <a href=\"/showthread1.html\">First Set</a></body></html>");
            s.Add("/showthread1.html", html, Page("Thread 1", "/a.jpg", "/b.jpg"));
            s.Add("/showthread2.html", html, Page("Thread 2", "/c.jpg", "/d.jpg"));
            s.Add("/empty.html", html, Page("Nothing"));
            // All four images share the same bytes; only their paths differ.
            foreach (var n in "abcd") s.Add("/" + n + ".jpg", "image/jpeg", jpg);
            return s;
        }

        /// <summary>Address box + Get links, waiting until the window is ready with n links in Wait.</summary>
        static void GetLinks(App app, string url, int n)
        {
            app.Ui(() => app.Field<ComboBox>("AddressBox").Text = url);
            app.Call("GetLinks");
            // The button is checked too, so the helper returns only once it shows again, not as
            // soon as the rows appear.
            app.Until(() => app.Window.WaitLinksList.Items.Count == n && app.Field<Button>("GetLinksButton").Visible);
        }

        /// <summary>
        /// Multithread page tests wait on both the Get links button and the idle MultiSetAnalyseBW
        /// worker.
        /// </summary>
        static bool Ready(App app) => app.Field<Button>("GetLinksButton").Visible && !app.Field<System.ComponentModel.BackgroundWorker>("MultiSetAnalyseBW").IsBusy;

        [Fact]
        public void ClosingSavesSettingsListsAndCookiesAndTheNextStartRestoresThem()
        {
            var bounds = new Rectangle(40, 30, 900, 640);
            using (var server = Site())
            {
                using (var app = StartWithPlugin())
                {
                    GetLinks(app, server.Url + "set1.html", 2);
                    app.Post(() => app.Call("SetFolderButton_Click", null, EventArgs.Empty));
                    Form folders = null;
                    // Polls the open forms until the visible folder browser appears, then sets its
                    // path and accepts it.
                    app.Until(() => (folders = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "Browse For Folder" && f.Visible)) != null);
                    app.Ui(() => { app.Field<FolderBrowserDialog>("FolderBrowserDialog").SelectedPath = @"\tmp\pics\"; folders.AcceptButton.PerformClick(); });
                    // The trailing backslash of the chosen path is dropped in the default folder
                    // box.
                    app.Until(() => app.Window.DefaultFolderBox.Text == @"\tmp\pics");
                    app.Ui(() =>
                    {
                        var w = app.Window;
                        app.Field<CheckBox>("DownloadPreviewsCheckBox").Checked = true;
                        app.Field<CheckBox>("ShowPreviewsCheckBox").Checked = false;
                        app.Field<CheckBox>("GetFileSizeCheckBox").Checked = true;
                        // The X of 40 is what shows up as LocX in Settings.xml.
                        w.Bounds = bounds;
                        w.Cookies.Add(new Cookie("sid", "42", "/", "127.0.0.1"));
                    });
                }
                Assert.Contains("a.jpg", File.ReadAllText(AppFile("RecentLinks.xml")));
                Assert.Contains("<LocX>40</LocX>", File.ReadAllText(AppFile("Settings.xml")));
                Assert.Equal(new[] { "127.0.0.1", "sid", "42", "/" }, File.ReadAllLines(AppFile("Cookies.txt")));

                // Started on the files just written: the Wait list, its tab count, folder, check
                // boxes, bounds and cookie all come back.
                using (var app = App.Start(keepFiles: true))
                {
                    Assert.Equal(new[] { server.Url + "a.jpg", server.Url + "b.jpg" }, app.Rows("WaitLinksList").Select(r => r[0]));
                    Assert.Equal("Wait - 2", app.Ui(() => app.Window.MainTabControl.TabPages[0].Text));
                    Assert.Equal(@"\tmp\pics", app.Ui(() => app.Window.DefaultFolderBox.Text));
                    Assert.True(app.Ui(() => app.Field<CheckBox>("DownloadPreviewsCheckBox").Checked));
                    Assert.False(app.Ui(() => app.Field<CheckBox>("ShowPreviewsCheckBox").Checked));
                    Assert.True(app.Ui(() => app.Field<CheckBox>("GetFileSizeCheckBox").Checked));
                    Assert.Equal(bounds, app.Ui(() => app.Window.Bounds));
                    var c = app.Ui(() => app.Window.Cookies["sid"]);
                    Assert.Equal("42", c.Value);
                }
            }
        }

        [Fact]
        public void UseAgentOpensTheAgentWithTheWaitCountAndKeepsTheRunsTotal()
        {
            using (var server = Site())
            using (var app = StartWithPlugin())
            {
                // The Agent opens with the Wait count as its total: two links give T: 2.
                GetLinks(app, server.Url + "set1.html", 2);
                app.Click("AgentMenuItem");
                var agent = app.Form<Agent>();
                Assert.Equal("T: 2", app.Ui(() => agent.AgentTotal.Text));
                Assert.False(app.Ui(() => app.Window.AgentMenuItem.Enabled));
                app.Click("DownloadButton");
                app.Until(() => app.Window.CompletedLinksList.Items.Count == 2 && app.Field<Button>("DownloadButton").Visible);
                // After both downloads the total stays at 2 and the current count also reads 2.
                Assert.Equal(new[] { "T: 2", "D: 2" }, app.Ui(() => new[] { agent.AgentTotal.Text, agent.AgentCurrent.Text }));
                app.Ui(() => agent.Close());
                // Closing the Agent re-enables its menu item and clears AgentActive.
                Assert.True(app.Ui(() => app.Window.AgentMenuItem.Enabled && !app.Window.AgentActive));
            }
        }

        [Fact]
        public void TrayDoubleClickHidesAndShowsTheWindow()
        {
            using (var app = App.Start(Opts()))
            {
                var dbl = new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0);
                // The first double click hides the window and the second shows it again.
                app.Call("TrayIcon_MouseDoubleClick", null, dbl);
                Assert.False(app.Ui(() => app.Window.Visible));
                app.Call("TrayIcon_MouseDoubleClick", null, dbl);
                Assert.True(app.Ui(() => app.Window.Visible));
            }
        }

        [Fact]
        public void MultithreadPageOffersItsSetsAndGetsTheirLinks()
        {
            using (var server = Site())
            using (var app = StartWithPlugin())
            {
                app.Ui(() => app.Field<ComboBox>("AddressBox").Text = server.Url + "forum.html");
                app.Click("GetMultiThreadPageMenuItem");
                var sets = app.Form<FoundSets>();
                // Three anchors on the forum page give two sets, each distinct link once, in page
                // order.
                Assert.Equal(new[] { server.Url + "showthread1.html", server.Url + "showthread2.html" }, app.Ui(() => sets.Links.Select(l => l.Text).ToArray()));
                Assert.Equal(new[] { "First Set", "Second Set" }, app.Ui(() => sets.SubDirNameBoxes.Select(b => b.Text).ToArray()));
                // Setting DialogResult closes the dialog as OK; the renamed box becomes the second
                // set's subfolder.
                app.Ui(() => { sets.SubDirNameBoxes[1].Text = "Renamed"; sets.DialogResult = DialogResult.OK; });
                app.Until(() => app.Window.WaitLinksList.Items.Count == 4 && Ready(app));
                var rows = app.Rows("WaitLinksList");
                // Column 0 is the link and column 1 the save path; a and b come from the first
                // thread, c and d from the second.
                Assert.Equal(new[] { "a", "b", "c", "d" }.Select(n => server.Url + n + ".jpg"), rows.Select(r => r[0]));
                Assert.All(rows.Take(2), r => Assert.Contains(@"\First Set\", r[1]));
                Assert.All(rows.Skip(2), r => Assert.Contains(@"\Renamed\", r[1]));
            }
        }

        [Fact]
        public void StartTimerStartsTheDownloadAtItsTime()
        {
            using (var server = Site())
            using (var app = StartWithPlugin())
            {
                GetLinks(app, server.Url + "set1.html", 2);
                // A 100 ms interval makes the timer check the start time often during the two
                // second wait.
                app.Ui(() => app.Field<Timer>("StartDownloadTimer").Interval = 100);
                var at = DateTime.Now.AddSeconds(2);
                SetTimers(app, f => { f.StartTimeCheckBox.Checked = true; f.StartTimePicker.Value = at; });
                Assert.Contains("Download will start at", app.Ui(() => app.Window.LogBox.Text));
                app.Until(() => app.Window.CompletedLinksList.Items.Count == 2);
                // The start time is compared to the second: with at at 12:00:05.730 the bound is
                // 12:00:05.000.
                Assert.True(DateTime.Now >= at.AddMilliseconds(-at.Millisecond));
                Assert.Equal(2, Directory.GetFiles(App.DownloadDir, "*.jpg", SearchOption.AllDirectories).Length);
                // The start timer is off once the download has begun.
                Assert.False(app.Ui(() => app.Field<Timer>("StartDownloadTimer").Enabled));
            }
        }
            [Fact]
        public void WindowClosedHiddenWithTheAgentOpenStartsHiddenWithTheAgent()
        {
            using (var app = App.Start(Opts()))
            {
                app.Click("AgentMenuItem");
                app.Form<Agent>();
                app.Call("TrayIcon_MouseDoubleClick", null, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
                app.Click("ExitTrayMenuItem");
                Assert.True(app.Ui(() => app.Window.IsDisposed));
            }
            // The next start restores that state: the Agent is shown, the window goes hidden and
            // AgentActive is set.
            using (var app = App.Start(keepFiles: true))
            {
                app.Form<Agent>();
                app.Until(() => !app.Window.Visible);
                Assert.True(app.Ui(() => app.Window.AgentActive));
            }
        }

        [Fact]
        public void ForcedCloseAfterALoadErrorSavesNothing()
        {
            using (App.Start(Opts())) { }
            // A leftover bad_RecentLinks.xml is removed so its presence later can come only from
            // this run.
            File.Delete(AppFile("bad_RecentLinks.xml"));
            File.WriteAllText(AppFile("RecentLinks.xml"), "not xml");
            File.WriteAllLines(AppFile("Cookies.txt"), new[] { "127.0.0.1", "sid", "42", "/" });
            // The window is built by hand instead of through App.Start, so its load error box can
            // be answered.
            using (var app = new App())
            {
                app.Post(() => { app.Window = new MainWindow(); app.Window.Show(); });
                app.CloseBox("Loading recent files error!");
                app.Until(() => app.Window.IsDisposed);
            }
            // The unreadable file is kept aside as bad_RecentLinks.xml, and Cookies.txt keeps the
            // lines written above.
            Assert.True(File.Exists(AppFile("bad_RecentLinks.xml")));
            Assert.False(File.Exists(AppFile("RecentLinks.xml")));
            Assert.Equal(new[] { "127.0.0.1", "sid", "42", "/" }, File.ReadAllLines(AppFile("Cookies.txt")));
            // Removed so later runs start without it.
            File.Delete(AppFile("bad_RecentLinks.xml"));
        }

        [Fact]
        public void UnlockedStartingNumberMovesOnByTheLinksFoundAndTheFileNameIsCleaned()
        {
            var o = Opts();
            o.LockStartingNumber = false;
            using (var server = Site())
            using (var app = StartWithPlugin(o))
            {
                GetLinks(app, server.Url + "set1.html", 2);
                // With the number unlocked, the two links found move the starting number on to 3.
                Assert.Equal(3m, app.Ui(() => app.Field<NumericUpDown>("StartingNumberBox").Value));

                var name = app.Field<ComboBox>("DefaultFileNameBox");
                // Each pair is typed text and the text kept after validation: spaces trimmed, ?
                // and * removed, the backslash kept; blank text falls back to Image.
                foreach (var (typed, kept) in new[] { (" {SUBDIRNAME}\\a?b*c ", "{SUBDIRNAME}\\abc"), ("  ", "Image") })
                {
                    app.Ui(() => name.Text = typed);
                    app.Call("DefaultFileNameBox_Validating", null, new System.ComponentModel.CancelEventArgs());
                    Assert.Equal(kept, app.Ui(() => name.Text));
                }
            }
        }

        [Fact]
        public void MultithreadPageWithoutSetsOrWithTheSetsRefusedLeavesTheWindowReady()
        {
            using (var server = Site())
            using (var app = StartWithPlugin())
            {
                app.Ui(() => app.Field<ComboBox>("AddressBox").Text = server.Url + "empty.html");
                app.Click("GetMultiThreadPageMenuItem");
                // A page with no links ends with No sets found! in the log and the window ready.
                app.Until(() => Ready(app) && app.Window.LogBox.Text.Contains("No sets found!"));

                app.Ui(() => app.Field<ComboBox>("AddressBox").Text = server.Url + "forum.html");
                app.Click("GetMultiThreadPageMenuItem");
                var sets = app.Form<FoundSets>();
                // Cancel refuses the offered sets: the window returns ready with its title
                // unchanged and nothing in Wait.
                app.Ui(() => sets.DialogResult = DialogResult.Cancel);
                app.Until(() => Ready(app) && !sets.Visible);
                Assert.Equal("III Downloader", app.Ui(() => app.Window.Text));
                Assert.Empty(app.Rows("WaitLinksList"));
            }
        }

        [Fact]
        public void TimersDialogShowsASetTimerAndUntickingItStopsIt()
        {
            using (var app = App.Start(Opts()))
            {
                // An hour ahead, so the cancel timer stays armed for the whole test.
                var at = DateTime.Now.AddHours(1);
                var timer = app.Field<Timer>("CancelDownloadTimer");
                SetTimers(app, f => { f.CancelTimeCheckBox.Checked = true; f.CancelTimePicker.Value = at; });
                Assert.True(app.Ui(() => timer.Enabled));
                Assert.Contains("Download will be cancelled at", app.Ui(() => app.Window.LogBox.Text));

                (bool, string) shown = (false, null);
                // Reopening reads back what the dialog shows, to the second, then unticks the box
                // so OK stops the timer.
                SetTimers(app, f => { shown = (f.CancelTimeCheckBox.Checked, f.CancelTimePicker.Value.ToString("HH:mm:ss")); f.CancelTimeCheckBox.Checked = false; });
                Assert.Equal((true, at.ToString("HH:mm:ss")), shown);
                Assert.False(app.Ui(() => timer.Enabled));
            }
        }

        /// <summary>Settings -> Timers, filled in by fill and answered OK.</summary>
        static void SetTimers(App app, Action<TimersDialog> fill)
        {
            // Posted, then the dialog is fetched with Form; fill runs and OK is pressed on the UI
            // thread, and the helper returns once the dialog is hidden.
            app.Post(() => app.Call("SetTimerMenuItem_Click", null, EventArgs.Empty));
            var f = app.Form<TimersDialog>();
            app.Ui(() => { fill(f); f.OkButton.PerformClick(); });
            app.Until(() => !f.Visible);
        }
    }
}
