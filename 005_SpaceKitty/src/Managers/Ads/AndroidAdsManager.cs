/*
 * Forwards each ad request to the Android AdManager singleton, and is itself a lazily created
 * singleton. HideBanner does nothing once the "noadv" in-app purchase is recorded; otherwise its
 * free flag chooses between FreeNoAds and PurchaseNoAds. It contains no await, so its task
 * completes synchronously.
 */
using System.Threading.Tasks;
using SpaceKitty.Android.Ads;

namespace SpaceKitty.Managers.Ads
{
    public class AndroidAdsManager : IAdsManager
    {
        AndroidAdsManager() { }
        private static AndroidAdsManager _instance;

        public static AndroidAdsManager Instance
        {
            get { return _instance ?? (_instance = new AndroidAdsManager()); }
        }

        public void Initialize()
        {
            AdManager.Instance.Initialize();
        }

        public void ShowBanner()
        {
            AdManager.Instance.ShowBanner();
        }

        public async Task HideBanner(bool free = false)
        {
            if (LicenseManager.Instance.GetInappPurchased("noadv"))
                return;

            // With free set to true, ads are removed without a purchase; the default false goes
            // through the purchase path.
            if (free)
            {
                AdManager.Instance.FreeNoAds();
            }
            else
            {
                AdManager.Instance.PurchaseNoAds();
            }
        }

        public void ShowFullScreenAd()
        {
            AdManager.Instance.ShowFullScreen();
        }

        public void TryShowFullScreenAdAfterStart()
        {
            AdManager.Instance.ShowFullScreenOnStart();
        }
    }
}
