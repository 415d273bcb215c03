// Stand-in for Flurry's analytics agent (Com.Flurry.Android.FlurryAgent): there is no analytics
// service here, so the agent prints each session change and event it receives, one line each.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Com.Flurry.Android
{
    public static class FlurryAgent
    {
        public static void OnStartSession(global::Android.Content.Context context, string apiKey)
        {
            Console.WriteLine("Flurry: session start");
        }

        public static void OnEndSession(global::Android.Content.Context context)
        {
            Console.WriteLine("Flurry: session end");
        }

        /// <summary>Prints "Flurry: Name {Key=Value, ...}", without braces when there are no parameters.</summary>
        public static void LogEvent(string eventId, IDictionary<string, string> parameters)
        {
            Console.WriteLine("Flurry: " + eventId + (parameters == null ? "" : " {" + string.Join(", ", parameters.Select(p => p.Key + "=" + p.Value)) + "}"));
        }
    }
}
