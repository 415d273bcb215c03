// Stand-in for Android.App.Activity: one screen of the app on the stand-in host. The thread that
// creates it (the launcher's) is its UI thread; actions posted from other threads, and through its
// SynchronizationContext, wait in a queue until the host's loop runs them (see
// Microsoft.Xna.Framework/AndroidGameActivity.cs).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.App
{
    public class Activity : Context
    {
        private readonly Thread _uiThread = Thread.CurrentThread;
        private readonly ConcurrentQueue<Action> _uiActions = new ConcurrentQueue<Action>();

        /// <summary>Views of the content set last, made the first time each id is asked for.</summary>
        private readonly Dictionary<int, View> _views = new Dictionary<int, View>();

        public Activity() { }

        protected Activity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        protected internal virtual void OnCreate(Bundle savedInstanceState) { }

        protected internal virtual void OnStart() { }

        protected internal virtual void OnResume() { }

        protected internal virtual void OnPause() { }

        protected internal virtual void OnStop() { }

        protected internal virtual void OnDestroy() { }

        protected internal virtual void OnActivityResult(int requestCode, Result resultCode, Intent data) { }

        /// <summary>Called for the back key (Escape here).</summary>
        public virtual void OnBackPressed() { }

        public void RunOnUiThread(Action action)
        {
            if (Thread.CurrentThread == _uiThread)
                action();
            else
                _uiActions.Enqueue(action);
        }

        /// <summary>Queues the action for the UI thread even when called on it, as a Handler post does.</summary>
        internal void Post(Action action) { _uiActions.Enqueue(action); }

        internal void RunUiActions()
        {
            Action action;
            while (_uiActions.TryDequeue(out action))
                action();
        }

        internal bool HasUiActions { get { return !_uiActions.IsEmpty; } }

        /// <summary>
        /// Android's main thread context: async completions and events that other threads post to
        /// it run on the UI thread, in the order posted.
        /// </summary>
        internal sealed class UiThreadContext : SynchronizationContext
        {
            private readonly Activity _activity;

            public UiThreadContext(Activity activity) { _activity = activity; }

            public override void Post(SendOrPostCallback d, object state) { _activity.Post(() => d(state)); }

            public override SynchronizationContext CreateCopy() { return this; }
        }

        public void SetContentView(int layoutResID) { _views.Clear(); }

        public void SetContentView(View view) { _views.Clear(); }

        /// <summary>Lays a view over the content; the host draws no views.</summary>
        public virtual void AddContentView(View view, ViewGroup.LayoutParams @params) { }

        public T FindViewById<T>(int id) where T : View
        {
            View view;
            if (!_views.TryGetValue(id, out view))
                _views[id] = view = (View)Activator.CreateInstance(typeof(T), this);
            return (T)view;
        }

        /// <summary>Prints what it would open; the user comes back at once without a result.</summary>
        public void StartActivityForResult(Intent intent, int requestCode)
        {
            StartActivity(intent);
            Post(() => OnActivityResult(requestCode, Result.Canceled, null));
        }
    }

    public enum Result
    {
        Canceled = 0,
        Ok = -1,
    }
}
