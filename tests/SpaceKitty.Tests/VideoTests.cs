using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;
using SpaceKitty.Android;
using SpaceKitty.Android.Helpers;
using SpaceKitty.Server;
using Xunit;

namespace SpaceKitty.Tests
{
    public class VideoTests
    {
        [Fact]
        public void SkippingTheDownloadStopsItAtOnceAndDeletesWhatCameOfTheVideo()
        {
            var folder = Path.Combine(Path.GetTempPath(), "spacekitty-videos-" + Guid.NewGuid().ToString("N"));
            var documents = Path.Combine(folder, "documents");
            Directory.CreateDirectory(documents);
            using (var video = File.Create(Path.Combine(folder, "Snow.mp4")))
                video.SetLength(64 << 20);
            // The launcher's documents folder; TryDownload asks the game page for the network.
            Environment.SetEnvironmentVariable("XDG_DOCUMENTS_DIR", documents);
            var page = typeof(GamePage).GetProperty("Instance");
            page.SetValue(null, new GamePage());
            var proxy = WebRequest.DefaultWebProxy;
            long received = 0, total = 0;
            var ended = new ManualResetEventSlim();
            try
            {
                using (var server = new StubServer(new Dictionary<string, int>(), 0, folder, TextWriter.Null))
                {
                    server.Start();
                    WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + server.Port);
                    VideoDownloader.Instance.ChangeProgress += (sender, e) =>
                    {
                        received = Math.Max(received, e.BytesReceived);
                        total = e.TotalBytesToReceive;
                        VideoDownloader.Instance.Skip();
                    };
                    VideoDownloader.Instance.EndDownload += (sender, e) => ended.Set();
                    VideoDownloader.Instance.TryDownload();
                    Assert.True(ended.Wait(TimeSpan.FromSeconds(30)));
                }
                Assert.Equal(64 << 20, total);
                Assert.True(received < total / 2);
                Assert.False(File.Exists(Path.Combine(documents, "Snow.mp4")));
            }
            finally
            {
                WebRequest.DefaultWebProxy = proxy;
                page.SetValue(null, null);
                Environment.SetEnvironmentVariable("XDG_DOCUMENTS_DIR", null);
                Directory.Delete(folder, true);
            }
        }
    }
}
