using System;
using Android.Runtime;

namespace Com.Unity3d.Ads.Android.Cache {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.unity3d.ads.android.cache']/interface[@name='IAldeRaCacheListener']"
	[global::Android.Runtime.Register ("com/unity3d/ads/android/cache/IAldeRaCacheListener", DoNotGenerateAcw=true)]
	internal class IAldeRaCacheListenerInvoker : Java.Lang.Object, IAldeRaCacheListener {
		/// <summary>
		/// Resolved once per process when the type initialises; Validate checks every wrapped
		/// handle against this class.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/unity3d/ads/android/cache/IAldeRaCacheListener");

		IntPtr class_ref;

		public static IAldeRaCacheListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<IAldeRaCacheListener> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor takes the handle, so a handle of the wrong Java type
		/// throws InvalidCastException and is never wrapped.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.unity3d.ads.android.cache.IAldeRaCacheListener"));
			return handle;
		}

		/// <summary>
		/// The class reference is a global JNI reference, which the garbage collector never frees,
		/// so it is deleted here and zeroed to make a second Dispose do nothing.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IAldeRaCacheListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is only valid for the current native
			// frame. It is promoted to a global one so the class can be kept in a field and used
			// across calls.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Method IDs below are looked up on the runtime class of the wrapped object rather than on
		/// the interface class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		protected override System.Type ThresholdType {
			get { return typeof (IAldeRaCacheListenerInvoker); }
		}


		/// <summary>
		/// The delegate is created lazily and cached, so every Java-to-C# dispatch of this method
		/// reuses a single wrapper.
		/// </summary>
		static Delegate cb_onAllCampaignsReady;
		IntPtr id_onAllCampaignsReady;

#pragma warning disable 0169
		static Delegate GetOnAllCampaignsReadyHandler ()
		{
			if (cb_onAllCampaignsReady == null)
				cb_onAllCampaignsReady = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnAllCampaignsReady);
			return cb_onAllCampaignsReady;
		}

		/// <summary>
		/// Entry point called from Java. DoNotTransfer leaves ownership of the incoming reference
		/// with the JNI caller, so nothing is released here.
		/// </summary>
		static void n_OnAllCampaignsReady (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Unity3d.Ads.Android.Cache.IAldeRaCacheListener __this = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.Cache.IAldeRaCacheListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnAllCampaignsReady ();
		}
#pragma warning restore 0169

		public void OnAllCampaignsReady ()
		{
			// The method ID is looked up on first use and cached per instance. The string "()V"
			// must match the Java signature exactly, or GetMethodID fails.
			if (id_onAllCampaignsReady == IntPtr.Zero)
				id_onAllCampaignsReady = JNIEnv.GetMethodID (class_ref, "onAllCampaignsReady", "()V");
			JNIEnv.CallVoidMethod (Handle, id_onAllCampaignsReady);
		}

		static Delegate cb_onCampaignReady_Lcom_unity3d_ads_android_campaign_AldeRaCampaignHandler_;
#pragma warning disable 0169
		static Delegate GetOnCampaignReady_Lcom_unity3d_ads_android_campaign_AldeRaCampaignHandler_Handler ()
		{
			if (cb_onCampaignReady_Lcom_unity3d_ads_android_campaign_AldeRaCampaignHandler_ == null)
				cb_onCampaignReady_Lcom_unity3d_ads_android_campaign_AldeRaCampaignHandler_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnCampaignReady_Lcom_unity3d_ads_android_campaign_AldeRaCampaignHandler_);
			return cb_onCampaignReady_Lcom_unity3d_ads_android_campaign_AldeRaCampaignHandler_;
		}

		static void n_OnCampaignReady_Lcom_unity3d_ads_android_campaign_AldeRaCampaignHandler_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Unity3d.Ads.Android.Cache.IAldeRaCacheListener __this = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.Cache.IAldeRaCacheListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A null Java argument is passed on as null.
			global::Com.Unity3d.Ads.Android.Campaign.AldeRaCampaignHandler p0 = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.Campaign.AldeRaCampaignHandler> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnCampaignReady (p0);
		}
