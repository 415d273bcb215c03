/*
 * Keeps the Android build's in-app purchase state and cached prices in two private
 * SharedPreferences stores, and passes purchase requests to InAppPurchasingManager by product id.
 * Ownership is read through GetInAppPurchased, and the chapter queries map zero-based chapter
 * numbers onto that call. UpdateInformation derives the no-ads flag and the unlock-all progress
 * flag from what is stored. BuyMessage asks the player to confirm, and UnlockProduct then requests
 * the matching chapter product; within this class, stored flags change only through
 * SetInAppPurchased.
 */
using System;
using Android.App;
using Android.Content;
using SpaceKitty.Android.Ads;
using SpaceKitty.Android.InAppPurchase;
using SpaceKitty.Managers;

namespace SpaceKitty.Android.Managers
{
    public class AndroidLicenseManager
    {
        /// <summary>
        /// Created on first read of Instance and reused after that.
        /// </summary>
        private static AndroidLicenseManager _instance;

        /// <summary>
        /// Static readonly fields are set when the type is first used, so Application.Context must
        /// already exist by then; keys are product ids and values are boolean ownership flags.
        /// </summary>
        private static readonly ISharedPreferences LicenseSettings = global::Android.App.Application.Context.GetSharedPreferences("License", FileCreationMode.Private);
        /// <summary>
        /// Holds price strings keyed by product id, written by SetPrice and read by GetPrice.
        /// </summary>
        private static readonly ISharedPreferences PriceSettings = global::Android.App.Application.Context.GetSharedPreferences("Price", FileCreationMode.Private);

        private AndroidLicenseManager()
        {
        }

        public static AndroidLicenseManager Instance { get { return _instance ?? (_instance = new AndroidLicenseManager()); } }

        public void UpdateInformation()
        {
            // Owning any coin pack grants no-ads, e.g. a stored true under "coins390" sets "noadv"
            // to true on this call.
            if (!GetInAppPurchased("noadv"))
            {
                if (GetInAppPurchased("coins210") || GetInAppPurchased("coins390") || GetInAppPurchased("coins770") || GetInAppPurchased("coins1500"))
                {
                    SetInAppPurchased("noadv", true);
                }
            }

            // The flag is read again because the block above may have just set it; AdManager can
            // also grant no-ads without a purchase.
            if (!GetInAppPurchased("noadv"))
            {
                if (AdManager.Instance.IsFreeNoAds())
                {
                    SetInAppPurchased("noadv", true);
                }
            }

            // Only ever sets AllUnlocked to true, so a missing or false flag leaves the current
            // value untouched.
            if (GetInAppPurchased("allUnlocked"))
            {
                ProgressManager.AllUnlocked = true;
            }
        }

        /// <summary>
        /// numberChapter is zero-based: chapter 0 is always free, and index 2 maps to product
        /// "chapter3" through numberChapter + 1. Indices outside 0..5 fall through to false.
        /// </summary>
        public bool GetChapterPurchased(int numberChapter)
        {
            if (numberChapter == 0)
            {
                return true;
            }

            switch (numberChapter + 1)
            {
                case 2:
                    return GetInAppPurchased("chapter2");
                case 3:
                    return GetInAppPurchased("chapter3");
                case 4:
                    return GetInAppPurchased("chapter4");
                case 5:
                    return GetInAppPurchased("chapter5");
                case 6:
                    return GetInAppPurchased("chapter6");
            }

            return false;
        }

        /// <summary>
        /// Unlike GetChapterPurchased, chapter 0 has its own levels product ("chapter1levels");
        /// indices outside 0..5 return false.
        /// </summary>
        public bool GetChapterAllLevelPurchased(int numberChapter)
        {
            switch (numberChapter + 1)
            {
                case 1:
                    return GetInAppPurchased("chapter1levels");
                case 2:
                    return GetInAppPurchased("chapter2levels");
                case 3:
                    return GetInAppPurchased("chapter3levels");
                case 4:
                    return GetInAppPurchased("chapter4levels");
                case 5:
                    return GetInAppPurchased("chapter5levels");
                case 6:
                    return GetInAppPurchased("chapter6levels");
            }

            return false;
        }

        public void BuyUnlockAll()
        {
            InAppPurchasingManager.Instance.InitiatePurchaseRequest("allUnlocked");
        }

        public void PurchaseNoAds()
        {
            InAppPurchasingManager.Instance.InitiatePurchaseRequest("noadv");
        }

        /// <summary>
        /// A true result means only that count matched a known pack and a request was started; any
        /// other count returns false and requests nothing.
        /// </summary>
        public bool BuyCoins(int count)
        {
            switch (count)
            {
                case 210:
                    InAppPurchasingManager.Instance.InitiatePurchaseRequest("coins210");
                    return true;
                case 390:
                    InAppPurchasingManager.Instance.InitiatePurchaseRequest("coins390");
                    return true;
                case 770:
                    InAppPurchasingManager.Instance.InitiatePurchaseRequest("coins770");
                    return true;
                // A count of 2000 requests product id "coins1500", the same id used by
                // UpdateInformation and GetPriceInApp.
                case 2000:
                    InAppPurchasingManager.Instance.InitiatePurchaseRequest("coins1500");
                    return true;
            }

            return false;
        }

