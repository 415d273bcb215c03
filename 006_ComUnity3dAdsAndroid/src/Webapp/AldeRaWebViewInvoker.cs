/*
 * Wraps a Java object implementing IAldeRaWebViewListener so managed code can call its methods
 * through JNI. The Java interface also brings in IAldeRaViewListener from the view package, so
 * this one invoker serves both interfaces. The constructor checks the object's type and keeps a
 * global class reference. The public methods use that class to look up and cache method IDs before
 * calling, and the static n_ methods send Java calls to the managed implementation.
 */
using System;
using Android.Runtime;

namespace Com.Unity3d.Ads.Android.Webapp {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.unity3d.ads.android.webapp']/interface[@name='IAldeRaWebViewListener']"
	[global::Android.Runtime.Register ("com/unity3d/ads/android/webapp/IAldeRaWebViewListener", DoNotGenerateAcw=true)]
	internal class IAldeRaWebViewListenerInvoker : Java.Lang.Object, global::Android.Runtime.IJavaObject, IAldeRaWebViewListener, global::Com.Unity3d.Ads.Android.View.IAldeRaViewListener {
		/// <summary>
		/// Used only by Validate to reject handles that do not implement this interface.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/unity3d/ads/android/webapp/IAldeRaWebViewListener");

		IntPtr class_ref;

		public static IAldeRaWebViewListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<IAldeRaWebViewListener> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
				            JNIEnv.GetClassNameFromInstance (handle), "com.unity3d.ads.android.webapp.IAldeRaWebViewListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate runs first, so a handle of the wrong type never gets wrapped or has its class
		/// reference taken.
		/// </summary>
		public IAldeRaWebViewListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (IAldeRaWebViewListenerInvoker); }
		}

		/// <summary>
		/// Cached once so the delegate for onWebAppLoaded is built a single time and stays
		/// reachable.
		/// </summary>
		static Delegate cb_onWebAppLoaded;
		static Delegate GetOnWebAppLoadedHandler ()
		{
			if (cb_onWebAppLoaded == null)
				cb_onWebAppLoaded = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnWebAppLoaded);
			return cb_onWebAppLoaded;
		}

		static void n_OnWebAppLoaded (IntPtr jnienv, IntPtr native__this)
		{
			IAldeRaWebViewListener __this = global::Java.Lang.Object.GetObject<IAldeRaWebViewListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnWebAppLoaded ();
		}

		IntPtr id_onWebAppLoaded;
		/// <summary>
		/// Takes no arguments, so the signature is "()V" and the call passes no JValue values.
		/// </summary>
		public void OnWebAppLoaded ()
		{
			if (id_onWebAppLoaded == IntPtr.Zero)
				id_onWebAppLoaded = JNIEnv.GetMethodID (class_ref, "onWebAppLoaded", "()V");
			JNIEnv.CallVoidMethod (Handle, id_onWebAppLoaded);
		}

		static Delegate cb_onBackButtonClicked_Landroid_view_View_;
		static Delegate GetOnBackButtonClicked_Landroid_view_View_Handler ()
		{
			if (cb_onBackButtonClicked_Landroid_view_View_ == null)
				cb_onBackButtonClicked_Landroid_view_View_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnBackButtonClicked_Landroid_view_View_);
			return cb_onBackButtonClicked_Landroid_view_View_;
		}

		/// <summary>
		/// The View argument is wrapped without taking ownership, since its handle belongs to the
		/// calling frame.
		/// </summary>
		static void n_OnBackButtonClicked_Landroid_view_View_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IAldeRaWebViewListener __this = global::Java.Lang.Object.GetObject<IAldeRaWebViewListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The explicit cast is needed because OnBackButtonClicked belongs to
			// IAldeRaViewListener, not to this file's interface.
			global::Android.Views.View p0 = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_p0, JniHandleOwnership.DoNotTransfer);
			((global::Com.Unity3d.Ads.Android.View.IAldeRaViewListener) __this).OnBackButtonClicked (p0);
		}

		IntPtr id_onBackButtonClicked_Landroid_view_View_;
		/// <summary>
		/// Called through the Java object's own class with signature "(Landroid/view/View;)V", so a
		/// view-listener call on this wrapper reaches the Java implementation.
		/// </summary>
		public void OnBackButtonClicked (global::Android.Views.View p0)
		{
			if (id_onBackButtonClicked_Landroid_view_View_ == IntPtr.Zero)
				id_onBackButtonClicked_Landroid_view_View_ = JNIEnv.GetMethodID (class_ref, "onBackButtonClicked", "(Landroid/view/View;)V");
			JNIEnv.CallVoidMethod (Handle, id_onBackButtonClicked_Landroid_view_View_, new JValue (p0));
		}
	}
}
