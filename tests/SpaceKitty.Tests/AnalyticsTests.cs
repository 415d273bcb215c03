using System;
using System.IO;
using SpaceKitty.Analytics;
using Xunit;

namespace SpaceKitty.Tests
{
    [Collection("Console")]
    public class AnalyticsTests
    {
        [Fact]
        public void EachEventReachesFlurryAndTheAttributionTracker()
        {
            var output = new StringWriter();
            var console = Console.Out;
            Console.SetOut(output);
            try
            {
                AnalyticsTracker.Instance.OpenSession();
                AnalyticsTracker.Instance.TrackNavigation("Settings");
                AnalyticsTracker.Instance.TrackInAppPurchaseChapter(1, true, "7");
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
            Assert.Contains("Flurry: InAppChapter {LastLevel=07, BuyChapter=2, UnlockLevels=True}", lines);
            Assert.Contains("MAT: InAppChapter {LastLevel=07, BuyChapter=2, UnlockLevels=True}", lines);
        }
    }
}
