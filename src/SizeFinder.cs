/*
 * Finds a file's size by following its plugin's chain of redirect rules to a final link, then
 * optionally requesting that link for its Content-Length. Each rule sends one HTTP request to the
 * current link and matches a regex against the response text. The match yields the next link and
 * values for named parameters. Those values are kept in paramsHT and filled into later rules' POST
 * bodies and override links by replaceParametersValues. GetSize runs on the caller's thread with
 * the same retry, pause and cancel-flag loop as the preview downloader, raising ReportRetry before
 * each retry and DownloadCompleted once at the end.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using System.Data;
using System.Collections;
using System.Windows.Forms;
using System.Web;

namespace DRARETRO
{
    public class SizeFinder
    {
        ListViewItem listItem;
        public event delDownloadCompleted DownloadCompleted;
        public event delReportRetry ReportRetry;

        string State;
        string Result;
        public bool IsStarted = false;
        bool CancellationPending = false;
        int RetryAttempt = 0;
        string fullFileName;
        /// <summary>
        /// Keys are brace-wrapped upper-case names such as "{LOGIN}". Entries persist across rules
        /// and attempts, so a value found by one rule can be used by any later rule.
        /// </summary>
        Hashtable paramsHT = new Hashtable();

        public SizeFinder(ListViewItem item)
        {
            listItem = item;
        }
        public ListViewItem DownloadItem
        {
            get { return listItem; }
        }
        public string downloadState
        {
            get { return State; }
        }
        public string downloadResult
        {
            get { return Result; }
        }
        public int retryAttempt
        {
            get { return RetryAttempt; }
        }

        public delegate void delDownloadCompleted(SizeFinder f);
        public delegate void delReportRetry(SizeFinder f);

        public void GetSize()
        {
            IsStarted = true;
            // Used only to derive the {SUBDIRECTORY} value below.
            fullFileName = PluginControl.Instance.ValidateFilePath(listItem.SubItems[1].Text);
            string FileLink = listItem.Text;
            string sourceLink = FileLink;
            // The final size request sends this original item link as referer unless the plugin
            // names its own.
            string Referer = FileLink;


            string page = null;
            string responseHeaders = null;
            string pattern = null;
            string matchNumber = null;
            string linkTemplate = null;
            string postParams = null;
            string method = null;
            string contentType = null;
            string paramsTemplate = null;
            string paramName = null;
            string paramValue = null;
            // The plugin is looked up by the name held in SubItems[5].
            Plugin currentPlugin = PluginControl.Instance.GetPluginByName(listItem.SubItems[5].Text);

            bool dontGetSize = currentPlugin.ImgLnkDontGetSize;
            string pluginName = currentPlugin.PluginName;
            MatchCollection matches = null;
            int matchIndex = 0;
            HttpWebRequest request = null;
            HttpWebResponse response = null;
            StreamReader reader = null;
            NetworkCredential credentials = null;
            CookieContainer cookies = null;
            CookieCollection responseCookies = null;

            while ((RetryAttempt <= Options.Instance.GettingSizeMaximumRetries) && (!CancellationPending))
            {
                try
                {
                    if (RetryAttempt > 0)
                    {
                        ReportRetry(this);
                        for (int i = 0; i < Options.Instance.PauseBetweenRetries; i += 1000)
                        {
                            Thread.Sleep(1000);
                            if (CancellationPending) break;
                        }
                    }
                    State = "Incomplete";
                    Result = "";
                    // Reset each attempt, so a retry restarts the chain from the item's own link
                    // rather than from where the failed attempt stopped.
                    FileLink = listItem.Text;
                    sourceLink = FileLink;
                    cookies = getCookies(FileLink);
                    string directoryName = fullFileName;
                    // Takes the name of the file's parent folder. For example, "C:\dl\Album\a.jpg"
                    // is cut to "C:\dl\Album" and then to "Album". A path with no backslash makes
                    // Remove(-1) throw, which counts as a failed attempt.
                    directoryName = directoryName.Remove(directoryName.LastIndexOf(@"\"));
                    directoryName = directoryName.Substring(directoryName.LastIndexOf(@"\") + 1);
                    paramsHT["{LOGIN}"] = currentPlugin.ImgLnkLogin;
                    paramsHT["{PASSWORD}"] = currentPlugin.ImgLnkPassword;
                    paramsHT["{SUBDIRECTORY}"] = directoryName;

                    // Each rule is eight strings: regex, 1-based match number, link template, HTTP
                    // method, content type, POST body, override link and parameter template. Rules
                    // run in list order, each requesting the link the previous rule produced.
                    foreach (string[] rule in currentPlugin.RedirectRulesList)
                    {
                        if (CancellationPending) break;
                        pattern = rule[0];
                        matchNumber = rule[1];
                        linkTemplate = rule[2];
                        method = rule[3];
                        contentType = rule[4];
                        postParams = rule[5];
                        postParams = replaceParametersValues(postParams);
                        // A non-empty override link replaces whatever link the previous rule
                        // found, after its placeholders are filled.
                        if (rule[6] != "")
                        {
                            FileLink = rule[6];
                            FileLink = replaceParametersValues(FileLink);
                        }
                        paramsTemplate = rule[7];
                        

                        request = (HttpWebRequest)HttpWebRequest.Create(FileLink);
                        request.UserAgent = Options.Instance.httpUserAgent;
                        request.Timeout = Options.Instance.ImageDownloadTO;
                        // Referer is the page the current link was taken from, which starts as the
                        // item link.
                        request.Referer = sourceLink;
                        request.KeepAlive = false;
                        request.AllowAutoRedirect = true;
                        request.Method = method;
                        request.ContentType = contentType;
                        request.CookieContainer = cookies;
                        if (request.Method == "POST")
                        {
                            // ASCII encoding turns any non-ASCII character in the body into '?'.
                            byte[] bytes = System.Text.Encoding.ASCII.GetBytes(postParams);
                            System.IO.Stream newStream = request.GetRequestStream();

                            newStream.Write(bytes, 0, bytes.Length);
                            newStream.Close();
                        }
                        response = (HttpWebResponse)request.GetResponse();
                        // The response body is decoded twice and single quotes become double
                        // quotes, so patterns only need to match double-quoted markup. The
                        // header dump is put in front so patterns can match headers too.
                        PluginControl.Instance.fixCookies(request, response);
                        // Cookies are read before the response is closed, for the parameter
                        // template below.
                        responseCookies = response.Cookies;
                        // The dump reads "HEADERS:", one "Name: value" line per header, a blank
                        // line and then "RESPONSE:".
                        responseHeaders = "HEADERS:\n";
                        for (int i = 0; i < response.Headers.Count; i++)
                        {
                            responseHeaders += response.Headers.Keys[i] + ": " +
                                response.Headers[i] + "\n";
                        }
                        responseHeaders += "\nRESPONSE:\n";

                        // The body is decoded with the platform default encoding, not the
                        // response's declared charset.
                        reader = new StreamReader(response.GetResponseStream(), Encoding.Default);
                        page = reader.ReadToEnd();
                        response.Close();
                        reader.Close();

                        page = HttpUtility.HtmlDecode(page);
                        page = HttpUtility.UrlDecode(page);
                        page = page.Replace("'", "\"");
                        page = page.Insert(0, responseHeaders);

                        // Fills {COOKIE:NAME} and {HEADER:NAME} placeholders. Names are
                        // upper-cased with spaces removed, and newlines are stripped from values.
                        // A cookie "sid" fills "{COOKIE:SID}". Replace is case-sensitive, so
                        // templates must spell these placeholders in upper case.
                        if (paramsTemplate != "")
                        {
                            foreach (Cookie cookie in responseCookies)
                            {
                                paramName = "{COOKIE:" + cookie.Name.ToUpper().Replace(" ", "") + "}";
                                paramsTemplate = paramsTemplate.Replace(paramName, cookie.Value.Replace("\n", ""));
                            }
                            for (int i = 0; i < response.Headers.Count; i++)
                            {
                                paramName = "{HEADER:" + response.Headers.Keys[i].ToUpper().Replace(" ", "") + "}";
                                paramsTemplate = paramsTemplate.Replace(paramName, response.Headers[i].Replace("\n", ""));
                            }
                        }

                        // With an empty pattern, the link is unchanged, so the next rule requests
                        // the same link unless it has an override. The parameter template is still
                        // parsed.
                        if (pattern != "")
                        {
                            page = HttpUtility.HtmlDecode(page);
                            page = page.Replace("'", "\"");
                            Regex regex = new Regex(pattern,
                                RegexOptions.Singleline | RegexOptions.IgnoreCase);
                            matches = regex.Matches(page);
                            // No match leaves the link as it was, and the chain carries on without
                            // an error.
                            if (matches.Count > 0)
                            {
                                // matchNumber is 1-based and clamped to the last match, so asking for
                                // match 5 of 3 takes match 3; a non-numeric matchNumber throws and
                                // counts as a failed attempt.
                                matchIndex = Math.Min(int.Parse(matchNumber) - 1, matches.Count - 1);
                                if (matches[matchIndex].Groups.Count > 1)
                                {
                                    for (int k = 1; k < matches[matchIndex].Groups.Count; k++)
                                    {
                                        // {RXGn} in the parameter template takes group n of the
                                        // chosen match, counting from 1.
                                        if (paramsTemplate != "")
                                            paramsTemplate = paramsTemplate.Replace("{RXG" + k +"}", matches[matchIndex].Groups[k].Value);
                                    }
                                }

                                // The page just fetched becomes the referer and base for the next
                                // step.
                                sourceLink = FileLink;
                                // A template link takes {RXGn} from the chosen match's groups.
                                // Without a template the named group "lnk" is used when it took
                                // part in the match, else the whole match.
                                if (linkTemplate != "")
                                {
                                    FileLink = linkTemplate;
                                    for (int k = 1; k < matches[matchIndex].Groups.Count; k++)
                                    {
                                        FileLink = FileLink.Replace("{RXG" + k + "}", matches[matchIndex].Groups[k].Value);
                                    }
                                }
                                else
                                    if (matches[matchIndex].Groups["lnk"].Success)
                                    FileLink = matches[matchIndex].Groups["lnk"].Value;
                                else FileLink = matches[matchIndex].Value;
                                // The link is URL-decoded and "\/" is unescaped to "/". It is then
                                // passed to AddUrlPrefix with the fetched page's link and the
                                // plugin's base URL.
                                FileLink = HttpUtility.UrlDecode(FileLink);
                                FileLink = FileLink.Replace(@"\/", "/");
                                FileLink = PluginControl.Instance.AddUrlPrefix(FileLink, sourceLink, currentPlugin.ImgLnkHostingBaseURL);
                            }
                        }
                        // Each "name = value" line sets {NAME}, split at the first '='. "q = a=b"
                        // gives {Q} = "a=b". Lines with '=' first or last are skipped, and an
                        // existing entry is overwritten.
                        foreach (string line in paramsTemplate.Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries))
                        {
                            if (line.Contains("=") && line.IndexOf("=", 0) > 0 &&
                                (line.IndexOf("=", 0) + 1) < line.Length)
                            {
                                paramName = line.Remove(line.IndexOf("=", 0)).Replace(" ","");
                                paramName = "{" + paramName.ToUpper().Trim() + "}";
                                paramValue = line.Substring(line.IndexOf("=", 0) + 1).Trim();
                                if (paramsHT.ContainsKey(paramName))
                                    paramsHT[paramName] = paramValue;
                                else paramsHT.Add(paramName, paramValue);
                            }
                        }

                    }
                    if (currentPlugin.ImgLnkUseDefaultReferer == false)
                        Referer = currentPlugin.ImgLnkReferer;
                    // Credentials are sent only when the plugin has a login.
                    if (currentPlugin.ImgLnkLogin != "")
                        credentials = new NetworkCredential(currentPlugin.ImgLnkLogin, currentPlugin.ImgLnkPassword);
                    if (CancellationPending) break;
                    // -1 means unknown. FTP links and plugins marked not to get the size skip the
                    // request and report "Unknown", as does a response without Content-Length.
                    long size = -1;
                    if ((!FileLink.ToLower().StartsWith("ftp")) && (!dontGetSize))
                    {
                        request = (HttpWebRequest)HttpWebRequest.Create(FileLink);
                        request.Timeout = Options.Instance.GettingSizeTO;
                        request.Referer = Referer;
                        // This request uses the same container as the rule requests, so cookies
                        // gathered along the chain are sent.
                        request.CookieContainer = cookies;
                        request.Credentials = credentials;
                        response = (HttpWebResponse)request.GetResponse();
                        size = response.ContentLength;
                        response.Close();
                    }
                    State = "Completed";
                    if (size != -1)
                        Result = (size / 1024).ToString() + " Kb";
                    else Result = "Unknown";
                    break;
                }
                catch (Exception ex)
                {
                    (ex as WebException)?.Response?.Close();
                    State = "Error";
                    // The message includes the link reached so far and the plugin name.
                    Result = ex.Message + "\nDirect link: " + FileLink + "\nPlugin: " + pluginName;
                    RetryAttempt++;
                    continue;
                }
                finally
                {
                    // Releases whatever an interrupted attempt left open.
                    if (response != null)
                        response.Close();
                    if (reader != null)
                    {
                        reader.Close();
                        reader.Dispose();
                    }
                }
            }
            // Cancellation overrides any earlier state, including "Completed".
            if (CancellationPending)
                State = "Cancelled";

            DownloadCompleted.Invoke(this);
        }
        /// <summary>
        /// Names are normalised to upper case without spaces, so "{login}" finds "{LOGIN}". An
        /// unknown name is returned unchanged, which leaves the placeholder in the text.
        /// </summary>
        private string getParameterValue(string paramName)
        {
            string key = paramName.ToUpper().Replace(" ", "");
            if (paramsHT.ContainsKey(key))
                return paramsHT[key].ToString();
            return paramName;
        }
        /// <summary>
        /// Scans for "{...}" placeholders. A '#' or '@' right after the brace asks for URL-encoding
        /// or URL-decoding of the value. The value comes from decodeFieldValue, or from paramsHT
        /// when that returns the tag unchanged. For example, "{#LOGIN}" with login "a b" becomes
        /// "a+b". The marker is reinserted into the tag so the placeholder is replaced in full. The
        /// loop walks the original string while replacements build a new one.
        /// </summary>
        private string replaceParametersValues(string sourceStr)
        {
            string tag = "";
            string paramValue = "";
            bool paramNeedsEncoding = false;
            bool paramNeedsDecoding = false;

            foreach (char c in sourceStr)
            {
                if (c == '{')
                {
                    tag = "{";
                    paramNeedsEncoding = false;
                    paramNeedsDecoding = false;
                }
                else if (tag == "{" && (c == '@'))
                    paramNeedsDecoding = true;
                else if (tag == "{" && (c == '#'))
                    paramNeedsEncoding = true;
                else tag += c;

                if (c == '}')
                {
                    paramValue = PluginControl.Instance.decodeFieldValue(tag);
                    if (paramValue == tag)
                        paramValue = this.getParameterValue(tag);
                    if (paramNeedsEncoding)
                    {
                        paramValue = HttpUtility.UrlEncode(paramValue);
                        tag = tag.Insert(1, "#");
                    }
                    else if (paramNeedsDecoding)
                    {
                        paramValue = HttpUtility.UrlDecode(paramValue);
                        tag = tag.Insert(1, "@");
                    }
                    sourceStr = sourceStr.Replace(tag, paramValue);
                }
            }
            return sourceStr;
        }
        public void Cancel()
        {
            CancellationPending = true;
        }

        /// <summary>
        /// A cookie is included when the URL contains its Domain as given, without the leading-dot
        /// trimming the preview downloader does.
        /// </summary>
        private CookieContainer getCookies(string url)
        {
            CookieContainer cookies = new CookieContainer();
            foreach (Cookie cookie in MainWindow.myMainWindow.Cookies)
            {
                if (url.Contains(cookie.Domain))
                    cookies.Add(cookie);
            }
            return cookies;
        }
    }
}
