using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Android.App;
using Android.Gms.Gcm;
using com.minerio.spacekitty;
using Xunit;

namespace SpaceKitty.Tests
{
    [Collection("Console")]
    public class PushTests
    {
        [Fact]
        public void APushedMessageBecomesANotification()
        {
            // The push service finds the manifest's receiver among the loaded assemblies.
            Assert.NotNull(typeof(GCMBroadcastReceiver).Assembly);
            var output = new StringWriter();
            var console = Console.Out;
            Console.SetOut(output);
            try
            {
                PushService.Push(Application.Context, "Hearts", "Your hearts are full");
                var clock = Stopwatch.StartNew();
                while (!output.ToString().Contains("Notification 111: Hearts: Your hearts are full") && clock.Elapsed < TimeSpan.FromSeconds(10))
                    Thread.Sleep(20);
            }
            finally
            {
                Console.SetOut(console);
            }
            Assert.Contains("Notification 111: Hearts: Your hearts are full", output.ToString());
        }
    }
}
