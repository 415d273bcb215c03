using System;
using System.Linq;
using SpaceKitty.Engine.ScreenManager;
using SpaceKitty.Engine.UI.Button;
using SpaceKitty.Managers;
using SpaceKitty.Objects.UI;
using SpaceKitty.Screens;
using SpaceKitty.Screens.Popup;
using Xunit;

namespace SpaceKitty.JobTests
{
    public class SuperSkillTests : IDisposable
    {
        public void Dispose()
        {
            LevelPlay.BackToStart();
        }

        /// <summary>In a level, opens the store as the super skill button does when no skill is left.</summary>
        private static void OpenStore()
        {
            LevelPlay.Start(1, 8);
            RunningGame.OnGame(() => ScreenManager.CurrentInstance.AddScreen(new SuperSkillStoreScreen()));
            RunningGame.WaitUntil(() => ScreenManager.CurrentInstance.CurrentTopScreen is SuperSkillStoreScreen);
        }

        /// <summary>Buys a pack with its buy button, the column on the right: 0 for 3 skills, 3 for unlimited ones.</summary>
        private static void Buy(int pack)
        {
            RunningGame.OnGame(() => LevelPlay.Controls<SimpleButton>(ScreenManager.CurrentInstance.CurrentTopScreen)
                .Where(button => button.Margin.Left == 275).ElementAt(pack).OnClickOrTap());
        }

        private static int Skills
        {
            get { return RunningGame.OnGame(() => ProgressManager.Instance.SuperSkillCount); }
        }

        private static int Coins
        {
            get { return RunningGame.OnGame(() => ProgressManager.Instance.CoinsCount); }
        }

        [Fact]
        public void CoinsBuyThreeSkillsInTheStoreAndOneTakesTheCatToWhereItsPortalIsDropped()
        {
            OpenStore();
            var skills = Skills;
            RunningGame.OnGame(() => ProgressManager.Instance.Summary.CoinsCount = 140);
            Buy(0);
            Assert.Equal(skills + 3, Skills);
            Assert.Equal(0, Coins);

            RunningGame.OnGame(() => RunningGame.Top.BackButton());
            RunningGame.WaitUntil(LevelPlay.Ready);
            RunningGame.OnGame(() => LevelScreen.CurrentScreen.HUD.OfType<SuperSkillButton>().Single().OnClickOrTap());
            Assert.Equal(skills + 2, Skills);

            // A portal on a block can't be taken; moved to a free cell, it takes the cat there.
            LevelPlay.Drag(0, 6);
            LevelPlay.Launch();
            Assert.True(RunningGame.OnGame(() => SuperSkillManager.Instance.IsActive));
            LevelPlay.Drag(9, 4);
            LevelPlay.Launch();
            LevelPlay.WaitCell(9, 5);
            Assert.False(RunningGame.OnGame(() => SuperSkillManager.Instance.IsActive));
        }

        [Fact]
        public void WithTooFewCoinsTheStoreSellsNothingAndOffersTheCoinsThatAreShort()
        {
            OpenStore();
            var skills = Skills;
            var coins = Coins;
            Buy(3);
            Assert.Equal(skills, Skills);
            Assert.Equal(coins, Coins);
            RunningGame.WaitUntil(() => LevelPlay.Controls<FastBuyPopup>(ScreenManager.CurrentInstance.CurrentTopScreen).Length == 1);

            // A tap beside the offer turns it down, so no later coins buy the pack.
            var offer = RunningGame.OnGame(() => LevelPlay.Controls<FastBuyPopup>(ScreenManager.CurrentInstance.CurrentTopScreen).Single());
            RunningGame.Click(0, 0);
            RunningGame.WaitUntil(() => !offer.IsEnabled);
        }
    }
}
