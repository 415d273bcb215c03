/*
 * Handles Google Cloud Messaging intents in a background service. RunIntentInService takes a
 * shared partial wake lock and forwards the intent to this service. OnHandleIntent sends
 * registration results to GCMManager and incoming messages to a notification, then releases the
 * lock. The wake lock is static and shared, so each RunIntentInService call is paired with the
 * release in OnHandleIntent's finally block.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using Microsoft.Xna.Framework;
using SpaceKitty.Android.GooglePlay.CloudMessaging;
using SpaceKitty.Android.Helpers;

namespace com.minerio.spacekitty
{
    [Service]
    public class GCMIntentService : IntentService
    {
        /// <summary>
        /// Guards both the lazy creation of the shared wake lock and its release, which run on
        /// different threads.
        /// </summary>
        private static readonly object Lock = new object();
        private static PowerManager.WakeLock _wakeLock;

        public GCMIntentService() 
            : base("GCMIntentService")
        {
        }

        /// <summary>
        /// Call this with the received intent; the partial wake lock keeps the CPU running, even
        /// with the screen off, until the service has handled the intent.
        /// </summary>
        public static void RunIntentInService(Context context, Intent intent)
        {
            lock (Lock) 
            {
                if (_wakeLock == null) 
                {
                    var pm = PowerManager.FromContext(context);
                    _wakeLock = pm.NewWakeLock(
                        WakeLockFlags.Partial, "GCMIntentServiceTag");
                }
            }
            _wakeLock.Acquire();

            // Redirects the same intent, with its action and extras unchanged, to this service, so
            // OnHandleIntent sees the original action.
            intent.SetClass(context, typeof(GCMIntentService));
            context.StartService(intent);
        }

        protected async override void OnHandleIntent(Intent intent) 
        {
            try 
            {
                Android.Content.Context context = this.ApplicationContext;
                string action = intent.Action;
                // Any action other than these two does nothing here, but the finally block still
                // releases the wake lock.
                if (action.Equals("com.google.android.c2dm.intent.REGISTRATION")) 
                {
                    await HandleRegistration(context, intent);
                }
                else if (action.Equals("com.google.android.c2dm.intent.RECEIVE")) 
                {
                    HandleMessage(context, intent);
                }
            }
            catch (Exception) 
            {
            }
            finally
            {
                lock (Lock) 
                {
                    if (_wakeLock != null)
                        _wakeLock.Release();
                }
            }
        }

        /// <summary>
        /// If the error extra is set, nothing is handled. Without an error, a registration id takes
        /// precedence over the unregistered flag. Unregistering clears the stored id, so the next
        /// non-empty registration id will differ from it and be sent.
        /// </summary>
        private async Task HandleRegistration(Android.Content.Context context, Intent intent) 
        {
            string registrationId = intent.GetStringExtra("registration_id");
            string error = intent.GetStringExtra("error");
            string unregistered = intent.GetStringExtra("unregistered");
            if (string.IsNullOrEmpty(error)) 
            {
                if (!string.IsNullOrEmpty(registrationId)) 
                {
                    var gcmManager = GCMManager.Instance;
                    // A new id is stored and sent whenever it differs from the one held.
                    if (registrationId != gcmManager.RegistrationId)
                    {
                        gcmManager.RegistrationId = registrationId;
                        await gcmManager.SendRegistrationId();
                    }
                }
                else if (!string.IsNullOrEmpty(unregistered)) 
                {
                    // unregistered
                    GCMManager.Instance.RegistrationId = null;
                }
            }
        }

        /// <summary>
        /// The title and message are taken straight from the intent's extras and passed on to be
        /// shown as a notification.
        /// </summary>
        private void HandleMessage(Android.Content.Context context, Intent intent) 
        {
            var data = intent.GetStringExtra("data");
            var title = intent.GetStringExtra("title");
            var message = intent.GetStringExtra("message");
            NotificationHelper.ShowNotification(title, message);
        }
    }
}
