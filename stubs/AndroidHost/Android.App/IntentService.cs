// Stand-in for Android.App.Service and IntentService: Context.StartService creates the app's
// service and hands the intent to OnHandleIntent on a worker thread named after the service.
using System;
using System.Threading;
using Android.Content;

namespace Android.App
{
    public abstract class Service : Context
    {
    }

    public abstract class IntentService : Service
    {
        private readonly string _name;

        protected IntentService(string name) { _name = name; }

        protected abstract void OnHandleIntent(Intent intent);

        internal void Start(Intent intent)
        {
            new Thread(() => OnHandleIntent(intent)) { IsBackground = true, Name = _name }.Start();
        }
    }

    /// <summary>Marks a service for the manifest.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ServiceAttribute : Attribute
    {
    }
}
