// Stand-in for Android.Content.Context: the app's environment on the stand-in host.
using System;
using Android.Runtime;

namespace Android.Content
{
    public class Context : Java.Lang.Object
    {
        public Context() { }

        protected Context(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}
