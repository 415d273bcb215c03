using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.Views;
using Com.Ralvato.Soma;
using Microsoft.Xna.Framework;
using SpaceKitty.Android.Ads;
using SpaceKitty.Android.Managers;
using SpaceKitty.Managers;
using SpaceKitty.Managers.Ads;
using Xunit;

namespace SpaceKitty.Tests
{
    public class AdsTests
    {
        /// <summary>The game page, keeping the views laid over its content.</summary>
        private class PageActivity : AndroidGameActivity
        {
            public readonly List<View> Views = new List<View>();

            public override void AddContentView(View view, ViewGroup.LayoutParams layoutParams) { Views.Add(view); }
        }

        [Fact]
        public async Task BannerShowsUntilNoAdsIsBoughtOrGivenAndTheFreeRemovalIsKept()
        {
            var page = new PageActivity();
            Game.Activity = page;
            AdsManager.Instance.Initialize();
            var banner = page.Views.OfType<BaseView>().Single();

            // Neither: the banner shows, and asking to remove ads starts an unpaid purchase.
            AdsManager.Instance.ShowBanner();
            Assert.Equal(ViewStates.Visible, banner.Visibility);
            await AdsManager.Instance.HideBanner(false);
            Assert.False(LicenseManager.Instance.GetInappPurchased("noadv"));
            Assert.Equal(ViewStates.Visible, banner.Visibility);

            // Purchased: no banner, and no free removal on top of the purchase.
            AndroidLicenseManager.Instance.SetInAppPurchased("noadv", true);
            AdManager.Instance.HideBanner();
            AdsManager.Instance.ShowBanner();
            await AdsManager.Instance.HideBanner(true);
            Assert.Equal(ViewStates.Gone, banner.Visibility);
            Assert.False(AdManager.Instance.IsFreeNoAds());

            // Free: the banner goes and stays away, and the license counts it as removed.
            AndroidLicenseManager.Instance.SetInAppPurchased("noadv", false);
            AdsManager.Instance.ShowBanner();
            Assert.Equal(ViewStates.Visible, banner.Visibility);
            await AdsManager.Instance.HideBanner(true);
            AdsManager.Instance.ShowBanner();
            Assert.Equal(ViewStates.Gone, banner.Visibility);
            Assert.True(AdManager.Instance.IsFreeNoAds());
            AndroidLicenseManager.Instance.UpdateInformation();
            Assert.True(LicenseManager.Instance.GetInappPurchased("noadv"));
        }
    }
}
