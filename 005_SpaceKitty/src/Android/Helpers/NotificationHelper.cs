/*
 * Posts a status-bar notification that, when tapped, brings GamePage to the front. It clears the
 * activities above GamePage and reuses an existing instance instead of stacking a new one. The
 * notification removes itself once tapped and uses only the default light.
 */
using Android.App;
using Android.Content;
using Android.Content.Res;

namespace SpaceKitty.Android.Helpers
{
    public class NotificationHelper
    {
        public static void ShowNotification(string title, string message)
        {
            var intent = new Intent(Application.Context, typeof(GamePage));
            intent.AddFlags(ActivityFlags.ClearTop);
            intent.AddFlags(ActivityFlags.SingleTop);
            var pendingIntent = PendingIntent.GetActivity(GamePage.Instance, 0, intent, 0);
            var builder = new Notification.Builder(Application.Context)
                .SetSmallIcon(Resource.Drawable.ic_launcher)
                .SetContentTitle(title)
                .SetContentText(message)
                .SetContentIntent(pendingIntent)
                .SetAutoCancel(true)
                .SetDefaults(NotificationDefaults.Lights);

            // Build the notification:
            var notification = builder.Notification;

            // Get the notification manager:
            var notificationManager =
                Application.Context.GetSystemService(Context.NotificationService) as NotificationManager;
            // Because the id is fixed, each new notification replaces any earlier one still on
            // screen, so only the latest message is shown.
            notificationManager.Notify(111, notification);
        }
    }
}
