using System.Collections.Generic;
using Android.App;
using Com.Flurry.Android;

namespace SpaceKitty.Android.Analytics
{
    /// <summary>
    /// Forwards game events to Flurry as named events with string attributes, the same events as
    /// the other trackers send.
    /// </summary>
    internal class FlurryAnalyticsTracker : NamedEventTracker
    {
        public const string ApiKey = "YOUR_FLURRY_API_KEY";

        public override void OpenSession()
        {
            FlurryAgent.OnStartSession(Application.Context, ApiKey);
        }

        public override void CloseSession()
        {
            FlurryAgent.OnEndSession(Application.Context);
        }

        public override void Upload()
        {
            //Not required for Flurry, events are sent by the agent itself
        }

        protected override void LogEvent(string eventName, Dictionary<string, string> attributes)
        {
            FlurryAgent.LogEvent(eventName, attributes);
        }
    }
}
