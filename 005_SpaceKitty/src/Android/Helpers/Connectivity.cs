/*
 * Answers connectivity questions from the active network that ConnectivityManager reports. Each
 * check fetches fresh info and treats a missing active network as not connected. The Wifi and
 * Mobile checks also require that network's type to match.
 */
using Android.Content;
using Android.Net;

namespace SpaceKitty.Android.Helpers
{
	public class Connectivity
	{
		public static NetworkInfo GetNetworkInfo(Context context)
		{
			var cm = (ConnectivityManager) context.GetSystemService(Context.ConnectivityService);
			return cm.ActiveNetworkInfo;
		}


		public static bool IsConnected(Context context)
		{
			NetworkInfo info = GetNetworkInfo(context);
			return (info != null && info.IsConnected);
		}

		public static bool IsConnectedWifi(Context context)
		{
			NetworkInfo info = GetNetworkInfo(context);
			return (info != null && info.IsConnected && info.Type == ConnectivityType.Wifi);
		}

		public static bool IsConnectedMobile(Context context)
		{
			NetworkInfo info = GetNetworkInfo(context);
			return (info != null && info.IsConnected && info.Type == ConnectivityType.Mobile);
		}

	}
}
