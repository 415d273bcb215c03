/*
 * Links the game to in-app billing across several Android app stores through the OpenIAB helper,
 * and turns store purchases into coins, ad removal and unlocked content. A lazily created
 * singleton registers per-store SKU aliases when it is constructed. Initialize then starts an
 * asynchronous setup whose listener sets Initialized and queries the inventory. The inventory
 * result restores owned items as license flags and consumes any leftover coin packs. Purchases
 * launched later report back through PurchaseFinishedListener. It either consumes coin packs,
 * which credits them in ConsumeFinishedListener, or directly grants ad removal, full unlock or
 * chapter access.
 */
using Android.App;
using Android.OS;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input.Touch;
using Org.Onepf.Oms;
using Org.Onepf.Oms.Appstore;
using Org.Onepf.Oms.Appstore.GoogleUtils;
using SpaceKitty.Engine.Audio;
using SpaceKitty.Engine.ScreenManager;
using SpaceKitty.Entity.Progress;
using SpaceKitty.Managers;
using SpaceKitty.Managers.Ads;
using Android.Content;
using System.Collections.Generic;
using SpaceKitty.Screens;
using SpaceKitty.Android.Ads;
using SpaceKitty.Analytics;
using SpaceKitty.Android.Managers;
using System.Threading.Tasks;
using System;
using System.Linq;

namespace SpaceKitty.Android.InAppPurchase
{
    /// <summary>
    /// Callers reach it through Instance. The helper exists only after Initialize, and purchases
    /// are only launched once the setup listener has set Initialized.
    /// </summary>
    public class InAppPurchasingManager
    {
        /// <summary>
        /// Null until Initialize runs, and null again after Dispose. The listeners below reach it
        /// through Instance rather than holding their own reference.
        /// </summary>
        public OpenIabHelper OpenIabHelper { get; private set; }

        private const string GooglePlayPublicKey = "YOUR_GOOGLE_PLAY_PUBLIC_KEY";

        private const string YandexStorePublicKey = "YOUR_YANDEX_STORE_PUBLIC_KEY";

        private static InAppPurchasingManager _instance;

        /// <summary>
        /// Set to true only by SetupFinishedListener after a successful setup, and read by
        /// InitiatePurchaseRequest as its gate.
        /// </summary>
        public bool Initialized { get; private set; }

        /// <summary>
        /// Private so that the only instance comes from Instance. Running MapSku here registers the
        /// store aliases before Initialize ever builds the helper.
        /// </summary>
        private InAppPurchasingManager()
        {
            Initialized = false;
            MapSku();
        }

        public static InAppPurchasingManager Instance
        {
            // Creates the manager on first access and returns the same object afterwards.
            get { return _instance ?? (_instance = new InAppPurchasingManager()); }
        }

        /// <summary>
        /// Must run before HandleActivityResult or Dispose do useful work, since the helper is
        /// created only here.
        /// </summary>
        public void Initialize()
        {

            // Only the Google Play entry is added, under the store name "com.google.play", so that
            // is the only key passed to the helper's options.
            var storeKeys = new Dictionary<string, string>();

            var googlePlay = "com.google.play";
            storeKeys.Add(googlePlay, GooglePlayPublicKey);

            var options = new OpenIabHelper.Options()
            {
                StoreKeys = storeKeys
            };

            // The game's activity (GamePage.Instance) is the context for the helper. StartSetup
            // returns at once and reports later through SetupFinishedListener, so Initialized is
            // still false when this method returns.
            OpenIabHelper = new OpenIabHelper(GamePage.Instance, options);
            OpenIabHelper.StartSetup(new SetupFinishedListener());
        }


