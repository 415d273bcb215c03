// Stand-in for the mobile app tracker (attribution) whose reply interface 002_Com binds
// (Com.Garnerio.IMATResponse): there is no attribution service here, so the tracker prints each
// session and event it measures, one line each, and never replies.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Runtime;

namespace Com.Garnerio
{
    public class MobileAppTracker : Java.Lang.Object
    {
        private MobileAppTracker() { }

        public static MobileAppTracker Init(global::Android.Content.Context context, string advertiserId, string conversionKey)
        {
            return new MobileAppTracker();
        }

        /// <summary>Takes the app's IMATResponse (002_Com's type, which this assembly cannot name).</summary>
        public void SetMATResponse(IJavaObject response) { }

        public void MeasureSession()
        {
            Console.WriteLine("MAT: session");
        }

        /// <summary>Prints "MAT: Name {Key=Value, ...}", without braces when there are no attributes.</summary>
        public void MeasureEvent(string eventName, IDictionary<string, string> attributes)
        {
            Console.WriteLine("MAT: " + eventName + (attributes == null ? "" : " {" + string.Join(", ", attributes.Select(a => a.Key + "=" + a.Value)) + "}"));
        }
    }
}
