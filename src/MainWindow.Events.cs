/*
 * Handles the main window's menu clicks, keyboard shortcuts, global hotkeys and the self-update
 * sequence, with the shared `Options.Instance` singleton as the common store. The settings dialog
 * is filled from the options, and its values are copied back only when the user confirms with OK;
 * `RegisterNewHotKeys` then re-parses every hotkey string into the modifier and key arrays. Those
 * arrays are compared by `MainWindow_KeyDown` for in-window shortcuts and by
 * `Instance_HotKeyPressed` for the four global ones. Updating is a chain: `CheckForUpdateBW`
 * fetches a descriptor and the release notes, its completion handler may start
 * `DownloadNewVersionBW`, and that worker's completion may close the window with `autoUpdate` set.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Net;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Timers;
using DRARETRO.Plugins;

namespace DRARETRO
{
    partial class MainWindow
    {
        /// <summary>
        /// Fills a modal settings dialog from the options and from this window's cookie and
        /// category tables, and writes everything back only if the dialog returns OK. Cancel leaves
        /// all state untouched. The `using` block disposes the dialog after `ShowDialog` returns.
        /// </summary>
        private void SettingsMenuItem_Click(object sender, EventArgs e)
        {
            using (SettingsWindow settingsForm = new SettingsWindow())
            {
                // The proxy fields start enabled only when the proxy is on, so the enabled state
                // matches the checkbox when the dialog first opens.
                settingsForm.UseProxyCheckBox.Checked = Options.Instance.UseProxy;
                settingsForm.ProxyHostBox.Enabled = Options.Instance.UseProxy;
                settingsForm.ProxyPortBox.Enabled = Options.Instance.UseProxy;
                settingsForm.ProxyLoginBox.Enabled = Options.Instance.UseProxy;
                settingsForm.ProxyPasswordBox.Enabled = Options.Instance.UseProxy;

                settingsForm.ProxyHostBox.Text = Options.Instance.ProxyHost;
                settingsForm.ProxyPortBox.Text = Options.Instance.ProxyPort;
                settingsForm.ProxyLoginBox.Text = Options.Instance.ProxyLogin;
                settingsForm.ProxyPasswordBox.Text = Options.Instance.ProxyPassword;

                settingsForm.UserAgentBox.Text = Options.Instance.httpUserAgent;

                // Timeouts and the retry pause are kept in milliseconds but edited in whole
                // seconds: 30000 shows as 30, and integer division turns 1500 into 1. If a stored
                // value falls outside a control's Minimum/Maximum, assigning it throws before the
                // dialog opens.
                settingsForm.PageAnalyseTOBox.Value = Options.Instance.PageAnalyseTO / 1000;
                settingsForm.ImageDownloadTOBox.Value = Options.Instance.ImageDownloadTO / 1000;
                settingsForm.PreviewDownloadTOBox.Value = Options.Instance.PreviewDownloadTO / 1000;
                settingsForm.GettingSizeTOBox.Value = Options.Instance.GettingSizeTO / 1000;

                settingsForm.ConcurrentDownloadsBox.Value = Options.Instance.ConcurrentDownloads;
                settingsForm.ConcurrentPreviewDownloadsBox.Value = Options.Instance.ConcurrentPreviewDownloads;
                settingsForm.ConcurrentGettingSizeBox.Value = Options.Instance.ConcurrentGettingSize;

                settingsForm.MaximumRetriesBox.Value = Options.Instance.MaximumRetries;
                settingsForm.PauseBetweenRetriesBox.Value = Options.Instance.PauseBetweenRetries / 1000;
                settingsForm.PreviewMaximumRetriesBox.Value = Options.Instance.PreviewMaximumRetries;
                settingsForm.GettingSizeMaximumRetriesBox.Value = Options.Instance.GettingSizeMaximumRetries;

                // Each cookie becomes a row whose columns are Domain, Name, Value, Path, in that
                // order. The rebuild after OK depends on this exact column order.
                foreach (Cookie cookie in Cookies)
                {
                    settingsForm.CookieList.Items.Add(new ListViewItem(new string[] { cookie.Domain, cookie.Name, cookie.Value, cookie.Path }));
                }
                settingsForm.CookieList.Sort();

                settingsForm.RememberSizeAndPosCheckBox.Checked = Options.Instance.RememberSizeAndPosition;
                settingsForm.ConfirmExitCheckBox.Checked = Options.Instance.ConfirmExit;

                settingsForm.WatchClipboardCheckBox.Checked = Options.Instance.WatchClipboard;
                settingsForm.MaximumGlobalRetriesBox.Value = Options.Instance.MaximumGlobalRetries;

                settingsForm.StartWithWindowsCheckBox.Checked = Options.Instance.StartWithWindows;
                settingsForm.StartMinimizedCheckBox.Checked = Options.Instance.StartMinimized;
                settingsForm.ResumeDownloadCheckBox.Checked = Options.Instance.ResumeDownload;
                settingsForm.CheckForUpdateCheckBox.Checked = Options.Instance.CheckForUpdate;

                settingsForm.EnableSetNamesLoggingCheckBox.Checked = Options.Instance.EnableSetNamesLogging;

                settingsForm.ZeroPaddingBox.Value = Options.Instance.FNumberZeroPadding;
                // `PreviewsPerPage` is a double in the options, so it is cast to decimal for the
                // numeric control and cast back to double when saved.
                settingsForm.PreviewsPerPageBox.Value = (decimal)Options.Instance.PreviewsPerPage;

                settingsForm.UpdatePluginsLinkBox.Text = Options.Instance.UpdatePluginsLink;

                settingsForm.RegisterHotKeysCheckBox.Checked = Options.Instance.RegisterGlobalHotKeys;
                // Each hotkey row holds a caption, the current key string and the option id. Only
                // the id (column 2) and the key string (column 1) are saved back. The four blue
                // rows are exactly the ids that `RegisterNewHotKeys` registers system-wide; the
                // black rows are matched only in `MainWindow_KeyDown`.
                settingsForm.HotKeysList.Items.Add(new ListViewItem(new string[] { "Show/hide main window",
                        GetHotKeyValueFromOptions("hk_HideShowMW"), "hk_HideShowMW"},
                        null, Color.Blue, SystemColors.Window, Font));
                settingsForm.HotKeysList.Items.Add(new ListViewItem(new string[] { "Get links from clipboard",
                        GetHotKeyValueFromOptions("hk_GetFromClipboard"), "hk_GetFromClipboard"},
                        null, Color.Blue, SystemColors.Window, Font));
                settingsForm.HotKeysList.Items.Add(new ListViewItem(new string[] { "Start download",
                        GetHotKeyValueFromOptions("hk_StartDownload"), "hk_StartDownload"},
                        null, Color.Blue, SystemColors.Window, Font));
                settingsForm.HotKeysList.Items.Add(new ListViewItem(new string[] { "Cancel download (keeping active downloads)",
                        GetHotKeyValueFromOptions("hk_CancelDownload"), "hk_CancelDownload"},
                        null, Color.Blue, SystemColors.Window, Font));
                settingsForm.HotKeysList.Items.Add(new ListViewItem(new string[] { "Show settings",
                        GetHotKeyValueFromOptions("hk_Settings"), "hk_Settings"},
                        null, Color.Black, SystemColors.Window, Font));
                settingsForm.HotKeysList.Items.Add(new ListViewItem(new string[] { "Open links",
                        GetHotKeyValueFromOptions("hk_OpenLinks"), "hk_OpenLinks"},
                        null, Color.Black, SystemColors.Window, Font));
                settingsForm.HotKeysList.Items.Add(new ListViewItem(new string[] { "Save links",
                        GetHotKeyValueFromOptions("hk_SaveLinks"), "hk_SaveLinks"},
                        null, Color.Black, SystemColors.Window, Font));
                settingsForm.HotKeysList.Items.Add(new ListViewItem(new string[] { "Edit subfolder for selected links",
                        GetHotKeyValueFromOptions("hk_EditSubfolder"), "hk_EditSubfolder"},
                        null, Color.Black, SystemColors.Window, Font));
                settingsForm.HotKeysList.Items.Add(new ListViewItem(new string[] { "Copy selected links to clipboard",
                        GetHotKeyValueFromOptions("hk_CopyLinks"), "hk_CopyLinks"},
                        null, Color.Black, SystemColors.Window, Font));
                settingsForm.HotKeysList.Items.Add(new ListViewItem(new string[] { "Open selected links in browser",
                        GetHotKeyValueFromOptions("hk_OpenInBrowser"), "hk_OpenInBrowser"},
                        null, Color.Black, SystemColors.Window, Font));
                settingsForm.HotKeysList.Items.Add(new ListViewItem(new string[] { "Download previews for selected links",
                        GetHotKeyValueFromOptions("hk_DownloadPreviews"), "hk_DownloadPreviews"},
                        null, Color.Black, SystemColors.Window, Font));
                settingsForm.HotKeysList.Items.Add(new ListViewItem(new string[] { "Show previews for selected links",
                        GetHotKeyValueFromOptions("hk_ShowPreviews"), "hk_ShowPreviews"},
                        null, Color.Black, SystemColors.Window, Font));
                settingsForm.HotKeysList.Items.Add(new ListViewItem(new string[] { "Get file size for selected links",
                        GetHotKeyValueFromOptions("hk_GetSize"), "hk_GetSize"},
                        null, Color.Black, SystemColors.Window, Font));
                settingsForm.HotKeysList.Items.Add(new ListViewItem(new string[] { "Find in file path",
                        GetHotKeyValueFromOptions("hk_Find"), "hk_Find"},
                        null, Color.Black, SystemColors.Window, Font));

                // The anonymizer and clipboard-filter text boxes are enabled to match their
                // checkboxes, and each line of the box is one entry of the stored string array.
                settingsForm.RemoveAnonymizersCheckBox.Checked = Options.Instance.RemoveAnonymizers;
                settingsForm.AnonymizersBox.Enabled = Options.Instance.RemoveAnonymizers;
                settingsForm.AnonymizersBox.Lines = Options.Instance.Anonymizers;

                settingsForm.UseClipboardFilterCheckBox.Checked = Options.Instance.UseClipboardFilter;
                settingsForm.ClipboardFilterBox.Enabled = Options.Instance.UseClipboardFilter;
                settingsForm.ClipboardFilterBox.Lines = Options.Instance.ClipboardFilter;

                // Category keys and values are shown as text. After OK they come back as strings,
                // whatever type they had in the table before.
                foreach (object key in CategoriesTable.Keys)
                {
                    settingsForm.CategoryList.Items.Add(new ListViewItem(new string[] { key.ToString(), CategoriesTable[key].ToString() }));
                }

                if (settingsForm.ShowDialog() == DialogResult.OK)
                {
                    // Settings are applied one at a time in this order. If any step throws, the
                    // ones before it stay applied, the rest keep their old values, and the user
                    // only sees the exception message.
                    try
                    {
                        Options.Instance.UseProxy = settingsForm.UseProxyCheckBox.Checked;
                        Options.Instance.ProxyHost = settingsForm.ProxyHostBox.Text;
                        Options.Instance.ProxyPort = settingsForm.ProxyPortBox.Text;
                        Options.Instance.ProxyLogin = settingsForm.ProxyLoginBox.Text;
                        Options.Instance.ProxyPassword = settingsForm.ProxyPasswordBox.Text;

                        Options.Instance.httpUserAgent = settingsForm.UserAgentBox.Text;
                        // Seconds are converted back to milliseconds: a box showing 20 stores
                        // 20000.
                        Options.Instance.PageAnalyseTO = (int)settingsForm.PageAnalyseTOBox.Value * 1000;
                        Options.Instance.ImageDownloadTO = (int)settingsForm.ImageDownloadTOBox.Value * 1000;
                        Options.Instance.PreviewDownloadTO = (int)settingsForm.PreviewDownloadTOBox.Value * 1000;
                        Options.Instance.GettingSizeTO = (int)settingsForm.GettingSizeTOBox.Value * 1000;
                        Options.Instance.ConcurrentDownloads = (int)settingsForm.ConcurrentDownloadsBox.Value;
                        // The main window's own concurrent-downloads control is updated to match,
                        // so the two places show the same limit.
                        ConcurrentDownloadsBox.Value = Options.Instance.ConcurrentDownloads;
                        Options.Instance.ConcurrentPreviewDownloads = (int)settingsForm.ConcurrentPreviewDownloadsBox.Value;
                        Options.Instance.ConcurrentGettingSize = (int)settingsForm.ConcurrentGettingSizeBox.Value;
                        Options.Instance.MaximumRetries = (int)settingsForm.MaximumRetriesBox.Value;
                        Options.Instance.PauseBetweenRetries = (int)settingsForm.PauseBetweenRetriesBox.Value * 1000;
                        Options.Instance.PreviewMaximumRetries = (int)settingsForm.PreviewMaximumRetriesBox.Value;
                        Options.Instance.GettingSizeMaximumRetries = (int)settingsForm.GettingSizeMaximumRetriesBox.Value;
                        
                        // This runs only after every proxy field has been stored, so it sees the
                        // new host, port, login and password.
                        SettingProxy();

                        // The cookie collection is replaced, not merged. A cookie deleted in the
                        // dialog is gone, and only rows still present in the list survive.
                        Cookies = new CookieCollection();
                        foreach (ListViewItem item in settingsForm.CookieList.Items)
                        {
                            // `Cookie(name, value, path, domain)` takes its arguments in a
                            // different order than the displayed columns. Column 1 is the name, 2
                            // the value, 3 the path, and `item.Text` (column 0) is the domain.
                            Cookies.Add(new Cookie(item.SubItems[1].Text, item.SubItems[2].Text, item.SubItems[3].Text, item.Text));
                        }

                        Options.Instance.RememberSizeAndPosition = settingsForm.RememberSizeAndPosCheckBox.Checked;
                        Options.Instance.ConfirmExit = settingsForm.ConfirmExitCheckBox.Checked;

                        Options.Instance.WatchClipboard = settingsForm.WatchClipboardCheckBox.Checked;
                        // Setting the main window's checkbox keeps its clipboard-watch state in
                        // step with the saved option.
                        WatchClipboardCheckBox.Checked = Options.Instance.WatchClipboard;
                        Options.Instance.MaximumGlobalRetries = (int)settingsForm.MaximumGlobalRetriesBox.Value;

                        Options.Instance.StartWithWindows = settingsForm.StartWithWindowsCheckBox.Checked;
                        Options.Instance.StartMinimized = settingsForm.StartMinimizedCheckBox.Checked;
                        Options.Instance.ResumeDownload = settingsForm.ResumeDownloadCheckBox.Checked;
                        Options.Instance.CheckForUpdate = settingsForm.CheckForUpdateCheckBox.Checked;

                        Options.Instance.EnableSetNamesLogging = settingsForm.EnableSetNamesLoggingCheckBox.Checked;

                        Options.Instance.FNumberZeroPadding = (int)settingsForm.ZeroPaddingBox.Value;
                        Options.Instance.PreviewsPerPage = (double)settingsForm.PreviewsPerPageBox.Value;
                        // Writing the main window's padding box raises
                        // `ZeroPaddingBox_ValueChanged`, which stores the same number again, so
                        // the option stays consistent.
                        ZeroPaddingBox.Value = Options.Instance.FNumberZeroPadding;

                        Options.Instance.UpdatePluginsLink = settingsForm.UpdatePluginsLinkBox.Text;

                        Options.Instance.RegisterGlobalHotKeys = settingsForm.RegisterHotKeysCheckBox.Checked;
                        // The hotkey table is rebuilt from scratch as [id, key string] pairs,
                        // which is the layout `GetHotKeyValueFromOptions` searches.
                        Options.Instance.HotKeysTable.Clear();
                        foreach (ListViewItem item in settingsForm.HotKeysList.Items)
                        {
                            Options.Instance.HotKeysTable.Add(new string[] { item.SubItems[2].Text, item.SubItems[1].Text });
                        }
                        // This must follow the table rebuild, because it reads the new key strings
                        // back from the options.
                        RegisterNewHotKeys();

                        Options.Instance.Anonymizers = settingsForm.AnonymizersBox.Lines;
                        Options.Instance.RemoveAnonymizers = settingsForm.RemoveAnonymizersCheckBox.Checked;

                        Options.Instance.ClipboardFilter = settingsForm.ClipboardFilterBox.Lines;
                        Options.Instance.UseClipboardFilter = settingsForm.UseClipboardFilterCheckBox.Checked;

                        // The category table is cleared and refilled from the dialog rows. If
                        // adding a row throws, the table stays partly filled and the catch below
                        // reports the error.
                        CategoriesTable.Clear();
                        foreach (ListViewItem item in settingsForm.CategoryList.Items)
                        {
                            CategoriesTable.Add(item.Text, item.SubItems[1].Text);
                        }

                        // `CreateSubKey` opens the per-user Run key, creating it if needed. A
                        // value named after the program there makes Windows launch it at logon.
                        using (Microsoft.Win32.RegistryKey runKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run"))
                        {
                            // The executable path is quoted so that a path with spaces stays one
                            // command. `DeleteValue` with false does not throw when the value is
                            // already absent.
                            if (Options.Instance.StartWithWindows) runKey.SetValue(appName, "\"" + Application.ExecutablePath + "\"");
                            else runKey.DeleteValue(appName, false);
                        }
                    }
                    catch (Exception exc)
                    {
                        MessageBox.Show(exc.Message, "Applying settings error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        /// <summary>
        /// Re-parses every hotkey string from the options into its two-element [modifier, key]
        /// array, then replaces the system-wide registrations. The arrays it fills are the ones the
        /// key handlers compare against.
        /// </summary>
        private void RegisterNewHotKeys()
        {
            try
            {
                // The return value is ignored for in-window shortcuts, so each array keeps
                // whatever was parsed. An empty or unparsable string leaves both elements at 0.
                GetModAndKeyFromString(GetHotKeyValueFromOptions("hk_Settings"), ref hk_Settings[0], ref hk_Settings[1]);
                GetModAndKeyFromString(GetHotKeyValueFromOptions("hk_OpenLinks"), ref hk_OpenLinks[0], ref hk_OpenLinks[1]);
                GetModAndKeyFromString(GetHotKeyValueFromOptions("hk_SaveLinks"), ref hk_SaveLinks[0], ref hk_SaveLinks[1]);
                GetModAndKeyFromString(GetHotKeyValueFromOptions("hk_EditSubfolder"), ref hk_EditSubfolder[0], ref hk_EditSubfolder[1]);
                GetModAndKeyFromString(GetHotKeyValueFromOptions("hk_CopyLinks"), ref hk_CopyLinks[0], ref hk_CopyLinks[1]);
                GetModAndKeyFromString(GetHotKeyValueFromOptions("hk_OpenInBrowser"), ref hk_OpenInBrowser[0], ref hk_OpenInBrowser[1]);
                GetModAndKeyFromString(GetHotKeyValueFromOptions("hk_DownloadPreviews"), ref hk_DownloadPreviews[0], ref hk_DownloadPreviews[1]);
                GetModAndKeyFromString(GetHotKeyValueFromOptions("hk_ShowPreviews"), ref hk_ShowPreviews[0], ref hk_ShowPreviews[1]);
                GetModAndKeyFromString(GetHotKeyValueFromOptions("hk_GetSize"), ref hk_GetSize[0], ref hk_GetSize[1]);
                GetModAndKeyFromString(GetHotKeyValueFromOptions("hk_Find"), ref hk_Find[0], ref hk_Find[1]);

                // Every earlier global registration is released before new ones are added, so a
                // changed combination does not stay registered under its old keys.
                HotKeyHelper.Instance.UnRegister();

                // When global hotkeys are off, nothing is registered, and the four global arrays
                // keep the values from their last parse.
                if (Options.Instance.RegisterGlobalHotKeys)
                {
                    // A global hotkey is registered only if its string parsed to both a modifier
                    // and a key. For example, "Control + Alt + H" gives mod 3 and key 72, while a
                    // bare "H" is skipped.
                    if (GetModAndKeyFromString(GetHotKeyValueFromOptions("hk_HideShowMW"), ref hk_HideShowMW[0], ref hk_HideShowMW[1]))
                    {
                        HotKeyHelper.Instance.Register(hk_HideShowMW[0], hk_HideShowMW[1]);
                    }
                    if (GetModAndKeyFromString(GetHotKeyValueFromOptions("hk_GetFromClipboard"), ref hk_GetFromClipboard[0], ref hk_GetFromClipboard[1]))
                    {
                        HotKeyHelper.Instance.Register(hk_GetFromClipboard[0], hk_GetFromClipboard[1]);
                    }
                    if (GetModAndKeyFromString(GetHotKeyValueFromOptions("hk_StartDownload"), ref hk_StartDownload[0], ref hk_StartDownload[1]))
                    {
                        HotKeyHelper.Instance.Register(hk_StartDownload[0], hk_StartDownload[1]);
                    }
                    if (GetModAndKeyFromString(GetHotKeyValueFromOptions("hk_CancelDownload"), ref hk_CancelDownload[0], ref hk_CancelDownload[1]))
                    {
                        HotKeyHelper.Instance.Register(hk_CancelDownload[0], hk_CancelDownload[1]);
                    }
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Register global HotKey error!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Returns the key string of the first pair whose id matches. It returns an empty string
        /// when the id is absent, never null.
        /// </summary>
        private string GetHotKeyValueFromOptions(string hotKeyId)
        {
            string value = "";
            foreach (string[] pair in Options.Instance.HotKeysTable)
            {
                if (pair[0] == hotKeyId)
                {
                    value = pair[1];
                    break;
                }
            }
            return value;
        }

        /// <summary>
        /// Parses strings such as "Shift + Control + S" into a modifier bit mask and a key code,
        /// and returns true only when both are non-zero. The parts must be separated by " + " with
        /// spaces; "Control+S" is one part, and its first character 'C' is taken as the key with no
        /// modifier.
        /// </summary>
        private bool GetModAndKeyFromString(string text, ref int mod, ref int key)
        {
            // Both outputs are reset first, so a failed parse never leaves values from an earlier
            // string.
            mod = 0;
            key = 0;
            try {
                // Empty entries are dropped, so an empty string yields no parts and the result
                // stays 0/0 (false). A null string throws inside the try, and the method returns
                // false.
                string[] parts = text.Split(new string[] { " + " }, StringSplitOptions.RemoveEmptyEntries);
                foreach (string p in parts)
                {
                    // Shift, Control and Alt set bits 4, 2 and 1, and `MainWindow_KeyDown` builds
                    // its mask the same way. Any other part sets the key to the code point of its
                    // first character, so "S" gives 83, which equals `Keys.S`. A later
                    // non-modifier part overwrites an earlier one.
                    if (p.Trim() == "Shift") mod |= 0x0004;
                    else if(p.Trim() == "Control") mod |= 0x0002;
                    else if(p.Trim() == "Alt") mod |= 0x0001;
                    else key = char.ConvertToUtf32(p.Trim(), 0);
                }
            } catch { }

            // Example: "Control + S" gives mod 2 and key 83, so the result is true; "S" alone
            // gives mod 0, so the result is false.
            if(mod != 0 && key != 0)
            {
                return true;
            }
            else
            {
                return false;
            }

        }

        /// <summary>
        /// Called with the modifier mask and key code of a system-wide hotkey. The arrays are
        /// checked in a fixed order, and the first match wins, so two actions sharing a combination
        /// always resolve to the earlier one.
        /// </summary>
        private void Instance_HotKeyPressed(object sender, int mod, int keyCode)
        {
            // The same toggle as the tray menu item: show and bring to front when hidden,
            // otherwise hide.
            if ((mod == hk_HideShowMW[0]) && (keyCode == hk_HideShowMW[1]))
            {
                if (!Visible)
                {
                    Show();
                    Activate();
                }
                else Hide();
            }
            else if ((mod == hk_GetFromClipboard[0]) && (keyCode == hk_GetFromClipboard[1]))
            {
                // Clipboard errors are swallowed so that a failed read from a hotkey never raises
                // an unhandled exception.
                try { GetLinkFromClipboard(); }
                catch { }
            }
            else if ((mod == hk_StartDownload[0]) && (keyCode == hk_StartDownload[1]))
            {
                // Start is ignored while a download is running. The null sender and args are
                // passed because the method is an event handler.
                if (!fileDownloading) ResumeDownloadOnStart(null, null);
            }
            else if ((mod == hk_CancelDownload[0]) && (keyCode == hk_CancelDownload[1]))
            {
                // The lock serializes this check and the flag write with other code using
                // `lockObject`. The cancel flag is set only when there are active items, and
                // running downloads keep going, as the title text says.
                lock (lockObject)
                {
                    if (ActiveLinksList.Items.Count > 0)
                    {
                        Text = appName + " - Cancelling downloading... (keeping active downloads...)";
                        CancelAll = true;
                    }
                }
            }
        }

        /// <summary>
        /// Turns in-window key presses into menu clicks for the non-global shortcuts. Each match
        /// goes through `PerformClick`, so the shortcut does exactly what the menu item does,
        /// including any enabled-state checks of the item.
        /// </summary>
        private void MainWindow_KeyDown(object sender, KeyEventArgs e)
        {
            int mod = 0;
            // `e.Modifiers` is a flags value whose text lists the names, such as "Shift, Control".
            // Checking each name builds the same bit mask as `GetModAndKeyFromString`, so
            // Ctrl+Shift gives 6.
            if (e.Modifiers.ToString().Contains("Shift")) mod |= 0x0004;
            if (e.Modifiers.ToString().Contains("Control")) mod |= 0x0002;
            if (e.Modifiers.ToString().Contains("Alt")) mod |= 0x0001;

            // The stored key is a character code, and it matches `Keys` directly for letters and
            // digits: 'O' is 79, which is `Keys.O`, and '1' is 49, which is `Keys.D1`.
            if ((mod == hk_Settings[0]) && (e.KeyCode == (Keys)hk_Settings[1]))
            {
                SettingsMenuItem.PerformClick();
            }
            else if ((mod == hk_OpenLinks[0]) && (e.KeyCode == (Keys)hk_OpenLinks[1]))
            {
                OpenLinksMenuItem.PerformClick();
            }
            else if ((mod == hk_SaveLinks[0]) && (e.KeyCode == (Keys)hk_SaveLinks[1]))
            {
                SaveToFileMenuItem.PerformClick();
            }
            else if ((mod == hk_EditSubfolder[0]) && (e.KeyCode == (Keys)hk_EditSubfolder[1]))
            {
                EditFolderSelectedMenuItem.PerformClick();
            }
            else if ((mod == hk_CopyLinks[0]) && (e.KeyCode == (Keys)hk_CopyLinks[1]))
            {
                CopySelectedLinksMenuItem.PerformClick();
            }
            else if ((mod == hk_OpenInBrowser[0]) && (e.KeyCode == (Keys)hk_OpenInBrowser[1]))
            {
                OpenSelectedLinksInBrowserMenuItem.PerformClick();
            }
            else if ((mod == hk_DownloadPreviews[0]) && (e.KeyCode == (Keys)hk_DownloadPreviews[1]))
            {
                DownloadPreviewsSelectedMenuItem.PerformClick();
            }
            else if ((mod == hk_ShowPreviews[0]) && (e.KeyCode == (Keys)hk_ShowPreviews[1]))
            {
                ShowPreviewsSelectedMenuItem.PerformClick();
            }
            else if ((mod == hk_GetSize[0]) && (e.KeyCode == (Keys)hk_GetSize[1]))
            {
                GetFileSizeSelectedMenuItem.PerformClick();
            }
            else if ((mod == hk_Find[0]) && (e.KeyCode == (Keys)hk_Find[1]))
            {
                FindInFilePathMenuItem.PerformClick();
            }
        }

        /// <summary>
        /// Opens a link clicked in the log with the shell's default handler. Any failure to start
        /// it is ignored.
        /// </summary>
        private void LogBox_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            try
            {
                Process.Start(e.LinkText);
            }
            catch { }
        }

        /// <summary>
        /// Logs the check, locks the UI into a busy state and starts the check on a background
        /// thread. If the worker is still busy, `RunWorkerAsync` throws.
        /// </summary>
        private void CheckForUpdatesMenuItem_Click(object sender, EventArgs e)
        {
            WriteMessageToLog("Checking for update...", HeaderMsgColor);
            WriteMessageToLog(Options.Instance.UpdateURL);
            ButtonsEnable(false);
            ProgressBarsMarquee(true);

            CheckForUpdateBW.RunWorkerAsync();
        }

        /// <summary>
        /// Runs on a worker thread, so any exception here, including the one thrown for a short
        /// descriptor, arrives in `CheckForUpdateBW_RunWorkerCompleted` as `e.Error` and not as a
        /// crash. The fields it sets are read there after the worker finishes.
        /// </summary>
        private void CheckForUpdateBW_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;

            using HttpWebResponse response = (HttpWebResponse)((HttpWebRequest)WebRequest.Create(Options.Instance.UpdateURL)).GetResponse();
            StreamReader reader = new StreamReader(response.GetResponseStream(), System.Text.Encoding.Default);
            // Both line-ending styles are accepted, and blank lines are dropped, so they do not
            // shift the fixed positions read below.
            string[] infoLines = reader.ReadToEnd().Split(new string[] { "\n", "\r\n" }, System.StringSplitOptions.RemoveEmptyEntries);
            reader.Close();
            response.Close();

            // The descriptor needs a version, a notes URL, an updater URL and at least one file
            // URL, which makes four lines at minimum.
            if (infoLines.Length < 4) throw new Exception("Not enough info for update!");

            newVersion = infoLines[0].Trim();
            updateInfoURL = infoLines[1].Trim();
            updaterURL = infoLines[2].Trim();
            updateFiles = new System.Collections.Generic.List<string>();
            // Every line from index 3 on is one file URL. With six lines, three files are listed.
            for (int i = 3; i < infoLines.Length; i++) updateFiles.Add(infoLines[i].Trim());

            using HttpWebResponse infoResponse = (HttpWebResponse)((HttpWebRequest)WebRequest.Create(updateInfoURL)).GetResponse();
            reader = new StreamReader(infoResponse.GetResponseStream(), System.Text.Encoding.Default);
            updateInfo = reader.ReadToEnd();
            reader.Close();
            infoResponse.Close();
            // The release notes are cut to at most 7000 characters, because the whole text is
            // later shown in a message box and written to Info.txt.
            updateInfo = updateInfo.Substring(0, Math.Min(updateInfo.Length , 7000));
            
            // Cancellation is noticed only after both downloads have finished.
            if (worker.CancellationPending) e.Cancel = true;
        }

        /// <summary>
        /// Runs on the UI thread. It reports the check result, compares versions and, if the user
        /// agrees, starts the download worker.
        /// </summary>
        private void CheckForUpdateBW_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // While a file download is running, the buttons and progress bars are left in that
            // download's state.
            if (!fileDownloading)
            {
                ButtonsEnable(true);
                ProgressBarsMarquee(false);
            }

            if (e.Cancelled)
            {
                WriteMessageToLog("Check for update cancelled!", ErrorMsgColor);
                return;
            }
            else if (e.Error != null)
            {
                WriteMessageToLog("Check for update error!", ErrorMsgColor);
                WriteMessageToLog(e.Error.Message, ErrorMsgColor);
                return;
            }

            string verInProgram = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            verInProgram = verInProgram.Remove(verInProgram.LastIndexOf(".")); //remove last ".0"

            // Example: new "1.5" against ours "1.4.9": index 0 gives 1 and 1, index 1 gives 5 and
            // 4, the loop stops, and 5 > 4 means an update. "1.4" against "1.4.0" stays equal
            // through every index, so the program counts as current. A non-numeric part parses as
            // 0.
            int newNumber = 0, ourNumber = 0;
            string[] newParts = newVersion.Split('.'), ourParts = verInProgram.Split('.');
            // part by part, up to the first that differs; a missing part counts as 0
            for (int i = 0; newNumber == ourNumber && i < Math.Max(newParts.Length, ourParts.Length); i++)
            {
                int.TryParse(i < newParts.Length ? newParts[i] : "0", out newNumber);
                int.TryParse(i < ourParts.Length ? ourParts[i] : "0", out ourNumber);
            }
            

            // Only the first differing part decides, because the loop stops there. When every part
            // is equal, the numbers match, and the "up-to-date" branch runs.
            if (newNumber > ourNumber)
            {
                WriteMessageToLog("A new version (" + newVersion + ") is available!", SuccessMsgColor);
                // During a file download, a newer version is only logged, and the user is not
                // asked.
                if (!fileDownloading)
                {
                    if (MessageBox.Show(updateInfo + "\n\nDownload a new version?", "A new version (" + newVersion + ") is available!",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                    {
                        ButtonsEnable(false);
                        ProgressBarsMarquee(true);

                        WriteMessageToLog("Downloading a new version...", HeaderMsgColor);
                        DownloadNewVersionBW.RunWorkerAsync();
                    }
                    else
                    {
                        WriteMessageToLog("Update cancelled!", ErrorMsgColor);
                    }
                }                            
            }
            else WriteMessageToLog("Program is up-to-date!\nCurrent version (" + verInProgram + ") is recent!", SuccessMsgColor);
        }

        /// <summary>
        /// Downloads the updater and every listed file into the update directory, then saves the
        /// release notes there. Any exception ends the worker and is reported through `e.Error`.
        /// Cancellation is checked before the updater, before each file and before the notes, so a
        /// cancelled run may leave some files already written.
        /// </summary>
        private void DownloadNewVersionBW_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;

            // The directory is created on demand, so the writes below have a place to go.
            if (!Directory.Exists(Options.Instance.UpdateDirectory)) Directory.CreateDirectory(Options.Instance.UpdateDirectory);

            WriteMessageToLog("Downloading updater...", CommentMsgColor);
            WriteMessageToLog(updaterURL);

            if (worker.CancellationPending)
            {
                e.Cancel = true;
                return;
            }

            using HttpWebResponse response = (HttpWebResponse)((HttpWebRequest)WebRequest.Create(updaterURL)).GetResponse();
            StreamReader reader = new StreamReader(response.GetResponseStream(), System.Text.Encoding.Default);
            string text = reader.ReadToEnd();
            reader.Close();
            response.Close();
            // The updater is read as text and written with the same system default encoding it was
            // decoded with.
            File.WriteAllText(Options.Instance.UpdaterPath, text, System.Text.Encoding.Default);
            WriteMessageToLog("Done!", SuccessMsgColor);
            WriteMessageToLog("Downloading update files...", CommentMsgColor);
            {
                string fileName;
                // Files are fetched one after another, in descriptor order, and each is written
                // before the next request starts.
                for (int i = 0; i < updateFiles.Count; i++)
                {
                    if (worker.CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }

                    WriteMessageToLog("File [" + (i + 1) + "/" + updateFiles.Count + "]");
                    WriteMessageToLog(updateFiles[i]);

                    using HttpWebResponse fileResponse = (HttpWebResponse)((HttpWebRequest)WebRequest.Create(updateFiles[i])).GetResponse();
                    reader = new StreamReader(fileResponse.GetResponseStream(), System.Text.Encoding.Default);
                    text = reader.ReadToEnd();
                    reader.Close();
                    fileResponse.Close();

                    // The file name is everything after the last slash of the URL:
                    // ".../files/Main.dll" is saved as "Main.dll", and a later file with the same
                    // name overwrites it.
                    fileName = updateFiles[i].Substring(updateFiles[i].LastIndexOf("/") + 1);
                    File.WriteAllText(Options.Instance.UpdateDirectory + "\\" + fileName, text, System.Text.Encoding.Default);
                    WriteMessageToLog("Done!", SuccessMsgColor);
                }
            }

            if (worker.CancellationPending)
            {
                e.Cancel = true;
                return;
            }

            WriteMessageToLog("Saving update info...", CommentMsgColor);
            // The notes are written last, so Info.txt appears only after every file has downloaded
            // without error or cancellation.
            File.WriteAllText(Options.Instance.UpdateDirectory + "\\Info.txt", updateInfo, System.Text.Encoding.Default);
            WriteMessageToLog("Done!", SuccessMsgColor);
        }

        /// <summary>
        /// Unlike the check handler, this one always re-enables the UI, because the download starts
        /// only when no file download is running.
        /// </summary>
        private void DownloadNewVersionBW_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            ButtonsEnable(true);
            ProgressBarsMarquee(false);

            if (e.Cancelled)
            {
                WriteMessageToLog("Downloading cancelled!", ErrorMsgColor);
                return;
            }
            else if (e.Error != null)
            {
                WriteMessageToLog("Downloading of a new version error!", ErrorMsgColor);
                WriteMessageToLog(e.Error.Message, ErrorMsgColor);
                return;
            }

            WriteMessageToLog("Downloading of a new version (" + newVersion + ") completed!", SuccessMsgColor);

            // Choosing Yes sets `autoUpdate` before `Close()`. Close raises the closing events
            // synchronously, so anything that runs during closing already sees the flag.
            if (MessageBox.Show("Downloading of a new version (" + newVersion + ") completed!\n" +
                    "Begin automatic update (program will be restarted)?",
                    "Download completed!", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
            {
                autoUpdate = true;
                Close();
            }
            else
            {
                myMainWindow.autoUpdate = false;
                WriteMessageToLog("Update cancelled!", ErrorMsgColor);
            }
        }

        /// <summary>
        /// Checks each waiting item's path (column 1) on disk, colors existing files light coral
        /// and resets the others to white.
        /// </summary>
        private void CheckIfFilesExistMenuItem_Click(object sender, EventArgs e)
        {
            int existingCount = 0;
            // Only the first `WaitItemsCount` rows are examined. A row that throws, for example
            // one with no path column, is skipped and not counted.
            for (int i = 0; i < WaitItemsCount; i++)
            {
                try
                {
                    ListViewItem item = WaitLinksList.Items[i];
                    if (File.Exists(item.SubItems[1].Text))
                    {
                        item.BackColor = Color.LightCoral;
                        existingCount++;
                    }
                    else item.BackColor = Color.White;
                }
                catch { }
            }

            // The message count equals the number of rows colored in this pass.
            if (existingCount != 0)
            {
                WriteMessageToLog("Highlighted files (" + existingCount + ") already exist on disk!", ErrorMsgColor);
                MessageBox.Show("Highlighted files (" + existingCount + ") already exist on disk!", "Report", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                MessageBox.Show("No files exist on disk!", "Report", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Toggles the window the same way as the show/hide global hotkey.
        /// </summary>
        private void ShowHideTrayMenuItem_Click(object sender, EventArgs e)
        {
            if (!Visible)
            {
                Show();
                Activate();
            }
            else Hide();
        }

        /// <summary>
        /// Shows the plugin manager and reloads plugins when the dialog returns OK or when the
        /// manager flagged a reload while it was open.
        /// </summary>
        private void PluginManagerMenuItem_Click(object sender, EventArgs e)
        {
            // The flag is cleared first, so only a request made during this dialog triggers the
            // reload.
            PluginControl.Instance.NeedReloadPlugins = false;

            using (PluginManager pluginManager = new PluginManager())
                if (pluginManager.ShowDialog() == DialogResult.OK || PluginControl.Instance.NeedReloadPlugins) LoadPluginsToMemory();
        }

        /// <summary>
        /// Stores the padding as soon as it changes, without waiting for any dialog confirmation.
        /// </summary>
        private void ZeroPaddingBox_ValueChanged(object sender, EventArgs e)
        {
            Options.Instance.FNumberZeroPadding = (int)ZeroPaddingBox.Value;
        }

        /// <summary>
        /// Opens the donation page in the default browser. Any failure is ignored silently.
        /// </summary>
        private void DonateMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(@"http://imagesite.example/soft/iiidonate.php");
            }
            catch { }
        }

        /// <summary>
        /// Opens a new message in the default mail client. On failure, the address is shown so the
        /// user can write by hand.
        /// </summary>
        private void SupportMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(@"mailto:support@imagesite.example?subject=DRARETRO Support");
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message + "\nemail: support@imagesite.example", "Send email error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens the forum thread in the default browser. On failure, the URL is shown in the error
        /// message.
        /// </summary>
        private void HomeForumMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(@"http://imagesite.example/forum/showthread.php?t=10272");
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message + "\nURL: http://imagesite.example/forum/showthread.php?t=10272", "Open URL error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
