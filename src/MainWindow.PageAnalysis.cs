/*
 * Downloads a queued list of pages on a background worker, joins their HTML into one string, picks
 * a target folder, and then scans that string for link and preview pairs that plugins turn into
 * download entries. The download worker puts a fake href/src pair in front of each queued page,
 * carrying the page URL and its folder name, so the analysis worker can find page boundaries in
 * the joined text and switch folders. When the download finishes, the text goes either to the
 * multi-set worker or to the analysis worker, which gets a five-string argument array. Before the
 * analysis worker starts, a subfolder name is taken from the page title, and a dialog asks the
 * user when the options require it. The analysis completion handler moves the found items into the
 * wait list and may start preview downloads or size checks, and two helpers adjust the progress
 * bar maximum from any thread.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Windows.Forms;

namespace DRARETRO
{
	public partial class MainWindow : Form
	{
		/// <summary>
		/// Runs on the worker thread. For each queued pair of URL and folder name it downloads the
		/// page, may call a plugin's thanks link and follow multi-page links, and returns the
		/// joined HTML of all pages as the result. A failure on one page is logged and the loop
		/// moves on to the next page.
		/// </summary>
		private void PageDownloadBWorker_DoWork(object sender, DoWorkEventArgs e)
    {
      int pageNumber = 0;
      string pageUrl = "";
      string newFolderName = null;
      // Grows across all queued pages and becomes the worker result, so it stays empty only when
      // no page was fetched.
      string allPagesCode = "";
      string pageCode = "";
      // Shared by the main page and its follow-on pages; each response resets it from its own
      // charset.
      Encoding encoding = Encoding.Default;
      BackgroundWorker worker = sender as BackgroundWorker;
      CookieContainer cookieContainer = null;
      NetworkCredential networkCredential = null;
      // Each entry holds the URL at index 0, possibly URL-encoded, and the folder name at index 1.
      foreach (string[] page in this.pagesToDownload)
      {
        try
        {
          ++pageNumber;
          this.SetMainWindowHeader(this.appName + " - Downloading page... [" + pageNumber.ToString() + "/" + this.pagesToDownload.Count + "]");
          pageUrl = HttpUtility.UrlDecode(page[0]);
          newFolderName = page[1];
          // A fresh container for each queued page, holding only the stored cookies whose domain
          // text appears in the URL; the thanks and follow-on requests of the same page reuse it.
          cookieContainer = new CookieContainer();
          foreach (Cookie cookie in this.Cookies)
          {
            // A leading dot is dropped, so a cookie for ".example.com" matches any URL containing
            // "example.com"; the check is a plain substring test on the whole URL, not host
            // matching.
            string domain = cookie.Domain;
            if (domain.StartsWith("."))
              domain = domain.Substring(1);
            if (pageUrl.Contains(domain))
              cookieContainer.Add(cookie);
          }
          Plugin parsingPlugin = PluginControl.Instance.GetParsingPluginByURL(pageUrl);
          // Credentials are built only when the plugin has a non-empty login. They go with the
          // page and follow-on requests but not with the thanks request.
          networkCredential = parsingPlugin.ImgLnkLogin == "" ? null : new NetworkCredential(parsingPlugin.ImgLnkLogin, parsingPlugin.ImgLnkPassword);
          // Once cancellation is requested, every remaining page skips this block, so the loop
          // runs out quickly; the cancel flag itself is set further down.
          if (!worker.CancellationPending)
          {
            this.WriteMessageToLog("Downloading page [" + pageNumber.ToString() + "/" + this.pagesToDownload.Count + "]...", this.HeaderMsgColor);
            this.WriteMessageToLog("URL: " + pageUrl, this.CommentMsgColor);
            HttpWebRequest request = (HttpWebRequest) WebRequest.Create(pageUrl);
            request.UserAgent = Options.Instance.httpUserAgent;
            request.KeepAlive = false;
            request.CookieContainer = cookieContainer;
            request.Credentials = networkCredential;
            // HTTP/1.0 with keep-alive off asks the server to close the connection after each
            // response.
            request.ProtocolVersion = HttpVersion.Version10;
            using HttpWebResponse response = (HttpWebResponse) request.GetResponse();
            // Only a "utf-8" charset is read as UTF-8. Any other charset is read with the system
            // default code page. A null CharacterSet throws here, and the outer catch skips the
            // page; the response is closed on the way out.
            encoding = response.CharacterSet.ToLower() == "utf-8" ? Encoding.UTF8 : Encoding.Default;
            StreamReader reader = new StreamReader(response.GetResponseStream(), encoding);
            pageCode = reader.ReadToEnd();
            reader.Close();
            reader.Dispose();
            response.Close();
            // Entities are decoded before the page is stored, so later patterns see plain
            // characters.
            pageCode = HttpUtility.HtmlDecode(pageCode);
            allPagesCode = allPagesCode + "href=\"http://NEWNAME=" + pageUrl + "--" + newFolderName + "\"src=\"http://nedkartinki\" " + pageCode;
            this.WriteMessageToLog("Completed!", this.SuccessMsgColor);
            if (parsingPlugin.ThanksgivingRegEx != "")
            {
              try
              {
                this.WriteMessageToLog("Thanksgiving (plugin " + parsingPlugin.PluginName + ")...", this.HeaderMsgColor);
                // Matched against the decoded page, and the thanks link must be captured in a
                // group named "lnk".
                Regex regex = new Regex(parsingPlugin.ThanksgivingRegEx, RegexOptions.IgnoreCase | RegexOptions.Singleline);
                MatchCollection matches = regex.Matches(pageCode);
                if (matches.Count != 0)
                {
                  // The plugin index is 1-based and capped at the last match. Example: index 3
                  // with only 2 matches gives min(2, 1) = 1, which is the second match.
                  int matchIndex = Math.Min(parsingPlugin.ThanksgivingMatchIndex - 1, matches.Count - 1);
                  string thanksUrl = matches[matchIndex].Groups["lnk"].Value;
                  thanksUrl = HttpUtility.HtmlDecode(thanksUrl);
                  // Relative links are completed from the page URL, or from the plugin base URL
                  // when it is set.
                  thanksUrl = PluginControl.Instance.AddUrlPrefix(thanksUrl, pageUrl, parsingPlugin.ParsePageCodeBaseURL);
                  this.WriteMessageToLog("URL: " + thanksUrl, this.CommentMsgColor);
                  HttpWebRequest thanksRequest = (HttpWebRequest) WebRequest.Create(thanksUrl);
                  thanksRequest.UserAgent = Options.Instance.httpUserAgent;
                  thanksRequest.Referer = pageUrl;
                  thanksRequest.KeepAlive = false;
                  thanksRequest.CookieContainer = cookieContainer;
                  thanksRequest.ProtocolVersion = HttpVersion.Version10;
                  // Only sending the request matters here: the response body is never read and the
                  // response is closed at once. Errors in this step are logged and do not stop the
                  // page.
                  thanksRequest.GetResponse().Close();
                  this.WriteMessageToLog("Completed!", this.SuccessMsgColor);
                }
                else
                  this.WriteMessageToLog("Thanksgiving URL not found!", this.ErrorMsgColor);
              }
              catch (Exception ex)
              {
                this.WriteMessageToLog("Thnx error: " + ex.Message, this.ErrorMsgColor);
              }
            }
            // A non-empty template turns on the search for further pages of the same thread.
            if (parsingPlugin.MultiPageTemplate != "")
            {
              this.WriteMessageToLog("Searching for other pages of a multi-page thread (plugin " + parsingPlugin.PluginName + ")...", this.HeaderMsgColor);
              MatchCollection pageMatches = null;
              string nextPageUrl = "";
              string pattern = "";
              // Tries up to MultiPageMaxPages follow-on pages and stops at the first index whose
              // pattern finds nothing.
              for (int index = 0; index < parsingPlugin.MultiPageMaxPages; ++index)
              {
                // The page index goes into the template. Example: first index 2 and increment 1
                // give 2, 3 and 4 for loop indices 0, 1 and 2.
                pattern = parsingPlugin.MultiPageTemplate.Replace("{PINDEX}", (parsingPlugin.MultiPageFirstIndex + parsingPlugin.MultiPageIndexIncrement * index).ToString());
                Regex regex = new Regex(pattern, RegexOptions.IgnoreCase | RegexOptions.Singleline);
                // pageCode holds the page fetched most recently, so each pattern is searched in
                // the page just downloaded; if that fetch failed, the previous page is searched
                // again. Single quotes become double quotes, so templates only need to handle one
                // quote style.
                pageCode = HttpUtility.HtmlDecode(pageCode);
                pageCode = pageCode.Replace("'", "\"");
                pageMatches = regex.Matches(pageCode);
                if (pageMatches.Count > 0)
                {
                  this.SetMainWindowHeader(this.appName + " - Downloading page... [" + pageNumber.ToString() + "(" + (index + 1).ToString() + ")/" + this.pagesToDownload.Count + "]");
                  // The whole match, not a group, is taken as the next page link, and only the
                  // first match is used.
                  nextPageUrl = pageMatches[0].Value;
                  nextPageUrl = HttpUtility.UrlDecode(nextPageUrl);
                  // Escaped slashes, as found inside script strings, are turned back into plain
                  // slashes.
                  nextPageUrl = nextPageUrl.Replace("\\/", "/");
                  nextPageUrl = PluginControl.Instance.AddUrlPrefix(nextPageUrl, pageUrl, parsingPlugin.ParsePageCodeBaseURL);
                  this.WriteMessageToLog(nextPageUrl, this.CommentMsgColor);
                  try
                  {
                    HttpWebRequest nextPageRequest = (HttpWebRequest) WebRequest.Create(nextPageUrl);
                    nextPageRequest.UserAgent = Options.Instance.httpUserAgent;
                    nextPageRequest.KeepAlive = false;
                    nextPageRequest.CookieContainer = cookieContainer;
                    nextPageRequest.Credentials = networkCredential;
                    nextPageRequest.ProtocolVersion = HttpVersion.Version10;
                    using HttpWebResponse nextPageResponse = (HttpWebResponse) nextPageRequest.GetResponse();
                    // Same charset rule as the main page: a "utf-8" charset gives UTF-8, and
                    // anything else gives the system default.
                    encoding = nextPageResponse.CharacterSet.ToLower() == "utf-8" ? Encoding.UTF8 : Encoding.Default;
                    StreamReader nextPageReader = new StreamReader(nextPageResponse.GetResponseStream(), encoding);
                    pageCode = nextPageReader.ReadToEnd();
                    nextPageReader.Close();
                    nextPageReader.Dispose();
                    nextPageResponse.Close();
                    pageCode = HttpUtility.HtmlDecode(pageCode);
                    // Appended without a marker, so its links keep the folder of the page that
                    // started the thread.
                    allPagesCode = allPagesCode + pageCode;
                    this.WriteMessageToLog("Completed!", this.SuccessMsgColor);
                  }
                  catch (Exception ex)
                  {
                    // A failed follow-on page is only logged, and the loop goes on to the next
                    // index rather than stopping.
                    this.WriteMessageToLog("Error: " + ex.Message + "\nURL: " + nextPageUrl, this.ErrorMsgColor);
                  }
                }
                else
                {
                  this.WriteMessageToLog("Regular expression \"" + pattern + "\" returned no matches!", this.ErrorMsgColor);
                  break;
                }
              }
            }
          }
          // Marks the run as cancelled; the completion handler then ignores the collected text.
          if (worker.CancellationPending)
            e.Cancel = true;
        }
        catch (Exception ex)
        {
          // Text gathered before the failure stays in the result, including this page's own HTML
          // if it was already appended.
          this.WriteMessageToLog("Page downloading error!\nURL: " + pageUrl + "\nError: " + ex.Message + "\n", this.ErrorMsgColor);
        }
      }
      this.SetMainWindowHeader(this.appName);
      // An empty string when nothing was fetched, which the completion handler reports as nothing
      // to analyse.
      e.Result = allPagesCode;
    }
		
		/// <summary>
		/// Runs on the UI thread after the download worker. Cancellation or an error resets the
		/// form. Otherwise the joined HTML goes to the multi-set worker or, once a subfolder name
		/// is chosen, to the analysis worker.
		/// </summary>
		private void PageDownloadBWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      if (e.Cancelled)
      {
        this.SetDefaultValues();
        this.WriteMessageToLog("Page downloading cancelled!\n", this.ErrorMsgColor);
      }
      else if (e.Error != null)
      {
        this.SetDefaultValues();
        this.WriteMessageToLog("Page downloading error!\nError: " + e.Error.Message, this.ErrorMsgColor);
      }
      else
      {
        try
        {
          // Any exception in this branch resets the form and is shown in a message box.
          string pageCode = e.Result.ToString();
          if (pageCode.Length == 0)
          {
            this.SetDefaultValues();
            this.WriteMessageToLog("Nothing to analyse!", this.ErrorMsgColor);
          }
          else
          {
            // With a null sender the text is searched for a "SourceURL:" line, and the trimmed URL
            // after it replaces the address box text.
            if (sender == null)
            {
              Match match = Regex.Match(pageCode, "SourceURL:(http.+)", RegexOptions.IgnoreCase);
              if (match.Captures.Count != 0)
                this.AddressBox.Text = match.Groups[1].ToString().Trim();
            }
            if (this.pageIsMultiSet)
            {
              this.Text = this.appName + " - Analysing multithread page...";
              // The multi-set worker gets the HTML and the current address as a two-string array.
              this.MultiSetAnalyseBW.RunWorkerAsync(new string[2]{ pageCode, this.AddressBox.Text });
            }
            else
            {
              // The decoded copy serves only to find the title; the analysis worker receives the
              // undecoded pageCode.
              string translitStr = HttpUtility.HtmlDecode(pageCode);
              try
              {
                // Entity names that are still present after HtmlDecode are mapped to Cyrillic
                // letters, so the folder name is readable.
                this.TranslitToRussian(ref translitStr);
                this.WriteMessageToLog("Searching for subfolder name...", this.HeaderMsgColor);
                // By default the first <title> match is used, capped at 150 characters. A plugin
                // with a title pattern supplies its own pattern, index and cap. Any pattern must
                // name its group "ptl".
                Regex regex = new Regex("<title>(?<ptl>.+?)</title>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                int titleMatchIndex = 1;
                int titleMaxLength = 150;
                Plugin parsingPlugin = PluginControl.Instance.GetParsingPluginByURL(this.AddressBox.Text);
                if (parsingPlugin.PostTitleRegEx != "")
                {
                  regex = new Regex(parsingPlugin.PostTitleRegEx, RegexOptions.IgnoreCase | RegexOptions.Singleline);
                  titleMatchIndex = parsingPlugin.PostTitleMatchIndex;
                  titleMaxLength = parsingPlugin.PostTitleMaxLength;
                  this.WriteMessageToLog("Using user-defined regular expression (plugin " + parsingPlugin.PluginName + ")", this.HeaderMsgColor);
                }
                else
                  this.WriteMessageToLog("Using default regular expression", this.HeaderMsgColor);
                this.WriteMessageToLog(regex.ToString(), this.CommentMsgColor);
                MatchCollection matches = regex.Matches(translitStr);
                if (matches.Count != 0)
                {
                  // A 1-based index capped at the last match, as in the thanks step.
                  int index = Math.Min(titleMatchIndex - 1, matches.Count - 1);
                  translitStr = matches[index].Groups["ptl"].Value.Trim();
                  this.WriteMessageToLog("Subfolder name found:", this.SuccessMsgColor);
                  this.WriteMessageToLog(translitStr, this.CommentMsgColor);
                }
                else
                {
                  translitStr = "";
                  this.WriteMessageToLog("Regular expression returned no matches!", this.ErrorMsgColor);
                }
                // Example: a 200-character title with a cap of 150 is cut to its first 150
                // characters and trimmed again.
                if (translitStr.Length > titleMaxLength)
                  translitStr = translitStr.Remove(titleMaxLength).Trim();
              }
              catch
              {
                // Any failure in this block, such as an invalid plugin pattern, leaves the name
                // empty, and an empty name later forces the dialog path.
                translitStr = "";
              }
              string subFolderName = PluginControl.Instance.ValidateFileName(translitStr);
              string subPath = "";
              // The dialog is skipped only when forum-link mode and the specify-subfolder option
              // are both off and a folder name was found.
              if (!Options.Instance.GetForumLinks && !Options.Instance.SpecifySubfolder && subFolderName != "")
              {
                // The argument order is fixed, because the analysis worker reads it by index:
                // HTML, target folder, file name pattern, starting number, source URL.
                string[] analyseArgs = new string[5]
                {
                  pageCode,
                  this.DefaultFolderBox.Text + "\\" + subFolderName,
                  this.DefaultFileNameBox.Text,
                  this.StartingNumberBox.Value.ToString(),
                  this.AddressBox.Text
                };
                this.Text = this.appName + " - Analysing page...";
                this.AnalyseBWorker.RunWorkerAsync(analyseArgs);
              }
              else
              {
                using (SpecifyNameDialog specifyNameDialog = new SpecifyNameDialog())
                {
                  // In forum-link mode the dialog shrinks to a single name field, and the file
                  // name, numbering and category controls are hidden.
                  if (Options.Instance.GetForumLinks)
                  {
                    specifyNameDialog.Text = "Specify set name:";
                    specifyNameDialog.StartingNumberBox.Visible = false;
                    specifyNameDialog.StartingNumberLabel.Visible = false;
                    specifyNameDialog.FileNameLabel.Visible = false;
                    specifyNameDialog.FileNamePanel.Visible = false;
                    specifyNameDialog.CategoryLabel.Visible = false;
                    specifyNameDialog.CategoryPanel.Visible = false;
                    specifyNameDialog.RefreshButton.Visible = false;
                    specifyNameDialog.SubdirForEachPostBox.Visible = false;
                    specifyNameDialog.Height = 95;
                  }
                  else
                  {
                    specifyNameDialog.StartingNumberBox.Value = this.StartingNumberBox.Value;
                    specifyNameDialog.FilenameBox.Text = this.DefaultFileNameBox.Text;
                    specifyNameDialog.SubDirNameBox.Text = subFolderName;
                    // The dialog gets copies of the known file names and category keys to choose
                    // from.
                    foreach (string fileName in this.DefaultFileNameBox.Items)
                      specifyNameDialog.FilenameBox.Items.Add(fileName);
                    foreach (object key in this.CategoriesTable.Keys)
                      specifyNameDialog.CategoryBox.Items.Add(key);
                  }
                  // Cancelling the dialog resets the form, and no analysis starts.
                  if (specifyNameDialog.ShowDialog() == DialogResult.OK)
                  {
                    // The folder path is built as the root, then the mapped category value, then
                    // the typed subfolder, and either part may be missing. Example: a category
                    // mapped to "Nature" and the subfolder "Birds" give "\Nature\Birds".
                    if (specifyNameDialog.CategoryBox.Text != "" && this.CategoriesTable.ContainsKey(specifyNameDialog.CategoryBox.Text))
                      subPath = "\\" + this.CategoriesTable[specifyNameDialog.CategoryBox.Text];
                    if (specifyNameDialog.SubDirNameBox.Text != "")
                      subPath = subPath + "\\" + specifyNameDialog.SubDirNameBox.Text;
                    if (specifyNameDialog.FilenameBox.Text != "")
                      this.DefaultFileNameBox.Text = specifyNameDialog.FilenameBox.Text;
                    // The starting number is taken from the dialog only while the main box is
                    // enabled.
                    if (this.StartingNumberBox.Enabled)
                      this.StartingNumberBox.Value = specifyNameDialog.StartingNumberBox.Value;
                    // Names added in the dialog are merged into the main list without creating
                    // duplicates, and a typed name that is not yet listed is added below.
                    foreach (string fileName in specifyNameDialog.FilenameBox.Items)
                    {
                      if (!this.DefaultFileNameBox.Items.Contains(fileName))
                        this.DefaultFileNameBox.Items.Add(fileName);
                    }
                    if (!this.DefaultFileNameBox.Items.Contains(specifyNameDialog.FilenameBox.Text))
                    {
                      this.DefaultFileNameBox.Items.Add(specifyNameDialog.FilenameBox.Text);
                      this.WaitLinksList.Focus();
                    }
                    // Same argument layout as the direct path, but the folder comes from the
                    // dialog choices.
                    string[] analyseArgs = new string[5]
                    {
                      pageCode,
                      this.DefaultFolderBox.Text + subPath,
                      this.DefaultFileNameBox.Text,
                      this.StartingNumberBox.Value.ToString(),
                      this.AddressBox.Text
                    };
                    this.Text = this.appName + " - Analysing page...";
                    this.AnalyseBWorker.RunWorkerAsync(analyseArgs);
                  }
                  else
                    this.SetDefaultValues();
                }
              }
            }
          }
        }
        catch (Exception ex)
        {
          this.SetDefaultValues();
          MessageBox.Show(ex.Message, "Page downloading completed error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
      }
    }
		
		/// <summary>
		/// Replaces HTML entity names for Cyrillic letters, and the numero sign, with the
		/// characters themselves, and writes the result back through the ref parameter.
		/// String.Replace is case-sensitive, so each entity only matches in its own letter case.
		/// </summary>
		private void TranslitToRussian(ref string translitStr)
    {
      translitStr = translitStr.Replace("&Jcy;", "Й");
      translitStr = translitStr.Replace("&TScy;", "Ц");
      translitStr = translitStr.Replace("&Ucy;", "У");
      translitStr = translitStr.Replace("&Kcy;", "К");
      translitStr = translitStr.Replace("&IEcy;", "Е");
      translitStr = translitStr.Replace("&IOcy;", "Ё");
      translitStr = translitStr.Replace("&Ncy;", "Н");
      translitStr = translitStr.Replace("&Gcy;", "Г");
      translitStr = translitStr.Replace("&SHcy;", "Ш");
      translitStr = translitStr.Replace("&SHCHcy;", "Щ");
      translitStr = translitStr.Replace("&Zcy;", "З");
      translitStr = translitStr.Replace("&KHcy;", "Х");
      translitStr = translitStr.Replace("&HARDcy;", "Ъ");
      translitStr = translitStr.Replace("&Fcy;", "Ф");
      translitStr = translitStr.Replace("&Ycy;", "Ы");
      translitStr = translitStr.Replace("&Vcy;", "В");
      translitStr = translitStr.Replace("&Acy;", "А");
      translitStr = translitStr.Replace("&Pcy;", "П");
      translitStr = translitStr.Replace("&Rcy;", "Р");
      translitStr = translitStr.Replace("&Ocy;", "О");
      translitStr = translitStr.Replace("&Lcy;", "Л");
      translitStr = translitStr.Replace("&Dcy;", "Д");
      translitStr = translitStr.Replace("&ZHcy;", "Ж");
      translitStr = translitStr.Replace("&Ecy;", "Э");
      translitStr = translitStr.Replace("&YAcy;", "Я");
      translitStr = translitStr.Replace("&CHcy;", "Ч");
      translitStr = translitStr.Replace("&Scy;", "С");
      translitStr = translitStr.Replace("&Mcy;", "М");
      translitStr = translitStr.Replace("&Icy;", "И");
      translitStr = translitStr.Replace("&Tcy;", "Т");
      translitStr = translitStr.Replace("&SOFTcy;", "Ь");
      translitStr = translitStr.Replace("&Bcy;", "Б");
      translitStr = translitStr.Replace("&YUcy;", "Ю");
      translitStr = translitStr.Replace("&jcy;", "й");
      translitStr = translitStr.Replace("&tscy;", "ц");
      translitStr = translitStr.Replace("&ucy;", "у");
      translitStr = translitStr.Replace("&kcy;", "к");
      translitStr = translitStr.Replace("&iecy;", "е");
      translitStr = translitStr.Replace("&iocy;", "ё");
      translitStr = translitStr.Replace("&ncy;", "н");
      translitStr = translitStr.Replace("&gcy;", "г");
      translitStr = translitStr.Replace("&shcy;", "ш");
      translitStr = translitStr.Replace("&shchcy;", "щ");
      translitStr = translitStr.Replace("&zcy;", "з");
      translitStr = translitStr.Replace("&khcy;", "х");
      translitStr = translitStr.Replace("&hardcy;", "ъ");
      translitStr = translitStr.Replace("&fcy;", "ф");
      translitStr = translitStr.Replace("&ycy;", "ы");
      translitStr = translitStr.Replace("&vcy;", "в");
      translitStr = translitStr.Replace("&acy;", "а");
      translitStr = translitStr.Replace("&pcy;", "п");
      translitStr = translitStr.Replace("&rcy;", "р");
      translitStr = translitStr.Replace("&ocy;", "о");
      translitStr = translitStr.Replace("&lcy;", "л");
      translitStr = translitStr.Replace("&dcy;", "д");
      translitStr = translitStr.Replace("&zhcy;", "ж");
      translitStr = translitStr.Replace("&ecy;", "э");
      translitStr = translitStr.Replace("&yacy;", "я");
      translitStr = translitStr.Replace("&chcy;", "ч");
      translitStr = translitStr.Replace("&scy;", "с");
      translitStr = translitStr.Replace("&mcy;", "м");
      translitStr = translitStr.Replace("&icy;", "и");
      translitStr = translitStr.Replace("&tcy;", "т");
      translitStr = translitStr.Replace("&softcy;", "ь");
      translitStr = translitStr.Replace("&bcy;", "б");
      translitStr = translitStr.Replace("&yucy;", "ю");
      translitStr = translitStr.Replace("&numero;", "№");
    }

		
		/// <summary>
		/// Runs on a worker thread and returns the new list items as its result. It matches
		/// link/preview pairs in the joined HTML and treats the marker pairs as folder switches.
		/// Every other pair goes through the first plugin whose conditions pass. A failing plugin
		/// operation is rethrown with its context, so the worker ends with an error.
		/// </summary>
		private void AnalyseBWorker_DoWork(object sender, DoWorkEventArgs e)
    {
      BackgroundWorker worker = sender as BackgroundWorker;
      List<ListViewItem> foundLinks = new List<ListViewItem>();
      string[] analyseArgs = (string[]) e.Argument;
      string pageCode = analyseArgs[0];
      // Decoding the text and turning single quotes into double quotes means the default pattern
      // only has to handle double-quoted attributes.
      pageCode = HttpUtility.HtmlDecode(pageCode).Replace("'", "\"");
      string rootFolderName = analyseArgs[1];
      string currentFolderName = rootFolderName;
      string startingFilename = analyseArgs[2];
      // The first file number; each named file uses this value plus fileNumberOffset.
      int newFileNameNumber = int.Parse(analyseArgs[3]);
      string from = analyseArgs[4];
      string setName = "Unknown";
      int postNumber = 1;
      // In forum-link mode the set name is the last segment of the root folder, with trailing
      // backslashes removed. Example: "D:\Pics\Cats\" gives "Cats", and a root made only of
      // backslashes gives "Unknown".
      if (Options.Instance.GetForumLinks && rootFolderName != null)
      {
        setName = rootFolderName;
        while (setName.EndsWith("\\"))
          setName = setName.Remove(setName.Length - 1);
        if (setName.Contains("\\"))
          setName = setName.Substring(setName.LastIndexOf("\\") + 1);
        if (setName == "")
          setName = "Unknown";
      }
      // processedCount counts the matches that reached link handling and feeds the progress
      // header; fileNumberOffset counts the files named so far in the current folder.
      int processedCount = 0;
      int fileNumberOffset = 0;
      this.WriteMessageToLog("Parsing page: " + from, this.HeaderMsgColor);
      // The plugin is chosen by the address passed in, even after a page marker changes the source
      // URL further down.
      Plugin parsingPlugin = PluginControl.Instance.GetParsingPluginByURL(from);
      string baseUrl = "";
      if (parsingPlugin.ParsePageCodeBaseURL != "")
      {
        baseUrl = parsingPlugin.ParsePageCodeBaseURL;
        this.WriteMessageToLog("Using user-defined base URL (plugin " + parsingPlugin.PluginName + ")", this.HeaderMsgColor);
        this.WriteMessageToLog(baseUrl, this.CommentMsgColor);
      }
      // With one subfolder per post, the plugin delimiter and every "postcount=" are replaced by a
      // marker href/src pair, and the analyser turns each marker into a new "Post #n" folder.
      if (Options.Instance.SubdirForEachPost)
      {
        if (parsingPlugin.PostDelimiter != "")
        {
          pageCode = pageCode.Replace(parsingPlugin.PostDelimiter, " \"href=\"http://POSTCOUNT\"src=\"http://nedkartinki\" ");
          this.WriteMessageToLog("Using user-defined post delimiter (plugin " + parsingPlugin.PluginName + ")", this.HeaderMsgColor);
          this.WriteMessageToLog(parsingPlugin.PostDelimiter, this.CommentMsgColor);
        }
        pageCode = pageCode.Replace("postcount=", " \"href=\"http://POSTCOUNT\"src=\"http://nedkartinki\" ");
      }
      // The default pattern captures an href value into "lnk", either quoted or up to whitespace,
      // then lazily skips ahead to the next src, href or /html. If that next token is src, its
      // value goes into "prv"; without a following src the "prv" group is empty.
      Regex regex = new Regex("href\\s*=\\s*(?:\"\\s*(?<lnk>[^\"]+?)\\s*\"|(?<lnk>\\S+)).*?(?=src|href|/html)(?(src)(?:src\\s*=\\s*(?:\"\\s*(?<prv>[^\"]+?)\\s*\"|(?<prv>\\S+))))", RegexOptions.IgnoreCase | RegexOptions.Singleline);
      // An invalid plugin pattern is only logged, and the default pattern stays in use.
      if (parsingPlugin.ParsePageCodeRegEx != "")
      {
        try
        {
          regex = new Regex(parsingPlugin.ParsePageCodeRegEx, RegexOptions.IgnoreCase | RegexOptions.Singleline);
          this.WriteMessageToLog("Using user-defined regular expression (plugin " + parsingPlugin.PluginName + ")", this.HeaderMsgColor);
        }
        catch (Exception ex)
        {
          this.WriteMessageToLog("Regular expression is invalid!\n" + ex.Message, this.ErrorMsgColor);
        }
      }
      else
        this.WriteMessageToLog("Using default regular expression", this.HeaderMsgColor);
      this.WriteMessageToLog(regex.ToString(), this.CommentMsgColor);
      MatchCollection matches = regex.Matches(pageCode);
      string imageLink = "";
      string previewLink = "";
      int count = matches.Count;
      if (count > 0)
        this.WriteMessageToLog("Pairs matched: " + count + "\n", this.SuccessMsgColor);
      else
        this.WriteMessageToLog("Regular expression returned no matches!\n", this.ErrorMsgColor);
      foreach (Match match in matches)
      {
        // Cancellation only stops the scan, and the links found so far are still returned.
        if (worker.CancellationPending)
          break;
        if (parsingPlugin.ImageLinkTemplate != "")
        {
          imageLink = parsingPlugin.ImageLinkTemplate;
          for (int index = 1; index < match.Groups.Count; ++index)
            imageLink = imageLink.Replace("{RXG" + index + "}", match.Groups[index].Value);
        }
        else
          imageLink = match.Groups["lnk"].Value;
        if (parsingPlugin.PreviewLinkTemplate != "")
        {
          previewLink = parsingPlugin.PreviewLinkTemplate;
          for (int index = 1; index < match.Groups.Count; ++index)
            previewLink = previewLink.Replace("{RXG" + index + "}", match.Groups[index].Value);
        }
        else
          previewLink = match.Groups["prv"].Value;
        if (imageLink != null && previewLink != null)
        {
          // Both links are decoded and then made absolute against the source URL, or against the
          // plugin base URL when one is set.
          imageLink = PluginControl.Instance.decodeUrl(imageLink);
          imageLink = HttpUtility.UrlDecode(imageLink);
          imageLink = PluginControl.Instance.AddUrlPrefix(imageLink, from, baseUrl);
          previewLink = PluginControl.Instance.decodeUrl(previewLink);
          previewLink = HttpUtility.UrlDecode(previewLink);
          previewLink = PluginControl.Instance.AddUrlPrefix(previewLink, from, baseUrl);
          // A page marker from the download worker: switch to the folder for that page and restart
          // post and file numbering.
          if (imageLink.StartsWith("http://NEWNAME="))
          {
            imageLink = imageLink.Replace("http://NEWNAME=", "");
            // The name follows the last "--", so a URL holding "--" stays whole.
            int nameStart = imageLink.LastIndexOf("--");
            // If no name follows the "--", the folder and source URL keep their previous values.
            if (nameStart > 0 && nameStart + 2 < imageLink.Length)
            {
              setName = imageLink.Substring(nameStart + 2);
              currentFolderName = rootFolderName + "\\" + setName;
              // The URL part becomes the source URL that the plugins receive for the links that
              // follow.
              from = imageLink.Remove(nameStart);
            }
            postNumber = 1;
            fileNumberOffset = 0;
          }
          else if (imageLink == "http://POSTCOUNT")
          {
            // A post marker: the following links go to "Post #1", "Post #2" and so on directly
            // under the root folder.
            currentFolderName = rootFolderName + "\\Post #" + postNumber;
            ++postNumber;
            fileNumberOffset = 0;
          }
          else
          {
            // Plugin variables are reset and then seeded with the source, preview and image links
            // before conditions are checked, so each pair starts from a clean state.
            PluginControl.Instance.setDefaultParamsValues();
            PluginControl.Instance.setInitialParamsValues(from, previewLink, imageLink);
            // Only the first plugin whose conditions pass handles the pair, because the break
            // below ends the search.
            foreach (Plugin plugin in PluginControl.Instance.pluginsCollection)
            {
              if (PluginControl.Instance.checkPluginConditions(plugin))
              {
                // Forum-link mode builds a BBCode image tag instead of a download entry, with the
                // set name in the second column. No plugin operations run, and duplicates are not
                // filtered.
                if (Options.Instance.GetForumLinks)
                {
                  ListViewItem item = new ListViewItem(new string[7]
                  {
                    "[URL=" + imageLink + "][IMG]" + previewLink + "[/IMG][/URL]",
                    setName,
                    previewLink,
                    "",
                    "New",
                    "",
                    ""
                  });
                  item.Checked = true;
                  foundLinks.Add(item);
                }
                else
                {
                  // Operations run in list order against the shared plugin variables. Index 1
                  // holds the operation name, index 0 is the text used in error messages, and
                  // later entries are arguments. Names the switch does not list are ignored.
                  foreach (string[] operation in plugin.OperationsList)
                  {
                    string operationName = operation[1];
                    try
                    {
                      switch (operationName)
                      {
                        case "Assignment(var)":
                          PluginControl.Instance.myAssignVariable(operation[2], operation[3]);
                          break;
                        case "Assignment(val)":
                          PluginControl.Instance.myAssignValue(operation[2], operation[3]);
                          break;
                        case "Index of":
                          PluginControl.Instance.myIndexOf(operation[2], operation[3], operation[4]);
                          break;
                        case "Substring":
                          PluginControl.Instance.mySubstring(operation[2], operation[3], operation[4]);
                          break;
                        case "Remove":
                          PluginControl.Instance.myRemove(operation[2], operation[3], operation[4]);
                          break;
                        case "Replace":
                          PluginControl.Instance.myReplace(operation[2], operation[3], operation[4], operation[5]);
                          break;
                        case "Insert":
                          PluginControl.Instance.myInsert(operation[2], operation[3], operation[4], operation[5]);
                          break;
                        case "Addition":
                          PluginControl.Instance.myAddition(operation[2], operation[3], operation[4]);
                          break;
                        case "Subtraction":
                          PluginControl.Instance.mySubtraction(operation[2], operation[3], operation[4]);
                          break;
                      }
                    }
                    catch (Exception ex)
                    {
                      // The rethrown message carries the plugin, the operation and a dump of every
                      // variable, and it reaches the completion handler as the worker error.
                      string message = "Plugin: " + plugin.PluginName + "\n";
                      message = message + "Operation: " + operation[0] + "\n";
                      message = message + "Variables:\n";
                      message = message + PluginControl.Instance.getCurParamsValues() + "\n";
                      message = message + "Exception: " + ex.Message;
                      throw new Exception(message);
                    }
                  }
                  // The operations leave their results in the "imageLink" and "previewLink"
                  // variables, which are read back here and decoded.
                  imageLink = PluginControl.Instance.getParamValue("imageLink");
                  imageLink = PluginControl.Instance.decodeUrl(imageLink);
                  previewLink = PluginControl.Instance.getParamValue("previewLink");
                  previewLink = PluginControl.Instance.decodeUrl(previewLink);
                  // Every non-empty anonymizer string found in the image link is cut out of it.
                  if (Options.Instance.RemoveAnonymizers)
                  {
                    foreach (string anonymizer in Options.Instance.Anonymizers)
                    {
                      if (anonymizer != "" && imageLink.Contains(anonymizer))
                        imageLink = imageLink.Replace(anonymizer, "");
                    }
                  }
                  // An image link that is already in the list is skipped. Columns: link, full
                  // target path, preview, an empty field, status "New", the plugin name in lower
                  // case, and a file-name form of the preview link.
                  if (imageLink != null && !foundLinks.Exists(found => found.Text == imageLink))
                  {
                    ListViewItem item = new ListViewItem(new string[7]
                    {
                      imageLink,
                      currentFolderName + this.NewFileName(startingFilename, newFileNameNumber + fileNumberOffset, rootFolderName),
                      previewLink,
                      "",
                      "New",
                      plugin.PluginName.ToLower(),
                      PluginControl.Instance.ValidateFileName(previewLink)
                    });
                    item.Checked = true;
                    foundLinks.Add(item);
                  }
                  else
                  {
                    // Cancels the increment below, so a skipped link uses no file number. Example:
                    // starting at 1 with links A, A, B, link A gets 1, the copy is dropped, and B
                    // gets 2.
                    --fileNumberOffset;
                  }
                }
                // Counted for every handled pair in forum-link mode too, though there the offset
                // names no files.
                ++fileNumberOffset;
                break;
              }
            }
          }
          ++processedCount;
        }
        // The header counts against all matches, markers included.
        this.SetMainWindowHeader(this.appName + " - Analysing page... [" + processedCount + "/" + count + "]");
      }
      e.Result = foundLinks;
    }
		
		/// <summary>
		/// Runs on the UI thread. On success it adds the found items to the wait list, advances the
		/// starting number and saves recent links. Unless files are already downloading, it then
		/// starts the preview download or the size checks. On error it shows the message.
		/// </summary>
		private void AnalyseBWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      // The form is reset first, whatever the outcome.
      this.SetDefaultValues();
      if (e.Error == null)
      {
        this.JustFoundLinks = e.Result as List<ListViewItem>;
        int count = this.JustFoundLinks.Count;
        if (count == 0)
        {
          this.Text = this.appName + " - no links found";
        }
        else
        {
          this.TrayIcon.ShowBalloonTip(600000, "Please wait", "Adding links...", ToolTipIcon.Warning);
          ListViewItem[] items = new ListViewItem[count];
          this.JustFoundLinks.CopyTo(items);
          // The wait list and its counter change together under the shared lock, so other code
          // holding the same lock sees them in step.
          lock (lockObject)
          {
            this.WaitLinksList.Items.AddRange(items);
            this.WaitItemsCount += count;
          }
          this.TrayIcon.ShowBalloonTip(1000, "Report", "Adding links - done!", ToolTipIcon.Info);
          this.Text = this.appName + " - " + count.ToString() + " link" + this.getEnding(count) + " found";
          this.MainTabControl.TabPages[0].Text = "Wait - " + this.WaitItemsCount.ToString();
          // Advancing by the found count lets the next analysis continue the numbering. Example:
          // 10 becomes 14 after 4 links.
          if (this.StartingNumberBox.Enabled)
            this.StartingNumberBox.Value = this.StartingNumberBox.Value + count;
          if (this.AgentActive)
            Agent.myAgent.AgentCurrent.Text = "C: " + count.ToString();
          this.SaveRecentLinks(Options.Instance.ProgramDirectory + "\\RecentLinks.xml");
          // Follow-up work starts only when no file download is running, and previews take
          // priority over size checks.
          if (!this.fileDownloading)
          {
            if (this.DownloadPreviewsCheckBox.Checked)
            {
              ListViewItem[] itemsToDownload = new ListViewItem[this.JustFoundLinks.Count];
              this.JustFoundLinks.CopyTo(itemsToDownload);
              this.StartPreviewDownload(itemsToDownload);
            }
            else
            {
              if (!this.GetFileSizeCheckBox.Checked)
                return;
              this.AutoGetFileSize();
            }
          }
        }
      }
      else
      {
        MessageBox.Show(e.Error.Message, "Analyse error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
      }
    }
		
		/// <summary>
		/// Can be called from any thread: off the UI thread it calls itself again through Invoke
		/// and waits. Each call raises the maximum by one and copies it to the agent window when
		/// that window is active.
		/// </summary>
		private void AddProgressMaximum()
    {
      if (this.ProgressBar.InvokeRequired)
      {
        this.Invoke(new MethodInvoker(this.AddProgressMaximum));
      }
      else
      {
        this.ProgressBar.Maximum++;
        if (!this.AgentActive)
          return;
        Agent.myAgent.AgentProgressBar.Maximum = this.ProgressBar.Maximum;
        Agent.myAgent.AgentTotal.Text = "T: " + Agent.myAgent.AgentProgressBar.Maximum.ToString();
      }
    }
		
		/// <summary>
		/// Uses the same thread handling as AddProgressMaximum. A call at zero does nothing, so
		/// this method never takes the maximum below zero.
		/// </summary>
		private void SubtractProgressMaximum()
    {
      if (this.ProgressBar.InvokeRequired)
      {
        this.Invoke(new MethodInvoker(this.SubtractProgressMaximum));
      }
      else
      {
        if (this.ProgressBar.Maximum <= 0)
          return;
        this.ProgressBar.Maximum--;
        if (!this.AgentActive)
          return;
        Agent.myAgent.AgentProgressBar.Maximum = this.ProgressBar.Maximum;
        Agent.myAgent.AgentTotal.Text = "T: " + Agent.myAgent.AgentProgressBar.Maximum.ToString();
      }
    }
		
	}
}
