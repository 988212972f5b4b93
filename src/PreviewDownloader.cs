/*
 * Downloads one preview image for a list row into the preview directory, retrying failed attempts
 * and reporting through two events. StartPreviewDownload runs on the caller's thread. If the
 * target file already exists it does nothing more. Otherwise it builds a cookie set and loops over
 * attempts until one succeeds, retries run out or Cancel is called. Cancel only sets a flag that
 * the loop polls, so a request or read that is already blocking finishes first.
 */
using System;
using System.Windows.Forms;
using System.Net;
using System.IO;
using System.Threading;

namespace DRARETRO
{
    public class PreviewDownloader
    {
        /// <summary>
        /// Row being served: its Text is matched against cookie domains, SubItems[2] holds the
        /// preview URL and SubItems[6] the file name.
        /// </summary>
        ListViewItem listItem;
        public event PreviewDownloader.delDownloadCompleted DownloadCompleted;
        public event PreviewDownloader.delReportRetry ReportRetry;

        /// <summary>
        /// Holds "Incomplete", "Completed", "Error" or "Cancelled"; Result holds the message that
        /// goes with it.
        /// </summary>
        string State;
        string Result;
        public bool IsStarted = false;
        bool CancellationPending = false;

        int RetryAttempt = 0;
        string PreviewFullFileName = "";

        public PreviewDownloader(ListViewItem item)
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

        public void Cancel()
        {
            CancellationPending = true;
        }


        public void StartPreviewDownload()
        {
            IsStarted = true;
            // An existing file with this name counts as done. PreviewFullFileName is assigned only
            // after this check, so DeleteFile never removes that file.
            string fullFileName = Options.Instance.PreviewDirectory + "\\" + listItem.SubItems[6].Text;
            if (File.Exists(fullFileName))
            {
                Thread.Sleep(1000);
                State = CancellationPending ? "Cancelled" : "Completed";
                Result = "This preview already exists!";
                DownloadCompleted(this);
                return;
            }
            PreviewFullFileName = fullFileName;
            HttpWebResponse response = null;

            CookieContainer cookies = new CookieContainer();
            foreach (Cookie cookie in MainWindow.myMainWindow.Cookies)
            {
                string domain = cookie.Domain;
                // A leading dot is trimmed, so a cookie for ".host" matches row text containing
                // "host".
                if (domain.StartsWith("."))
                    domain = domain.Substring(1);
                if (listItem.Text.Contains(domain))
                    cookies.Add(cookie);
            }

            // RetryAttempt starts at 0 and the bound is inclusive, so a maximum of 2 allows three
            // attempts.
            while ((RetryAttempt <= Options.Instance.PreviewMaximumRetries) && (!CancellationPending))
            {
                try
                {
                    if (RetryAttempt > 0)
                    {
                        ReportRetry(this);
                        // Waits in one-second steps so Cancel is noticed within a second; a 2500
                        // ms pause sleeps at i = 0, 1000 and 2000, three seconds in all.
                        for (int i = 0; i < Options.Instance.PauseBetweenRetries; i += 1000)
                        {
                            Thread.Sleep(1000);
                            if (CancellationPending) break;
                        }
                    }

                    State = "Incomplete";
                    Result = "";

                    if (CancellationPending) break;

                    string Referer = "";
                    if (listItem.SubItems[2].Text.Contains("ripnetwork"))
                        Referer = @"http://www.rip-productions.org/forum/showthread.php";

                    HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(listItem.SubItems[2].Text);
                    request.Timeout = Options.Instance.PreviewDownloadTO;
                    request.Referer = Referer;
                    request.CookieContainer = cookies;

                    // Timeout covers getting the response; ReadTimeout below is set separately so
                    // that a stalled body read also fails into the retry path.
                    response = (HttpWebResponse)request.GetResponse();

                    using (Stream input = response.GetResponseStream())
                    {
                        if (input.CanTimeout) input.ReadTimeout = Options.Instance.PreviewDownloadTO;

                        // FileMode.Create truncates any partial file left by an earlier attempt.
                        using (FileStream output = new FileStream(
                            fullFileName, FileMode.Create, FileAccess.Write, FileShare.Read))
                        {
                            int bytesCopied = 0;
                            byte[] buffer = new byte[2048];
                            while ((bytesCopied = input.Read(buffer, 0, buffer.Length)) > 0)
                            {
                                // Stopping here still falls through to "Completed", so the finally
                                // block keeps the partial file and the cancellation check after
                                // the loop deletes it.
                                if (CancellationPending) break;
                                output.Write(buffer, 0, bytesCopied);
                            }
                            output.Close();
                            output.Dispose();
                            input.Close();
                            input.Dispose();
                        }
                    }
                    response.Close();

                    State = "Completed";
                    Result = "Done!";

                    break;
                }
                catch (Exception ex)
                {
                    (ex as WebException)?.Response?.Close();
                    // The continue passes through finally, which deletes the partial file because
                    // State is not "Completed". If every attempt fails, State stays "Error" with
                    // the last message.
                    State = "Error";
                    Result = ex.Message;
                    RetryAttempt++;
                    continue;
                }
                finally
                {
                    if (response != null)
                        response.Close();
                    if (State != "Completed")
                        DeleteFile();
                }
            }
            if (CancellationPending)
            {
                DeleteFile();
                State = "Cancelled";
            }
            DownloadCompleted(this);
        }
        /// <summary>
        /// Delete failures are ignored. An empty path fails the existence check, so nothing is
        /// deleted.
        /// </summary>
        private void DeleteFile()
        {
            if (File.Exists(PreviewFullFileName))
            {
                try
                {
                    File.Delete(PreviewFullFileName);
                }
                catch { };
            }
        }

        /// <summary>
        /// Handlers receive the downloader and read its state, result and retry count from its
        /// properties.
        /// </summary>
        public delegate void delDownloadCompleted(PreviewDownloader f);
        public delegate void delReportRetry(PreviewDownloader f);
    }
}