        /// <summary>
        /// Tells the library, per store, which store-side SKU stands for each internal SKU the game
        /// uses. For example, the internal "allUnlocked" becomes "all_unlocked" on Google and
        /// Yandex but stays "allUnlocked" on Amazon. Samsung uses its own identifier strings. The
        /// rest of this class always works with the internal names.
        /// </summary>
        private static void MapSku()
        {
            
            OpenIabHelper.MapSku("coins210", OpenIabHelper.NameGoogle, "coins210");
            OpenIabHelper.MapSku("coins210", OpenIabHelper.NameAmazon, "coins210");
            OpenIabHelper.MapSku("coins210", OpenIabHelper.NameSamsung, "100000103204/000001016725");
            OpenIabHelper.MapSku("coins210", OpenIabHelper.NameYandex, "coins210");

            OpenIabHelper.MapSku("coins390", OpenIabHelper.NameGoogle, "coins390");
            OpenIabHelper.MapSku("coins390", OpenIabHelper.NameAmazon, "coins390");
            OpenIabHelper.MapSku("coins390", OpenIabHelper.NameSamsung, "100000103204/000001016726");
            OpenIabHelper.MapSku("coins390", OpenIabHelper.NameYandex, "coins390");

            OpenIabHelper.MapSku("coins770", OpenIabHelper.NameGoogle, "coins770");
            OpenIabHelper.MapSku("coins770", OpenIabHelper.NameAmazon, "coins770");
            OpenIabHelper.MapSku("coins770", OpenIabHelper.NameSamsung, "100000103204/000001016727");
            OpenIabHelper.MapSku("coins770", OpenIabHelper.NameYandex, "coins770");

            OpenIabHelper.MapSku("coins1500", OpenIabHelper.NameGoogle, "coins1500");
            OpenIabHelper.MapSku("coins1500", OpenIabHelper.NameAmazon, "coins1500");
            OpenIabHelper.MapSku("coins1500", OpenIabHelper.NameSamsung, "100000103204/000001016728");
            OpenIabHelper.MapSku("coins1500", OpenIabHelper.NameYandex, "coins1500");

            OpenIabHelper.MapSku("noadv", OpenIabHelper.NameGoogle, "noadv");
            OpenIabHelper.MapSku("noadv", OpenIabHelper.NameAmazon, "noadv");
            OpenIabHelper.MapSku("noadv", OpenIabHelper.NameSamsung, "100000103204/000001016705");
            OpenIabHelper.MapSku("noadv", OpenIabHelper.NameYandex, "noadv");

            OpenIabHelper.MapSku("chapter2", OpenIabHelper.NameGoogle, "chapter2");
            OpenIabHelper.MapSku("chapter2", OpenIabHelper.NameAmazon, "chapter2");
            OpenIabHelper.MapSku("chapter2", OpenIabHelper.NameSamsung, "100000103204/000001016695");
            OpenIabHelper.MapSku("chapter2", OpenIabHelper.NameYandex, "chapter2");

            OpenIabHelper.MapSku("chapter3", OpenIabHelper.NameGoogle, "chapter3");
            OpenIabHelper.MapSku("chapter3", OpenIabHelper.NameAmazon, "chapter3");
            OpenIabHelper.MapSku("chapter3", OpenIabHelper.NameSamsung, "100000103204/000001016696");
            OpenIabHelper.MapSku("chapter3", OpenIabHelper.NameYandex, "chapter3");

            OpenIabHelper.MapSku("chapter4", OpenIabHelper.NameGoogle, "chapter4");
            OpenIabHelper.MapSku("chapter4", OpenIabHelper.NameAmazon, "chapter4");
            OpenIabHelper.MapSku("chapter4", OpenIabHelper.NameSamsung, "100000103204/000001016697");
            OpenIabHelper.MapSku("chapter4", OpenIabHelper.NameYandex, "chapter4");

            OpenIabHelper.MapSku("chapter5", OpenIabHelper.NameGoogle, "chapter5");
            OpenIabHelper.MapSku("chapter5", OpenIabHelper.NameAmazon, "chapter5");
            OpenIabHelper.MapSku("chapter5", OpenIabHelper.NameSamsung, "100000103204/000001016698");
            OpenIabHelper.MapSku("chapter5", OpenIabHelper.NameYandex, "chapter5");

            OpenIabHelper.MapSku("chapter6", OpenIabHelper.NameGoogle, "chapter6");
            OpenIabHelper.MapSku("chapter6", OpenIabHelper.NameAmazon, "chapter6");
            OpenIabHelper.MapSku("chapter6", OpenIabHelper.NameSamsung, "100000103204/000001016729");
            OpenIabHelper.MapSku("chapter6", OpenIabHelper.NameYandex, "chapter6");

            OpenIabHelper.MapSku("chapter1levels", OpenIabHelper.NameGoogle, "chapter1levels");
            OpenIabHelper.MapSku("chapter1levels", OpenIabHelper.NameAmazon, "chapter1levels");
            OpenIabHelper.MapSku("chapter1levels", OpenIabHelper.NameSamsung, "100000103204/000001016699");
            OpenIabHelper.MapSku("chapter1levels", OpenIabHelper.NameYandex, "chapter1levels");

            OpenIabHelper.MapSku("chapter2levels", OpenIabHelper.NameGoogle, "chapter2levels");
            OpenIabHelper.MapSku("chapter2levels", OpenIabHelper.NameAmazon, "chapter2levels");
            OpenIabHelper.MapSku("chapter2levels", OpenIabHelper.NameSamsung, "100000103204/000001016700");
            OpenIabHelper.MapSku("chapter2levels", OpenIabHelper.NameYandex, "chapter2levels");

            OpenIabHelper.MapSku("chapter3levels", OpenIabHelper.NameGoogle, "chapter3levels");
            OpenIabHelper.MapSku("chapter3levels", OpenIabHelper.NameAmazon, "chapter3levels");
            OpenIabHelper.MapSku("chapter3levels", OpenIabHelper.NameSamsung, "100000103204/000001016701");
            OpenIabHelper.MapSku("chapter3levels", OpenIabHelper.NameYandex, "chapter3levels");

            OpenIabHelper.MapSku("chapter4levels", OpenIabHelper.NameGoogle, "chapter4levels");
            OpenIabHelper.MapSku("chapter4levels", OpenIabHelper.NameAmazon, "chapter4levels");
            OpenIabHelper.MapSku("chapter4levels", OpenIabHelper.NameSamsung, "100000103204/000001016702");
            OpenIabHelper.MapSku("chapter4levels", OpenIabHelper.NameYandex, "chapter4levels");

            OpenIabHelper.MapSku("chapter5levels", OpenIabHelper.NameGoogle, "chapter5levels");
            OpenIabHelper.MapSku("chapter5levels", OpenIabHelper.NameAmazon, "chapter5levels");
            OpenIabHelper.MapSku("chapter5levels", OpenIabHelper.NameSamsung, "100000103204/000001016703");
            OpenIabHelper.MapSku("chapter5levels", OpenIabHelper.NameYandex, "chapter5levels");

            OpenIabHelper.MapSku("chapter6levels", OpenIabHelper.NameGoogle, "chapter6levels");
            OpenIabHelper.MapSku("chapter6levels", OpenIabHelper.NameAmazon, "chapter6levels");
            OpenIabHelper.MapSku("chapter6levels", OpenIabHelper.NameSamsung, "100000103204/000001016730");
            OpenIabHelper.MapSku("chapter6levels", OpenIabHelper.NameYandex, "chapter6levels");

            OpenIabHelper.MapSku("allUnlocked", OpenIabHelper.NameGoogle, "all_unlocked");
            OpenIabHelper.MapSku("allUnlocked", OpenIabHelper.NameAmazon, "allUnlocked");
            OpenIabHelper.MapSku("allUnlocked", OpenIabHelper.NameSamsung, "100000103204/000001016704");
            OpenIabHelper.MapSku("allUnlocked", OpenIabHelper.NameYandex, "all_unlocked");
        }

