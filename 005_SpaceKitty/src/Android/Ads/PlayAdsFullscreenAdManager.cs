using System;
using Android.App;
using Com.Dalrelia.Playads;
using Com.Dalrelia.Playads.Api;
using Microsoft.Xna.Framework;

namespace SpaceKitty.Android.Ads
{
    /// <summary>
    /// Full-screen cross-promotion ads of the PlayAds network. The network opens and closes its own
    /// screen and reports both through this listener.
    /// </summary>
    public class PlayAdsFullscreenAdManager : Java.Lang.Object, IFullscreenAdManager, IPlayAdsListener
    {
        private const int AppId = 0; // YOUR_PLAYADS_APP_ID
        private const string AppKey = "YOUR_PLAYADS_APP_KEY";

        private Activity _activity;

        public bool IsFullScreenOpened { get; private set; }

        public event Action FullScreenClosed;

        public void Initialize()
        {
            _activity = Game.Activity;
            PlayAds.Init(_activity, AppId, AppKey);
            PlayAds.AddListener(this);
            PlayAds.Cache();
        }

        public void ShowFullScreen()
        {
            PlayAds.Show(_activity);
        }

        public void CloseFullScreen()
        {
            IsFullScreenOpened = false;
            if (FullScreenClosed != null)
            {
                FullScreenClosed();
            }
        }

        public void OnShown(PlayAdsType type)
        {
            IsFullScreenOpened = true;
        }

        /// <summary>
        /// The next ad is cached as soon as this one closes.
        /// </summary>
        public void OnClosed(PlayAdsType type)
        {
            CloseFullScreen();
            PlayAds.Cache();
        }

        public void OnCached(PlayAdsType type)
        {
        }

        public void OnError(Java.Lang.Exception error)
        {
        }

        public void OnTapped(PlayAdsPromo promo)
        {
        }
    }
}
