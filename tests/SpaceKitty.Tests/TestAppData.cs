using System;
using System.IO;
using System.Runtime.CompilerServices;

namespace SpaceKitty.Tests
{
    /// <summary>
    /// Gives the test run its own app data folder, so preferences kept by earlier runs don't leak in.
    /// </summary>
    internal static class TestAppData
    {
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
        }
    }
}
