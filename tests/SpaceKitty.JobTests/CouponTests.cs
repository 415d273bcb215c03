using System;
using System.IO;
using System.Net;
using System.Net.Http;
using SpaceKitty.Engine.ScreenManager;
using SpaceKitty.Managers;
using SpaceKitty.Screens;
using SpaceKitty.Screens.Popup;
using Xunit;

namespace SpaceKitty.JobTests
{
    public class CouponTests
    {
        /// <summary>Opens the settings and taps their coupon button.</summary>
        private static CouponScreen OpenCoupon()
        {
            // Built on the game thread, like every other touch of game objects here.
            var settings = RunningGame.OnGame(() => new SettingsScreen());
            // The change is asked for again on each poll, so a request that doesn't take is
            // repeated until the settings screen is active.
            RunningGame.WaitUntil(() =>
            {
                if (ScreenManager.CurrentInstance.CurrentTopScreen != settings)
                    ScreenManager.CurrentInstance.TryChangeTopScreen(settings);
                return settings.ScreenState == ScreenState.Active;
            });
            RunningGame.WaitUntil(() =>
            {
                // Clicks again on each poll until the coupon screen is on top, not just once.
                if (!(ScreenManager.CurrentInstance.CurrentTopScreen is CouponScreen))
                    RunningGame.Click(0, 200);
                return ScreenManager.CurrentInstance.CurrentTopScreen is CouponScreen;
            });
            return (CouponScreen)RunningGame.Top;
        }

        private static void CloseCoupon(CouponScreen coupon)
        {
            RunningGame.OnGame(() => coupon.BackButton());
            RunningGame.WaitUntil(() => ScreenManager.CurrentInstance.CurrentTopScreen is SettingsScreen);
            RunningGame.OnGame(() => SettingsScreen.CurrentInstance.BackButton());
            RunningGame.AtStartMenu();
        }

        [Fact]
        public void AValidCodeAddsItsCoinsAndAnUnknownOneShowsTheWrongCouponText()
        {
            RunningGame.AtStartMenu();
            var coins = RunningGame.OnGame(() => ProgressManager.Instance.CoinsCount);
            RunningGame.Answer("KITTY1");
            var coupon = OpenCoupon();
            // A fast-buy offer left waiting for coins may spend some of them at once on hearts.
            RunningGame.WaitUntil(() => ProgressManager.Instance.CoinsCount > coins);
            Assert.Contains("coupon KITTY1 from device", RunningGame.ServerLog.ToString());
            CloseCoupon(coupon);

            // Read again, since the first coupon changed the count.
            coins = RunningGame.OnGame(() => ProgressManager.Instance.CoinsCount);
            RunningGame.Answer("NOSUCH");
            coupon = OpenCoupon();
            // The red-to-white animation marks the wrong-coupon text.
            RunningGame.WaitUntil(() => coupon.RedToWhiteAnimation);
            Assert.Contains("coupon NOSUCH from device", RunningGame.ServerLog.ToString());
            // An unknown code leaves the coins exactly as they were.
            Assert.Equal(coins, RunningGame.OnGame(() => ProgressManager.Instance.CoinsCount));
            CloseCoupon(coupon);
        }

        /// <summary>The game's proxy with the coupon server down: nothing answers for its host.</summary>
        private class CouponServerDown : IWebProxy
        {
            /// <summary>
            /// Taken when the proxy is built, so other hosts still go through it and it can be put
            /// back afterwards.
            /// </summary>
            public readonly IWebProxy Server = HttpClient.DefaultProxy;

            public ICredentials Credentials { get; set; }

            public Uri GetProxy(Uri destination)
            {
                // Requests for the coupon host go to a loopback port, so that host never answers;
                // all other hosts keep the default route.
                return destination.Host == "coupons.example" ? new Uri("http://127.0.0.1:1") : Server.GetProxy(destination);
            }

            public bool IsBypassed(Uri host)
            {
                // Nothing is bypassed, so every request passes through GetProxy.
                return false;
            }
        }

        [Fact]
        public void WithTheServerDownTheCouponScreenSaysSoAndAddsNothing()
        {
            RunningGame.AtStartMenu();
            var coins = RunningGame.OnGame(() => ProgressManager.Instance.CoinsCount);
            var down = new CouponServerDown();
            var console = Console.Out;
            var output = new StringWriter();
            // Set before the coupon screen opens, so its request goes through this proxy.
            HttpClient.DefaultProxy = down;
            Console.SetOut(output);
            try
            {
                RunningGame.Answer("KITTY1");
                var coupon = OpenCoupon();
                var error = RunningGame.OnGame(() => LocalizationManager.Instance["ConnectionError"]);
                // The connection error is only seen in the console output.
                RunningGame.WaitUntil(() => output.ToString().Contains(error));
                CloseCoupon(coupon);
            }
            finally
            {
                // Both are put back in finally, so a failure here doesn't leave later tests
                // offline or silent.
                Console.SetOut(console);
                HttpClient.DefaultProxy = down.Server;
            }
            // Checked once the coupon screen has closed, so no later reward is missed.
            Assert.Equal(coins, RunningGame.OnGame(() => ProgressManager.Instance.CoinsCount));
        }
    }
}
