using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using SpaceKitty.Engine.ScreenManager;
using SpaceKitty.Engine.UI;
using SpaceKitty.Managers;
using SpaceKitty.Objects.UI;
using SpaceKitty.Screens;
using SpaceKitty.Screens.Popup;
using Xunit;

namespace SpaceKitty.JobTests
{
    public class StoreTests
    {
        /// <summary>
        /// Order is coins, super skills, hearts, matching the expected tuples below.
        /// </summary>
        private static (int, int, int) Counts()
        {
            return RunningGame.OnGame(() => (ProgressManager.Instance.CoinsCount, ProgressManager.Instance.SuperSkillCount, ProgressManager.Instance.HeartCount));
        }

        [Fact]
        public void TheHudOpensTheStoreWhereCoinsBuySuperSkillsAndHearts()
        {
            RunningGame.AtStartMenu();
            RunningGame.OnGame(() =>
            {
                var summary = ProgressManager.Instance.Summary;
                // A known start: 1000 coins, 1 super skill and 7 of 7 hearts.
                summary.CoinsCount = 1000;
                summary.SuperSkillCount = 1;
                summary.MaxHeartCount = summary.HeartCount = 7;
            });

            // Clicks are button positions in the game's layout; moving a button changes them.
            RunningGame.Click(464, -254);
            Assert.IsType<GeneralStoreScreen>(RunningGame.Top);
            RunningGame.Click(0, 20);
            Assert.IsType<SuperSkillStoreScreen>(RunningGame.Top);
            RunningGame.Click(275, -187);
            // The super skill pack costs 140 coins and adds 3: 1000 − 140 = 860, 1 + 3 = 4.
            Assert.Equal((860, 4, 7), Counts());

            RunningGame.Click(-277, 311);
            Assert.IsType<GeneralStoreScreen>(RunningGame.Top);
            RunningGame.Click(-220, 20);
            Assert.IsType<HeartStoreScreen>(RunningGame.Top);
            RunningGame.Click(275, -187);
            // The heart pack costs 70 coins and adds 7: 860 − 70 = 790, 7 + 7 = 14.
            Assert.Equal((790, 4, 14), Counts());

            RunningGame.Click(314, 301);
            RunningGame.AtStartMenu();
        }

        private static List<IUIObject> Shown(GameScreen screen)
        {
            // Reads the private _uiObjects list to see which popups a screen shows.
            return (List<IUIObject>)screen.GetType().GetField("_uiObjects", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(screen);
        }

        [Fact]
        public void ShortOfCoinsTheFastBuyAndTheCoinPacksStayUnpaidAsDoNoAdsAndFreeCoins()
        {
            RunningGame.AtStartMenu();
            RunningGame.OnGame(() =>
            {
                // Zero coins makes every coin purchase short, and clearing noadv makes the
                // remove-ads purchase start unpaid.
                ProgressManager.Instance.Summary.CoinsCount = 0;
                Android.Managers.AndroidLicenseManager.Instance.SetInAppPurchased("noadv", false);
                ScreenManager.CurrentInstance.AddScreen(new GeneralStoreScreen());
            });

            // Hearts cost more than there is: the fast buy offers the next coin pack.
            RunningGame.Click(-220, 20);
            RunningGame.Click(275, -187);
            RunningGame.WaitUntil(() => Shown(ScreenManager.CurrentInstance.CurrentTopScreen).OfType<FastBuyPopup>().Any());
            // Turns the offer down.
            RunningGame.Click(210, 239);

            RunningGame.Click(-277, 311);
            // Short of coins for super skills too, the offer turned down: the closed heart store makes
            // no offer of its own, so coins that come later stay.
            RunningGame.Click(0, 20);
            RunningGame.Click(275, -187);
            RunningGame.WaitUntil(() => Shown(ScreenManager.CurrentInstance.CurrentTopScreen).OfType<FastBuyPopup>().Any());
            // Pause so the click reaches the popup once it is shown.
            Thread.Sleep(500);
            RunningGame.Click(0, 0);
            RunningGame.OnGame(() => ProgressManager.Instance.AddCoins(100, true));
            // A pending offer would have spent these coins; 100 staying shows none was left.
            Assert.Equal(100, RunningGame.OnGame(() => ProgressManager.Instance.CoinsCount));
            // Back to zero so the coin pack purchases below stay short.
            RunningGame.OnGame(() => ProgressManager.Instance.Summary.CoinsCount = 0);
            RunningGame.Click(-277, 311);
            RunningGame.Click(0, 215);
            RunningGame.Click(220, 20);
            Assert.IsType<CoinsStoreScreen>(RunningGame.Top);
            RunningGame.Click(275, -187);
            RunningGame.Click(275, -80);
            RunningGame.Click(314, 301);

            // The remove-ads popup stays open while its purchase is unpaid.
            RunningGame.OnGame(() => ScreenManager.CurrentInstance.AddScreen(new RemoveAdPopup(null)));
            RunningGame.Click(0, 75);
            // The unpaid purchase grants neither coins nor noadv.
            Assert.Equal(0, RunningGame.OnGame(() => ProgressManager.Instance.CoinsCount));
            Assert.False(RunningGame.OnGame(() => LicenseManager.Instance.GetInappPurchased("noadv")));
            Assert.IsType<RemoveAdPopup>(RunningGame.Top);

            RunningGame.Click(314, 301);
            RunningGame.AtStartMenu();
        }
    }
}
