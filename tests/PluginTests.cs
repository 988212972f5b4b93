using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DRARETRO.Plugins;
using Xunit;

namespace DRARETRO.Tests
{
    public class PluginTests
    {
        static string Plugins => Path.Combine(App.Dir, "Plugins");

        static string StubDir
        {
            get
            {
                var dir = new DirectoryInfo(App.Dir);
                while (!Directory.Exists(Path.Combine(dir.FullName, "stubs", "update-server"))) dir = dir.Parent;
                return Path.Combine(dir.FullName, "stubs", "update-server");
            }
        }

        /// <summary>A Server holding every file of stubs/update-server, its 127.0.0.1:8765 URLs pointed at this Server.</summary>
        static Server StubServer()
        {
            var server = new Server();
            foreach (var f in Directory.GetFiles(StubDir))
                server.Add("/" + Path.GetFileName(f), "text/plain; charset=utf-8", File.ReadAllText(f).Replace("http://127.0.0.1:8765/", server.Url));
            return server;
        }

        /// <summary>The stub's jpg plugin, renamed, with other condition rows ({var, type, value} per AND group).</summary>
        static string PluginXml(string name, params string[][][] groups)
        {
            var xml = File.ReadAllText(Path.Combine(StubDir, "jpg.xml"));
            // Builds the nested XML shape of a string[][][]: one ArrayOfArrayOfString per OR group
            // and one ArrayOfString of three strings per AND row.
            var conds = string.Concat(groups.Select(g => "<ArrayOfArrayOfString>" + string.Concat(g.Select(r => "<ArrayOfString><string>" + string.Join("</string><string>", r) + "</string></ArrayOfString>")) + "</ArrayOfArrayOfString>"));
            // With no groups the stub's own conditions stay.
            if (groups.Length > 0)
                xml = Regex.Replace(xml, "<ConditionsList>.*</ConditionsList>", "<ConditionsList>" + conds + "</ConditionsList>", RegexOptions.Singleline);
            return xml.Replace("<PluginName>jpg</PluginName>", "<PluginName>" + name + "</PluginName>");
        }

        /// <summary>Starts once to make the program folder, puts the plugin files in Plugins and starts again.</summary>
        static App StartWithPlugins(Options o, params (string name, string xml)[] plugins)
        {
            // These options are turned off before the first start, so the restarted app runs with
            // them off.
            o.DownloadPreviews = false;
            o.GetFileSize = false;
            o.SpecifySubfolder = false;
            // The first start only creates the program folder and is disposed at once.
            using (App.Start(o)) { }
            foreach (var p in plugins) File.WriteAllText(Path.Combine(Plugins, p.name + ".xml"), p.xml);
            // keepFiles keeps the plugin files just written, so they load at this start.
            return App.Start(keepFiles: true);
        }

        static PluginManager OpenManager(App app)
        {
            // Posted because the manager is modal.
            app.Post(() => app.Click("PluginManagerMenuItem"));
            return app.Form<PluginManager>();
        }

        static void CloseManager(App app, PluginManager pm, bool reload = true)
        {
            if (!reload) { app.Ui(() => App.Press(pm, "CloseButton")); app.Until(() => !pm.Visible); return; }
            // Counts the "Loading plugins" entries before closing, so the wait below can tell that
            // a new load followed the close.
            int loads = Regex.Matches(app.Ui(() => app.Window.LogBox.Text), "Loading plugins").Count;
            app.Ui(() => App.Press(pm, "CloseButton"));
            app.Until(() => !pm.Visible && Regex.Matches(app.Window.LogBox.Text, "Loading plugins").Count > loads);
        }

        static string[][] ManagerRows(App app, PluginManager pm) =>
            app.Ui(() => pm.PluginsList.Items.Cast<ListViewItem>().Select(i => new[] { i.Text, i.SubItems[1].Text }).ToArray());

