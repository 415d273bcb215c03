// Stand-in for Google Play services (Android.Gms.Common, .Common.Apis): the services are there,
// but the client built here never connects, so nothing is ever signed in and no callback comes.
using System;
using Android.App;
using Android.Content;
using Android.Gms.Common.Apis;
using Android.OS;
using Android.Runtime;

namespace Android.Gms.Common
{
    public class ConnectionResult : Java.Lang.Object
    {
        public const int Success = 0;

        public int ErrorCode { get; private set; }

        /// <summary>Results here carry no resolution (such as a sign-in screen) to start.</summary>
        public bool HasResolution { get { return false; } }

        public void StartResolutionForResult(Activity activity, int requestCode) { }
    }

    public static class GooglePlayServicesUtil
    {
        public static int IsGooglePlayServicesAvailable(Context context) { return ConnectionResult.Success; }

        public static Dialog GetErrorDialog(int errorCode, Activity activity, int requestCode)
        {
            return GetErrorDialog(errorCode, activity, requestCode, null);
        }

        /// <summary>
        /// requestCode and cancelListener are ignored here. The dialog only shows the number and
        /// closes, where Android's dialog can start the fix for the error.
        /// </summary>
        public static Dialog GetErrorDialog(int errorCode, Activity activity, int requestCode, IDialogInterfaceOnCancelListener cancelListener)
        {
            return new AlertDialog.Builder(activity)
                .SetMessage("Google Play services error " + errorCode)
                .SetNeutralButton("Ok", null)
                .Create();
        }
    }

    public interface IGooglePlayServicesClientOnConnectionFailedListener : IJavaObject
    {
        void OnConnectionFailed(ConnectionResult result);
    }
}

namespace Android.Gms.Common.Apis
{
    public interface IGoogleApiClient : IJavaObject
    {
        bool IsConnected { get; }
        bool IsConnecting { get; }
        void Connect();
        void Disconnect();
    }

    public interface IGoogleApiClientConnectionCallbacks : IJavaObject
    {
        void OnConnected(Bundle connectionHint);
        void OnConnectionSuspended(int cause);
    }

    public interface IGoogleApiClientOnConnectionFailedListener : IJavaObject
    {
        void OnConnectionFailed(ConnectionResult result);
    }

    /// <summary>A Play services API a client can use.</summary>
    public sealed class Api : Java.Lang.Object
    {
    }

    /// <summary>An OAuth scope a client asks for.</summary>
    public sealed class Scope : Java.Lang.Object
    {
        public Scope(string scopeUri) { }
    }

    public class GoogleApiClientBuilder : Java.Lang.Object
    {
        public GoogleApiClientBuilder(Context context, IGoogleApiClientConnectionCallbacks connectedListener, IGoogleApiClientOnConnectionFailedListener connectionFailedListener) { }

        public GoogleApiClientBuilder AddApi(Api api) { return this; }

        public GoogleApiClientBuilder AddScope(Scope scope) { return this; }

        public IGoogleApiClient Build() { return new Client(); }

        private sealed class Client : Java.Lang.Object, IGoogleApiClient
        {
            public bool IsConnected { get { return false; } }

            public bool IsConnecting { get { return false; } }

            public void Connect() { Console.WriteLine("Google Play services: not signed in (sign-in is not available here)"); }

            public void Disconnect() { }
        }
    }
}
