using System;
using System.IO;
using SpaceKitty.Android.GooglePlay.PlayServices;
using SpaceKitty.Screens;
using Xunit;

namespace SpaceKitty.JobTests
{
    public class PlayServicesTests
    {
        [Fact]
        public void NotSignedInTheAchievementsButtonOnlyTriesToSignIn()
        {
            RunningGame.AtStartMenu();
            // The test rests on no Play Games sign-in having happened.
            Assert.False(RunningGame.OnGame(() => PlayServicesManager.Instance.IsConnected));

            var output = new StringWriter();
            var console = Console.Out;
            Console.SetOut(output);
            // Console is captured only around the click and put back in finally.
            try { RunningGame.Click(-393, 322); }
            finally { Console.SetOut(console); }
            Assert.Contains("Google Play services: not signed in", output.ToString());
            // Without a sign-in no activity is started for the achievements.
            Assert.DoesNotContain("StartActivity", output.ToString());
            Assert.IsType<StartScreen>(RunningGame.Top);
        }
    }
}
