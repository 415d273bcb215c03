/*
 * Holds a push-enabled flag seeded from SettingsManager.PushOn and offers two fire-and-forget
 * calls. One sets that flag to true, the other asks GCMManager to resend the registration id, with
 * exceptions caught in both.
 */
using System;
using SpaceKitty.Android.GooglePlay.CloudMessaging;

namespace SpaceKitty.Managers
{
    class PushNotificationManager
    {
        private static bool _pushOn = SettingsManager.PushOn;

        public async static void AcquirePushChannel()
        {
            try
            {
                _pushOn = true;
            }
            catch (Exception e)
            {
                var test = e.StackTrace;
            }
        }

        public async static void UpdateNotificationLanguage()
        {
            try
            {
                await GCMManager.Instance.SendRegistrationId();
            }
            catch(Exception e)
            {

            }
        }
    }
}
