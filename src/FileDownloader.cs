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

        private ListViewItem lst = null;
        private string State;
        private string Result;

        private string ProgramDirectory = AppDomain.CurrentDomain.BaseDirectory;
        
        public bool IsStarted;
        private bool CancellationPending;
        private bool fileCreated; // fullFileName was made by this download and is not yet deleted

        private int RetryAttempt;

        // Параметры, определенные пользователем
        private Hashtable paramsHT = new Hashtable();
        
        private string fullFileName; // Полное локальное имя файла
        private string downloadedFSize;
        public delegate void delDownloadCompleted(FileDownloader f);
        public delegate void delProgressChanged(FileDownloader f, long downloaded, long correctsize, long delta);
        public delegate void delReportRetry(FileDownloader f);
        
        public event delDownloadCompleted DownloadCompleted;
        public event delProgressChanged ProgressChanged;
        public event delReportRetry ReportRetry;
        
        #endregion

        #region Constructors

        /// <summary>
        /// Конструктор класса: инициализация экземпляра.
        /// </summary>
        public FileDownloader(ListViewItem item)
        {
            this.lst = item;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Объект класса ListViewItem по которому создан текущий экземпляр
        /// </summary>
        public ListViewItem DownloadItem
        {
            get { return this.lst; }
        }


        public string downloadedFileName
        {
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
            // Subitem 1 holds the target path. A name ending in "\OFN" is replaced in
            // MakeLocalFilePath with one taken from the server response or the URL.
            this.fullFileName = PluginControl.Instance.ValidateFilePath(lst.SubItems[1].Text); // Фиксим имя файла, если там есть недопустимые символы

            string targetURL = lst.Text;
            string tURL = targetURL;

            string RefererUrl = targetURL;

            string ms = null; // Скаченная с сервера страница
            string guidance; // Сообщения о перенаправлениях и прочем

            string _rx = null;
            string _num = null;
            string _URL = null;
            string _lnkPat = null;
            string _method = null;
            string _pTemplate = null;
            string _cookieTemplate = null;

            string datatemplate = null;
            string _tcookname = null;

            // Subitem 5 names the plugin whose rules, login and content type drive this download.
            Plugin p = PluginControl.Instance.GetPluginByName(lst.SubItems[5].Text);
            string plgname = p.PluginName;

            NetworkCredential netCredentials = null;
            HttpWebRequest req = null;
            HttpWebResponse resp = null;

            MatchCollection mc = null;

            int m = 0;

            FtpWebResponse ftpResp = null;
            bool isFTP = false;

            StreamReader strmread = null;
            CookieContainer localcontainer = null;
            CookieCollection cl = null;

            Stream strm = null;

            FileStream file5 = null;
                       
            long cLenght = -1; // Ожидаемый размер файла

            // Параметры
            string cType = "image/jpeg";
            string cDisp = ""; // Заголовок Content-Disposition

            long Downloaded = 0L; // Количество загруженных байт

            long delta = 0L; // изменение размера файла в течение callback'а для прогресс бара

            

            // Takes the last folder of the target path as {SUBDIRECTORY}: "C:\Pics\SetA\001.jpg"
            // gives "SetA". The path needs at least one backslash, or Remove(-1) throws before any
            // attempt.
            string dirName = fullFileName;
            dirName = dirName.Remove(dirName.LastIndexOf("\\"));

            dirName = dirName.Substring(dirName.LastIndexOf("\\") + 1);
            

            // Add throws if a key already exists, so StartDownload runs once per instance.
            paramsHT.Add("{LOGIN}", p.ImgLnkLogin);            
            paramsHT.Add("{PASSWORD}", p.ImgLnkPassword);
            paramsHT.Add("{SUBDIRECTORY}", dirName);

            // At most MaximumRetries + 1 attempts run: attempt 0 plus one per retry. Every failure
            // path except IOException increments RetryAttempt and continues. Success, an
            // IOException and cancellation leave with break.
            while (RetryAttempt <= Options.Instance.MaximumRetries && CancellationPending == false)
            {
                try
                {
                    if (RetryAttempt > 0)
                    {
                        // ReportRetry, ProgressChanged and DownloadCompleted are raised without a
                        // null check, so handlers must be attached before StartDownload.
                        ReportRetry(this);
                        // Sleeps in one-second steps so Cancel is noticed within about a second. A
                        // 2500 ms pause gives three sleeps, 3 s in all.
                        for (int i = 0; i < Options.Instance.PauseBetweenRetries; i += 1000)
                        {
                            Thread.Sleep(1000);
                            if (CancellationPending)
                                break;
                        }// for
                    }

                    State = "Incomplete";
                    Result = "";

                    // Every attempt restarts the rule chain from the queued URL, since the rules
                    // overwrite targetURL.
                    targetURL = lst.Text;
                    tURL = targetURL;

                    localcontainer = getCookies(targetURL);

                    // Each redirect rule is a row: [0] pattern, [1] 1-based match number, [2] link
                    // template using {RXGn}, [3] HTTP method, [4] request content type, [5] POST
                    // body, [6] optional URL that replaces the current one, [7] template of
                    // name=value lines that become new parameters. Rules run in list order, and
                    // the link one rule extracts is the URL the next rule requests. After the last
                    // rule, targetURL is the file to fetch.
                    foreach (string[] mass in p.RedirectRulesList)
                    {
                        if (CancellationPending)
                            break;

                        _rx = mass[0];
                        _num = mass[1];
                        _URL = mass[2];
                        _method = mass[3];
                        _pTemplate = mass[4];
                        _tcookname = mass[5];
                        _tcookname = replaceParametersValues(_tcookname);

                        // Substitution runs after the override, so the URL can use {LOGIN},
                        // {SUBDIRECTORY} and values set by earlier rules.
                        if(mass[6] != "")
                        {
                            targetURL = mass[6];
                            targetURL = replaceParametersValues(targetURL);
                        }
                        
                        _cookieTemplate = mass[7];

                        req = (HttpWebRequest)WebRequest.Create(targetURL);
                        req.UserAgent = Options.Instance.httpUserAgent;
                        req.Timeout = Options.Instance.ImageDownloadTO;
                        // tURL is the page the current URL came from and is sent as Referer. It
                        // moves forward only when a pattern matches.
                        req.Referer = tURL;
                        req.KeepAlive = false;
                        req.AllowAutoRedirect = true;
                        req.Method = _method;
                        req.ContentType = _pTemplate;
                        // One container serves every request of the attempt, so cookies set by a
                        // redirect page are sent to later pages and with the file request. It is
                        // rebuilt from the main window's cookies on each attempt.
                        req.CookieContainer = localcontainer;

                        // Если метод запроса - POST, то записываем в поток тело запроса
                        if (req.Method == "POST")
                        {
                            // The filled body is sent as ASCII; characters outside ASCII go out as
                            // '?'.
                            byte[] post = Encoding.ASCII.GetBytes(_tcookname);
                            Stream newStream = req.GetRequestStream();
                            newStream.Write(post, 0, post.Length);
                            newStream.Close();
                        }

                        resp = (HttpWebResponse)req.GetResponse();
                        PluginControl.Instance.fixCookies(req, resp);
                        cl = resp.Cookies;// Принять все куки от хоста

                        // Добавить заголовки ответа перед страницей.
                        guidance = "HEADERS:\n";

                        for (int i = 0; i < resp.Headers.Count; i++)
                        {
                            guidance += resp.Headers.Keys[i] + ": " + resp.Headers[i] + "\n";
                        }

                        guidance += "\nRESPONSE:\n";

                        // Считать ответ сервера в строку
                        strmread = new StreamReader(resp.GetResponseStream(), Encoding.Default);
                        ms = strmread.ReadToEnd();
                        resp.Close();
                        strmread.Close();

                        // The page is decoded and single quotes become double quotes, so rule
                        // patterns need to handle only one quote style. The response headers go in
                        // front of the body so patterns can match header values too.
                        ms = HttpUtility.HtmlDecode(ms);
                        ms = HttpUtility.UrlDecode(ms);
                        ms = ms.Replace("'", "\"");
                        ms = ms.Insert(0, guidance);

                        // Fills {COOKIE:NAME} and {HEADER:NAME} from this response. Names are
                        // upper-cased with spaces removed and newlines are stripped from values,
                        // so a cookie "sid" fills {COOKIE:SID}. This runs before the {RXGn} groups
                        // are filled in.
                        if (mass[7] != "") // Получение описания из кук
                        {
                            foreach (Cookie cook in cl)
                            {
                                datatemplate = "{COOKIE:" + cook.Name.ToUpper().Replace(" ", "") + "}";
                                _cookieTemplate = _cookieTemplate.Replace(datatemplate, cook.Value.Replace("\n", ""));
                            }// foreach

                            for (int i = 0; i < resp.Headers.Count; i++)
                            {
                                datatemplate = "{HEADER:" + resp.Headers.Keys[i].ToUpper().Replace(" ", "") + "}";
                                _cookieTemplate = _cookieTemplate.Replace(datatemplate, resp.Headers[i].Replace("\n", ""));
                            }// for
                        }// if

                        if (_rx != "")
                        {
                            // Decoding a second time also resolves entities that were encoded
                            // twice: "&amp;amp;" ends as "&".
                            ms = HttpUtility.HtmlDecode(ms);
                            ms = ms.Replace("'", "\"");
                            Regex rx = new Regex(_rx, RegexOptions.IgnoreCase | RegexOptions.Singleline);
                            mc = rx.Matches(ms);

                            // With no match, targetURL and tURL keep their values, so the next
                            // rule requests the same URL again.
                            if (mc.Count > 0)
                            {
                                // _num counts matches from 1 and is clamped to the last match, so
                                // "3" with two matches picks the second. A non-numeric _num makes
                                // int.Parse throw, and the general catch counts that as a failed
                                // attempt.
                                m = Math.Min(int.Parse(_num) - 1, mc.Count - 1);

                                if (mc[m].Groups.Count > 1)
                                {
                                    for (int i = 1; i < mc[m].Groups.Count; i++)
                                    {
                                        if (_cookieTemplate != "")
                                            _cookieTemplate = _cookieTemplate.Replace("{RXG" + i + "}", mc[m].Groups[i].Value);
                                    }// for
                                }// if

                                tURL = targetURL;

                                // A link template takes priority over the text the pattern
                                // matched.
                                if (_URL != "") // Если в программе задан шаблон построения ссылки
                                {
                                    targetURL = _URL;
                                    for (int i = 1; i < mc[m].Groups.Count; i++)
                                    {

                                        targetURL = targetURL.Replace("{RXG" + i + "}", mc[m].Groups[i].Value);
                                    }// for

                                }
                                else if (mc[m].Groups["lnk"].Success) // Выбираем полученное из регулярного выражения
                                {
                                    targetURL = mc[m].Groups["lnk"].Value;
                                }
                                else
                                {
                                    targetURL = mc[m].Value;
                                }// else

                                targetURL = HttpUtility.UrlDecode(targetURL);
                                targetURL = PluginControl.Instance.decodeUrl(targetURL);
                                targetURL = PluginControl.Instance.AddUrlPrefix(targetURL, tURL, p.ImgLnkHostingBaseURL);
                            }
                        }

                        // Разбор кук и добавление их в общий список
                        string[] CookiesVarsVals = _cookieTemplate.Split(new Char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
                        // Each non-empty "name=value" line of the filled template is stored as
                        // parameter {NAME}, which later rules can use through
                        // replaceParametersValues. An existing key, even {LOGIN}, is overwritten.
                        // Lines with no '=', with '=' first or with nothing after it are skipped.
                        // Example: "Set Id = 42" stores "42" under "{SETID}".
                        foreach (string _str in CookiesVarsVals)
                        {
                            if (_str.Contains("=") && _str.IndexOf("=", 0) > 0 && (_str.IndexOf("=", 0) + 1) < _str.Length)
                            {
                                _lnkPat = _str.Remove(_str.IndexOf("=", 0));
                                _lnkPat = _lnkPat.Replace(" ", "");
                                _lnkPat = "{" + _lnkPat.ToUpper().Trim() + "}";
                                _cookieTemplate = _str.Substring(_str.IndexOf("=", 0) + 1).Trim();

                                if (paramsHT.ContainsKey(_lnkPat))
                                {
                                    paramsHT[_lnkPat] = _cookieTemplate;
                                }
                                else
                                    paramsHT.Add(_lnkPat, _cookieTemplate);
                            }
                        }// foreach                                                                        
                    }// for each этапов

                    // The file request's Referer is the queued URL unless the plugin supplies its
                    // own.
                    if (p.ImgLnkUseDefaultReferer == false) // Разбор реферера, вдруг он изменился
                        RefererUrl = p.ImgLnkReferer;

                    if (p.ImgLnkLogin != "")
                    {
                        netCredentials = new NetworkCredential(p.ImgLnkLogin, p.ImgLnkPassword);
                    }

                    if (CancellationPending)
                        break;
                    // Определить параметры скачиваемого файла: используя FTP, или HTTP(s), 
                    // размер файла, а также его тип.

                    cLenght = -1;
                    // Reset per attempt. cLenght -1 means the size is unknown, which
                    // HttpWebResponse also reports when no Content-Length is sent.
                    cType = "image/jpeg";
                    cDisp = "";

                    Downloaded = 0L;
                    delta = 0L;
                    isFTP = false;

                    // The protocol is chosen by a case-insensitive "ftp" prefix. The FTP request
                    // carries no cookies, referer or credentials, and its length stays -1.
                    if (targetURL.ToLower().StartsWith("ftp"))
                    {
                        FtpWebRequest ftpRequest = (FtpWebRequest)WebRequest.Create(targetURL);
                        ftpRequest.Timeout = Options.Instance.ImageDownloadTO;
                        ftpRequest.ReadWriteTimeout = Options.Instance.ImageDownloadTO;
                        ftpRequest.KeepAlive = true;                                                

                        ftpResp = (FtpWebResponse)ftpRequest.GetResponse();
                        isFTP = true;

                        strm = ftpResp.GetResponseStream();
                    }
                    else // HTTP(s)
                    {
                        req = (HttpWebRequest)HttpWebRequest.Create(targetURL);
                        req.UserAgent = Options.Instance.httpUserAgent;
                        req.Timeout = Options.Instance.ImageDownloadTO;
                        req.ReadWriteTimeout = Options.Instance.ImageDownloadTO;
                        req.Referer = RefererUrl;
                        req.KeepAlive = true;
                        req.CookieContainer = localcontainer;
                        req.Credentials = netCredentials;
                        req.Accept = p.ExpectedContentType;

                        resp = (HttpWebResponse)req.GetResponse();

                        cLenght = resp.ContentLength;
                        cType = resp.ContentType.ToLower();
                        if (resp.Headers.Get("Content-Disposition") != null)
                            cDisp = resp.Headers.Get("Content-Disposition");
                        strm = resp.GetResponseStream();
                    }// else

                    // A mismatch with the plugin's expected type is a failed attempt, except when
                    // either type is empty or the URL contains "attach". The finally block closes
                    // the response and deletes any partial file, since State is not "Completed".
                    if (!(cType == "") /*не пустой контент-тайм*/ && !(p.ExpectedContentType == "") /* в плагине установлен*/ && !cType.Contains(p.ExpectedContentType) && !targetURL.ToLower().Contains("attach"))
                    {
                        State = "Error";
                        Result = "Content type error! Server returned: " + cType + "\nDirect link: " + targetURL + "\nPlugin: " + plgname;

                        RetryAttempt++;
                        continue;
                    }// if

                    if (cLenght == 0)
                    {
                        State = "Error";
                        Result = "Server returned zero file size!\nDirect link: " + targetURL + "\nPlugin: " + plgname;
                        RetryAttempt++;
                        continue;
                    }

                    // On a retry, fullFileName already holds the name built here, so "\OFN" is
                    // resolved only once.
                    MakeLocalFilePath(targetURL, cType, cDisp); // Построить локальное имя файла
                    string sss = Path.GetDirectoryName(fullFileName);
                    
                    // The set name is logged only when its folder is created here.
                    if (Directory.Exists(sss) == false)
                    {
                        Directory.CreateDirectory(sss);
                        if (Options.Instance.EnableSetNamesLogging)
                            AddSetNameToLog(sss);
                    }

                    if (strm.CanTimeout)
                        strm.ReadTimeout = Options.Instance.ImageDownloadTO;

                    // Открыть файл для записи
                    file5 = new FileStream(fullFileName, FileMode.Append,
                                           FileAccess.Write, FileShare.ReadWrite);
                    fileCreated = true;
                    // FileMode.Append starts from an empty file because MakeLocalFilePath has just
                    // picked a path that does not exist. FileShare.ReadWrite lets other handles
                    // open the file while it grows.
                    int bytesCopied = 0;
                    var buffer = new byte[2048];

                    while ((bytesCopied = strm.Read(buffer, 0, buffer.Length)) > 0 && CancellationPending == false)
                    {
                        file5.Write(buffer, 0, bytesCopied);

                        // delta is the number of bytes this read added. cLenght is passed as -1
                        // when the size is unknown.
                        delta = file5.Length - Downloaded;
                        Downloaded = file5.Length;

                        // Сообщить о прогрессе
                        ProgressChanged(this, file5.Length, cLenght, delta);

                    }// while
                    file5.Close();
                    strm.Close();
                    
                    if (isFTP)
                        ftpResp.Close();
                    else
                        resp.Close();

                    if (CancellationPending)
                        break;
                    FileInfo fsz = new FileInfo(fullFileName);
                    // The file is accepted when the size is unknown or matches exactly. The size
                    // is shown in whole kilobytes, so 1500 bytes reads "1 Kb".
                    if (cLenght == -1 || fsz.Length == cLenght)
                    {
                        State = "Completed";
                        downloadedFSize = (fsz.Length / 1024).ToString() + " Kb";
                        break;
                        
                    }

                    State = "Error";
                    Result = "Incorrect size! Downloaded " + fsz.Length.ToString() + "/" + cLenght.ToString() + " bytes";
                    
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
                    DriveInfo di = Array.Find(DriveInfo.GetDrives(), d => d.Name.StartsWith(fullFileName.Substring(0, 1) + ":", StringComparison.OrdinalIgnoreCase));
                    if (di != null && di.DriveType == DriveType.Fixed && di.AvailableFreeSpace < 1024 * 1024L)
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
                    Result = ex.Message + "\nDirect link: " + targetURL + "\nPlugin: " + plgname;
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
                        if (resp != null)
                        {
                            resp.Close();
                            resp = null;
                        }// if

                        if (ftpResp != null)
                        {
                            ftpResp.Close();
                            ftpResp = null;
                        }// if

                        if (strmread != null)
                        {
                            strmread.Close();
                            strmread.Dispose();
                        }

                        if (file5 != null)
                        {
                            file5.Close();
                            file5.Dispose();
                        }

                        if (strm != null)
                        {
                            strm.Close();
                            strm.Dispose();
                        }

                        if (State != "Completed")
                        {
                            DeleteFile();
                        }// if
                    }
                    catch { }

                }// finally
            }// while
            // Cancellation overrides any error state. The file is deleted here too, even if it
            // finished before Cancel was seen.
            if (CancellationPending)
            {
                DeleteFile();
                State = "Cancelled";
            } // if

            // Raised once per StartDownload call, on the thread that ran it.
            DownloadCompleted(this);
        }// StartDownload()

        /// <summary>
        /// Отменить загрузку файла
        /// </summary>
        public void Cancel()
        {
            // Only sets a flag. It is checked during the retry pause, between rules, between read
            // chunks and after the copy loop.
            CancellationPending = true;
        }

        /// <summary>
        /// Looks up {NAME} ignoring case and spaces, so "{set id}" finds "{SETID}". An unknown name
        /// is returned as given.
        /// </summary>
        private string getParameterValue(string paramName)
        {
            string _par = paramName.ToUpper().Replace(" ", "");

            if (paramsHT.ContainsKey(_par))
                return paramsHT[_par].ToString();
            else
                return paramName;
        }

        /// <summary>
        /// Replaces each {NAME} in the text with its value. decodeFieldValue is tried first; if it
        /// returns the token unchanged, paramsHT is used, and an unknown name without a prefix
        /// stays as it is. A '#' or '@' directly after '{' URL-encodes or URL-decodes the value and
        /// belongs to the token being replaced. With login "a b", "{#LOGIN}" becomes "a+b".
        /// </summary>
        private string replaceParametersValues(string sourceStr)
        {            
            string tmpstr = "";
            string tval = "";

            string templ = sourceStr;
            bool urlenc = false;
            bool deurlenc = false;

            foreach (char a in templ)
            {
                if (a == '{')
                {
                    tmpstr = "{";
                    urlenc = false;
                    deurlenc = false;
                }
                else if (tmpstr == "{" && a == '@')
                {
                    deurlenc = true;
                }
                else if (tmpstr == "{" && a == '#')
                {
                    urlenc = true;
                }
                else
                    tmpstr = tmpstr + a.ToString();
                
                if (a == '}')
                {
                    tval = PluginControl.Instance.decodeFieldValue(tmpstr);

                    if (tval == tmpstr)
                        tval = getParameterValue(tmpstr);

                    if (urlenc)
                    {
                        tval = HttpUtility.UrlEncode(tval);
                        tmpstr = tmpstr.Insert(1, "#");
                    }
                    else if (deurlenc)
                    {
                        tval = HttpUtility.UrlDecode(tval);
                        tmpstr = tmpstr.Insert(1, "@");
                    }// else

                    sourceStr = sourceStr.Replace(tmpstr, tval);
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
        /// Appends the last folder name to SetNames.log in the program folder, in the default ANSI
        /// encoding: "C:\Pics\SetA" logs "SetA". Paths without a backslash and write errors are
        /// skipped.
        /// </summary>
        private void AddSetNameToLog(string dirName)
        {
            StreamWriter f = null;
            try
            {
                string s = dirName;
                if (s.Contains("\\")) // Есть подкаталоги
                {
                    s = s.Substring(s.LastIndexOf("\\") + 1);
                    s = s.Trim();
                    if (s != "")
                    {
                        f = new StreamWriter(ProgramDirectory + "\\SetNames.log", true, System.Text.Encoding.Default);
                        f.WriteLine(s);                        
                    }
                }
            }
            catch { }
            finally
            {
                if (f != null)
                {
                    f.Close();
                    f.Dispose();
                }
            }
        }// AddSetNameToLog

        /// <summary>
        /// For image types, the extension is chosen by substring, falling back to ".jpg". Other
        /// types take the extension after the last '.' of the Content-Disposition filename, cut at
        /// the first ';'. Any error gives ".jpg".
        /// </summary>
        private string GetFileExtension(string contentType, string contentDisp)
        {
            string fext = ".jpg";
            try
            {
                if (contentType.Contains("image")) // коллизии имени файла из Content-Disposition
                {
                    if (contentType.Contains("png"))
                        fext = ".png";
                    else if (contentType.Contains("gif"))
                        fext = ".gif";
                    else if (contentType.Contains("zip"))
                        fext = ".zip";
                    else if (contentType.Contains("rar"))
                        fext = ".rar";
                }
                else if (contentDisp.ToLower().Contains("filename="))
                {
                    fext = contentDisp;
                    fext = fext.Substring(fext.ToLower().IndexOf("filename=", 0) + 9);
                    // Проверить на наличие недопустимых символов
                    fext = PluginControl.Instance.ValidateFileName(fext);
                    if (fext.Contains(";"))
                        fext = fext.Remove(fext.IndexOf(";", 0));

                    if (fext.Contains(".")) // Добавить тип файла к имени, если в параметрах имени есть точка
                    {
                        fext = fext.Substring(fext.LastIndexOf("."));
                        fext = fext.Trim();
                        if (fext == "")
                            fext = ".jpg";
                    }
                    else
                        fext = ".jpg";
                }// if
            }//try
            catch 
            {
                fext = ".jpg";
            }// catch

            return fext;
        }// GetFileExtension

        /// <summary>
        /// Строит локальное имя сохраняемого файла
        /// </summary>
        /// <param name="targetURL">Целевой HTTP-адрес</param>
        /// <param name="contentType">Значение HTTP Content-Type</param>
        /// <param name="contentDisp">Значение HTTP Content-Disposition</param>
        private void MakeLocalFilePath(string targetURL, string contentType, string contentDisp)
        {
            // Resolves "\OFN" and the extension, then makes the name unique on disk.
            string pref = GetFileExtension(contentType, contentDisp);
            // Построить имя сохраняемого файла
            
            if (this.fullFileName.EndsWith("\\OFN"))
            {
                // Одно имя файла
                string fn = "ofn";
                // A name ending in "\OFN" asks for the server's name. That is the
                // Content-Disposition filename, or else the last URL segment after its last '='
                // with the extension dropped: ".../view.php?id=pic.jpg" gives "pic".
                if (contentDisp.ToLower().Contains("filename="))
                {
                    // Взять из заголовка
                    fn = contentDisp;
                    fn = fn.Substring(fn.ToLower().IndexOf("filename=",0)+9);
                    if(fn.Contains(";"))
                        fn = fn.Remove(fn.IndexOf(";", 0));

                    if (fn == "")
                        fn = "ofn";
                }// if
                if (fn == "ofn")
                {
                    // Взять из URL с удалением расширения
                    if (targetURL.Contains("/"))
                    {
                        fn = targetURL.Substring(targetURL.LastIndexOf('/') + 1);
                    }

                    if (fn.Contains("="))
                        fn = fn.Substring(fn.LastIndexOf('=') + 1);


                    if (fn.Contains(".")) // Сожрать расширение
                        fn = fn.Remove(fn.LastIndexOf('.'));
                }
                // Проверяю на недопустимые символы
                fn = PluginControl.Instance.ValidateFileName(fn);                
                
                // Добавляю расширение
                if (fn.ToLower().EndsWith(pref) == false)
                    fn += pref;

                this.fullFileName = this.fullFileName.Replace("\\OFN", "\\" + fn);

            }
            else
            {
                this.fullFileName = PluginControl.Instance.ValidateFilePath(this.fullFileName);
                this.fullFileName = this.fullFileName.Replace(".jpg", pref);                
            }// else            

            // Paths over 245 characters are cut to 245 and get the extension again, keeping them
            // under the 260-character path limit of .NET Framework. A 300-character path with
            // ".png" becomes 249 characters.
            if (this.fullFileName.Length > 245)
                this.fullFileName = this.fullFileName.Substring(0, 245) + pref;
            // Если файл уже существует, создать уникальное имя

            string ttt = this.fullFileName;
            int suffix = 1;
            // A taken name gets a counter before its last '.': "a.jpg", then "a(1).jpg", then
            // "a(2).jpg". The counter always goes into the unsuffixed name ttt, so suffixes never
            // stack.
            while (File.Exists(this.fullFileName))
            {
                this.fullFileName = ttt.Insert(ttt.LastIndexOf("."), "(" + suffix + ")");
                suffix++;
            }
        }// MakeLocalFilePath

        /// <summary>
        /// Copies the main window's cookies whose domain, with any leading dot removed, appears
        /// anywhere in the URL string. This is a substring test, not a host match.
        /// </summary>
        private CookieContainer getCookies(string url)
        {
            CookieContainer c = new CookieContainer();
            string dom = null;
            foreach (Cookie cc in MainWindow.myMainWindow.Cookies)
            {
                dom = cc.Domain;
                if (dom.StartsWith("."))
                    dom = dom.Substring(1);

                if (url.Contains(dom))
                    c.Add(cc);
            }

            return c;
        }// getCookies()

        #endregion

    }// class FileDownloader
}// namespace DRARETRO
