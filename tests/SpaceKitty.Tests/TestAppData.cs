using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Runtime.CompilerServices;
using SpaceKitty.Server;

namespace SpaceKitty.Tests
{
    /// <summary>
    /// Gives the test run its own app data folder, so preferences kept by earlier runs don't leak in,
    /// and the stand-in server as its proxy, so no request reaches a host that the game names.
    /// </summary>
    internal static class TestAppData
    {
        /// <summary>Gets a line for each request that the stand-in server answers.</summary>
        public static readonly StringWriter ServerLog = new StringWriter();

        [ModuleInitializer]
        internal static void Initialize()
        {
            var folder = Path.Combine(Path.GetTempPath(), "spacekitty-tests-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("ANDROID_APP_DATA", folder);
            AppDomain.CurrentDomain.ProcessExit += (sender, e) =>
            {
                if (Directory.Exists(folder))
                    Directory.Delete(folder, true);
            };
            var server = new StubServer(new Dictionary<string, int>(), 0, null, ServerLog);
            server.Start();
            // WebRequest keeps the first proxy that it reads; VideoTests sets its own.
            WebRequest.DefaultWebProxy = HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:" + server.Port);
        }
    }
}
