using Android.App;
using Android.Content;
using SpaceKitty.Analytics;
using SpaceKitty.Android.Managers;

namespace SpaceKitty.Android.Ads
{
    /// <summary>
    /// Shows the banner and the full-screen ads until ads are removed, either by the "noadv"
    /// purchase or for free. The free removal is kept in the private "Ads" preferences, apart from
    /// the purchase flags that the store's inventory rewrites.
    /// </summary>
    public class AdManager
    {
        private const string FreeNoAdsKey = "FreeNoAds";

        private static readonly ISharedPreferences AdsSettings = Application.Context.GetSharedPreferences("Ads", FileCreationMode.Private);

        private static AdManager _instance;

        private readonly IBannerAdManager _bannerAdManager = new SomaBannerAdManager();
        private readonly IFullscreenAdManager _fullscreenAdManager = new PlayAdsFullscreenAdManager();
        private bool _shownOnStart;

        private AdManager()
        {
        }

        public static AdManager Instance { get { return _instance ?? (_instance = new AdManager()); } }

        private bool NoAds
        {
            get { return AndroidLicenseManager.Instance.GetInAppPurchased("noadv") || IsFreeNoAds(); }
        }

        /// <summary>
        /// Must be called when the Activity is created, after Game.Activity is set.
        /// </summary>
        public void Initialize()
        {
            _bannerAdManager.Initialize();
            _fullscreenAdManager.Initialize();
        }

        public void ShowBanner()
        {
            if (NoAds)
            {
                return;
            }
            _bannerAdManager.ShowBanner();
        }

        public void HideBanner()
        {
            _bannerAdManager.HideBanner();
        }

        /// <summary>
        /// Removes ads without a purchase, for good: the flag is kept across runs.
        /// </summary>
        public void FreeNoAds()
        {
            var editor = AdsSettings.Edit();
            editor.PutBoolean(FreeNoAdsKey, true);
            editor.Commit();

            HideBanner();
            AnalyticsTracker.Instance.TrackBuyAntiAds(true);
        }

        public void PurchaseNoAds()
        {
            AndroidLicenseManager.Instance.PurchaseNoAds();
        }

        public bool IsFreeNoAds()
        {
            return AdsSettings.GetBoolean(FreeNoAdsKey, false);
        }

        /// <summary>
        /// Skipped while ads are removed or another full-screen ad is still open.
        /// </summary>
        public void ShowFullScreen()
        {
            if (NoAds || _fullscreenAdManager.IsFullScreenOpened)
            {
                return;
            }
            _fullscreenAdManager.ShowFullScreen();
        }

        /// <summary>
        /// Only the first call of a run shows an ad; the start screen calls it on every load.
        /// </summary>
        public void ShowFullScreenOnStart()
        {
            if (_shownOnStart)
            {
                return;
            }
            _shownOnStart = true;
            ShowFullScreen();
        }
    }
}
