// Stand-in for Android's launcher: it creates the activity that the app marks MainLauncher and
// drives its lifecycle. A game activity runs its game inside OnCreate, where Game.Run blocks until
// the game exits; OnStart and OnResume come from the game loop (AndroidGameActivity.Game), and
// OnPause, OnStop and OnDestroy follow here once the game has exited, and the process ends when the
// work the app left running is done. Android restores an activity
// that it killed with its saved state: a run that ended without OnDestroy (the process was killed)
// makes the next start pass a Bundle.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;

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
            var running = Path.Combine(Android.Content.Context.DataDir, "running");
            var killed = File.Exists(running);
            Directory.CreateDirectory(Android.Content.Context.DataDir);
            // As on Android, the app's documents folder (SpecialFolder.MyDocuments) is its files folder.
            var files = Path.Combine(Android.Content.Context.DataDir, "files");
            Directory.CreateDirectory(files);
            Environment.SetEnvironmentVariable("XDG_DOCUMENTS_DIR", files);
            File.WriteAllText(running, "");
            var activity = (Activity)Activator.CreateInstance(type);
            SynchronizationContext.SetSynchronizationContext(new Activity.UiThreadContext(activity));
            activity.OnCreate(killed ? new Android.OS.Bundle() : null);
            // A window without the focus has had its OnPause already.
            if ((activity as Microsoft.Xna.Framework.AndroidGameActivity)?.Game?.IsActive != false)
                activity.OnPause();
            activity.OnStop();
            activity.OnDestroy();
            FinishWork(activity, TimeSpan.FromSeconds(10));
            File.Delete(running);
            return activity;
        }

        /// <summary>
        /// Android's process outlives its activity: the work the app left on the thread pool and
        /// the UI thread (its saves) runs to its end before the process ends here.
        /// </summary>
        private static void FinishWork(Activity activity, TimeSpan timeout)
        {
            int max, maxIo, free, freeIo;
            ThreadPool.GetMaxThreads(out max, out maxIo);
            var clock = DateTime.UtcNow;
            do
            {
                activity.RunUiActions();
                Thread.Sleep(20);
                ThreadPool.GetAvailableThreads(out free, out freeIo);
            }
            while ((free < max || ThreadPool.PendingWorkItemCount > 0 || activity.HasUiActions) && DateTime.UtcNow - clock < timeout);
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public bool MainLauncher { get; set; }
        public string Label { get; set; }
    }
}
