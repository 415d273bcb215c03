// Stand-in for the push service (Google Cloud Messaging on the device): it registers the app under
// a new registration id, and hands it each message pushed to it, both as the broadcasts an app
// receives from the service. Nothing pushes messages here but a caller of Push.
using System;
using Android.Content;

namespace Android.Gms.Gcm
{
    public static class PushService
    {
        private const string ActionRegister = "com.google.android.c2dm.intent.REGISTER";
        private const string ActionUnregister = "com.google.android.c2dm.intent.UNREGISTER";
        private const string ActionRegistration = "com.google.android.c2dm.intent.REGISTRATION";
        private const string ActionReceive = "com.google.android.c2dm.intent.RECEIVE";

        /// <summary>Answers a (un)registration request that Context.StartService got; false for any other intent.</summary>
        internal static bool Start(Context context, Intent request)
        {
            if (request.Action != ActionRegister && request.Action != ActionUnregister)
                return false;
            var reply = new Intent(ActionRegistration);
            if (request.Action == ActionRegister)
                reply.PutExtra("registration_id", Guid.NewGuid().ToString("N"));
            else
                reply.PutExtra("unregistered", context.PackageName);
            BroadcastReceiver.Send(context, reply);
            return true;
        }

        /// <summary>Delivers a message to the app, as one pushed by its backend arrives.</summary>
        public static void Push(Context context, string title, string message)
        {
            var intent = new Intent(ActionReceive);
            intent.PutExtra("title", title);
            intent.PutExtra("message", message);
            BroadcastReceiver.Send(context, intent);
        }
    }
}
