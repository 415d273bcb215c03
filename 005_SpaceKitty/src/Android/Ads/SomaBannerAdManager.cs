using Android.App;
using Android.Views;
using Com.Ralvato.Soma;
using Microsoft.Xna.Framework;

namespace SpaceKitty.Android.Ads
{
    /// <summary>
    /// The banner of the SOMA banner network: one view laid over the game page, hidden until
    /// ShowBanner asks the network for a banner. Views change on the UI thread only.
    /// </summary>
    public class SomaBannerAdManager : IBannerAdManager
    {
        private const int PublisherId = 0; // YOUR_SOMA_PUBLISHER_ID
        private const int AdspaceId = 0; // YOUR_SOMA_ADSPACE_ID

        private Activity _activity;
        private BaseView _bannerView;

        public void Initialize()
        {
            _activity = Game.Activity;
            _bannerView = new BaseView(_activity);
            _bannerView.AdSettings = new AdSettings { PublisherId = PublisherId, AdspaceId = AdspaceId };
            _bannerView.Visibility = ViewStates.Gone;
            _activity.AddContentView(_bannerView, new ViewGroup.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent));
        }

        public void ShowBanner()
        {
            _activity.RunOnUiThread(() =>
            {
                _bannerView.Visibility = ViewStates.Visible;
                _bannerView.AsyncLoadNewBanner();
            });
        }

        public void HideBanner()
        {
            _activity.RunOnUiThread(() => _bannerView.Visibility = ViewStates.Gone);
        }
    }
}
