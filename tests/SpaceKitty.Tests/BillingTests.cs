using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Runtime;
using Microsoft.Xna.Framework;
using Org.Onepf.Oms.Appstore.GoogleUtils;
using SpaceKitty.Android.InAppPurchase;
using SpaceKitty.Android.Managers;
using SpaceKitty.Managers;
using Xunit;

namespace SpaceKitty.Tests
{
    [Collection("Console")]
    public class BillingTests
    {
        /// <summary>
        /// These are the SKUs the inventory check must take back; coin packs are not among them.
        /// </summary>
        private static readonly string[] CheckedSkus =
        {
            "chapter2", "chapter3", "chapter4", "chapter5", "chapter6", "chapter1levels", "chapter2levels",
            "chapter3levels", "chapter4levels", "chapter5levels", "chapter6levels", "noadv", "allUnlocked"
        };

        /// <summary>A store answer that succeeded.</summary>
        private class Succeeded : IabResult
        {
            /// <summary>
            /// A zero handle with DoNotTransfer: a managed-only result with no Java object to own
            /// or release.
            /// </summary>
            public Succeeded() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer) { }
        }

        private static AndroidLicenseManager License
        {
            get { return AndroidLicenseManager.Instance; }
        }

        private static void ForgetFreeNoAds()
        {
            // Clears any stored free no-ads grant so it cannot affect the noadv checks.
            Application.Context.GetSharedPreferences("Ads", FileCreationMode.Private).Edit().Remove("FreeNoAds").Commit();
        }

        [Fact]
        public async Task ChaptersLevelsAndCoinPacksMapToTheirSkus()
        {
            // Chapter indexes are zero-based: chapter 0 is open, index 2 maps to "chapter3", and
            // "chapter1levels" to index 0.
            Assert.True(License.GetChapterPurchased(0));
            License.SetInAppPurchased("chapter3", true);
            License.SetInAppPurchased("chapter1levels", true);
            try
            {
                Assert.True(License.GetChapterPurchased(2));
                Assert.False(License.GetChapterPurchased(1));
                Assert.False(License.GetChapterPurchased(5));
                Assert.True(License.GetChapterAllLevelPurchased(0));
                Assert.False(License.GetChapterAllLevelPurchased(2));
            }
            finally
            {
                // Reset in finally so other tests see these purchases unset.
                License.SetInAppPurchased("chapter3", false);
                License.SetInAppPurchased("chapter1levels", false);
            }
            // The 2000 coins pack is sold and priced as "coins1500"; other counts are not sold.
            Assert.True(License.BuyCoins(2000));
            Assert.False(License.BuyCoins(1500));
            Assert.Equal(License.GetPriceInApp("coins1500", false), await LicenseManager.Instance.GetPriceInApp("coins2000", false));
        }

        [Fact]
        public void TheUnpaidStoresInventoryTakesBackEveryPurchaseItChecks()
        {
            ForgetFreeNoAds();
            foreach (var sku in CheckedSkus)
                License.SetInAppPurchased(sku, true);

            // An empty inventory owns none of the checked SKUs, so each of them must be cleared.
            new InAppPurchasingManager.QueryInventoryFinishedListener().OnQueryInventoryFinished(new Succeeded(), new Inventory());

            Assert.All(CheckedSkus, sku => Assert.False(License.GetInAppPurchased(sku), sku));
        }

        [Fact]
        public void AnyCoinPackRemovesAdsAndTheUnlockAllPurchaseOpensEverything()
        {
            ForgetFreeNoAds();
            License.SetInAppPurchased("noadv", false);
            License.SetInAppPurchased("coins770", true);
            License.SetInAppPurchased("allUnlocked", true);
            try
            {
                // Derives noadv and AllUnlocked from the stored purchases.
                License.UpdateInformation();
                Assert.True(License.GetInAppPurchased("noadv"));
                Assert.True(ProgressManager.AllUnlocked);
            }
            finally
            {
                License.SetInAppPurchased("coins770", false);
                License.SetInAppPurchased("allUnlocked", false);
                License.SetInAppPurchased("noadv", false);
                // AllUnlocked was set by the update, so it is reset as well.
                ProgressManager.AllUnlocked = false;
            }
        }

        [Fact]
        public void SayingYesToBuyAChapterOrItsLevelsStartsNoPurchase()
        {
            // With no activity, the buy prompts read their answers from console input; "1" twice
            // answers yes to both.
            Game.Activity = null;
            var answers = new StringReader("1" + Environment.NewLine + "1" + Environment.NewLine);
            Console.SetIn(answers);
            LicenseManager.Instance.BuyMessage(1, false);
            LicenseManager.Instance.BuyMessage(0, true);
            // Waits until both answers are read, at most 500 × 20 ms = 10 s, then 200 ms more for
            // them to be acted on.
            for (var i = 0; answers.Peek() != -1 && i < 500; i++)
                Thread.Sleep(20);
            Thread.Sleep(200);

            // The billing manager never started, so no purchase was begun.
            Assert.False(InAppPurchasingManager.Instance.Initialized);
            Assert.False(LicenseManager.Instance.GetChapterPurchased(1));
            Assert.False(LicenseManager.Instance.GetChapterAllLevelPurchased(0));
        }
    }
}
