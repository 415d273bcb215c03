using System;
using System.IO;
using System.Linq;
using System.Threading;
using Microsoft.Xna.Framework;
using SpaceKitty.Analytics;
using Xunit;

namespace SpaceKitty.Tests
{
    /// <summary>
    /// xUnit runs tests of one collection one at a time, so swapping Console.Out does not mix in
    /// other tests' output.
    /// </summary>
    [Collection("Console")]
    public class AnalyticsTests
    {
        [Fact]
        public void EachEventReachesFlurryAndTheAttributionTrackerAndSessionsAndNavigationReachTheGameHudServer()
        {
            // Game-hud reads the device id through the game's activity.
            Game.Activity = new AndroidGameActivity();
            var output = new StringWriter();
            var console = Console.Out;
            Console.SetOut(output);
            try
            {
                AnalyticsTracker.Instance.OpenSession();
                AnalyticsTracker.Instance.TrackNavigation("Settings");
                Served("gh_name=Menu&", "&Screen=Settings");
                AnalyticsTracker.Instance.TrackInAppPurchaseChapter(1, true, "7");
                AnalyticsTracker.Instance.TrackSession(TimeSpan.FromMinutes(2), TimeSpan.FromMinutes(5), 3);
                // Durations are sent as ranges: 2 minutes of menu gives "1-3 min.", 5 of game "4-5
                // min.", the 7 in total "6-7 min."; %20 encodes the space.
                Served("gh_name=GameSession&", "&MenuTime=1-3%20min.&GameTime=4-5%20min.&TotalTime=6-7%20min.&CompletedLevels=3");
            }
            finally
            {
                Console.SetOut(console);
            }

            var lines = output.ToString().Split(Environment.NewLine);
            Assert.Contains("Flurry: session start", lines);
            Assert.Contains("MAT: session", lines);
            Assert.Contains("Flurry: Menu {Screen=Settings}", lines);
            Assert.Contains("MAT: Menu {Screen=Settings}", lines);
            // The chapter index 1 is reported as BuyChapter=2, and the level "7" as LastLevel=07.
            Assert.Contains("Flurry: InAppChapter {LastLevel=07, BuyChapter=2, UnlockLevels=True}", lines);
            Assert.Contains("MAT: InAppChapter {LastLevel=07, BuyChapter=2, UnlockLevels=True}", lines);
        }

        /// <summary>Waits for the stand-in server's events path to get an event holding both parts.</summary>
        private static void Served(string name, string parameters)
        {
            var clock = DateTime.UtcNow;
            // Polls every 20 ms for up to 10 s, since events reach the server after the call
            // returns.
            while (!TestAppData.ServerLog.ToString().Split(Environment.NewLine).Any(line => line.StartsWith("event: ") && line.Contains(name) && line.Contains(parameters)))
            {
                Assert.True(DateTime.UtcNow - clock < TimeSpan.FromSeconds(10), "no " + name + " event reached the server");
                Thread.Sleep(20);
            }
        }
    }
}
