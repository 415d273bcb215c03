using System.Collections.Generic;
using Android.App;
using Com.Garnerio;
using Org.Json;

namespace SpaceKitty.Android.Analytics
{
    /// <summary>
    /// Forwards game events to the mobile app tracker as named events with string attributes, the
    /// same events as the other trackers send. Sessions are measured when they open.
    /// </summary>
    internal class MatTracker : NamedEventTracker
    {
        public const string AdvertiserId = "YOUR_MAT_ADVERTISER_ID";
        public const string ConversionKey = "YOUR_MAT_CONVERSION_KEY";

        private readonly MobileAppTracker _mobileAppTracker;

        public MatTracker()
        {
            _mobileAppTracker = MobileAppTracker.Init(Application.Context, AdvertiserId, ConversionKey);
            _mobileAppTracker.SetMATResponse(new Response());
        }

        public override void OpenSession()
        {
            _mobileAppTracker.MeasureSession();
        }

        public override void CloseSession()
        {
            //Not required for MAT, a session is measured when it opens
        }

        public override void Upload()
        {
            //Not required for MAT, events are sent by the tracker itself
        }

        protected override void LogEvent(string eventName, Dictionary<string, string> attributes)
        {
            _mobileAppTracker.MeasureEvent(eventName, attributes);
        }

        /// <summary>
        /// The tracker's reply once it has attributed the install; the game keeps nothing of it.
        /// </summary>
        private class Response : Java.Lang.Object, IMATResponse
        {
            public void DidSucceedWithData(JSONObject data)
            {
            }
        }
    }
}