        /// <summary>
        /// Does nothing, and gives no feedback, until setup has succeeded.
        /// </summary>
        public void InitiatePurchaseRequest(string sku)
        {
            if (!Initialized)
                return;

            // 10001 is the request code the purchase activity result comes back with, and the SKU
            // itself is passed as the extra payload. The outcome arrives asynchronously in
            // PurchaseFinishedListener.
            OpenIabHelper.LaunchPurchaseFlow(GamePage.Instance, sku, 10001, new PurchaseFinishedListener(), sku);
        }

        /// <summary>
        /// Forwards an activity result to the helper so it can finish a purchase flow, with the
        /// Result enum cast to the integer code the helper expects. The returned bool is the
        /// helper's answer about whether it took the result. This requires Initialize to have run
        /// first.
        /// </summary>
        public bool HandleActivityResult(int requestCode, Result resultCode, Intent data)
        {
            return OpenIabHelper.HandleActivityResult(requestCode, (int)resultCode, data);
        }

        public IntPtr Handle { get; private set; }

        #region IDisposable

        /// <summary>
        /// Releases the helper and clears the reference, so a second call finds null and does
        /// nothing.
        /// </summary>
        public void Dispose()
        {
            if (OpenIabHelper != null)
            {
                OpenIabHelper.Dispose();
                OpenIabHelper = null;
            }
        }
        #endregion

