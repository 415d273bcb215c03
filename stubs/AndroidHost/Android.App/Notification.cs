// Stand-in for Android's notifications: NotificationManager.Notify prints the notification that
// the status bar would show. PendingIntent only keeps its intent; nothing taps a notification here.
using System;
using Android.Content;

namespace Android.App
{
    public class Notification : Java.Lang.Object
    {
        internal string Title;
        internal string Text;

        public class Builder : Java.Lang.Object
        {
            private readonly Notification _notification = new Notification();

            public Builder(Context context) { }

            public Builder SetSmallIcon(int icon) { return this; }

            public Builder SetContentTitle(string title) { _notification.Title = title; return this; }

            public Builder SetContentText(string text) { _notification.Text = text; return this; }

            public Builder SetContentIntent(PendingIntent intent) { return this; }

            public Builder SetAutoCancel(bool autoCancel) { return this; }

            public Builder SetDefaults(NotificationDefaults defaults) { return this; }

            public Notification Notification { get { return _notification; } }
        }
    }

    [Flags]
    public enum NotificationDefaults
    {
        /// <summary>
        /// Only Lights is defined here. Android also has Sound (1), Vibrate (2) and All.
        /// </summary>
        Lights = 4,
    }

    public class NotificationManager : Java.Lang.Object
    {
        public void Notify(int id, Notification notification)
        {
            Console.WriteLine("Notification " + id + ": " + notification.Title + ": " + notification.Text);
        }
    }

    public sealed class PendingIntent : Java.Lang.Object
    {
        private readonly Intent _intent;

        private PendingIntent(Intent intent) { _intent = intent; }

        public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, int flags) { return new PendingIntent(intent); }

        public static PendingIntent GetBroadcast(Context context, int requestCode, Intent intent, int flags) { return new PendingIntent(intent); }

        public override string ToString() { return "PendingIntent { " + _intent + " }"; }
    }
}
