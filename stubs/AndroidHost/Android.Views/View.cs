// Stand-in for Android.Views.View and ViewGroup: the host's views draw nothing, and with no touch
// screen or focused keys here they get no touches or key presses. An animation has no frames to
// play, so it ends as soon as it starts.
using System;
using Android.Content;
using Android.Runtime;
using Android.Views.Animations;

namespace Android.Views
{
    public class View : Java.Lang.Object
    {
        public View() { }

        public View(Context context) { Context = context; }

        protected View(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Context Context { get; private set; }

        /// <summary>Null until a layout gives the view its place.</summary>
        public ViewGroup.LayoutParams LayoutParameters { get; set; }

        public float ScaleX { get; set; } = 1f;

        public float ScaleY { get; set; } = 1f;

        public Animation Animation { get; private set; }

        public void StartAnimation(Animation animation)
        {
            Animation = animation;
            animation.End();
        }

#pragma warning disable CS0067 // nothing touches or presses keys on the stand-in's views
        public event EventHandler<TouchEventArgs> Touch;

        public event EventHandler Click;

        public event EventHandler<KeyEventArgs> KeyPress;
#pragma warning restore CS0067

        public class TouchEventArgs : EventArgs
        {
            public TouchEventArgs(bool handled, MotionEvent e) { Handled = handled; Event = e; }

            public bool Handled { get; set; }

            public MotionEvent Event { get; private set; }
        }

        public class KeyEventArgs : EventArgs
        {
            public KeyEventArgs(Keycode keyCode) { KeyCode = keyCode; }

            public Keycode KeyCode { get; private set; }
        }
    }

    public class ViewGroup : View
    {
        public ViewGroup() { }

        public ViewGroup(Context context) : base(context) { }

        protected ViewGroup(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public class LayoutParams : Java.Lang.Object
        {
        }

        public class MarginLayoutParams : LayoutParams
        {
            public int BottomMargin { get; set; }
        }
    }

    public sealed class MotionEvent : Java.Lang.Object
    {
        public MotionEventActions Action { get; private set; }
    }

    public enum MotionEventActions
    {
        Down = 0,
        Up = 1,
    }

    public enum Keycode
    {
        Back = 4,
    }
}