        /// <summary>
        /// An Amazon store subclass whose IsBillingAvailable answers true for any package name,
        /// without asking the base store.
        /// </summary>
        public class TestAmazonAppstore : AmazonAppstore
        {
            public TestAmazonAppstore(Context context) : base(context)
            {
            }

            public override bool IsBillingAvailable(string packageName)
            {
                return true;
            }
        }

        /// <summary>
        /// Receives the result of StartSetup. On failure it returns without changes, leaving
        /// Initialized false so purchase requests keep being ignored.
        /// </summary>
        public class SetupFinishedListener : Java.Lang.Object, IabHelper.IOnIabSetupFinishedListener
        {
            public void OnIabSetupFinished(IabResult result)
            {
                if (result.IsFailure) return;

                // Marks the manager ready before the inventory query starts, so purchases can be
                // launched while the query is still running.
                InAppPurchasingManager.Instance.Initialized = true;
                InAppPurchasingManager.Instance.OpenIabHelper.QueryInventoryAsync(new QueryInventoryFinishedListener());

            }
        }

        /// <summary>
        /// Brings local purchase state in line with what the store reports as owned. A failed query
        /// changes nothing.
        /// </summary>
        public class QueryInventoryFinishedListener : Java.Lang.Object, IabHelper.IQueryInventoryFinishedListener
        {
            public void OnQueryInventoryFinished(IabResult result, Inventory inventory)
            {
                if (result.IsFailure) return;

                // The order of calls here only affects when each flag is written.
                // UpdateInformation at the end runs once, after every flag has been set.
                CheckConsumables(inventory);
                CheckChaptersAccess(inventory);
                CheckChaptersLevelsUnlock(inventory);

                Purchase purchaseNoadv = inventory.GetPurchase("noadv");

                // The flag is written as true or false by presence in the inventory, so an item
                // the store no longer reports is turned off locally as well.
                AndroidLicenseManager.Instance.SetInAppPurchased("noadv", purchaseNoadv != null);

                Purchase purchaseAllUnlocked = inventory.GetPurchase("allUnlocked");

                AndroidLicenseManager.Instance.SetInAppPurchased("allUnlocked", purchaseAllUnlocked != null);

                AndroidLicenseManager.Instance.UpdateInformation();

            }

            /// <summary>
            /// Any coin pack still in the inventory is one that was bought but never consumed.
            /// Consuming it here sends it through ConsumeFinishedListener, which credits the coins
            /// and lets the pack be bought again. Each pack is checked on its own, so several can
            /// be in flight at once.
            /// </summary>
            private static void CheckConsumables(Inventory inventory)
            {
                Purchase purchase = inventory.GetPurchase("coins210");

                if (purchase != null)
                    InAppPurchasingManager.Instance.OpenIabHelper.ConsumeAsync(purchase, new ConsumeFinishedListener());

                purchase = inventory.GetPurchase("coins390");

                if (purchase != null)
                    InAppPurchasingManager.Instance.OpenIabHelper.ConsumeAsync(purchase, new ConsumeFinishedListener());

                purchase = inventory.GetPurchase("coins770");

                if (purchase != null)
                    InAppPurchasingManager.Instance.OpenIabHelper.ConsumeAsync(purchase, new ConsumeFinishedListener());

                purchase = inventory.GetPurchase("coins1500");

                if (purchase != null)
                    InAppPurchasingManager.Instance.OpenIabHelper.ConsumeAsync(purchase, new ConsumeFinishedListener());
            }

