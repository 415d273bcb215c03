// Stand-in for Android.OS.PowerManager: the host never sleeps, so a wake lock keeps nothing awake.
using Android.Content;

namespace Android.OS
{
    public class PowerManager : Java.Lang.Object
    {
        public static PowerManager FromContext(Context context)
        {
            return (PowerManager)context.GetSystemService(Context.PowerService);
        }

        public WakeLock NewWakeLock(WakeLockFlags levelAndFlags, string tag) { return new WakeLock(); }

        public sealed class WakeLock : Java.Lang.Object
        {
            public void Acquire() { }

            public void Release() { }
        }
    }

    public enum WakeLockFlags
    {
        Partial = 1,
    }
}
