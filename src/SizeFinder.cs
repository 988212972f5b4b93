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
    /// <summary>
    /// Resolves one list item's direct link by running its plugin's redirect rules in order, then
    /// asks the final link for its size. State and Result carry the outcome; DownloadCompleted is
    /// raised once at the end.
    /// </summary>
    public class SizeFinder
    {
        ListViewItem lst;
        public event delDownloadCompleted DownloadCompleted;
        public event delReportRetry ReportRetry;

        string State;
        string Result;
        public bool IsStarted = false;
        bool CancellationPending = false;
        int RetryAttempt = 0;
        string fullFileName;
        Hashtable paramsHT = new Hashtable();

        public SizeFinder(ListViewItem item)
        {
            lst = item;
        }
        public ListViewItem DownloadItem
        {
            get { return lst; }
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

        /// <summary>
        /// Each pass of the retry loop starts over from the item's link and fresh cookies, so a
        /// failure in any rule repeats the whole rule chain. Attempts run from 0 to
        /// GettingSizeMaximumRetries inclusive, so a maximum of 2 allows three tries.
        /// </summary>
        public void GetSize()
        {
            IsStarted = true;
            fullFileName = PluginControl.Instance.ValidateFilePath(lst.SubItems[1].Text);
            string FileLink = lst.Text;
            string originalLink = FileLink;
            string Referer = FileLink;


            string response = null;
            string responseHeaders = null;
            string anchor = null;
            string xmatch = null;
            string newLink = null;
            string postParams = null;
            string method = null;
            string contentType = null;
            string preScriptCookiesHeaders = null;
            string paramName = null;
            string paramValue = null;
            Plugin currentPlugin = PluginControl.Instance.GetPluginByName(lst.SubItems[5].Text);

            bool dontGetSize = currentPlugin.ImgLnkDontGetSize;
            string pluginName = currentPlugin.PluginName;
            MatchCollection rxMatches = null;
            int xMatchNumber = 0;
            HttpWebRequest HwebRequest = null;
            HttpWebResponse HwebResponse = null;
            StreamReader HtmlStream = null;
            NetworkCredential credentials = null;
            CookieContainer cookies = null;
            CookieCollection cks = null;

            while ((RetryAttempt <= Options.Instance.GettingSizeMaximumRetries) && (!CancellationPending))
            {
                try
                {
                    if (RetryAttempt > 0)
                    {
                        ReportRetry(this);
                        // The pause is slept in one-second steps so that Cancel takes effect
                        // within about a second; a PauseBetweenRetries of 2500 gives three sleeps,
                        // 3000 ms in all.
                        for (int i = 0; i < Options.Instance.PauseBetweenRetries; i += 1000)
                        {
                            Thread.Sleep(1000);
                            if (CancellationPending) break;
                        }
                    }
                    State = "Incomplete";
                    Result = "";
                    FileLink = lst.Text;
                    originalLink = FileLink;
                    cookies = getCookies(FileLink);
                    string directoryName = fullFileName;
                    // Keeps only the name of the folder holding the file, e.g. "C:\a\b\pic.jpg"
                    // becomes "b". A path with no backslash makes Remove throw, which counts as a
                    // failed attempt.
                    directoryName = directoryName.Remove(directoryName.LastIndexOf(@"\"));
                    directoryName = directoryName.Substring(directoryName.LastIndexOf(@"\") + 1);
                    paramsHT["{LOGIN}"] = currentPlugin.ImgLnkLogin;
                    paramsHT["{PASSWORD}"] = currentPlugin.ImgLnkPassword;
                    paramsHT["{SUBDIRECTORY}"] = directoryName;

                    foreach (string[] rule in currentPlugin.RedirectRulesList)
                    {
                        if (CancellationPending) break;
                        anchor = rule[0];
                        xmatch = rule[1];
                        newLink = rule[2];
                        method = rule[3];
                        contentType = rule[4];
                        postParams = rule[5];
                        // Placeholders are filled from paramsHT, which keeps values set by earlier
                        // rules, so a rule can use what a previous rule captured.
                        postParams = replaceParametersValues(postParams);
                        if (rule[6] != "")
                        {
                            // A non-empty seventh field replaces the link carried over from the
                            // previous rule.
                            FileLink = rule[6];
                            FileLink = replaceParametersValues(FileLink);
                        }
                        preScriptCookiesHeaders = rule[7];
                        

                        HwebRequest = (HttpWebRequest)HttpWebRequest.Create(FileLink);
                        HwebRequest.UserAgent = Options.Instance.httpUserAgent;
                        HwebRequest.Timeout = Options.Instance.ImageDownloadTO;
                        HwebRequest.Referer = originalLink;
                        HwebRequest.KeepAlive = false;
                        HwebRequest.AllowAutoRedirect = true;
                        HwebRequest.Method = method;
                        HwebRequest.ContentType = contentType;
                        HwebRequest.CookieContainer = cookies;
                        if (HwebRequest.Method == "POST")
                        {
                            byte[] bytes = System.Text.Encoding.ASCII.GetBytes(postParams);
                            System.IO.Stream newStream = HwebRequest.GetRequestStream();

                            newStream.Write(bytes, 0, bytes.Length);
                            newStream.Close();
                        }
                        HwebResponse = (HttpWebResponse)HwebRequest.GetResponse();
                        // The response body is decoded twice and single quotes become double
                        // quotes, so anchor patterns only need to match double-quoted markup. The
                        // header dump is put in front so patterns can match headers too.
                        PluginControl.Instance.fixCookies(HwebRequest, HwebResponse);
                        cks = HwebResponse.Cookies;
                        responseHeaders = "HEADERS:\n";
                        for (int i = 0; i < HwebResponse.Headers.Count; i++)
                        {
                            responseHeaders += HwebResponse.Headers.Keys[i] + ": " +
                                HwebResponse.Headers[i] + "\n";
                        }
                        responseHeaders += "\nRESPONSE:\n";

                        HtmlStream = new StreamReader(HwebResponse.GetResponseStream(), Encoding.Default);
                        response = HtmlStream.ReadToEnd();
                        HwebResponse.Close();
                        HtmlStream.Close();

                        response = HttpUtility.HtmlDecode(response);
                        response = HttpUtility.UrlDecode(response);
                        response = response.Replace("'", "\"");
                        response = response.Insert(0, responseHeaders);

                        // {COOKIE:NAME} and {HEADER:NAME} are matched upper-cased with spaces
                        // removed, and newlines are stripped from values so each line stays a
                        // single name=value pair.
                        if (preScriptCookiesHeaders != "")
                        {
                            foreach (Cookie ck in cks)
                            {
                                paramName = "{COOKIE:" + ck.Name.ToUpper().Replace(" ", "") + "}";
                                preScriptCookiesHeaders = preScriptCookiesHeaders.Replace(paramName, ck.Value.Replace("\n", ""));
                            }
                            for (int i = 0; i < HwebResponse.Headers.Count; i++)
                            {
                                paramName = "{HEADER:" + HwebResponse.Headers.Keys[i].ToUpper().Replace(" ", "") + "}";
                                preScriptCookiesHeaders = preScriptCookiesHeaders.Replace(paramName, HwebResponse.Headers[i].Replace("\n", ""));
                            }
                        }

                        if (anchor != "")
                        {
                            response = HttpUtility.HtmlDecode(response);
                            response = response.Replace("'", "\"");
                            Regex HostRegEx = new Regex(anchor,
                                RegexOptions.Singleline | RegexOptions.IgnoreCase);
                            rxMatches = HostRegEx.Matches(response);
                            if (rxMatches.Count > 0)
                            {
                                // xmatch is 1-based and clamped to the last match, so asking for
                                // match 5 of 3 takes match 3; a non-numeric xmatch throws and
                                // counts as a failed attempt.
                                xMatchNumber = Math.Min(int.Parse(xmatch) - 1, rxMatches.Count - 1);
                                if (rxMatches[xMatchNumber].Groups.Count > 1)
                                {
                                    for (int k = 1; k < rxMatches[xMatchNumber].Groups.Count; k++)
                                    {
                                        if (preScriptCookiesHeaders != "")
                                            preScriptCookiesHeaders = preScriptCookiesHeaders.Replace("{RXG" + k +"}", rxMatches[xMatchNumber].Groups[k].Value);
                                    }
                                }

                                originalLink = FileLink;
                                // A template link takes {RXGn} from the chosen match's groups.
                                // Without a template the named group "lnk" is used when it took
                                // part in the match, else the whole match.
                                if (newLink != "")
                                {
                                    FileLink = newLink;
                                    for (int k = 1; k < rxMatches[xMatchNumber].Groups.Count; k++)
                                    {
                                        FileLink = FileLink.Replace("{RXG" + k + "}", rxMatches[xMatchNumber].Groups[k].Value);
                                    }
                                }
                                else
                                    if (rxMatches[xMatchNumber].Groups["lnk"].Success)
                                    FileLink = rxMatches[xMatchNumber].Groups["lnk"].Value;
                                else FileLink = rxMatches[xMatchNumber].Value;
                                FileLink = HttpUtility.UrlDecode(FileLink);
                                FileLink = FileLink.Replace(@"\/", "/");
                                // Relative links are completed against the page they came from or
                                // the plugin's base URL.
                                FileLink = PluginControl.Instance.AddUrlPrefix(FileLink, originalLink, currentPlugin.ImgLnkHostingBaseURL);
                            }
                        }
                        // Each line of the form name=value becomes the parameter {NAME}; lines
                        // with no name or no value are skipped. Later rules overwrite earlier
                        // values of the same name.
                        foreach (string preScriptCookiesHeader in preScriptCookiesHeaders.Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries))
                        {
                            if (preScriptCookiesHeader.Contains("=") && preScriptCookiesHeader.IndexOf("=", 0) > 0 &&
                                (preScriptCookiesHeader.IndexOf("=", 0) + 1) < preScriptCookiesHeader.Length)
                            {
                                paramName = preScriptCookiesHeader.Remove(preScriptCookiesHeader.IndexOf("=", 0)).Replace(" ","");
                                paramName = "{" + paramName.ToUpper().Trim() + "}";
                                paramValue = preScriptCookiesHeader.Substring(preScriptCookiesHeader.IndexOf("=", 0) + 1).Trim();
                                if (paramsHT.ContainsKey(paramName))
                                    paramsHT[paramName] = paramValue;
                                else paramsHT.Add(paramName, paramValue);
                            }
                        }

                    }
                    if (currentPlugin.ImgLnkUseDefaultReferer == false)
                        Referer = currentPlugin.ImgLnkReferer;
                    if (currentPlugin.ImgLnkLogin != "")
                        credentials = new NetworkCredential(currentPlugin.ImgLnkLogin, currentPlugin.ImgLnkPassword);
                    if (CancellationPending) break;
                    long size = -1;
                    // FTP links and plugins marked not to get a size skip the request and report
                    // "Unknown".
                    if ((!FileLink.ToLower().StartsWith("ftp")) && (!dontGetSize))
                    {
                        HwebRequest = (HttpWebRequest)HttpWebRequest.Create(FileLink);
                        HwebRequest.Timeout = Options.Instance.GettingSizeTO;
                        HwebRequest.Referer = Referer;
                        HwebRequest.CookieContainer = cookies;
                        HwebRequest.Credentials = credentials;
                        HwebResponse = (HttpWebResponse)HwebRequest.GetResponse();
                        size = HwebResponse.ContentLength;
                        HwebResponse.Close();
                    }
                    State = "Completed";
                    // Size is whole kilobytes rounded down, e.g. 5000 bytes gives "4 Kb"; a
                    // missing Content-Length stays -1.
                    if (size != -1)
                        Result = (size / 1024).ToString() + " Kb";
                    else Result = "Unknown";
                    break;
                }
                catch (Exception E)
                {
                    (E as WebException)?.Response?.Close();
                    State = "Error";
                    Result = E.Message + "\nDirect link: " + FileLink + "\nPlugin: " + pluginName;
                    RetryAttempt++;
                    continue;
                }
                finally
                {
                    if (HwebResponse != null)
                        HwebResponse.Close();
                    if (HtmlStream != null)
                    {
                        HtmlStream.Close();
                        HtmlStream.Dispose();
                    }
                }
            }
            // Cancellation replaces whatever state the last attempt left, including "Completed".
            if (CancellationPending)
                State = "Cancelled";

            DownloadCompleted.Invoke(this);
        }
        private string getParameterValue(string paramName)
        {
            string key = paramName.ToUpper().Replace(" ", "");
            if (paramsHT.ContainsKey(key))
                return paramsHT[key].ToString();
            return paramName;
        }
        /// <summary>
        /// Scans for {...} tags. A leading '@' in a tag means the value is URL-decoded and '#'
        /// means URL-encoded; the marker is put back into the tag before replacing so the text
        /// found matches the source. A tag with no known value is replaced by itself.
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
                    // Field values from PluginControl take priority; paramsHT is used only when
                    // that returns the tag unchanged.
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
        /// A cookie is kept when its domain text appears anywhere in the URL; a leading dot in the
        /// domain is not stripped here.
        /// </summary>
        private CookieContainer getCookies(string url)
        {
            CookieContainer cc = new CookieContainer();
            foreach (Cookie c in MainWindow.myMainWindow.Cookies)
            {
                if (url.Contains(c.Domain))
                    cc.Add(c);
            }
            return cc;
        }
    }
}