            /// <summary>
            /// Sets a license flag for chapters 2 to 6. Chapter 1 has no entry here.
            /// </summary>
            private static void CheckChaptersAccess(Inventory inventory)
            {
                Purchase purchase = inventory.GetPurchase("chapter2");

                AndroidLicenseManager.Instance.SetInAppPurchased("chapter2", purchase != null);

                purchase = inventory.GetPurchase("chapter3");

                AndroidLicenseManager.Instance.SetInAppPurchased("chapter3", purchase != null);

                purchase = inventory.GetPurchase("chapter4");

                AndroidLicenseManager.Instance.SetInAppPurchased("chapter4", purchase != null);

                purchase = inventory.GetPurchase("chapter5");

                AndroidLicenseManager.Instance.SetInAppPurchased("chapter5", purchase != null);

                purchase = inventory.GetPurchase("chapter6");

                AndroidLicenseManager.Instance.SetInAppPurchased("chapter6", purchase != null);
            }

            /// <summary>
            /// Same pattern for the six level packs. Each key is written true when present and
            /// false when absent.
            /// </summary>
            private static void CheckChaptersLevelsUnlock(Inventory inventory)
            {
                Purchase purchase = inventory.GetPurchase("chapter1levels");

                AndroidLicenseManager.Instance.SetInAppPurchased("chapter1levels", purchase != null);

                purchase = inventory.GetPurchase("chapter2levels");

                AndroidLicenseManager.Instance.SetInAppPurchased("chapter2levels", purchase != null);

                purchase = inventory.GetPurchase("chapter3levels");

                AndroidLicenseManager.Instance.SetInAppPurchased("chapter3levels", purchase != null);

                purchase = inventory.GetPurchase("chapter4levels");

                AndroidLicenseManager.Instance.SetInAppPurchased("chapter4levels", purchase != null);

                purchase = inventory.GetPurchase("chapter5levels");

                AndroidLicenseManager.Instance.SetInAppPurchased("chapter5levels", purchase != null);

                purchase = inventory.GetPurchase("chapter6levels");

                AndroidLicenseManager.Instance.SetInAppPurchased("chapter6levels", purchase != null);
            }
        }

