// Stand-in for Android.OS.Handler.
using System;
using Android.Runtime;

namespace Android.OS
{
    /// <summary>
    /// Unlike Android, this Handler has no Post.
    /// </summary>
    public class Handler : Java.Lang.Object
    {
        public Handler() { }

        protected Handler(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}
