/*
 * Drives the Settings dialog end to end through a started App. Each test opens the dialog from its
 * menu item, edits controls on the UI thread and closes with OK or Cancel. It then checks
 * Options.Instance, the main window's fields and the files written on exit. Private controls are
 * reached by name with Get. Keys go either straight to KeyDown handlers with Key or through the
 * message path with Type, and the hot key list behaves differently for the two. Clicks that open a
 * dialog are posted, and the dialog is then fetched with app.Form.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace DRARETRO.Tests
{
    public class SettingsTests
    {
        /// <summary>
        /// Covers public and non-public instance members, so designer fields and protected methods
        /// can be reached by name.
        /// </summary>
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>
        /// Looks the field up on the form's runtime type by exact name; a wrong name makes GetField
        /// return null and the call throw NullReferenceException.
        /// </summary>
        static T Get<T>(Form f, string name) => (T)f.GetType().GetField(name, Any).GetValue(f);

        /// <summary>Sends a key to a control through its KeyDown event.</summary>
        static void Key(Control c, Keys keys) => typeof(Control).GetMethod("OnKeyDown", Any).Invoke(c, new object[] { new KeyEventArgs(keys) });

        /// <summary>Sends a key with no modifier as the message loop does: PreProcessMessage, then WM_KEYDOWN.</summary>
        static void Type(Control c, Keys key)
        {
            // 0x100 is WM_KEYDOWN with the key code in wParam; reading Handle creates the
            // control's window if it has none yet.
            var m = Message.Create(c.Handle, 0x100, (IntPtr)(int)key, IntPtr.Zero);
            // PreProcessMessage returns true when it has consumed the key, as for navigation or
            // dialog keys; only otherwise is the message passed on to WndProc, as a message loop
            // would.
            if (!c.PreProcessMessage(ref m))
                typeof(Control).GetMethod("WndProc", Any).Invoke(c, new object[] { m });
        }

        /// <summary>Opens Settings from its menu item and returns the shown dialog.</summary>
        static SettingsWindow Open(App app)
        {
            // The click is posted rather than run through Ui, and the dialog it shows is then
            // found with Form.
            app.Post(() => app.Click("SettingsMenuItem"));
            return app.Form<SettingsWindow>();
        }

        static void AddCookie(SettingsWindow f, string domain, string name, string value, string path)
        {
            // Selects the Cookies tab, fills the four boxes and presses Add; the same helper
            // serves whether the dialog is later accepted or cancelled.
            Get<TabControl>(f, "SettingsTabControl").SelectedTab = Get<TabPage>(f, "CookiesPage");
            Get<TextBox>(f, "CookieDomainBox").Text = domain;
            Get<TextBox>(f, "CookieNameBox").Text = name;
            Get<TextBox>(f, "CookieValueBox").Text = value;
            Get<TextBox>(f, "CookiePathBox").Text = path;
            App.Press(f, "AddCookieButton");
        }

        [Fact]
        public void OkAppliesTheSettingsAndTheyAreSavedOnExit()
        {
            // Two cookies are added and one removed, so only sid must reach the main window and
            // Cookies.txt.
            using (var app = App.Start(App.NewOptions()))
            {
                var f = Open(app);
                app.Ui(() =>
                {
                    f.UserAgentBox.Text = "TestAgent/1.0";
                    // The box holds seconds and OK stores milliseconds, so 20 becomes 20000 in
                    // PageAnalyseTO.
                    f.PageAnalyseTOBox.Value = 20;
                    f.ConcurrentDownloadsBox.Value = 7;
                    f.ZeroPaddingBox.Value = 2;
                    f.UpdatePluginsLinkBox.Text = "http://127.0.0.1/plugins.txt";
                    f.UseClipboardFilterCheckBox.Checked = true;
                    f.ClipboardFilterBox.Lines = new[] { "forum" };
                    AddCookie(f, "127.0.0.1", "sid", "abc", "/");
                    AddCookie(f, "127.0.0.1", "old", "x", "/");
                    // Reading Handle creates the list's native window before an item is selected.
                    var h = f.CookieList.Handle;
                    // Column 1 holds the cookie name, so this picks the old cookie for removal.
                    f.CookieList.Items.Cast<ListViewItem>().First(i => i.SubItems[1].Text == "old").Selected = true;
                    App.Press(f, "RemoveCookieButton");
                    Get<TabControl>(f, "SettingsTabControl").SelectedTab = Get<TabPage>(f, "CategoriesPage");
                    Get<TextBox>(f, "CategoryNameBox").Text = "Cats";
                    Get<TextBox>(f, "CategorySubfolderBox").Text = "cats";
                    App.Press(f, "AddCategoryButton");
                    App.Press(f, "OkButton");
                });
                app.Until(() => !f.Visible);
                // OK adds the category to the main window's table, mapping the name Cats to the
                // subfolder cats.
                Assert.Equal("cats", app.Field<System.Collections.Hashtable>("CategoriesTable")["Cats"]);
                Assert.Equal("TestAgent/1.0", Options.Instance.httpUserAgent);
                Assert.Equal(20000, Options.Instance.PageAnalyseTO);
                // The main window has its own boxes with these names, and OK copies the new values
                // into them; they are read on the UI thread.
                Assert.Equal(7m, app.Ui(() => app.Field<NumericUpDown>("ConcurrentDownloadsBox").Value));
                Assert.Equal(2m, app.Ui(() => app.Field<NumericUpDown>("ZeroPaddingBox").Value));
                Assert.True(Options.Instance.UseClipboardFilter);
                var ck = app.Field<CookieCollection>("Cookies")["sid"];
                Assert.Equal(new[] { "abc", "127.0.0.1", "/" }, new[] { ck.Value, ck.Domain, ck.Path });
            }
            // Both files are read only after the using block has disposed the app.
            string xml = File.ReadAllText(Path.Combine(App.Dir, "Settings.xml"));
            Assert.Contains("<httpUserAgent>TestAgent/1.0</httpUserAgent>", xml);
            Assert.Contains("<ConcurrentDownloads>7</ConcurrentDownloads>", xml);
            Assert.Contains("<UpdatePluginsLink>http://127.0.0.1/plugins.txt</UpdatePluginsLink>", xml);
            // Cookies.txt holds one cookie as four lines: domain, name, value, path.
            Assert.Equal(new[] { "127.0.0.1", "sid", "abc", "/" }, File.ReadAllLines(Path.Combine(App.Dir, "Cookies.txt")));
        }

        [Fact]
        public void CancelChangesNothing()
        {
            using (var app = App.Start(App.NewOptions()))
            {
                // Captured before the dialog opens, to compare with after Cancel.
                string agent = Options.Instance.httpUserAgent;
                var f = Open(app);
                app.Ui(() =>
                {
                    f.UserAgentBox.Text = "Changed";
                    f.ConcurrentDownloadsBox.Value = 3;
                    AddCookie(f, "127.0.0.1", "sid", "abc", "/");
                    App.Press(f, "CancButton");
                });
                app.Until(() => !f.Visible);
                Assert.Equal(agent, Options.Instance.httpUserAgent);
                // The 3 typed in is discarded and the count stays at 10.
                Assert.Equal(10, Options.Instance.ConcurrentDownloads);
                Assert.Equal(10m, app.Ui(() => app.Field<NumericUpDown>("ConcurrentDownloadsBox").Value));
                Assert.Empty(app.Field<CookieCollection>("Cookies"));
            }
            // With no cookie kept, Cookies.txt is still written on exit, as an empty file.
            Assert.Equal("", File.ReadAllText(Path.Combine(App.Dir, "Cookies.txt")));
        }

        [Fact]
        public void AutoReplaceShortcutExpandsOnGetLinksAndMinusRemovesIt()
        {
            var o = App.NewOptions();
            o.SpecifySubfolder = false;
            using (var server = new Server().Add("/thread.html", "text/html; charset=utf-8", "<html><title>T</title><body>x</body></html>"))
            using (var app = App.Start(o))
            {
                string link = server.Url + "thread.html";
                var box = app.Field<ComboBox>("AddressBox");
                app.Ui(() => box.Text = link);
                // Posted, then the AddNewReplaceItem dialog it opens is fetched with Form.
                app.Post(() => app.Call("AddReplaceItemButton_Click", null, EventArgs.Empty));
                var add = app.Form<AddNewReplaceItem>();
                app.Ui(() =>
                {
                    // The dialog starts with the address box's text as its link.
                    Assert.Equal(link, add.LinkBox.Text);
                    add.NameBox.Text = "th";
                    ((Button)add.AcceptButton).PerformClick();
                });
                app.Until(() => !add.Visible);

                // Getting links on the name th must first replace it with the full link: the log
                // shows the real URL and no download error.
                app.Ui(() => box.Text = "th");
                app.Call("GetLinks");
                app.Until(() => app.Window.LogBox.Text.Contains("URL: " + link) && app.Field<Button>("GetLinksButton").Visible);
                Assert.Equal(link, app.Ui(() => box.Text));
                Assert.DoesNotContain("Page downloading error", app.Ui(() => app.Window.LogBox.Text));

                app.Ui(() => box.Text = "th");
                app.Post(() => app.Call("DeleteReplaceItemButton_Click", null, EventArgs.Empty));
                // Deleting asks a question answered Yes; the entry then leaves both
                // AutoReplaceTable and the address box's drop-down items.
                app.CloseBox("Question", DialogResult.Yes);
                app.Until(() => !app.Window.AutoReplaceTable.ContainsKey("th"));
                Assert.DoesNotContain("th", app.Ui(() => box.Items.Cast<object>().Select(o => o.ToString()).ToArray()));
            }
        }

        [Fact]
        public void CapturedHotKeyIsParsedByTheProgramAndDeleteClearsOne()
        {
            var o = App.NewOptions();
            o.HotKeysTable.Add(new[] { "hk_OpenLinks", "Alt + O" });
            o.HotKeysTable.Add(new[] { "hk_HideShowMW", "Control + Alt + H" });
            using (var app = App.Start(o))
            {
                // A parsed key is {modifiers, key code}: Alt gives 1, and 'O' is stored as its
                // char code 79.
                Assert.Equal(new[] { 1, 'O' }, app.Field<int[]>("hk_OpenLinks"));
                var f = Open(app);
                app.Ui(() =>
                {
                    Get<TabControl>(f, "SettingsTabControl").SelectedTab = Get<TabPage>(f, "HotKeysPage");
                    var list = f.HotKeysList;
                    list.Focus();
                    // Item 4 is the Show settings row; focus and selection are both set so the
                    // list's own key handling starts from it.
                    list.FocusedItem = list.Items[4];
                    list.Items[4].Selected = true;               // Show settings
                    Type(list, Keys.S);                           // no modifier: refused, the selection stays
                    Key(f, Keys.Control | Keys.F1);              // not a letter or digit: ignored
                    Assert.Equal(new[] { 4 }, list.SelectedIndices.Cast<int>());
                    Assert.Equal("", list.Items[4].SubItems[1].Text);
                    // Sent to the form, not the list: the form's KeyDown handler writes the
                    // combination as text into column 1 of the selected row.
                    Key(f, Keys.Control | Keys.Shift | Keys.D);
                    Assert.Equal("Control + Shift + D", list.Items[4].SubItems[1].Text);
                    // Goes through the message path so the list's own navigation moves the
                    // selection down to item 5.
                    Type(list, Keys.Down);                        // Open links
                    Assert.Equal("Alt + O", list.SelectedItems[0].SubItems[1].Text);
                    Key(f, Keys.Delete);
                    Assert.Equal("", list.Items[5].SubItems[1].Text);
                    // Column 2 keeps each row's key name, which ties the text back to hk_Settings
                    // and hk_OpenLinks.
                    Assert.Equal(new[] { "hk_Settings", "hk_OpenLinks" }, new[] { list.Items[4].SubItems[2].Text, list.Items[5].SubItems[2].Text });
                    f.RegisterHotKeysCheckBox.Checked = true;
                });
                // The global key cannot be registered here (no user32): the window keys are read all the same.
                app.Post(() => App.Press(f, "OkButton"));
                // Registering the global key fails and reports in a box, which is closed; the
                // dialog still closes afterwards.
                app.CloseBox("Register global HotKey error!");
                app.Until(() => !f.Visible);
                // Control + Shift gives 6, as with the Win32 hot key flags Alt 1, Control 2, Shift
                // 4; a cleared key becomes {0, 0}.
                Assert.Equal(new[] { 6, 'D' }, app.Field<int[]>("hk_Settings"));
                Assert.Equal(new[] { 0, 0 }, app.Field<int[]>("hk_OpenLinks"));

                // the new key opens Settings from the main window
                app.Post(() => app.Call("MainWindow_KeyDown", app.Window, new KeyEventArgs(Keys.Control | Keys.Shift | Keys.D)));
                // The key opens a fresh Settings dialog, which must show the saved text and is
                // cancelled so nothing changes.
                var again = app.Form<SettingsWindow>();
                app.Ui(() => { Assert.Equal("Control + Shift + D", again.HotKeysList.Items[4].SubItems[1].Text); App.Press(again, "CancButton"); });
                app.Until(() => !again.Visible);
            }
        }
    }
}
