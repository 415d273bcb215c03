/*
 * Front end for licensing and in-app purchase queries, created on first use through Instance.
 * Purchase checks, buying and price lookups are passed to AndroidLicenseManager.Instance, while
 * trial locking is decided here from a level's position in LevelManager.LevelStruct. A price cache
 * and fallback table are kept locally.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Util;
using SpaceKitty.Engine;
using SpaceKitty.Managers;
using SpaceKitty.Android.Managers;
using Android.Util;
using SpaceKitty.Android;
using System.Threading.Tasks;

namespace SpaceKitty.Managers
{
    class LicenseManager
    {
        private static LicenseManager _instance;
        public static LicenseManager Instance => _instance ?? (_instance = new LicenseManager());

        private readonly List<string> _activeInApps = new List<string>();
        private readonly Dictionary<String, String> _cachedPrice = new Dictionary<string, string>();

        private bool _isTrial = true;
        private bool _simulaterLoaded;

        public LicenseManager()
        {

        }

        public bool IsTrial()
        {
            // Returns false regardless of state.
            return false;
        }

        public bool IsTrialLockLevel(Level level)
        {
            // The level must belong to a chapter in LevelStruct; otherwise the index is -1 and the
            // list lookup throws.
            var chapter = LevelManager.GetChapterNumber(level);
            var levelIndex = LevelManager.LevelStruct[chapter].Levels.IndexOf(level);

            // Free levels are the first ten of chapter 0 and the first five of chapter 1;
            // everything else is locked.
            if ((chapter == 0 && levelIndex < 10) ||
                (chapter == 1 && levelIndex < 5))
                return false;

            return true;
        }

        public bool GetChapterPurchased(int numberChapter)
        {
            return AndroidLicenseManager.Instance.GetChapterPurchased(numberChapter);
        }

        public bool GetInappPurchased(string inapp)
        {
            return AndroidLicenseManager.Instance.GetInAppPurchased(inapp);
        }

        public bool GetChapterAllLevelPurchased(int numberChapter)
        {
            return AndroidLicenseManager.Instance.GetChapterAllLevelPurchased(numberChapter);
        }

        public void BuyUnlockAll()
        {
            AndroidLicenseManager.Instance.BuyUnlockAll();
        }

        public async void BuyMessage(int numberChapter, bool levels)
        {
            // There is no await, so the call runs synchronously on the caller's thread.
            AndroidLicenseManager.Instance.BuyMessage(numberChapter, levels);
        }

        public async Task<string> GetPriceInApp(string inapp, bool force)
        {
            // The "coins2000" product is priced using the "coins1500" entry.
            if (inapp == "coins2000")
                inapp = "coins1500";

            return AndroidLicenseManager.Instance.GetPriceInApp(inapp, force);
        }
        private string GetPriceInCache(string inapp)
        {
            // A cached price wins; otherwise "free" is stripped from the id before the fixed
            // table, e.g. "coins210free" gives "$1.99", and unknown ids give an empty string.
            if (_cachedPrice.ContainsKey(inapp))
            {
                return _cachedPrice[inapp];
            }

            inapp = inapp.Replace("free", "");
            if (inapp == "coins210") return "$1.99";
            if (inapp == "coins390") return "$2.99";
            if (inapp == "coins770") return "$4.99";
            if (inapp == "coins1500") return "$6.99";

            if (inapp == "noadv") return "$0.99";
            return "";
        }

        private void TryLoadCache(string inapp)
        {
        }
        private void TrySaveCache(string inapp)
        {
        }
    }
}