        /// <summary>
        /// Credits a coin pack once the store confirms it has been consumed. It is reached both
        /// from a fresh purchase and from leftover packs found in the inventory.
        /// </summary>
        public class ConsumeFinishedListener : Java.Lang.Object, IabHelper.IOnConsumeFinishedListener
        {
            public void OnConsumeFinished(Purchase purchase, IabResult result)
            {
                if (result.IsFailure) return;

                if (purchase == null) return;

                // Only coin SKUs are handled. Any other consumed SKU falls through with no effect.
                if (purchase.Sku.Contains("coins"))
                {
                    try
                    {
                        int coinsCount = 0; 

                        // Turns the SKU into a coin amount. An SKU that contains "coins" but
                        // matches no case leaves coinsCount at 0, and nothing is credited.
                        switch (purchase.Sku)
                        {
                            case "coins210":
                                coinsCount = 210;
                                break;

                            case "coins390":
                                coinsCount = 390;
                                break;

                            case "coins770":
                                coinsCount = 770;
                                break;

                            case "coins1500":
                                coinsCount = 2000;
                                break;
                        }

                        if (coinsCount > 0)
                        {
                            // For example, "coins390" adds 390 to the saved coin total. The
                            // summary is then saved asynchronously and listeners are told the
                            // count changed.
                            ProgressManager.Instance.Summary.CoinsCount += coinsCount;
                            ProgressManager progressManager = ProgressManager.Instance;
                            progressManager.SaveSummaryProgressAsync(progressManager.Summary);
                            progressManager.RaiseCoinsCountEvent();
                            AudioManager.PlaySound("Money");
                            AdsManager.Instance.HideBanner(true);

                            // Records the coin SKU as purchased and refreshes the license data, as
                            // the non-consumable branches do.
                            AndroidLicenseManager.Instance.SetInAppPurchased(purchase.Sku, true);

                            AndroidLicenseManager.Instance.UpdateInformation();

                            AnalyticsTracker.Instance.TrackBuyCoins(coinsCount);
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Handles the outcome of InitiatePurchaseRequest. A failed or empty result returns without
        /// granting anything.
        /// </summary>
        public class PurchaseFinishedListener : Java.Lang.Object, IabHelper.IOnIabPurchaseFinishedListener
        {
            public void OnIabPurchaseFinished(IabResult result, Purchase purchase)
            {
                if (result.IsFailure) return;
                if (purchase == null) return;

                // The branches are checked in order, and only the first match runs. Level-pack
                // SKUs such as "chapter2levels" contain neither "coins" nor an exact match for the
                // next two SKUs, so they end up in the last branch together with plain chapter
                // SKUs.
                if (purchase.Sku.Contains("coins"))
                {
                    // Coins are not granted here. They are granted only after consumption
                    // succeeds, in ConsumeFinishedListener.
                    InAppPurchasingManager.Instance.OpenIabHelper.ConsumeAsync(purchase, new ConsumeFinishedListener());
                }

                else if (purchase.Sku.Equals("noadv"))
                {
                    AdManager.Instance.HideBanner();

                    AndroidLicenseManager.Instance.SetInAppPurchased("noadv", true);

                    AndroidLicenseManager.Instance.UpdateInformation();

                    // The false argument is passed as-is to the analytics call for ad removal.
                    AnalyticsTracker.Instance.TrackBuyAntiAds(false);
                }
                else if (purchase.Sku.Equals("allUnlocked"))
                {
                    // Sets the static full-unlock flag on ProgressManager as well as the license
                    // flag.
                    ProgressManager.AllUnlocked = true;
                    
                    AndroidLicenseManager.Instance.SetInAppPurchased("allUnlocked", true);

                    // If a chapter-selection screen currently exists, the screen on top is removed
                    // and added again to the screen manager. This work is started as a separate
                    // task.
                    Task.Factory.StartNew(() =>
                    {
                        if (SelectChapterScreen.CurrentInstance != null)
                        {
                            GameScreen currentScreen = ScreenManager.CurrentInstance.CurrentTopScreen;

                            ScreenManager.CurrentInstance.RemoveScreen(currentScreen);
                            ScreenManager.CurrentInstance.AddScreen(currentScreen);
                        }
                    });

                }
                else if (purchase.Sku.Contains("chapter"))
                {
                    // Picks the localized message key: "BoughtChapter" for a chapter,
                    // "BoughtChapterLevels" for a level pack.
                    string key = "BoughtChapter";

                    if (purchase.Sku.Contains("levels"))
                    {
                        key += "Levels";
                    }

                    AndroidLicenseManager.Instance.SetInAppPurchased(purchase.Sku, true);

                    // Strips both words to get the chapter number. For example, "chapter3levels"
                    // becomes "3levels", then "3", which parses to 3.
                    int numberChapter = int.Parse(purchase.Sku.Replace("chapter", string.Empty).Replace("levels", string.Empty));

                    // The dialog cannot be cancelled, so the unlock below happens only when the
                    // player presses Ok.
                    AlertDialog.Builder alert = new AlertDialog.Builder(Game.Activity);
                    alert.SetTitle(LocalizationManager.Instance["Warning"]);
                    // The message is the localized text, then the chapter number, then a period.
                    alert.SetMessage(LocalizationManager.Instance[key] + numberChapter + ".");
                    alert.SetCancelable(false);
                    alert.SetPositiveButton("Ok", delegate
                    {
                        // Chapter numbers start at 1, but UnlockChapter is passed a zero-based
                        // index, so chapter 3 unlocks index 2.
                        SelectChapterScreen.CurrentInstance.UnlockChapter(numberChapter - 1);

                        if (SelectLevelScreen.CurrentInstance != null)
                        {
                            // The top screen is rebuilt only for level-pack purchases, only while
                            // a level-selection screen exists, and only when the top screen is not
                            // a LevelScreen.
                            if (purchase.Sku.Contains("levels") && !(ScreenManager.CurrentInstance.CurrentTopScreen is LevelScreen))
                            {
                                GameScreen currentScreen = ScreenManager.CurrentInstance.CurrentTopScreen;

                                ScreenManager.CurrentInstance.RemoveScreen(currentScreen);
                                ScreenManager.CurrentInstance.AddScreen(currentScreen);
                            }
                        }
                    });

                    Dialog dialog = alert.Create();
                    dialog.Show();

                    // Reports the number of the last entry in the level progress list, or "1" when
                    // that list is empty.
                    var lastLevel = ProgressManager.Instance.Summary.LevelsProgress.LastOrDefault<LevelProgress>();

                    AnalyticsTracker.Instance.TrackInAppPurchaseChapter(numberChapter, purchase.Sku.Contains("levels"),
                                                                        lastLevel != null ? lastLevel.Number : "1");
                }
            }
        }
    }
}
