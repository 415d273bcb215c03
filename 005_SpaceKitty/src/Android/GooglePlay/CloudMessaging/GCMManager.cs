/*
 * Keeps a push-messaging registration id in private shared preferences, tagged with the app's
 * package version code, and posts it to a backend over HTTP. Register either asks the Google
 * services framework to register this app for the sender when no valid id is stored, or re-sends
 * the stored id. Nothing here assigns RegistrationId; the setter stores whatever is given together
 * with the current version code. A stored id counts as absent once that version code changes, so
 * an app update leads to a new registration. Unregister sends the matching request only while a
 * valid id exists, and errors in these calls are swallowed.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Microsoft.Xna.Framework;
using Newtonsoft.Json.Linq;
using SpaceKitty.Managers;

namespace SpaceKitty.Android.GooglePlay.CloudMessaging
{
    public class GCMManager
    {
        private const string SenderId = "YOUR_GCM_SENDER_ID";
        private const string PropertyAppVersion = "AppVersion";
        private const string PropertyRegistrationId = "RegistrationId";

        /// <summary>
        /// Static, so the preferences are fetched once per process, from the application context
        /// rather than from an activity.
        /// </summary>
        private static readonly ISharedPreferences GCMSettings =
            Application.Context.GetSharedPreferences("GCM", FileCreationMode.Private);

        private static GCMManager _instance;

        private GCMManager()
        {
        }

        public static GCMManager Instance
        {
            get { return _instance ?? (_instance = new GCMManager()); }
        }

        public string RegistrationId
        {
            // Returns null both when nothing is stored and when the stored version differs: an id
            // saved under version 3 reads as null once the app reports version 4, which makes
            // Register request a new one.
            get
            {
                var id = GCMSettings.GetString(PropertyRegistrationId, null);
                if (String.IsNullOrEmpty(id))
                {
                    return null;
                }
                var storedVersion = GCMSettings.GetInt(PropertyAppVersion, 0);
                if (storedVersion != AppVersion)
                {
                    return null;
                }
                return id;
            }
            set
            {
                // Null or empty values are ignored, so the setter cannot clear a stored id.
                if (String.IsNullOrEmpty(value))
                {
                    return;
                }
                var editor = GCMSettings.Edit();
                editor.PutString(PropertyRegistrationId, value);
                // Saving the version beside the id is what lets the getter reject ids kept from an
                // older build.
                editor.PutInt(PropertyAppVersion, AppVersion);
                editor.Commit();
            }
        }

        private static int AppVersion
        {
            get
            {
                // Reads versionCode through GamePage.Instance, so GamePage.Instance has to be set
                // before the id is read or written.
                return GamePage.Instance.PackageManager.GetPackageInfo(GamePage.Instance.PackageName, 0).VersionCode;
            }
        }

        /// <summary>
        /// Being async void, callers cannot await it or see its outcome; any exception is caught
        /// here.
        /// </summary>
        public async void Register(Context context)
        {
            try
            {
                if (String.IsNullOrEmpty(RegistrationId))
                {
                    // Only starts the registration request; the resulting id does not come back
                    // through this method.
                    var intent = new Intent("com.google.android.c2dm.intent.REGISTER");
                    intent.SetPackage("com.google.android.gsf");
                    // The "app" extra carries a PendingIntent that identifies the calling package
                    // to the service.
                    intent.PutExtra("app", PendingIntent.GetBroadcast(context, 0, new Intent(), 0));
                    intent.PutExtra("sender", SenderId);
                    context.StartService(intent);
                }
                else
                {
                    // An id valid for this version already exists, so it is simply reported to the
                    // backend again.
                    await SendRegistrationId();
                }
            }
            catch (Exception)
            {
                // fail silently
            }
        }

        public void Unregister(Context context)
        {
            try
            {
                // An id stored under an older version reads as null here, so no unregister request
                // is sent for it.
                if (!String.IsNullOrEmpty(RegistrationId))
                {
                    var intent = new Intent("com.google.android.c2dm.intent.UNREGISTER");
                    intent.SetPackage("com.google.android.gsf");
                    intent.PutExtra("app", PendingIntent.GetBroadcast(context, 0, new Intent(), 0));
                    context.StartService(intent);
                }
            }
            catch (Exception)
            {
                // fail silently
            }
        }

        /// <summary>
        /// Returns true once a response body has been read, whatever its status code; false when
        /// there is no valid id or anything throws.
        /// </summary>
        public async Task<bool> SendRegistrationId()
        {
            try
            {
                if (String.IsNullOrEmpty(RegistrationId))
                {
                    return false;
                }
                var requestMessage = new HttpRequestMessage(HttpMethod.Post,
                    "https://push-backend.example/tables/googlepushtable");
                requestMessage.Headers.Add("X-ZUMO-APPLICATION", "YOUR_APPLICATION_KEY");
                var json = new JObject();
                json.Add("deviceToken", new JValue(RegistrationId));
                json.Add("language", new JValue(SettingsManager.CurrentLanguage));
                // Converted to UTC before serialising, so the backend receives a time independent
                // of the device's zone.
                json.Add("fullheartdate", new JValue(ProgressManager.Instance.FullHeartDate.ToUniversalTime()));
                var jsonString = json.ToString();
                var content = new StringContent(jsonString);
                content.Headers.ContentType = new MediaTypeHeaderValue("application/json");
                requestMessage.Content = content;
                var httpClient = new HttpClient();
                var response = await httpClient.SendAsync(requestMessage);
                await response.Content.ReadAsStringAsync();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
