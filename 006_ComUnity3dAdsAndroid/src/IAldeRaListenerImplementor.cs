using System;
using Android.Runtime;

namespace Com.Unity3d.Ads.Android {
	/// <summary>
	/// The Java instance is started before the base constructor takes its handle and finished after
	/// it, so these two calls must stay around the base call in this order.
	/// </summary>
	[global::Android.Runtime.Register ("mono/com/unity3d/ads/android/IAldeRaListenerImplementor")]
	internal sealed class IAldeRaListenerImplementor : global::Java.Lang.Object, global::Com.Unity3d.Ads.Android.IAldeRaListener {

		object sender;

		public IAldeRaListenerImplementor (object sender)
			: base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/unity3d/ads/android/IAldeRaListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		public EventHandler OnFetchCompletedHandler;

		public void OnFetchCompleted ()
		{
			// The field is read once into a local so that the null check and the call use the same
			// delegate, even if the field is cleared in between.
			var __h = OnFetchCompletedHandler;
			if (__h != null)
				__h (sender, new EventArgs ());
		}

		public EventHandler OnFetchFailedHandler;

		public void OnFetchFailed ()
		{
			var __h = OnFetchFailedHandler;
			if (__h != null)
				__h (sender, new EventArgs ());
		}

		public EventHandler OnHideHandler;

		public void OnHide ()
		{
			var __h = OnHideHandler;
			if (__h != null)
				__h (sender, new EventArgs ());
		}

		public EventHandler OnShowHandler;

		public void OnShow ()
		{
			var __h = OnShowHandler;
			if (__h != null)
				__h (sender, new EventArgs ());
		}

		public EventHandler<VideoCompletedEventArgs> OnVideoCompletedHandler;

		/// <summary>
		/// Both arguments reach VideoCompletedEventArgs unchanged.
		/// </summary>
		public void OnVideoCompleted (string p0, bool p1)
		{
			var __h = OnVideoCompletedHandler;
			if (__h != null)
				__h (sender, new VideoCompletedEventArgs (p0, p1));
		}

		public EventHandler OnVideoStartedHandler;

		public void OnVideoStarted ()
		{
			var __h = OnVideoStartedHandler;
			if (__h != null)
				__h (sender, new EventArgs ());
		}
	}
}
