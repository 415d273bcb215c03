using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Microsoft.Xna.Framework;
using SpaceKitty.Analytics;
using SpaceKitty.Android.Ads;
using SpaceKitty.Android.GooglePlay.CloudMessaging;
using SpaceKitty.Android.GooglePlay.PlayServices;
using SpaceKitty.Android.InAppPurchase;
using SpaceKitty.Engine.ScreenManager;
using SpaceKitty.Managers;
using SpaceKitty.Managers.Ads;

namespace SpaceKitty.Android
{
    /// <summary>
    /// The activity Android launches. It hosts the game and hands it the services that the activity
    /// owns: ads, analytics, billing, Play services and push.
    /// </summary>
    [Activity(Label = "Space Kitty", MainLauncher = true)]
    public class GamePage : AndroidGameActivity
    {
        private SpaceKitty _game;

        public static GamePage Instance { get; private set; }

        /// <summary>
        /// The view the game draws in; VideoManager puts it back after a video.
        /// </summary>
        public View GameLayout { get; private set; }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            Instance = this;
            Microsoft.Xna.Framework.Game.Activity = this;

            // A saved state means Android killed the game in the background; the splash screen
            // then brings back the screen that was open.
            SpaceKitty.IsTerminanted = bundle != null;
            LocalizationManager.Instance.Initialize(SettingsManager.CurrentLanguage).Wait();
            SettingsManager.UpdateFontSuff();

            _game = new SpaceKitty();
            Game = _game;
            GameLayout = new View(this);
            SetContentView(GameLayout);

            AdsManager.Instance.Initialize();
            UnityAdManager.Instance.Initialize();
            AnalyticsTracker.Instance.OpenSession();
            InAppPurchasingManager.Instance.Initialize();
            PlayServicesManager.Instance.Initialize();
            GCMManager.Instance.Register(this);

            _game.Run();
        }

        protected override void OnStart()
        {
            base.OnStart();
            PlayServicesManager.Instance.Connect();
        }

        public override void OnBackPressed()
        {
            ScreenManager.CurrentInstance.CurrentTopScreen.BackButton();
        }

        protected override void OnPause()
        {
            base.OnPause();
            SpaceKitty.CurrentInstance.SaveState();
        }

        protected override void OnStop()
        {
            base.OnStop();
            PlayServicesManager.Instance.Disconnect();
        }

        protected override void OnDestroy()
        {
            AnalyticsTracker.Instance.TrackSession(AnalyticsTimer.Instance.MenuTime, AnalyticsTimer.Instance.GameTime, AnalyticsTimer.Instance.CompletedLevels);
            AnalyticsTracker.Instance.CloseSession();
            AnalyticsTracker.Instance.Upload();
            InAppPurchasingManager.Instance.Dispose();
            base.OnDestroy();
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            if (!InAppPurchasingManager.Instance.HandleActivityResult(requestCode, resultCode, data))
            {
                PlayServicesManager.Instance.HandleActivityResult(requestCode, resultCode, data);
            }
        }
    }
}
