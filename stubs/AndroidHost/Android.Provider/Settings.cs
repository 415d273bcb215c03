// Stand-in for Android.Provider.Settings.Secure: the device's id (AndroidId) is made at random the
// first time it is read and kept in the app's data folder, as a device keeps its own.
using System;
using System.IO;
using System.Security.Cryptography;
using Android.Content;

namespace Android.Provider
{
    public static class Settings
    {
        public static class Secure
        {
            public const string AndroidId = "android_id";

            private static readonly object Lock = new object();

            public static string GetString(ContentResolver resolver, string name)
            {
                if (name != AndroidId)
                    return null;
                var file = Path.Combine(Context.DataDir, AndroidId);
                lock (Lock)
                {
                    if (!File.Exists(file))
                    {
                        Directory.CreateDirectory(Context.DataDir);
                        File.WriteAllText(file, Convert.ToHexString(RandomNumberGenerator.GetBytes(8)).ToLowerInvariant());
                    }
                    return File.ReadAllText(file);
                }
            }
        }
    }
}
