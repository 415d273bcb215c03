/*
 * Downloads a fixed list of named videos, one after another, into the documents folder, and only
 * while on Wi-Fi. The single shared instance owns one web client whose completion handler calls
 * TryDownload again after each success. TryDownload drops names whose file already exists, then
 * starts the first remaining one. It raises EndDownload when nothing is left, on an error, or
 * after Skip. _downloadList and _needDelete are the state shared across these callbacks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Net;

namespace SpaceKitty.Android.Helpers
{
    public class VideoDownloader
    {
        /// <summary>
        /// Each file's address is this prefix plus its name plus ".mp4".
        /// </summary>
        private const string DownloadUrl = "http://videos.example/video/";
        private readonly List<string> _downloadList = new List<string> {"Snow" };
        private readonly DownloadClient _webClient;
        /// <summary>
        /// The name of the file now downloading, so a failed or cancelled download can be removed.
        /// </summary>
        private string _needDelete;

        private VideoDownloader()
        {
            _webClient = new DownloadClient();
            _webClient.DownloadFileCompleted += WebClientOnDownloadFileCompleted;
            _webClient.DownloadProgressChanged += WebClientOnDownloadProgressChanged;
        }

        private static VideoDownloader _instance;

        public static VideoDownloader Instance
        {
            get
            {
                // Built on first access; the constructor wires the client's events, so every
                // download goes through this one instance.
                return _instance ?? (_instance = new VideoDownloader());
            }
        }

        public event EventHandler<int> StartDownload;

        public event EventHandler EndDownload;

        public event EventHandler<DownloadProgressChangedEventArgs> ChangeProgress;

        private void InvokeStartDownload(int number)
        {
            if (StartDownload != null)
            {
                StartDownload(this, number);
            }
        }

        private void InvokeEndDownload()
        {
            if (EndDownload != null)
            {
                EndDownload(this, null);
            }
        }

        private void InvokeChangeProgress(DownloadProgressChangedEventArgs e)
        {
            if (ChangeProgress != null)
            {
                ChangeProgress(this, e);
            }
        }

        public void TryDownload()
        {
            try
            {
                var main = GamePage.Instance;
                if (!Connectivity.IsConnectedWifi(main))
                {
                    InvokeEndDownload();
                    return;
                }

                // Walking backwards keeps RemoveAt from shifting entries that have not been
                // checked yet.
                for (int i = _downloadList.Count - 1; i >= 0; i--)
                {
                    if (CheckExsist(_downloadList[i]))
                    {
                        _downloadList.RemoveAt(i);
                    }
                }

                if (_downloadList.Count > 0)
                {
                    // The argument is two minus the names still pending, so with one name left
                    // StartDownload receives 1.
                    InvokeStartDownload(2 - _downloadList.Count);
                }
                else
                {
                    InvokeEndDownload();
                    return;
                }

                // Recorded before the async call, because the completion handler has no other way
                // to know which file was partial.
                _needDelete = _downloadList[0];
                var localPath = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
                var filename = _downloadList[0] + ".mp4";
                var localFilename = Path.Combine(localPath, filename);
                // Returns at once; the result arrives in WebClientOnDownloadFileCompleted.
                _webClient.DownloadFileAsync(new Uri(DownloadUrl + _downloadList[0] + ".mp4"), localFilename);
            }
            catch (Exception)
            {
                // Any failure, such as a bad path or a client already busy, ends the process
                // rather than leaving listeners waiting.
                InvokeEndDownload();
            }
        }

        /// <summary>
        /// Cancelling makes the completion handler see Cancelled, so the partial file is deleted
        /// and EndDownload is raised. Cancelling alone does not stop a body already coming in, so
        /// the response is closed too.
        /// </summary>
        public void Skip()
        {
            _webClient.CancelAsync();
            if (_webClient.Response != null) _webClient.Response.Close();
        }

        public static bool CheckExsist(string name)
        {
            // A name absent from the list counts as present, so names pruned by TryDownload are
            // never fetched again.
            if (!Instance._downloadList.Contains(name))
            {
                return true;
            }
            var localPath = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
            var filename = name + ".mp4";
            var localFilename = Path.Combine(localPath, filename);
            return File.Exists(localFilename);
        }

        public static void DeleteFile(string name)
        {
            var localPath = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
            var filename = name + ".mp4";
            var localFilename = Path.Combine(localPath, filename);

            // A missing file is left alone, so deleting twice is harmless.
            if (File.Exists(localFilename))
            {
                File.Delete(localFilename);
            }
        }

        private void WebClientOnDownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            InvokeChangeProgress(e);
        }

        private void WebClientOnDownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            // After a success, TryDownload finds the new file, drops its name and either starts
            // the next one or raises EndDownload. For example, with only "Snow" pending, the
            // second pass empties the list and ends.
            if (e.Error == null && !e.Cancelled)
            {
                TryDownload();
                return;
            }
            // Else delete uncompleted file.
            if (!string.IsNullOrEmpty(_needDelete))
            {
                DeleteFile(_needDelete);
            }
            // Completed all download process.
            InvokeEndDownload();
        }

        /// <summary>
        /// Keeps the response of the download, so Skip can close it.
        /// </summary>
        private class DownloadClient : WebClient
        {
            /// <summary>
            /// Overwritten on every response, so it holds the latest one.
            /// </summary>
            public WebResponse Response;

            protected override WebResponse GetWebResponse(WebRequest request, IAsyncResult result)
            {
                return Response = base.GetWebResponse(request, result);
            }
        }
    }
}
