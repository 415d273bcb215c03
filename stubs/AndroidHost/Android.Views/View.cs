// Stand-in for Android.Views.View and ViewGroup: the host's views draw nothing.
using System;
using Android.Runtime;

namespace Android.Views
{
    public class View : Java.Lang.Object
    {
        public View() { }

        protected View(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public class ViewGroup : View
    {
        public ViewGroup() { }

        protected ViewGroup(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}
