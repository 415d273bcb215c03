// Stand-in for Android.App.Activity: one screen of the app on the stand-in host.
using System;
using Android.Runtime;

namespace Android.App
{
    public class Activity : Android.Content.Context
    {
        public Activity() { }

        protected Activity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}