        static string[] LoadedPlugins => PluginControl.Instance.pluginsCollection.Select(p => p.PluginName).ToArray();

        static void Select(App app, PluginManager pm, string name) =>
            app.Ui(() => pm.PluginsList.Items.Cast<ListViewItem>().Single(i => i.Text == name).Selected = true);

        [Fact]
        public void UpdatePluginsFetchesThePluginAndTheWindowLoadsItAfterClose()
        {
            using (var server = StubServer())
            {
                var o = App.NewOptions();
                // Points the plugin update list at the stub's plugins.txt.
                o.UpdatePluginsLink = server.Url + "plugins.txt";
                using (var app = App.Start(o))
                {
                    var pm = OpenManager(app);
                    app.Ui(() => App.Press(pm, "UpdateButton"));
                    // After the update, the manager lists the fetched plugin and its file is in
                    // Plugins.
                    Assert.Equal(new[] { new[] { "jpg", "Downloading" } }, ManagerRows(app, pm));
                    Assert.True(File.Exists(Path.Combine(Plugins, "jpg.xml")));
                    CloseManager(app, pm);
                    var log = app.Ui(() => app.Window.LogBox.Text);
                    // The last load section of the log names the plugin.
                    Assert.Contains("jpg", log.Substring(log.LastIndexOf("Loading plugins")));
                    Assert.Contains("1 plugins loaded!", log);
                    Assert.Equal(new[] { "jpg" }, LoadedPlugins);
                }
            }
        }

        [Fact]
        public void GetLinksWithTheJpgPluginFillsWaitWithThePagesJpgLinks()
        {
            using (var server = StubServer())
            {
                // The page mixes an unlinked image, an absolute link, a single-quoted
                // root-relative link, a png and a text link.
                server.Add("/page.html", "text/html; charset=utf-8",
                    "<html><head><title>Set</title></head><body><img src=\"/solo.jpg\">\n" +
                    "<a href=\"" + server.Url + "big/a.jpg\"><img src=\"/small/a.jpg\"></a>\n" +
                    "<a href='/big/b.jpg'><img src='/small/b.jpg'></a>\n" +
                    "<a href=\"/big/c.png\"><img src=\"/small/c.png\"></a>\n" +
                    "<a href=\"/next.html\">next</a></body></html>");
                using (var app = StartWithPlugins(App.NewOptions(), ("jpg", File.ReadAllText(Path.Combine(StubDir, "jpg.xml")))))
                {
                    Assert.Equal(new[] { "jpg" }, LoadedPlugins);
                    app.Ui(() => app.Field<ComboBox>("AddressBox").Text = server.Url + "page.html");
                    app.Click("GetLinksButton");
                    app.Until(() => app.Window.Text.Contains("found"));
                    var rows = app.Rows("WaitLinksList");
                    // Only the two linked jpg images are kept, both resolved to absolute URLs.
                    Assert.Equal(new[] { server.Url + "big/a.jpg", server.Url + "big/b.jpg" }, rows.Select(r => r[0]));
                    Assert.Equal(new[] { server.Url + "small/a.jpg", server.Url + "small/b.jpg" }, rows.Select(r => r[2]));
                    // Column 2 holds the preview link and column 5 the name of the plugin that
                    // found the row.
                    Assert.All(rows, r => Assert.Equal("jpg", r[5]));
                }
            }
        }

