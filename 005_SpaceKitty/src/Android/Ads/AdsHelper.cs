/*
 * Converts dp values to whole pixels with the game page's display density.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Gms.Ads;
using SpaceKitty;
using System.Xml.Serialization;

namespace SpaceKitty.Android.Ads
{
    public static class AdsHelper
    {
		public static int ConvertDpsToPixels(float dps)
		{
			float density = GamePage.Instance.Resources.DisplayMetrics.Density;
			// Adding 0.5 before truncating rounds to nearest: 33 dp at density 1.5 gives 49.5, so
			// 50.
			int pixels = (int)(dps * density + 0.5f);
			return pixels;
		}
    }
}
