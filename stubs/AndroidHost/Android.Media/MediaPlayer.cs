// Stand-in for Android.Media.MediaPlayer: it plays nothing.
using System;
using Android.Runtime;

namespace Android.Media
{
    /// <summary>
    /// There is no public constructor here, unlike Android's MediaPlayer.
    /// </summary>
    public class MediaPlayer : Java.Lang.Object
    {
        protected MediaPlayer(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public interface IOnCompletionListener : IJavaObject
        {
            void OnCompletion(MediaPlayer mp);
        }
    }
}
