using System.Threading.Tasks;

namespace SpaceKitty.Managers.Ads
{
    /// <summary>
    /// Wraps the ad network behind calls that the game can make without knowing which network is
    /// used.
    /// </summary>
    public interface IAdsManager
    {
        /// <summary>
        /// Initialize client
        /// </summary>
        void Initialize();

        /// <summary>
        /// Try show banner ad
        /// </summary>
        void ShowBanner();

        /// <summary>
        /// Hide banner ad
        /// </summary>
        /// <param name="free">donatOrAchievement</param>
        Task HideBanner(bool free = false);

        /// <summary>
        /// Show interstitial ad
        /// </summary>
        void ShowFullScreenAd();

        /// <summary>
        /// Hack for MobileApptracking initialize
        /// </summary>
        void TryShowFullScreenAdAfterStart();
    }
}
