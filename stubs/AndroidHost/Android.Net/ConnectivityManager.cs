// Stand-in for Android.Net.ConnectivityManager: the host is on a connected Wi-Fi network.
namespace Android.Net
{
    public class ConnectivityManager : Java.Lang.Object
    {
        public NetworkInfo ActiveNetworkInfo { get { return new NetworkInfo(); } }
    }

    public class NetworkInfo : Java.Lang.Object
    {
        public bool IsConnected { get { return true; } }

        public ConnectivityType Type { get { return ConnectivityType.Wifi; } }
    }

    public enum ConnectivityType
    {
        Mobile = 0,
        Wifi = 1,
    }
}
