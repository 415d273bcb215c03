// Stand-in for Android.Widget.RelativeLayout.
using System;
using Android.Content;
using Android.Runtime;

namespace Android.Widget
{
    public class RelativeLayout : Android.Views.ViewGroup
    {
        public RelativeLayout() { }

        public RelativeLayout(Context context) : base(context) { }

        protected RelativeLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public new class LayoutParams : MarginLayoutParams
        {
        }
    }
}