#pragma warning restore 0169

		IntPtr id_onCampaignReady_Lcom_unity3d_ads_android_campaign_AldeRaCampaignHandler_;
		public void OnCampaignReady (global::Com.Unity3d.Ads.Android.Campaign.AldeRaCampaignHandler p0)
		{
			if (id_onCampaignReady_Lcom_unity3d_ads_android_campaign_AldeRaCampaignHandler_ == IntPtr.Zero)
				id_onCampaignReady_Lcom_unity3d_ads_android_campaign_AldeRaCampaignHandler_ = JNIEnv.GetMethodID (class_ref, "onCampaignReady", "(Lcom/unity3d/ads/android/campaign/AldeRaCampaignHandler;)V");
			JNIEnv.CallVoidMethod (Handle, id_onCampaignReady_Lcom_unity3d_ads_android_campaign_AldeRaCampaignHandler_, new JValue (p0));
		}

		static Delegate cb_onCampaignUpdateStarted;
		IntPtr id_onCampaignUpdateStarted;

#pragma warning disable 0169
		static Delegate GetOnCampaignUpdateStartedHandler ()
		{
			if (cb_onCampaignUpdateStarted == null)
				cb_onCampaignUpdateStarted = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnCampaignUpdateStarted);
			return cb_onCampaignUpdateStarted;
		}

		static void n_OnCampaignUpdateStarted (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Unity3d.Ads.Android.Cache.IAldeRaCacheListener __this = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.Cache.IAldeRaCacheListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnCampaignUpdateStarted ();
		}
#pragma warning restore 0169

		public void OnCampaignUpdateStarted ()
		{
			if (id_onCampaignUpdateStarted == IntPtr.Zero)
				id_onCampaignUpdateStarted = JNIEnv.GetMethodID (class_ref, "onCampaignUpdateStarted", "()V");
			JNIEnv.CallVoidMethod (Handle, id_onCampaignUpdateStarted);
		}

	}

	/// <summary>
	/// p0 is stored and exposed through P0, so handlers can read the campaign.
	/// </summary>
	public class CampaignReadyEventArgs : global::System.EventArgs
	{
		global::Com.Unity3d.Ads.Android.Campaign.AldeRaCampaignHandler p0;

		public CampaignReadyEventArgs (global::Com.Unity3d.Ads.Android.Campaign.AldeRaCampaignHandler p0)
		{
			this.p0 = p0;
		}

		public global::Com.Unity3d.Ads.Android.Campaign.AldeRaCampaignHandler P0 {
			get { return p0; }
		}
	}

	/// <summary>
	/// This Java peer class is created by name through StartCreateInstance, so the registered name
	/// must stay in step with that string.
	/// </summary>
	[global::Android.Runtime.Register ("mono/com/unity3d/ads/android/cache/IAldeRaCacheListenerImplementor")]
	internal sealed class IAldeRaCacheListenerImplementor : global::Java.Lang.Object, global::Com.Unity3d.Ads.Android.Cache.IAldeRaCacheListener {

		object sender;

		/// <summary>
		/// TransferLocalRef hands the new local reference to the base object. FinishCreateInstance
		/// must run after the base constructor has bound Handle.
		/// </summary>
		public IAldeRaCacheListenerImplementor (object sender)
			: base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/unity3d/ads/android/cache/IAldeRaCacheListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		/// <summary>
		/// These are plain public fields, not events, so assigning to one replaces any handler set
		/// before.
		/// </summary>
		public EventHandler OnAllCampaignsReadyHandler;

		public void OnAllCampaignsReady ()
		{
			// The handler is copied to a local first, so a concurrent reset to null between the
			// check and the call cannot throw.
			var __h = OnAllCampaignsReadyHandler;
			if (__h != null)
				__h (this.sender, new EventArgs ());
		}

		public EventHandler<CampaignReadyEventArgs> OnCampaignReadyHandler;

		public void OnCampaignReady (global::Com.Unity3d.Ads.Android.Campaign.AldeRaCampaignHandler p0)
		{
			var __h = OnCampaignReadyHandler;
			if (__h != null)
				__h (sender, new CampaignReadyEventArgs (p0));
		}

		public EventHandler OnCampaignUpdateStartedHandler;

		public void OnCampaignUpdateStarted ()
		{
			var __h = OnCampaignUpdateStartedHandler;
			if (__h != null)
				__h (this.sender, new EventArgs ());
		}
		/// <summary>
		/// True only when all three handlers are null, meaning the implementor forwards nothing.
		/// </summary>
		internal static bool __IsEmpty (IAldeRaCacheListenerImplementor value)
		{
			return (value.OnAllCampaignsReadyHandler == null && value.OnCampaignReadyHandler == null && value.OnCampaignUpdateStartedHandler == null);
		}
	}

}
