// Stand-in for Android.Content.Res: the app's assets are the files shipped in its folder, and its
// screen is a baseline (160 dpi) one.
using System;
using System.IO;
using Android.Util;

namespace Android.Content.Res
{
    public class AssetManager : Java.Lang.Object
    {
        /// <summary>Opens a file shipped with the app by its path there, e.g. "Content/Levels/LevelStruct.xml".</summary>
        public Stream Open(string fileName)
        {
            return File.OpenRead(Path.Combine(AppContext.BaseDirectory, fileName));
        }
    }

    public class Resources : Java.Lang.Object
    {
        public DisplayMetrics DisplayMetrics { get { return new DisplayMetrics(); } }
    }
}

namespace Android.Util
{
    public class DisplayMetrics : Java.Lang.Object
    {
        /// <summary>Pixels per density-independent pixel: 1 at 160 dpi.</summary>
        public float Density { get { return 1f; } }
    }
}