        [Fact]
        public void DroppedClipboardHtmlGivesItsLinksWhenItsPageCannotBeFetched()
        {
            using (var server = new Server())
            using (var app = StartWithPlugins(App.NewOptions(), ("jpg", File.ReadAllText(Path.Combine(StubDir, "jpg.xml")))))
            {
                var data = new DataObject();
                // HTML clipboard data whose SourceURL names a page this server does not serve.
                data.SetData(DataFormats.Html, "Version:0.9\r\nSourceURL:" + server.Url + "gone.html\r\n" +
                    "<html><head><title>Dropped</title></head><body><a href=\"/big/a.jpg\"><img src=\"/small/a.jpg\"></a></body></html>");
                // Calls the drop handler directly with the data, as a drag-and-drop would.
                app.Call("WaitLinksList_DragDrop", null, new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
                app.Until(() => app.Window.Text.Contains("found"));
                // The link comes from the dropped HTML, resolved against the SourceURL's host, and
                // the failed fetch is logged with 404.
                Assert.Equal(new[] { server.Url + "big/a.jpg" }, app.Rows("WaitLinksList").Select(r => r[0]));
                Assert.Contains("404", app.Ui(() => app.Window.LogBox.Text));
            }
        }

        [Fact]
        public void CookieFixGivesTheResponsesCookiesTheRequestsHost()
        {
            using (var server = new Server().Add("/c", "text/plain", "c"))
            {
                // Every response from this server sets the sid cookie.
                server.Headers["Set-Cookie"] = "sid=42; path=/";
                var request = (HttpWebRequest)WebRequest.Create(server.Url + "c");
                request.CookieContainer = new CookieContainer();
                using (var response = (HttpWebResponse)request.GetResponse())
                {
                    PluginControl.Instance.fixCookies(request, response);
                    // After fixCookies each cookie's domain is the request's host.
                    Assert.All(response.Cookies.Cast<Cookie>(), c => Assert.Equal("127.0.0.1", c.Domain));
                }
            }
        }

        [Fact]
        public void PluginCreatedEditedAndDeletedInTheManagerIsSavedReloadedAndRemoved()
        {
            using (var app = App.Start(App.NewOptions()))
            {
                var pm = OpenManager(app);
                // Each dialog in this chain is modal, so opening it is posted and the new form
                // found with app.Form.
                app.Post(() => App.Press(pm, "NewDownloadingButton"));
                var ep = app.Form<EditPlugin>();
                app.Ui(() => ep.PluginNameBox.Text = "mine");

                app.Post(() => App.Press(ep, "AddConButton"));
                var and = app.Form<AndConditions>();
                app.Post(() => App.Press(and, "AddConButton"));
                var cond = app.Form<AddCondition>();
                app.Ui(() => { cond.conParBox.Text = "previewLink"; cond.conTypeBox.Text = "Ends with"; cond.conValBox.Text = ".png"; App.Press(cond, "OkButton"); });
                // Waits until the condition shows in the AND list and its dialog has closed,
                // before pressing OK in the AND dialog.
                app.Until(() => and.AndConditionsList.Items.Count == 1 && !cond.Visible);
                app.Ui(() => App.Press(and, "OkButton"));
                app.Until(() => ep.ConditionsList.Items.Count == 1 && !and.Visible);

                app.Post(() => App.Press(ep, "AddOperButton"));
                var op = app.Form<AddOperation>();
                app.Ui(() =>
                {
                    // The operation tab at index 4 holds the rpl fields and is saved as a Replace
                    // operation.
                    op.OperationsTabControl.SelectedIndex = 4;
                    op.rplResBox.Text = "imageLink"; op.rplPar1Box.Text = "imageLink"; op.rplPar2Box.Text = "_t"; op.rplPar3Box.Text = "";
                    App.Press(op, "OkButton");
                });
                app.Until(() => ep.OperationsList.Items.Count == 1 && !op.Visible);
                app.Ui(() => App.Press(ep, "OkButton"));
                app.Until(() => !ep.Visible);

                Assert.Equal(new[] { new[] { "mine", "Downloading" } }, ManagerRows(app, pm));
                Plugin saved = null;
                // Reads the saved file back to check what was written.
                PluginControl.LoadPlugin(ref saved, Path.Combine(Plugins, "mine.xml"));
                Assert.Equal(new[] { "previewLink", "Ends with", ".png" }, saved.ConditionsList.Single().Single());
                // An operation row is its display text, then its name, then the result variable
                // and the three parameters.
                Assert.Equal(new[] { "imageLink=Replace(imageLink, _t, )", "Replace", "imageLink", "imageLink", "_t", "" }, saved.OperationsList.Single());
                // Closing after a change reloads plugins, so the new plugin is loaded.
                CloseManager(app, pm);
                Assert.Equal(new[] { "mine" }, LoadedPlugins);

                pm = OpenManager(app);
                Select(app, pm, "mine");
                app.Post(() => App.Press(pm, "EditButton"));
                ep = app.Form<EditPlugin>();
                Assert.Equal(1, app.Ui(() => ep.ConditionsList.Items.Count));
                // Renaming saves under the new name, and the old mine.xml is gone after close.
                app.Ui(() => { ep.PluginNameBox.Text = "renamed"; App.Press(ep, "OkButton"); });
                app.Until(() => !ep.Visible);
                Assert.Equal(new[] { new[] { "renamed", "Downloading" } }, ManagerRows(app, pm));
                CloseManager(app, pm);
                Assert.Equal(new[] { "renamed" }, LoadedPlugins);
                // The reloaded plugin keeps the condition added earlier.
                Assert.Equal(".png", PluginControl.Instance.pluginsCollection.Single().ConditionsList.Single().Single()[2]);
                Assert.False(File.Exists(Path.Combine(Plugins, "mine.xml")));

                pm = OpenManager(app);
                Select(app, pm, "renamed");
                app.Ui(() => App.Press(pm, "DeleteButton"));
                Assert.Empty(ManagerRows(app, pm));
                CloseManager(app, pm);
                Assert.Empty(LoadedPlugins);
                // Deleting removes the plugin file as well as its row.
                Assert.Empty(Directory.GetFiles(Plugins));
                // The log ends with this exact text when no plugin is loaded.
                Assert.EndsWith("No plugins loaded!\nTo update plugins go Settings --> Plugin manager --> Update pluguns\n", app.Ui(() => app.Window.LogBox.Text));
            }
        }

        [Fact]
        public void CheckForUpdateWithTheServedVersionReportsUpToDate()
        {
            using (var server = StubServer())
            {
                var o = App.NewOptions();
                // Points the update check at the stub's version.txt.
                o.UpdateURL = server.Url + "version.txt";
                using (var app = App.Start(o))
                {
                    app.Click("CheckForUpdatesMenuItem");
                    app.Until(() => app.Window.LogBox.Text.Contains("Program is up-to-date!"));
                    // The reported current version is 1.0.0.
                    Assert.Contains("Current version (1.0.0) is recent!", app.Ui(() => app.Window.LogBox.Text));
                }
            }
        }

        [Fact]
        public void ConditionGroupsAreOredTheirRowsAndedAndANonMatchingPageGivesNoLinks()
        {
            using (var server = new Server())
            {
                string u = server.Url;
                server.Add("/page.html", "text/html; charset=utf-8", "<title>Set</title>" +
                    "<a href=\"/x/A.JPG\"><img src=\"/THUMB/a.jpg\"></a>" +      // group 1, any case
                    "<a href=\"/x/b.jpg\"><img src=\"/small/b.jpg\"></a>" +      // group 1 fails on its second row
                    "<a href=\"/keep.gif\">keep</a>" +                             // group 2
                    "<a href=\"/x/c.gif\"><img src=\"/thumb/c.gif\"></a>");      // neither
                server.Add("/none.html", "text/html; charset=utf-8", "<title>None</title><a href=\"/x/d.png\"><img src=\"/small/d.png\"></a>");
                // Group 1 needs both rows: the link ends with .jpg and the preview contains
                // "thumb". Group 2 needs a link starting with the server's /keep.
                var xml = PluginXml("rules",
                    new[] { new[] { "imageLink", "Ends with", ".jpg" }, new[] { "previewLink", "Contains", "thumb" } },
                    new[] { new[] { "imageLink", "Starts with", u + "keep" } });
                using (var app = StartWithPlugins(App.NewOptions(), ("rules", xml)))
                {
                    app.Ui(() => app.Field<ComboBox>("AddressBox").Text = u + "page.html");
                    app.Click("GetLinksButton");
                    app.Until(() => app.Window.Text.Contains("found"));
                    // Only A.JPG and keep.gif pass; A.JPG shows the tests ignore case.
                    Assert.Equal(new[] { u + "x/A.JPG", u + "keep.gif" }, app.Rows("WaitLinksList").Select(r => r[0]));

                    app.Ui(() => app.Field<ComboBox>("AddressBox").Text = u + "none.html");
                    app.Click("GetLinksButton");
                    // A page with no matching link reports no links.
                    app.Until(() => app.Window.Text.EndsWith("no links found"));
                    // It also leaves the two earlier rows in Wait.
                    Assert.Equal(2, app.Rows("WaitLinksList").Length);
                }
            }
        }

        [Fact]
        public void ManagerShowsEachFilesTypeAndErrorForAFileThatDoesNotLoad()
        {
            // Filling ParsePageCodeCondition turns the jpg copy into a Parsing plugin.
            var parsing = PluginXml("parse").Replace("<ParsePageCodeCondition />", "<ParsePageCodeCondition>example.test</ParsePageCodeCondition>");
            // "bad" is cut-off XML that cannot load.
            using (var app = StartWithPlugins(App.NewOptions(), ("jpg", PluginXml("jpg")), ("parse", parsing), ("bad", "<Plugin><PluginName>bad")))
            {
                var log = app.Ui(() => app.Window.LogBox.Text);
                // A failed file is logged by name followed by its error, and only the two good
                // plugins count as loaded.
                Assert.Contains("bad\nError: ", log);
                Assert.Contains("2 plugins loaded!", log);

                var pm = OpenManager(app);
                // The manager also lists the file that failed, with type Error.
                Assert.Equal(new[] { new[] { "bad", "Error" }, new[] { "jpg", "Downloading" }, new[] { "parse", "Parsing" } }, ManagerRows(app, pm));

                Select(app, pm, "parse");
                app.Post(() => App.Press(pm, "EditButton"));
                var ep = app.Form<EditPlugin>();
                // The editor shows the parse plugin's name and parse condition.
                Assert.Equal(new[] { "parse", "example.test" }, app.Ui(() => new[] { ep.PluginNameBox.Text, ep.ParsePageCodeConditionBox.Text }));
                app.Ui(() => App.Press(ep, "CancButton"));
                app.Until(() => !ep.Visible);
                CloseManager(app, pm, reload: false);
                // Cancelling the editor and closing without a reload leaves no reload pending.
                Assert.False(PluginControl.Instance.NeedReloadPlugins);
            }
        }

        [Fact]
        public void UpdateKeepsWhatItSavedBeforeAFailedPlugin()
        {
            using (var server = StubServer())
            {
                // The list names the stub's jpg.xml and then a file the server does not have.
                server.Add("/list.txt", "text/plain", server.Url + "jpg.xml\r\n" + server.Url + "missing.xml\r\n");
                var o = App.NewOptions();
                o.UpdatePluginsLink = server.Url + "list.txt";
                using (var app = App.Start(o))
                {
                    var pm = OpenManager(app);
                    app.Post(() => App.Press(pm, "UpdateButton"));
                    // The failed download is reported in an error box.
                    app.CloseBox("Error");
                    app.Until(() => ManagerRows(app, pm).Length == 1);
                    // The plugin saved before the failure stays, and it loads after close.
                    Assert.Equal(new[] { "jpg", "Downloading" }, ManagerRows(app, pm)[0]);
                    CloseManager(app, pm);
                    Assert.Equal(new[] { "jpg" }, LoadedPlugins);
                }
            }
        }
    }
}
