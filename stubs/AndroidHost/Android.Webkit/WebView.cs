// Stand-in for Android.Webkit.WebView: it loads and shows nothing.
using System;
using Android.Runtime;

namespace Android.Webkit
{
    public class WebView : Android.Views.ViewGroup
    {
        protected WebView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}
