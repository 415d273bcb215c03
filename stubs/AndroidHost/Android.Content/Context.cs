// Stand-in for Android.Content.Context: the app's environment on the stand-in host. The app's
// files and preferences live in its data folder: the folder named by ANDROID_APP_DATA, or else
// one named after the package under the user's local application data folder.
using System;
using System.IO;
using Android.App;
using Android.Content.PM;
using Android.Content.Res;
using Android.Net;
using Android.OS;
using Android.Runtime;

namespace Android.Content
{
    public class Context : Java.Lang.Object
    {
        public const string ConnectivityService = "connectivity";
        public const string NotificationService = "notification";
        public const string PowerService = "power";

        public Context() { }

        protected Context(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        internal static string DataDir
        {
            get
            {
                var dir = System.Environment.GetEnvironmentVariable("ANDROID_APP_DATA");
                if (string.IsNullOrEmpty(dir))
                    dir = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), AppManifest.Package);
                return dir;
            }
        }

        public Context ApplicationContext { get { return Application.Context; } }

        public AssetManager Assets { get { return new AssetManager(); } }

        public Resources Resources { get { return new Resources(); } }

        public PackageManager PackageManager { get { return new PackageManager(); } }

        public string PackageName { get { return AppManifest.Package; } }

        public ContentResolver ContentResolver { get { return new ContentResolver(); } }

        public Java.Lang.Object GetSystemService(string name)
        {
            switch (name)
            {
                case ConnectivityService:
                    return new ConnectivityManager();
                case NotificationService:
                    return new NotificationManager();
                case PowerService:
                    return new PowerManager();
            }
            return null;
        }

        /// <summary>There are no other apps here: prints the intent that would open one.</summary>
        public void StartActivity(Intent intent)
        {
            Console.WriteLine("StartActivity: " + intent);
        }

        /// <summary>Starts the app's own IntentService; there is no other app's service to start.</summary>
        public void StartService(Intent intent)
        {
            if (intent.Component != null && typeof(IntentService).IsAssignableFrom(intent.Component))
                ((IntentService)Activator.CreateInstance(intent.Component)).Start(intent);
            else if (!Android.Gms.Gcm.PushService.Start(this, intent))
                Console.WriteLine("StartService: " + intent + ": no such service here");
        }

        public ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode)
        {
            return SharedPreferences.Open(name);
        }

        public Stream OpenFileInput(string name)
        {
            return File.OpenRead(Path.Combine(DataDir, "files", name));
        }

        /// <summary>Android's files take no locks: a file being written can be read or written again.</summary>
        public Stream OpenFileOutput(string name, FileCreationMode mode)
        {
            Directory.CreateDirectory(Path.Combine(DataDir, "files"));
            return new FileStream(Path.Combine(DataDir, "files", name), FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
        }
    }

    /// <summary>Reads the system's settings (Android.Provider.Settings).</summary>
    public class ContentResolver : Java.Lang.Object
    {
    }
}
