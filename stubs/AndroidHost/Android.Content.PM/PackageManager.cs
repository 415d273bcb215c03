// Stand-in for Android.Content.PM.PackageManager: it knows the one app installed here, from the
// AndroidManifest.xml shipped beside it (package name, version code and name).
using System;
using System.IO;
using System.Xml.Linq;

namespace Android.Content.PM
{
    public class PackageManager : Java.Lang.Object
    {
        public PackageInfo GetPackageInfo(string packageName, int flags)
        {
            return new PackageInfo
            {
                VersionCode = (int)AppManifest.Root.Attribute(AppManifest.Android + "versionCode"),
                VersionName = (string)AppManifest.Root.Attribute(AppManifest.Android + "versionName"),
            };
        }
    }

    public class PackageInfo : Java.Lang.Object
    {
        public int VersionCode { get; set; }
        public string VersionName { get; set; }
    }

    internal static class AppManifest
    {
        public static readonly XNamespace Android = "http://schemas.android.com/apk/res/android";

        public static readonly XElement Root = XElement.Load(Path.Combine(AppContext.BaseDirectory, "AndroidManifest.xml"));

        public static string Package { get { return (string)Root.Attribute("package"); } }
    }
}
