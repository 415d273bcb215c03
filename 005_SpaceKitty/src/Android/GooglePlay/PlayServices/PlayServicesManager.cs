/*
 * Wraps one Google API client for Play Games. Initialize builds it only when Play services are
 * available, and every other method does nothing while it is null. Connections start from Connect,
 * SignIn, ShowAchievements or after a suspension; a failed connect is handed to a resolution
 * helper with the sign-in request code, and HandleActivityResult, which expects the hosting
 * activity's results, reconnects when that result is Ok. _resolvingConnectionFailure keeps a
 * second resolution from starting while one is pending. Achievement updates are dropped unless the
 * client is connected and the converter knows the code.
 */
using Android.App;
using Android.Content;
using Android.Gms.Common;
using Android.Gms.Common.Apis;
using Android.Gms.Games;
using Android.OS;

namespace SpaceKitty.Android.GooglePlay.PlayServices
{
    public class PlayServicesManager : Java.Lang.Object, IGoogleApiClientConnectionCallbacks,
        IGoogleApiClientOnConnectionFailedListener, IGooglePlayServicesClientOnConnectionFailedListener
    {
        /// <summary>
        /// Passed to the resolution helper; HandleActivityResult acts only on results carrying this
        /// code.
        /// </summary>
        private const int RequestCodeSignIn = 9001;
        private IGoogleApiClient _client;
        /// <summary>
        /// Set while a resolution started by OnConnectionFailed is pending; cleared by OnConnected
        /// or when the sign-in result arrives.
        /// </summary>
        private bool _resolvingConnectionFailure;

        private static PlayServicesManager _instance;

        private PlayServicesManager()
        {
        }

        public static PlayServicesManager Instance
        {
            get { return _instance ?? (_instance = new PlayServicesManager()); }
        }

        public bool IsConnected
        {
            // A client that is still connecting counts as not connected.
            get { return _client != null && !_client.IsConnecting && _client.IsConnected; }
        }

        public void Initialize()
        {
            // Without Play services _client stays null, which every other method treats as nothing
            // to do.
            var googleApiAvailability = GooglePlayServicesUtil.IsGooglePlayServicesAvailable(GamePage.Instance);
            if (googleApiAvailability != ConnectionResult.Success)
            {
                return;
            }
            // This object is both the connection callback and the failure listener, so the
            // client's events reach OnConnected, OnConnectionSuspended and OnConnectionFailed
            // below.
            _client = new GoogleApiClientBuilder(GamePage.Instance, this, this)
                .AddApi(GamesClass.Api)
                .AddScope(GamesClass.ScopeGames)
                .Build();
        }

        public void Connect()
        {
            if (_client == null)
            {
                return;
            }
            // Avoids starting a second connect while one is active or pending.
            if (_client.IsConnecting || _client.IsConnected)
            {
                return;
            }
            _client.Connect();
        }

        public void Disconnect()
        {
            if (_client == null)
            {
                return;
            }
            if (_client.IsConnected)
            {
                _client.Disconnect();
            }
        }

        /// <summary>
        /// Clearing the flag first lets a later failure start a fresh resolution; results with
        /// other request codes are ignored.
        /// </summary>
        public void HandleActivityResult(int requestCode, Result resultCode, Intent data)
        {
            if (requestCode == RequestCodeSignIn)
            {
                _resolvingConnectionFailure = false;
                if (resultCode == Result.Ok)
                {
                    _client.Connect();
                }
                else
                {
                    // On cancel or error the helper shows an error and no reconnect is attempted.
                    BaseGameUtils.ShowActivityResultError(GamePage.Instance, requestCode, (int)resultCode);
                }
            }
        }

        /// <summary>
        /// Same guards and effect as Connect.
        /// </summary>
        public void SignIn()
        {
            if (_client == null)
            {
                return;
            }
            if (_client.IsConnecting || _client.IsConnected)
            {
                return;
            }
            _client.Connect();
        }

        public void SingOut()
        {
            if (_client == null)
            {
                return;
            }
            if (!_client.IsConnected)
            {
                return;
            }
            // Signs out of Games while the client is still connected, then disconnects.
            GamesClass.SignOut(_client);
            _client.Disconnect();
        }

        public void ShowAchievements()
        {
            // While a connection is pending the request is dropped, not queued.
            if (_client == null || _client.IsConnecting)
            {
                return;
            }
            if (!_client.IsConnected)
            {
                // Starts a connection and returns; the achievements screen opens only on a later
                // call once connected.
                _client.Connect();
                return;
            }
            // Request code 0 differs from RequestCodeSignIn, so HandleActivityResult ignores the
            // result of this screen.
            GamePage.Instance.StartActivityForResult(GamesClass.Achievements.GetAchievementsIntent(_client), 0);
        }

        public void UnlockAchievement(string code)
        {
            try
            {
                if (_client == null || !_client.IsConnected || _client.IsConnecting)
                {
                    return;
                }
                if (string.IsNullOrWhiteSpace(code))
                {
                    return;
                }
                // Codes the converter does not know are ignored, so only mapped codes reach the
                // Games API.
                if (!AchievementCodesConverter.ContainsCode(code))
                {
                    return;
                }
                GamesClass.Achievements.Unlock(_client, AchievementCodesConverter.Convert(code));
            }
            catch (System.Exception)
            {
                // fail silently
            }
        }

        public void SetStepsAchievement(string code, int numSteps)
        {
            try
            {
                if (_client == null || !_client.IsConnected || _client.IsConnecting)
                {
                    return;
                }
                // Zero or negative step counts are rejected before calling the API.
                if (string.IsNullOrWhiteSpace(code) || numSteps <= 0)
                {
                    return;
                }
                if (!AchievementCodesConverter.ContainsCode(code))
                {
                    return;
                }
                // SetSteps sets the achievement's progress to numSteps rather than adding to it.
                GamesClass.Achievements.SetSteps(_client, AchievementCodesConverter.Convert(code), numSteps);
            }
            catch (System.Exception)
            {
                // fail silently
            }
        }

        public void OnConnected(Bundle connectionHint)
        {
            // A successful connect ends any pending resolution.
            _resolvingConnectionFailure = false;
        }

        public void OnConnectionSuspended(int cause)
        {
            if (_client == null)
            {
                return;
            }
            if (_client.IsConnecting || _client.IsConnected)
            {
                return;
            }
            // Reconnects after a suspension unless a connection is already under way.
            _client.Connect();
        }

        public void OnConnectionFailed(ConnectionResult result)
        {
            // Further failures are ignored while a resolution is pending.
            if (_resolvingConnectionFailure)
            {
                return;
            }
            // The flag takes the helper's boolean result, so a true return blocks later failures
            // until OnConnected or the sign-in result clears it.
            _resolvingConnectionFailure = BaseGameUtils.ResolveConnectionFailure(GamePage.Instance, _client, result,
                RequestCodeSignIn);
        }
    }
}
