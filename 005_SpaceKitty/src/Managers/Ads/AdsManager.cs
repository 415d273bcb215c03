using System;
using System.Threading.Tasks;

namespace SpaceKitty.Managers.Ads
{
    public class AdsManager : IAdsManager
    {
        AdsManager()
        {
#if ANDROID
            _adsManager = AndroidAdsManager.Instance;
#endif

        }

        private readonly IAdsManager _adsManager;
        private static AdsManager _instance;

        public static AdsManager Instance
        {
            get { return _instance ?? (_instance = new AdsManager()); }
        }

        public void Initialize()
        {
            _adsManager?.Initialize();
        }

        public void ShowBanner()
        {
            _adsManager?.ShowBanner();
        }

        public async Task HideBanner(bool free = false)
        {
#if ANDROID
            await _adsManager.HideBanner(free);
#endif
        }

        public void ShowFullScreenAd()
        {
            _adsManager?.ShowFullScreenAd();
        }

        public void TryShowFullScreenAdAfterStart()
        {
            _adsManager?.TryShowFullScreenAdAfterStart();
        }
    }
}
