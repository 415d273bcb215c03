// Stand-in for Android starting the app: it launches the activity marked MainLauncher.
namespace SpaceKitty.Android
{
    static class Launcher
    {
        static void Main(string[] args)
        {
            global::Android.App.ActivityLauncher.Run(typeof(Launcher).Assembly);
        }
    }
}
