/*
 * Turns Java calls to the campaign-handled listener into a .NET event: the constructor creates the
 * Java-side peer through JNI, and each OnCampaignHandled call raises Handler with the stored
 * sender and the handler object wrapped in event args.
 */
using System;
using Android.Runtime;

namespace Com.Unity3d.Ads.Android.Campaign {
	public class AldeRaCampaignHandlerEventArgs : global::System.EventArgs {
		public AldeRaCampaignHandlerEventArgs (global::Com.Unity3d.Ads.Android.Campaign.AldeRaCampaignHandler p0)
		{
			this.p0 = p0;
		}
		global::Com.Unity3d.Ads.Android.Campaign.AldeRaCampaignHandler p0;

		public global::Com.Unity3d.Ads.Android.Campaign.AldeRaCampaignHandler P0 {
			get { return p0; }
		}
	}

	[global::Android.Runtime.RegisterAttribute ("mono/com/unity3d/ads/android/campaign/IAldeRaCampaignHandlerListenerImplementor")]
	internal sealed class IAldeRaCampaignHandlerListenerImplementor : global::Java.Lang.Object, global::Com.Unity3d.Ads.Android.Campaign.IAldeRaCampaignHandlerListener {
		object sender;

		public EventHandler<AldeRaCampaignHandlerEventArgs> Handler;

		public IAldeRaCampaignHandlerListenerImplementor (object sender) : base (
			global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/unity3d/ads/android/campaign/IAldeRaCampaignHandlerListenerImplementor", "()V", new JValue [0]), JniHandleOwnership.TransferLocalRef)
		{
			// Completes the two-step JNI creation begun in the base constructor call; the Java
			// peer is not fully built until this runs.
			global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
			this.sender = sender;
		}

		public void OnCampaignHandled (global::Com.Unity3d.Ads.Android.Campaign.AldeRaCampaignHandler p0)
		{
			// Copying to a local first means a handler removed between the null check and the call
			// cannot cause a null invocation.
			var __h = Handler;
			if (__h != null)
				__h (sender, new AldeRaCampaignHandlerEventArgs (p0));
		}

		internal static bool __IsEmpty (IAldeRaCampaignHandlerListenerImplementor value)
		{
			// The value must not be null, because Handler is read from it directly.
			return (value.Handler == null);
		}
	}
}
