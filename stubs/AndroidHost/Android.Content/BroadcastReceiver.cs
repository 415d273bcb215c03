// Stand-in for Android.Content.BroadcastReceiver and the delivery of broadcasts: a broadcast
// reaches each receiver that the app's manifest declares for its action, made anew for it, as on
// Android.
using System;
using System.Linq;
using System.Xml.Linq;
using Android.Content.PM;

namespace Android.Content
{
    public abstract class BroadcastReceiver : Java.Lang.Object
    {
        public abstract void OnReceive(Context context, Intent intent);

        /// <summary>Sends the intent to the app's receivers for its action (Context.SendBroadcast).</summary>
        internal static void Send(Context context, Intent intent)
        {
            var names = AppManifest.Root.Element("application").Elements("receiver")
                .Where(r => r.Elements("intent-filter").Elements("action").Any(a => (string)a.Attribute(AppManifest.Android + "name") == intent.Action))
                .Select(r => (string)r.Attribute(AppManifest.Android + "name"));
            foreach (var name in names)
            {
                var type = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(name)).First(t => t != null);
                ((BroadcastReceiver)Activator.CreateInstance(type)).OnReceive(context, intent);
            }
        }
    }
}