        private static EventHandler<DialogClickEventArgs> eh;

        public void BuyMessage(int numberChapter, bool levels)
        {
            // Chooses the localization key, e.g. levels true gives "MessagePurchaseChapterLevels".
            string message = "MessagePurchaseChapter";
            if (levels)
            {
                message += "Levels";
            }

            // The dialog is shown on the game's activity; No does nothing, and Yes calls
            // UnlockProduct with the captured chapter and levels arguments.
            var builder = new AlertDialog.Builder(Microsoft.Xna.Framework.Game.Activity);
            builder.SetTitle(LocalizationManager.Instance["Warning"]);
            builder.SetMessage(LocalizationManager.Instance[message]);
            builder.SetNegativeButton(LocalizationManager.Instance["ButtonNo"], (object param0, DialogClickEventArgs param1) => { });
            builder.SetPositiveButton(LocalizationManager.Instance["ButtonYes"], (object param0, DialogClickEventArgs param1) => { UnlockProduct(numberChapter, levels); });
            builder.SetCancelable(true);

            var dialog = builder.Create();
            dialog.Show();
        }

        /// <summary>
        /// Returns fixed price strings per product id; any other id, including every chapter
        /// product, gets an empty string.
        /// </summary>
        public string GetPriceInApp(string sku, bool force)
        {
            if (sku == "coins210")
            {
                return "$1.99";
            }

            if (sku == "coins390")
            {
                return "$2.99";
            }

            if (sku == "coins770")
            {
                return "$3.99";
            }

            if (sku == "coins1500")
            {
                return "$9.99";
            }

            if (sku == "noadv")
            {
                return "$0.99";
            }

            return "";
        }

        /// <summary>
        /// Returns null when no price has been stored for sku.
        /// </summary>
        private static string GetPrice(string sku)
        {
            if (!PriceSettings.Contains(sku))
            {
                return null;
            }

            return PriceSettings.GetString(sku, null);
        }

        public void SetPrice(string sku, string price)
        {
            // The old value is removed and the new one put in the same editor; Commit writes the
            // change synchronously.
            var editor = PriceSettings.Edit();
            editor.Remove(sku);
            editor.PutString(sku, price);
            editor.Commit();
        }

        public bool GetInAppPurchased(string sku)
        {
            // A missing key reads as not purchased.
            return LicenseSettings.Contains(sku) && LicenseSettings.GetBoolean(sku, false);
        }

        public void SetInAppPurchased(string sku, bool value)
        {
            // Same remove-then-put pattern as SetPrice, committed synchronously so that a
            // GetInAppPurchased call made afterwards sees the value.
            var editor = LicenseSettings.Edit();
            editor.Remove(sku);
            editor.PutBoolean(sku, value);
            editor.Commit();
        }

        /// <summary>
        /// Uses the same index mapping as the getters; chapter 0 without levels, or an index
        /// outside 0..5, starts no request.
        /// </summary>
        private static void UnlockProduct(int numberChapter, bool levels)
        {
            if (levels)
            {
                switch (numberChapter + 1)
                {
                    case 1:
                        InAppPurchasingManager.Instance.InitiatePurchaseRequest("chapter1levels");
                        break;
                    case 2:
                        InAppPurchasingManager.Instance.InitiatePurchaseRequest("chapter2levels");
                        break;
                    case 3:
                        InAppPurchasingManager.Instance.InitiatePurchaseRequest("chapter3levels");
                        break;
                    case 4:
                        InAppPurchasingManager.Instance.InitiatePurchaseRequest("chapter4levels");
                        break;
                    case 5:
                        InAppPurchasingManager.Instance.InitiatePurchaseRequest("chapter5levels");
                        break;
                    case 6:
                        InAppPurchasingManager.Instance.InitiatePurchaseRequest("chapter6levels");
                        break;
                }
            }
            else
            {
                switch (numberChapter + 1)
                {
                    case 2:
                        InAppPurchasingManager.Instance.InitiatePurchaseRequest("chapter2");
                        break;
                    case 3:
                        InAppPurchasingManager.Instance.InitiatePurchaseRequest("chapter3");
                        break;
                    case 4:
                        InAppPurchasingManager.Instance.InitiatePurchaseRequest("chapter4");
                        break;
                    case 5:
                        InAppPurchasingManager.Instance.InitiatePurchaseRequest("chapter5");
                        break;
                    case 6:
                        InAppPurchasingManager.Instance.InitiatePurchaseRequest("chapter6");
                        break;
                }
            }
        }
    }
}
