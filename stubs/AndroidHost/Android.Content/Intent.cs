// Stand-in for Android.Content.Intent: a description of an activity or service to start.
using System;
using Android.Runtime;

namespace Android.Content
{
    public class Intent : Java.Lang.Object
    {
        public Intent() { }

        protected Intent(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}
