/*
 * Downloads one file described by a ListViewItem, on whichever thread calls StartDownload, and
 * reports progress and the outcome through events. StartDownload reads the start URL from the item
 * text, the local path from sub-item 1 and the plugin name from sub-item 5. It then walks the
 * plugin's redirect rules: each rule sends a request, decodes the page, and takes the next URL and
 * named parameters from regex matches, cookies and headers into paramsHT, which
 * replaceParametersValues substitutes into later URLs and POST bodies. The final URL is fetched
 * over FTP or HTTP(S), MakeLocalFilePath picks an unused local name, and the bytes are appended
 * while ProgressChanged fires for each read. Failed attempts are retried up to
 * Options.Instance.MaximumRetries times, Cancel only sets a flag that the loops poll, and
 * DownloadCompleted fires at the end.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace DRARETRO
{
    /// <summary>
    /// Класс, предназначенный для скачивания файла по указанному URL-адреса в отдельном потоке
    /// </summary>
    public class FileDownloader
	{
        #region Declarations

        /// <summary>
        /// Source row: Text holds the start URL, SubItems[1] the local path and SubItems[5] the
        /// plugin name, all read at the start of StartDownload.
        /// </summary>
        private ListViewItem listItem = null;
        /// <summary>
        /// Set by StartDownload to "Starting", "Incomplete", "Error", "IOError", "Completed" or
        /// "Cancelled"; the finally block compares it with "Completed" to decide whether the file
        /// is deleted.
        /// </summary>
        private string State;
        /// <summary>
        /// Empty after success; otherwise the message of the last failure, usually with the direct
        /// link and plugin name appended.
        /// </summary>
        private string Result;

        /// <summary>
        /// Folder of the running program, where AddSetNameToLog appends SetNames.log.
        /// </summary>
        private string ProgramDirectory = AppDomain.CurrentDomain.BaseDirectory;
        
        /// <summary>
        /// Set true at the start of StartDownload and not cleared anywhere in this class.
        /// </summary>
        public bool IsStarted;
        /// <summary>
        /// Set by Cancel and polled during the retry pause, between rules, before the final request
        /// and between reads; nothing here resets it.
        /// </summary>
        private bool CancellationPending;
        private bool fileCreated; // fullFileName was made by this download and is not yet deleted

        /// <summary>
        /// Counts failed attempts. The loop runs while it is at most MaximumRetries, so
        /// MaximumRetries 3 allows four attempts, numbered 0 to 3.
        /// </summary>
        private int RetryAttempt;

        // Параметры, определенные пользователем
        private Hashtable paramsHT = new Hashtable();
        
        private string fullFileName; // Полное локальное имя файла
        /// <summary>
        /// Set only on success, in whole kilobytes with " Kb": a 5,000-byte file gives "4 Kb"
        /// because 5000 / 1024 truncates to 4.
        /// </summary>
        private string downloadedFSize;
        public delegate void delDownloadCompleted(FileDownloader f);
        /// <summary>
        /// downloaded is the file length after each write, correctsize the expected length or -1
        /// when unknown, and delta the bytes added by that write.
        /// </summary>
        public delegate void delProgressChanged(FileDownloader f, long downloaded, long correctsize, long delta);
        public delegate void delReportRetry(FileDownloader f);
        
        /// <summary>
        /// Raised at the end of StartDownload, whether the loop ended in success, failure or
        /// cancellation.
        /// </summary>
        public event delDownloadCompleted DownloadCompleted;
        public event delProgressChanged ProgressChanged;
        /// <summary>
        /// Raised before the pause of each retry, when retryAttempt already holds the new count.
        /// </summary>
        public event delReportRetry ReportRetry;
        
        #endregion

        #region Constructors

        /// <summary>
        /// Конструктор класса: инициализация экземпляра.
        /// </summary>
        public FileDownloader(ListViewItem item)
        {
            // Only stores the item; nothing is read from it until StartDownload.
            this.listItem = item;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Объект класса ListViewItem по которому создан текущий экземпляр
        /// </summary>
        public ListViewItem DownloadItem
        {
            get { return this.listItem; }
        }


        public string downloadedFileName
        {
          // Null before StartDownload; afterwards the final local path, which may carry a "(n)"
          // suffix added by MakeLocalFilePath.
          get { return fullFileName; }
        }

        public string downloadedFileSize
        {
            get { return downloadedFSize; }
        }

        /// <summary>
        /// Текущее состояние загрузки
        /// </summary>
        public string downloadState
        {
            get { return this.State; }
        }

        /// <summary>
        /// Результат загрузки (успех/описание ошибки)
        /// </summary>
        public string downloadResult
        {
            get { return this.Result; }
        }

        /// <summary>
        /// Номер попытки загрузки
        /// </summary>
        public int retryAttempt
        {
            get { return this.RetryAttempt; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Начать загрузку файла
        /// </summary>
        public void StartDownload()
        {
            IsStarted = true;
            this.State = "Starting";
            this.Result = "";
            this.RetryAttempt = 0;
            // This is only the starting value; MakeLocalFilePath rewrites fullFileName once the
            // final response is known.
            this.fullFileName = PluginControl.Instance.ValidateFilePath(listItem.SubItems[1].Text); // Фиксим имя файла, если там есть недопустимые символы

            string targetURL = listItem.Text;
            string sourceUrl = targetURL;

            // Used as the Referer of the final request unless the plugin turns off its default
            // referer; the rule requests use sourceUrl instead.
            string RefererUrl = targetURL;

            string page = null; // Скаченная с сервера страница
            string responseHeaders; // Сообщения о перенаправлениях и прочем

            string pattern = null;
            string matchNumber = null;
            string linkTemplate = null;
            string paramName = null;
            string method = null;
            string requestContentType = null;
            string paramsTemplate = null;

            string placeholder = null;
            string postParams = null;

            // The plugin's redirect rules, login, password, referer, expected content type and
            // base URL drive the rest of the method.
            Plugin plugin = PluginControl.Instance.GetPluginByName(listItem.SubItems[5].Text);
            string pluginName = plugin.PluginName;

            NetworkCredential netCredentials = null;
            HttpWebRequest request = null;
            HttpWebResponse response = null;

            MatchCollection matches = null;

            int matchIndex = 0;

            FtpWebResponse ftpResponse = null;
            bool isFTP = false;

            StreamReader reader = null;
            CookieContainer cookies = null;
            CookieCollection responseCookies = null;

            Stream input = null;

            FileStream output = null;
                       
            long contentLength = -1; // Ожидаемый размер файла

            // Параметры
            string contentType = "image/jpeg";
            string contentDisposition = ""; // Заголовок Content-Disposition

            long Downloaded = 0L; // Количество загруженных байт

            long delta = 0L; // изменение размера файла в течение callback'а для прогресс бара

            

            // dirName ends as the name of the folder holding the file: C:\a\set\x.jpg first loses
            // its last part to give C:\a\set, then everything up to the new last backslash is
            // dropped, leaving "set".
            string dirName = fullFileName;
            dirName = dirName.Remove(dirName.LastIndexOf("\\"));

            dirName = dirName.Substring(dirName.LastIndexOf("\\") + 1);
            

            // These keys are filled before any rule runs, so {LOGIN}, {PASSWORD} and
            // {SUBDIRECTORY} can appear in rule URLs and POST bodies.
            paramsHT.Add("{LOGIN}", plugin.ImgLnkLogin);            
            paramsHT.Add("{PASSWORD}", plugin.ImgLnkPassword);
            paramsHT.Add("{SUBDIRECTORY}", dirName);

            // Each pass is one attempt. It ends with break on success, cancellation or
            // IOException, and with continue after RetryAttempt++ on a type error, zero size,
            // wrong size or any other exception.
            while (RetryAttempt <= Options.Instance.MaximumRetries && CancellationPending == false)
            {
                try
                {
                    if (RetryAttempt > 0)
                    {
                        ReportRetry(this);
                        // The pause is taken in one-second sleeps so a cancel is noticed within a
                        // second; PauseBetweenRetries 2,500 sleeps three times (i = 0, 1000,
                        // 2000), so the pause rounds up to whole seconds.
                        for (int i = 0; i < Options.Instance.PauseBetweenRetries; i += 1000)
                        {
                            Thread.Sleep(1000);
                            if (CancellationPending)
                                break;
                        }// for
                    }

                    State = "Incomplete";
                    Result = "";

                    // Every attempt restarts from the item URL, so the whole rule chain is
                    // replayed; paramsHT keeps values found by earlier attempts.
                    targetURL = listItem.Text;
                    sourceUrl = targetURL;

                    // One cookie container serves every rule request and the final request, so
                    // cookies set by one response are sent with the following ones.
                    cookies = getCookies(targetURL);

                    // A rule is read by index: 0 regex, 1 match number, 2 link template, 3 HTTP
                    // method, 4 request content type, 5 POST body, 6 optional fixed URL, 7
                    // parameter template.
                    foreach (string[] rule in plugin.RedirectRulesList)
                    {
                        if (CancellationPending)
                            break;

                        pattern = rule[0];
                        matchNumber = rule[1];
                        linkTemplate = rule[2];
                        method = rule[3];
                        requestContentType = rule[4];
                        postParams = rule[5];
                        // Placeholders in the body are filled from paramsHT as it stands after the
                        // earlier rules.
                        postParams = replaceParametersValues(postParams);

                        // A non-empty rule[6] replaces the URL found by the previous rule, after
                        // its own placeholders are filled.
                        if(rule[6] != "")
                        {
                            targetURL = rule[6];
                            targetURL = replaceParametersValues(targetURL);
                        }
                        
                        paramsTemplate = rule[7];

                        request = (HttpWebRequest)WebRequest.Create(targetURL);
                        request.UserAgent = Options.Instance.httpUserAgent;
                        request.Timeout = Options.Instance.ImageDownloadTO;
                        // sourceUrl is the page the current URL came from and is sent as Referer. It
                        // moves forward only when a pattern matches.
                        request.Referer = sourceUrl;
                        request.KeepAlive = false;
                        request.AllowAutoRedirect = true;
                        request.Method = method;
                        request.ContentType = requestContentType;
                        request.CookieContainer = cookies;

                        // Если метод запроса - POST, то записываем в поток тело запроса
                        if (request.Method == "POST")
                        {
                            // ASCII encoding turns each non-ASCII character of the body into '?'.
                            byte[] post = Encoding.ASCII.GetBytes(postParams);
                            Stream newStream = request.GetRequestStream();
                            newStream.Write(post, 0, post.Length);
                            newStream.Close();
                        }

                        response = (HttpWebResponse)request.GetResponse();
                        PluginControl.Instance.fixCookies(request, response);
                        responseCookies = response.Cookies;// Принять все куки от хоста

                        // Добавить заголовки ответа перед страницей.
                        responseHeaders = "HEADERS:\n";

                        // Header lines are put before the page so a rule's regex can match header
                        // values as well as the body.
                        for (int i = 0; i < response.Headers.Count; i++)
                        {
                            responseHeaders += response.Headers.Keys[i] + ": " + response.Headers[i] + "\n";
                        }

                        responseHeaders += "\nRESPONSE:\n";

                        // Считать ответ сервера в строку
                        reader = new StreamReader(response.GetResponseStream(), Encoding.Default);
                        // The response charset is not consulted; the body is decoded with
                        // Encoding.Default.
                        page = reader.ReadToEnd();
                        response.Close();
                        reader.Close();

                        // Entity decoding, URL decoding and turning single quotes into double
                        // quotes let patterns be written for plain characters and one quote style.
                        page = HttpUtility.HtmlDecode(page);
                        page = HttpUtility.UrlDecode(page);
                        page = page.Replace("'", "\"");
                        page = page.Insert(0, responseHeaders);

                        // {COOKIE:NAME} and {HEADER:NAME} placeholders are filled with names
                        // upper-cased and spaces removed, so a cookie "sess id" fills
                        // {COOKIE:SESSID}; line breaks are stripped from the values.
                        if (rule[7] != "") // Получение описания из кук
                        {
                            foreach (Cookie cookie in responseCookies)
                            {
                                placeholder = "{COOKIE:" + cookie.Name.ToUpper().Replace(" ", "") + "}";
                                paramsTemplate = paramsTemplate.Replace(placeholder, cookie.Value.Replace("\n", ""));
                            }// foreach

                            for (int i = 0; i < response.Headers.Count; i++)
                            {
                                placeholder = "{HEADER:" + response.Headers.Keys[i].ToUpper().Replace(" ", "") + "}";
                                paramsTemplate = paramsTemplate.Replace(placeholder, response.Headers[i].Replace("\n", ""));
                            }// for
                        }// if

                        // With an empty pattern the URL stays as it is, and the rule only sends
                        // its request and collects parameters.
                        if (pattern != "")
                        {
                            // Decoding a second time also resolves entities that were encoded
                            // twice: "&amp;amp;" ends as "&".
                            page = HttpUtility.HtmlDecode(page);
                            page = page.Replace("'", "\"");
                            Regex regex = new Regex(pattern, RegexOptions.IgnoreCase | RegexOptions.Singleline);
                            matches = regex.Matches(page);

                            // With no match, targetURL and sourceUrl keep their values, so the next
                            // rule requests the same URL again.
                            if (matches.Count > 0)
                            {
                                // matchNumber counts matches from 1 and is clamped to the last match, so
                                // "3" with two matches picks the second. A non-numeric matchNumber makes
                                // int.Parse throw, and the general catch counts that as a failed
                                // attempt.
                                matchIndex = Math.Min(int.Parse(matchNumber) - 1, matches.Count - 1);

                                // Group 0 is the whole match, so groups from 1 fill {RXG1}, {RXG2}
                                // and so on in the parameter template.
                                if (matches[matchIndex].Groups.Count > 1)
                                {
                                    for (int i = 1; i < matches[matchIndex].Groups.Count; i++)
                                    {
                                        if (paramsTemplate != "")
                                            paramsTemplate = paramsTemplate.Replace("{RXG" + i + "}", matches[matchIndex].Groups[i].Value);
                                    }// for
                                }// if

                                // The page URL becomes the Referer and the base for a relative
                                // link in the next step.
                                sourceUrl = targetURL;

                                if (linkTemplate != "") // Если в программе задан шаблон построения ссылки
                                {
                                    targetURL = linkTemplate;
                                    for (int i = 1; i < matches[matchIndex].Groups.Count; i++)
                                    {

                                        targetURL = targetURL.Replace("{RXG" + i + "}", matches[matchIndex].Groups[i].Value);
                                    }// for

                                }
                                else if (matches[matchIndex].Groups["lnk"].Success) // Выбираем полученное из регулярного выражения
                                {
                                    targetURL = matches[matchIndex].Groups["lnk"].Value;
                                }
                                else
                                {
                                    targetURL = matches[matchIndex].Value;
                                }// else

                                // The found link is URL-decoded, passed through decodeUrl, and
                                // AddUrlPrefix gets it together with the page URL and the plugin's
                                // base URL.
                                targetURL = HttpUtility.UrlDecode(targetURL);
                                targetURL = PluginControl.Instance.decodeUrl(targetURL);
                                targetURL = PluginControl.Instance.AddUrlPrefix(targetURL, sourceUrl, plugin.ImgLnkHostingBaseURL);
                            }
                        }

                        // Разбор кук и добавление их в общий список
                        string[] paramLines = paramsTemplate.Split(new Char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
                        // Each template line NAME=VALUE becomes key {NAME} with the trimmed value;
                        // a later line or rule with the same key overwrites the earlier value.
                        foreach (string line in paramLines)
                        {
                            // The first '=' must be neither first nor last: "=x" and "x=" are
                            // skipped, "a b = c" gives {AB} = "c", and "u=a=b" gives {U} = "a=b".
                            if (line.Contains("=") && line.IndexOf("=", 0) > 0 && (line.IndexOf("=", 0) + 1) < line.Length)
                            {
                                paramName = line.Remove(line.IndexOf("=", 0));
                                paramName = paramName.Replace(" ", "");
                                paramName = "{" + paramName.ToUpper().Trim() + "}";
                                string paramValue = line.Substring(line.IndexOf("=", 0) + 1).Trim();

                                if (paramsHT.ContainsKey(paramName))
                                {
                                    paramsHT[paramName] = paramValue;
                                }
                                else
                                    paramsHT.Add(paramName, paramValue);
                            }
                        }// foreach                                                                        
                    }// for each этапов

                    if (plugin.ImgLnkUseDefaultReferer == false) // Разбор реферера, вдруг он изменился
                        RefererUrl = plugin.ImgLnkReferer;

                    // netCredentials is not cleared between attempts; it is set only when the
                    // plugin has a login.
                    if (plugin.ImgLnkLogin != "")
                    {
                        netCredentials = new NetworkCredential(plugin.ImgLnkLogin, plugin.ImgLnkPassword);
                    }

                    if (CancellationPending)
                        break;
                    // Определить параметры скачиваемого файла: используя FTP, или HTTP(s), 
                    // размер файла, а также его тип.

                    contentLength = -1;
                    // Reset per attempt. contentLength -1 means the size is unknown, which
                    // HttpWebResponse also reports when no Content-Length is sent.
                    contentType = "image/jpeg";
                    contentDisposition = "";

                    Downloaded = 0L;
                    delta = 0L;
                    isFTP = false;

                    // A URL starting with "ftp" in any case goes over FTP, where contentLength
                    // stays -1 and contentType stays "image/jpeg", so the size check below accepts
                    // any length.
                    if (targetURL.ToLower().StartsWith("ftp"))
                    {
                        FtpWebRequest ftpRequest = (FtpWebRequest)WebRequest.Create(targetURL);
                        ftpRequest.Timeout = Options.Instance.ImageDownloadTO;
                        ftpRequest.ReadWriteTimeout = Options.Instance.ImageDownloadTO;
                        ftpRequest.KeepAlive = true;                                                

                        ftpResponse = (FtpWebResponse)ftpRequest.GetResponse();
                        isFTP = true;

                        input = ftpResponse.GetResponseStream();
                    }
                    else // HTTP(s)
                    {
                        // The final request sends the chosen referer, the shared cookies, the
                        // optional credentials and an Accept header of the plugin's expected type.
                        request = (HttpWebRequest)HttpWebRequest.Create(targetURL);
                        request.UserAgent = Options.Instance.httpUserAgent;
                        request.Timeout = Options.Instance.ImageDownloadTO;
                        request.ReadWriteTimeout = Options.Instance.ImageDownloadTO;
                        request.Referer = RefererUrl;
                        request.KeepAlive = true;
                        request.CookieContainer = cookies;
                        request.Credentials = netCredentials;
                        request.Accept = plugin.ExpectedContentType;

                        response = (HttpWebResponse)request.GetResponse();

                        contentLength = response.ContentLength;
                        contentType = response.ContentType.ToLower();
                        if (response.Headers.Get("Content-Disposition") != null)
                            contentDisposition = response.Headers.Get("Content-Disposition");
                        input = response.GetResponseStream();
                    }// else

                    // The type is rejected only when it and the plugin's expected type are both
                    // non-empty, it does not contain the expected type, and the URL lacks
                    // "attach"; expected "image" accepts "image/png", and a URL with "attachment"
                    // skips the check.
                    if (!(contentType == "") /*не пустой контент-тайм*/ && !(plugin.ExpectedContentType == "") /* в плагине установлен*/ && !contentType.Contains(plugin.ExpectedContentType) && !targetURL.ToLower().Contains("attach"))
                    {
                        State = "Error";
                        Result = "Content type error! Server returned: " + contentType + "\nDirect link: " + targetURL + "\nPlugin: " + pluginName;

                        RetryAttempt++;
                        continue;
                    }// if

                    // Zero means the server declared an empty body; -1, an unknown length, goes on
                    // to the download.
                    if (contentLength == 0)
                    {
                        State = "Error";
                        Result = "Server returned zero file size!\nDirect link: " + targetURL + "\nPlugin: " + pluginName;
                        RetryAttempt++;
                        continue;
                    }

                    // The local name is built only now, from the final URL and response headers,
                    // so each attempt may choose a different name.
                    MakeLocalFilePath(targetURL, contentType, contentDisposition); // Построить локальное имя файла
                    string directory = Path.GetDirectoryName(fullFileName);
                    
                    // Only a newly created folder is logged as a set name, and only when that
                    // option is on.
                    if (Directory.Exists(directory) == false)
                    {
                        Directory.CreateDirectory(directory);
                        if (Options.Instance.EnableSetNamesLogging)
                            AddSetNameToLog(directory);
                    }

                    if (input.CanTimeout)
                        input.ReadTimeout = Options.Instance.ImageDownloadTO;

                    // Открыть файл для записи
                    output = new FileStream(fullFileName, FileMode.Append,
                                           FileAccess.Write, FileShare.ReadWrite);
                    // FileMode.Append does not truncate, but MakeLocalFilePath picked a name that
                    // did not exist when it checked, so the file starts empty; fileCreated lets
                    // DeleteFile remove this file and no other.
                    fileCreated = true;
                    int bytesCopied = 0;
                    // One ProgressChanged per read: a 10,000-byte file gives at least five events
                    // with this 2,048-byte buffer.
                    var buffer = new byte[2048];

                    // Read runs before the flag is tested, so the bytes read in the pass that sees
                    // a cancel are not written.
                    while ((bytesCopied = input.Read(buffer, 0, buffer.Length)) > 0 && CancellationPending == false)
                    {
                        output.Write(buffer, 0, bytesCopied);

                        // delta is the number of bytes this read added. contentLength is passed as -1
                        // when the size is unknown.
                        delta = output.Length - Downloaded;
                        Downloaded = output.Length;

                        // Сообщить о прогрессе
                        ProgressChanged(this, output.Length, contentLength, delta);

                    }// while
                    output.Close();
                    input.Close();
                    
                    if (isFTP)
                        ftpResponse.Close();
                    else
                        response.Close();

                    // A cancelled transfer leaves the loop here with State still "Incomplete", so
                    // the finally block deletes the partial file.
                    if (CancellationPending)
                        break;
                    FileInfo fileInfo = new FileInfo(fullFileName);
                    // Success needs the file length on disk to equal Content-Length, or an unknown
                    // length of -1.
                    if (contentLength == -1 || fileInfo.Length == contentLength)
                    {
                        State = "Completed";
                        downloadedFSize = (fileInfo.Length / 1024).ToString() + " Kb";
                        break;
                        
                    }

                    // A size mismatch leads the finally block to delete the file, and the next
                    // attempt starts again from the first rule.
                    State = "Error";
                    Result = "Incorrect size! Downloaded " + fileInfo.Length.ToString() + "/" + contentLength.ToString() + " bytes";
                    
                    RetryAttempt++;
                    continue;
                }// try            
                catch (IOException ex)
                {
                    // Отловить ошибку нехватки места на диске
                    State = "Error";
                    // The drive comes from the path's first character. An IOException ends the
                    // download without retry. It is reported as "IOError" only when that fixed
                    // drive has under 1 MB (1,048,576 bytes) free; a path with no drive letter
                    // (\\server\share, or a Mono path) skips that test.
                    DriveInfo drive = Array.Find(DriveInfo.GetDrives(), d => d.Name.StartsWith(fullFileName.Substring(0, 1) + ":", StringComparison.OrdinalIgnoreCase));
                    if (drive != null && drive.DriveType == DriveType.Fixed && drive.AvailableFreeSpace < 1024 * 1024L)
                    {
                        State = "IOError";
                    }//if
                    Result = ex.Message;
                    break;
                }
                catch (Exception ex)
                {
                    // Network, timeout, parse and pattern errors land here and count as a failed
                    // attempt. The response of an error status is closed to free its connection.
                    (ex as WebException)?.Response?.Close();
                    State = "Error";
                    Result = ex.Message + "\nDirect link: " + targetURL + "\nPlugin: " + pluginName;
                    RetryAttempt++;
                    continue;
                }// catch
                finally
                {
                    
                    // Runs after every attempt, including continue and break. Close errors are
                    // ignored, and unless State is "Completed" the file this download created is
                    // deleted, so a failed or cancelled attempt leaves nothing on disk and a file
                    // that was already there stays.
                    try
                    {
                        if (response != null)
                        {
                            response.Close();
                            response = null;
                        }// if

                        if (ftpResponse != null)
                        {
                            ftpResponse.Close();
                            ftpResponse = null;
                        }// if

                        if (reader != null)
                        {
                            reader.Close();
                            reader.Dispose();
                        }

                        if (output != null)
                        {
                            output.Close();
                            output.Dispose();
                        }

                        if (input != null)
                        {
                            input.Close();
                            input.Dispose();
                        }

                        if (State != "Completed")
                        {
                            DeleteFile();
                        }// if
                    }
                    catch { }

                }// finally
            }// while
            // After a cancel the file is deleted once more and State becomes "Cancelled",
            // overwriting whatever the last attempt set.
            if (CancellationPending)
            {
                DeleteFile();
                State = "Cancelled";
            } // if

            DownloadCompleted(this);
        }// StartDownload()

        /// <summary>
        /// Отменить загрузку файла
        /// </summary>
        public void Cancel()
        {
            // Only sets the flag; StartDownload notices it at its next check and still raises
            // DownloadCompleted.
            CancellationPending = true;
        }

        /// <summary>
        /// Looks the tag up upper-cased with spaces removed, as the template parser stores keys; an
        /// unknown tag comes back unchanged, so the caller's Replace leaves that placeholder in the
        /// text.
        /// </summary>
        private string getParameterValue(string paramName)
        {
            string key = paramName.ToUpper().Replace(" ", "");

            if (paramsHT.ContainsKey(key))
                return paramsHT[key].ToString();
            else
                return paramName;
        }

        /// <summary>
        /// Scans for {...} tags and replaces each with its value. A '#' right after '{' URL-encodes
        /// the value and an '@' URL-decodes it; the marker is kept out of the lookup name.
        /// </summary>
        private string replaceParametersValues(string sourceStr)
        {            
            string tag = "";
            string paramValue = "";

            bool paramNeedsEncoding = false;
            bool paramNeedsDecoding = false;

            foreach (char c in sourceStr)
            {
                // Any '{' restarts the tag and clears both flags, so text before it is discarded
                // from the tag.
                if (c == '{')
                {
                    tag = "{";
                    paramNeedsEncoding = false;
                    paramNeedsDecoding = false;
                }
                else if (tag == "{" && c == '@')
                {
                    paramNeedsDecoding = true;
                }
                else if (tag == "{" && c == '#')
                {
                    paramNeedsEncoding = true;
                }
                else
                    tag = tag + c.ToString();
                
                if (c == '}')
                {
                    // decodeFieldValue gets the first try; paramsHT is consulted only when it
                    // returns the tag unchanged.
                    paramValue = PluginControl.Instance.decodeFieldValue(tag);

                    if (paramValue == tag)
                        paramValue = getParameterValue(tag);

                    // The marker is put back after '{' so Replace finds the text as written:
                    // "{#LOGIN}" with login "a b" is looked up as {LOGIN} and replaced by "a+b".
                    if (paramNeedsEncoding)
                    {
                        paramValue = HttpUtility.UrlEncode(paramValue);
                        tag = tag.Insert(1, "#");
                    }
                    else if (paramNeedsDecoding)
                    {
                        paramValue = HttpUtility.UrlDecode(paramValue);
                        tag = tag.Insert(1, "@");
                    }// else

                    // Replace changes every occurrence of the tag at once, while the scan goes on
                    // over the original characters because foreach took the string before any
                    // change.
                    sourceStr = sourceStr.Replace(tag, paramValue);
                }
            }// foreach

            return sourceStr;
        }// replaceParametersValues

        /// <summary>
        /// Deletes only a file this download created. Errors are ignored so the cleanup in
        /// StartDownload can go on.
        /// </summary>
        private void DeleteFile()
        {
            // fileCreated is cleared only after a successful delete, so a failed delete can be
            // tried again later.
            if (fileCreated && File.Exists(fullFileName))
            {                
                try
                {
                    File.Delete(fullFileName);
                    fileCreated = false;
                }
                catch { }
            }
        }

        /// <summary>
        /// Appends the last part of dirName, trimmed, as one line to SetNames.log beside the
        /// program; a path without a backslash or with a blank last part writes nothing, and any
        /// error is ignored.
        /// </summary>
        private void AddSetNameToLog(string dirName)
        {
            StreamWriter writer = null;
            try
            {
                string setName = dirName;
                if (setName.Contains("\\")) // Есть подкаталоги
                {
                    setName = setName.Substring(setName.LastIndexOf("\\") + 1);
                    setName = setName.Trim();
                    if (setName != "")
                    {
                        writer = new StreamWriter(ProgramDirectory + "\\SetNames.log", true, System.Text.Encoding.Default);
                        writer.WriteLine(setName);                        
                    }
                }
            }
            catch { }
            finally
            {
                if (writer != null)
                {
                    writer.Close();
                    writer.Dispose();
                }
            }
        }// AddSetNameToLog

        /// <summary>
        /// Image content types choose the extension from the type, defaulting to ".jpg", so
        /// "image/jpeg" and "image/webp" both give ".jpg". Otherwise a filename= in
        /// Content-Disposition supplies the text from its last '.' up to any ';', so a name that
        /// validation leaves as pic.tar.gz gives ".gz". Any exception also yields ".jpg".
        /// </summary>
        private string GetFileExtension(string contentType, string contentDisp)
        {
            string extension = ".jpg";
            try
            {
                if (contentType.Contains("image")) // коллизии имени файла из Content-Disposition
                {
                    if (contentType.Contains("png"))
                        extension = ".png";
                    else if (contentType.Contains("gif"))
                        extension = ".gif";
                    else if (contentType.Contains("zip"))
                        extension = ".zip";
                    else if (contentType.Contains("rar"))
                        extension = ".rar";
                }
                else if (contentDisp.ToLower().Contains("filename="))
                {
                    extension = contentDisp;
                    extension = extension.Substring(extension.ToLower().IndexOf("filename=", 0) + 9);
                    // Проверить на наличие недопустимых символов
                    extension = PluginControl.Instance.ValidateFileName(extension);
                    if (extension.Contains(";"))
                        extension = extension.Remove(extension.IndexOf(";", 0));

                    if (extension.Contains(".")) // Добавить тип файла к имени, если в параметрах имени есть точка
                    {
                        extension = extension.Substring(extension.LastIndexOf("."));
                        extension = extension.Trim();
                        if (extension == "")
                            extension = ".jpg";
                    }
                    else
                        extension = ".jpg";
                }// if
            }//try
            catch 
            {
                extension = ".jpg";
            }// catch

            return extension;
        }// GetFileExtension

        /// <summary>
        /// Строит локальное имя сохраняемого файла
        /// </summary>
        /// <param name="targetURL">Целевой HTTP-адрес</param>
        /// <param name="contentType">Значение HTTP Content-Type</param>
        /// <param name="contentDisp">Значение HTTP Content-Disposition</param>
        private void MakeLocalFilePath(string targetURL, string contentType, string contentDisp)
        {
            // The extension is decided first so both naming branches and the length cap below
            // share it.
            string extension = GetFileExtension(contentType, contentDisp);
            // Построить имя сохраняемого файла
            
            if (this.fullFileName.EndsWith("\\OFN"))
            {
                // Одно имя файла
                string fileName = "ofn";
                // A path ending in \OFN takes the server's name: the Content-Disposition filename=
                // value first, else the URL.
                if (contentDisp.ToLower().Contains("filename="))
                {
                    // Взять из заголовка
                    fileName = contentDisp;
                    fileName = fileName.Substring(fileName.ToLower().IndexOf("filename=",0)+9);
                    if(fileName.Contains(";"))
                        fileName = fileName.Remove(fileName.IndexOf(";", 0));

                    if (fileName == "")
                        fileName = "ofn";
                }// if
                if (fileName == "ofn")
                {
                    // Взять из URL с удалением расширения
                    if (targetURL.Contains("/"))
                    {
                        fileName = targetURL.Substring(targetURL.LastIndexOf('/') + 1);
                    }

                    if (fileName.Contains("="))
                        fileName = fileName.Substring(fileName.LastIndexOf('=') + 1);


                    if (fileName.Contains(".")) // Сожрать расширение
                        fileName = fileName.Remove(fileName.LastIndexOf('.'));
                }
                // Проверяю на недопустимые символы
                fileName = PluginControl.Instance.ValidateFileName(fileName);                
                
                // Добавляю расширение
                if (fileName.ToLower().EndsWith(extension) == false)
                    fileName += extension;

                this.fullFileName = this.fullFileName.Replace("\\OFN", "\\" + fileName);

            }
            else
            {
                // A fixed name only has ".jpg" swapped for the chosen extension, at every place it
                // occurs in the path; a name without ".jpg" keeps its own extension.
                this.fullFileName = PluginControl.Instance.ValidateFilePath(this.fullFileName);
                this.fullFileName = this.fullFileName.Replace(".jpg", extension);                
            }// else            

            // Paths over 245 characters are cut to 245 and the extension is added again, so a
            // 300-character path ends with 245 characters plus ".jpg".
            if (this.fullFileName.Length > 245)
                this.fullFileName = this.fullFileName.Substring(0, 245) + extension;
            // Если файл уже существует, создать уникальное имя

            string unsuffixedName = this.fullFileName;
            int suffix = 1;
            // A taken name gets a counter before its last '.': "a.jpg", then "a(1).jpg", then
            // "a(2).jpg". The counter always goes into unsuffixedName, so suffixes never
            // stack.
            while (File.Exists(this.fullFileName))
            {
                this.fullFileName = unsuffixedName.Insert(unsuffixedName.LastIndexOf("."), "(" + suffix + ")");
                suffix++;
            }
        }// MakeLocalFilePath

        private CookieContainer getCookies(string url)
        {
            CookieContainer cookies = new CookieContainer();
            string domain = null;
            foreach (Cookie cookie in MainWindow.myMainWindow.Cookies)
            {
                domain = cookie.Domain;
                if (domain.StartsWith("."))
                    domain = domain.Substring(1);

                if (url.Contains(domain))
                    cookies.Add(cookie);
            }

            return cookies;
        }// getCookies()

        #endregion

    }// class FileDownloader
}// namespace DRARETRO
