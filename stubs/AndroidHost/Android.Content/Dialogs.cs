// Stand-in for Android.Content's dialog types (DialogClickEventArgs, the cancel listener) and
// IntentSender's exception.
using System;
using Android.Runtime;

namespace Android.Content
{
    public class DialogClickEventArgs : EventArgs
    {
    }

    public interface IDialogInterfaceOnCancelListener : IJavaObject
    {
    }

    public class IntentSender : Java.Lang.Object
    {
        public class SendIntentException : Java.Lang.Exception
        {
        }
    }
}
