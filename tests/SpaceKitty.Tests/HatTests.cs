using SpaceKitty.Managers;
using Xunit;

namespace SpaceKitty.Tests
{
    public class HatTests
    {
        /// <summary>The hats as the next run finds them.</summary>
        private class NextRun : HatManager
        {
        }

        [Fact]
        public void BoughtHatsAndTheWornHatAreKeptForTheNextRun()
        {
            HatManager.Instance.BuyHat("Pirate");
            HatManager.Instance.Equip("Pirate");

            var hats = new NextRun();
            Assert.True(hats.IsBought("Pirate"));
            Assert.False(hats.IsBought("Crown"));
            Assert.Equal("Sprites/Hats/Hats14_ingame", hats.GetIngameHatSprite());

            // The shop button on the worn hat takes it off, for the next run too.
            hats.HatShopAction("Pirate");
            Assert.Null(new NextRun().GetIngameHatSprite());
        }
    }
}
