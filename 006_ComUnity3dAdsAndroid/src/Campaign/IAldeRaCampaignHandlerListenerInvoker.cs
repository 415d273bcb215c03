/*
 * Wraps a Java object that implements the listener so .NET code can call it. A new wrapper checks
 * that the handle really is that Java type, and keeps a global reference to the object's runtime
 * class. Calls from .NET go out through a cached JNI method ID. The static n_ method handles the
 * other direction: given raw JNI handles, it resolves the .NET objects and calls their
 * OnCampaignHandled.
 */
using System;
using Android.Runtime;

namespace Com.Unity3d.Ads.Android.Campaign {
	[Register ("com/unity3d/ads/android/campaign/IAldeRaCampaignHandlerListener", DoNotGenerateAcw=true)]
	internal class IAldeRaCampaignHandlerListenerInvoker : Java.Lang.Object, global::Com.Unity3d.Ads.Android.Campaign.IAldeRaCampaignHandlerListener {

		/// <summary>
		/// Looked up once per process and used only by Validate for the instance-of check.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/unity3d/ads/android/campaign/IAldeRaCampaignHandlerListener");

		IntPtr class_ref;

		public static global::Com.Unity3d.Ads.Android.Campaign.IAldeRaCampaignHandlerListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.Campaign.IAldeRaCampaignHandlerListener> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Runs before the base constructor, so a handle of the wrong type throws
			// InvalidCastException instead of being wrapped.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.unity3d.ads.android.campaign.IAldeRaCampaignHandlerListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Frees the global class reference taken in the constructor. Zeroing it lets a second
			// Dispose skip the delete.
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IAldeRaCampaignHandlerListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is valid only in the current JNI
			// frame. It is promoted to a global reference so it can be kept in class_ref, and the
			// local one is then freed.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (IAldeRaCampaignHandlerListenerInvoker); }
		}

		static Delegate cb_onCampaignHandled_Lcom_unity3d_ads_android_campaign_AldeRaCampaignHandler_;
		/// <summary>
		/// Builds the native-callable delegate on first request and reuses the same instance after
		/// that.
		/// </summary>
		static Delegate GetOnCampaignHandled_Lcom_unity3d_ads_android_campaign_AldeRaCampaignHandler_Handler ()
		{
			if (cb_onCampaignHandled_Lcom_unity3d_ads_android_campaign_AldeRaCampaignHandler_ == null)
				cb_onCampaignHandled_Lcom_unity3d_ads_android_campaign_AldeRaCampaignHandler_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnCampaignHandled_Lcom_unity3d_ads_android_campaign_AldeRaCampaignHandler_);
			return cb_onCampaignHandled_Lcom_unity3d_ads_android_campaign_AldeRaCampaignHandler_;
		}

		static void n_OnCampaignHandled_Lcom_unity3d_ads_android_campaign_AldeRaCampaignHandler_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Neither handle is owned by this code, so both are resolved with DoNotTransfer and
			// nothing is released here.
			global::Com.Unity3d.Ads.Android.Campaign.IAldeRaCampaignHandlerListener __this = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.Campaign.IAldeRaCampaignHandlerListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Unity3d.Ads.Android.Campaign.AldeRaCampaignHandler p0 = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.Campaign.AldeRaCampaignHandler> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnCampaignHandled (p0);
		}

		IntPtr id_onCampaignHandled_Lcom_unity3d_ads_android_campaign_AldeRaCampaignHandler_;
		public void OnCampaignHandled (global::Com.Unity3d.Ads.Android.Campaign.AldeRaCampaignHandler p0)
		{
			// The method ID is looked up on the first call and cached per instance, using the
			// object's runtime class.
			if (id_onCampaignHandled_Lcom_unity3d_ads_android_campaign_AldeRaCampaignHandler_ == IntPtr.Zero)
				id_onCampaignHandled_Lcom_unity3d_ads_android_campaign_AldeRaCampaignHandler_ = JNIEnv.GetMethodID (class_ref, "onCampaignHandled", "(Lcom/unity3d/ads/android/campaign/AldeRaCampaignHandler;)V");
			JNIEnv.CallVoidMethod (Handle, id_onCampaignHandled_Lcom_unity3d_ads_android_campaign_AldeRaCampaignHandler_, new JValue (p0));
		}
	}

}
