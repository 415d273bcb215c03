using Android.Content;

namespace com.minerio.spacekitty
{
    /// <summary>
    /// Receives the push service's broadcasts (the manifest registers it for the RECEIVE and
    /// REGISTRATION actions) and hands each one to GCMIntentService.
    /// </summary>
    public class GCMBroadcastReceiver : BroadcastReceiver
    {
        public override void OnReceive(Context context, Intent intent)
        {
            GCMIntentService.RunIntentInService(context, intent);
        }
    }
}
