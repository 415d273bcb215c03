// Stand-in for Android.Content.Intent: a description of an activity or service to start. ToString
// gives what an intent holds, the way the host prints what it would open.
using System;
using System.Collections.Generic;
using System.Text;
using Android.App;
using Android.Runtime;

namespace Android.Content
{
    public class Intent : Java.Lang.Object
    {
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionSend = "android.intent.action.SEND";
        public const string ExtraText = "android.intent.extra.TEXT";
        public const string ExtraEmail = "android.intent.extra.EMAIL";

        private readonly Dictionary<string, object> _extras = new Dictionary<string, object>();
        private Android.Net.Uri _data;
        private string _type;
        private string _package;
        private ActivityFlags _flags;

        public Intent() { }

        public Intent(string action) { Action = action; }

        public Intent(string action, Android.Net.Uri uri) { Action = action; _data = uri; }

        public Intent(Context packageContext, Type type) { Component = type; }

        protected Intent(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public string Action { get; set; }

        /// <summary>The app's class the intent is for, if it names one.</summary>
        internal Type Component { get; private set; }

        public Intent SetAction(string action) { Action = action; return this; }

        public Intent SetType(string type) { _type = type; return this; }

        public Intent SetPackage(string packageName) { _package = packageName; return this; }

        public Intent SetClass(Context packageContext, Type type) { Component = type; return this; }

        public Intent AddFlags(ActivityFlags flags) { _flags |= flags; return this; }

        public Intent PutExtra(string name, string value) { _extras[name] = value; return this; }

        public Intent PutExtra(string name, string[] value) { _extras[name] = value; return this; }

        public Intent PutExtra(string name, PendingIntent value) { _extras[name] = value; return this; }

        public string GetStringExtra(string name)
        {
            object value;
            return _extras.TryGetValue(name, out value) ? value as string : null;
        }

        public override string ToString()
        {
            var text = new StringBuilder("Intent {");
            if (Action != null) text.Append(" act=").Append(Action);
            if (_data != null) text.Append(" dat=").Append(_data);
            if (_type != null) text.Append(" typ=").Append(_type);
            if (_package != null) text.Append(" pkg=").Append(_package);
            if (Component != null) text.Append(" cmp=").Append(Component.FullName);
            if (_flags != 0) text.Append(" flg=0x").Append(((int)_flags).ToString("x"));
            foreach (var extra in _extras)
            {
                var values = extra.Value as string[];
                // Extras are listed with their values, where Android's own ToString shows only
                // "(has extras)".
                text.Append(' ').Append(extra.Key).Append('=').Append(values != null ? string.Join(",", values) : extra.Value);
            }
            return text.Append(" }").ToString();
        }
    }

    public class ActivityNotFoundException : Java.Lang.Exception
    {
    }

    /// <summary>
    /// Only two flags are defined here. Android's ActivityFlags has many more.
    /// </summary>
    [Flags]
    public enum ActivityFlags
    {
        ClearTop = 0x04000000,
        SingleTop = 0x20000000,
    }
}
