using Com.Unity3d.Ads.Android;
using Microsoft.Xna.Framework;
using SpaceKitty.Managers;

namespace SpaceKitty.Android.Ads
{
    /// <summary>
    /// Free coins for a video ad watched to the end. Initialize must be called when the Activity
    /// is created, before CanShowAds or FreeCoins.
    /// </summary>
    public class UnityAdManager : Java.Lang.Object, IAldeRaListener
    {
        private const string GameId = "YOUR_VIDEO_ADS_GAME_ID";

        /// <summary>
        /// Coins for one video. A free grant of 70 is the one-time gift, so this is 35, which can
        /// repeat and plays the coin sound.
        /// </summary>
        private const int FreeCoinsCount = 35;

        private static UnityAdManager _instance;

        private UnityAdManager()
        {
        }

        public static UnityAdManager Instance { get { return _instance ?? (_instance = new UnityAdManager()); } }

        public void Initialize()
        {
            AldeRa.Init(Game.Activity, GameId, this);
        }

        /// <summary>
        /// True only while a video is ready to be shown.
        /// </summary>
        public bool CanShowAds()
        {
            return AldeRa.CanShow() && AldeRa.CanShowAds();
        }

        /// <summary>
        /// Shows a video; the coins come in OnVideoCompleted, unless the video is skipped.
        /// </summary>
        public void FreeCoins()
        {
            if (!CanShowAds())
            {
                return;
            }
            AldeRa.Show();
        }

        public void OnVideoCompleted(string rewardItemKey, bool skipped)
        {
            if (skipped)
            {
                return;
            }
            ProgressManager.Instance.AddCoins(FreeCoinsCount, true);
        }

        public void OnFetchCompleted()
        {
        }

        public void OnFetchFailed()
        {
        }

        public void OnHide()
        {
        }

        public void OnShow()
        {
        }

        public void OnVideoStarted()
        {
        }
    }
}
