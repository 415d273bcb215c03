// Stand-in for Android's launcher: it creates the activity that the app marks MainLauncher
// and drives its lifecycle.
using System;
using System.Linq;
using System.Reflection;

namespace Android.App
{
    public static class ActivityLauncher
    {
        public static Activity Run(Assembly app)
        {
            var type = app.GetTypes().FirstOrDefault(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
            if (type == null)
            {
                Console.Error.WriteLine("No activity is marked MainLauncher.");
                return null;
            }
            return (Activity)Activator.CreateInstance(type);
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public bool MainLauncher { get; set; }
        public string Label { get; set; }
    }
}
