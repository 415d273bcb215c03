/*
 * Links the game to the Tapjoy offer wall and turns Tapjoy points into in-game coins. Initialize
 * connects and registers a view notifier; while an offer view is open the music is muted, and when
 * it closes sound returns and the points balance is fetched. A positive balance is spent in full,
 * and on a successful spend that amount is added to the saved coin count, followed by a coin
 * event, a sound and a toast. OnPause and OnResume pass app lifecycle changes to the Tapjoy
 * session.
 */
using System;
using Android.App;
using Android.Runtime;
using Com.Tapjoy;
using SpaceKitty.Engine.Audio;
using SpaceKitty.Managers;

namespace SpaceKitty.Android.Ads.TapJoy
{
    public class TapJoyAdManager
    {
        #region [ Fields ]
        private const string AppId = "YOUR_TAPJOY_APP_ID";
        private const string AppSecretKey = "YOUR_TAPJOY_SECRET_KEY";

        private static TapJoyAdManager _instance;
        #endregion

        #region [ Ctor ]
        private TapJoyAdManager() { }
        #endregion

        #region [ Properties ]
        public static TapJoyAdManager Instance
        {
            // Created lazily on first access; the null check takes no lock.
            get { return _instance ?? (_instance = new TapJoyAdManager()); }
        }
        #endregion

        #region [ Methods ]
        private class TapjoyViewNotifier : Java.Lang.Object, ITapjoyViewNotifier
        {
            public void ViewDidClose(int viewType)
            {
                MusicManager.Instance.FastTurnSoundOn();
                // Closing an offer view starts the reward chain: fetch the balance, spend it, then
                // credit coins.
                Instance.UpdateTapPoints();
            }

            public void ViewDidOpen(int viewType)
            {
                MusicManager.Instance.FastTurnSoundOff();
            }

            public void ViewWillClose(int viewType)
            {

            }

            public void ViewWillOpen(int viewType)
            {
                
            }
        }

        private class TapJoyPointsNotifier : Java.Lang.Object, ITapjoyNotifier
        {
            public void GetUpdatePoints(string currencyName, int pointsTotal)
            {
                if (pointsTotal > 0)
                {
                    // The whole balance is spent in one call, and the amount travels in the spend
                    // notifier; a total of zero or less does nothing.
                    TapjoyConnect.TapjoyConnectInstance.SpendTapPoints(pointsTotal, new TapjoySpendPointsNotifier(pointsTotal));
                }
            }

            public void GetUpdatePointsFailed(string error)
            {

            }
        }

        private class TapjoySpendPointsNotifier : Java.Lang.Object, ITapjoySpendPointsNotifier
        {
            private readonly int _coins;

            public TapjoySpendPointsNotifier(int coins)
            {
                _coins = coins;
            }

            public void GetSpendPointsResponse(string currencyName, int pointsTotal)
            {
                // The credited amount comes from the stored request, not from the response's
                // pointsTotal.
                ProgressManager.Instance.Summary.CoinsCount = ProgressManager.Instance.Summary.CoinsCount + _coins;
                ProgressManager.Instance.SaveSummaryProgressAsync(ProgressManager.Instance.Summary);
                ProgressManager.Instance.RaiseCoinsCountEvent();
                AudioManager.PlaySound("Money");

                // The toast is posted to the UI thread because Android widgets must be touched
                // there, and this callback may run on another thread.
                GamePage.Instance.RunOnUiThread(delegate
                {
                    global::Android.Widget.Toast.MakeText(GamePage.Instance, string.Format("You've just earned {0} Coins!", _coins), global::Android.Widget.ToastLength.Long).Show();
                });
            }

            public void GetSpendPointsResponseFailed(string error)
            {

            }
        }

        public void Initialize()
        {
            TapjoyConnect.RequestTapjoyConnect(GamePage.Instance, AppId, AppSecretKey);
            // RequestTapjoyConnect must run first so TapjoyConnectInstance exists; every other
            // public method here also depends on Initialize having been called.
            TapjoyConnect.TapjoyConnectInstance.SetTapjoyViewNotifier(new TapjoyViewNotifier());
        }

        public void ShowOffers()
        {
            TapjoyConnect.TapjoyConnectInstance.ShowOffers();
        }

        public void UpdateTapPoints()
        {
            TapjoyConnect.TapjoyConnectInstance.GetTapPoints(new TapJoyPointsNotifier());
        }

        public void OnPause()
        {
            TapjoyConnect.TapjoyConnectInstance.AppPause();
        }

        public void OnResume()
        {
            TapjoyConnect.TapjoyConnectInstance.AppResume();
        }
        #endregion
    }
}
