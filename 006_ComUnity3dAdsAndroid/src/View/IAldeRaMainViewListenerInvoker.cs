/*
 * Lets managed code call a Java object that implements the main-view listener interface, and lets
 * Java calls to that interface reach a managed implementation. Construction checks the handle
 * against the interface, then keeps a global reference to the object's concrete class, which
 * serves as ThresholdClass and for method lookups; Dispose releases it. Outgoing calls use a
 * per-instance method ID and a virtual JNI call. The static handler and n_ callback route incoming
 * Java calls to the managed OnMainViewAction.
 */
using System;
using Java.Interop;
using Java.Lang;
using Android.Runtime;

namespace Com.Unity3d.Ads.Android.View {
	/// <summary>
	/// Wraps a Java object that implements IAldeRaMainViewListener but has no managed peer, so
	/// managed code can call it through the interface.
	/// </summary>
	[global::Android.Runtime.Register ("com/unity3d/ads/android/view/IAldeRaMainViewListener", DoNotGenerateAcw=true)]
	internal class IAldeRaMainViewListenerInvoker : global::Java.Lang.Object, IAldeRaMainViewListener {

		/// <summary>
		/// Interface class, looked up once when this type is first used. Only Validate reads it.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/unity3d/ads/android/view/IAldeRaMainViewListener");

		/// <summary>
		/// Global reference to the wrapped object's runtime class, owned by this instance and
		/// released in Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the managed object for the handle, either an existing peer or a new wrapper.
		/// transfer decides who owns the reference.
		/// </summary>
		public static global::Com.Unity3d.Ads.Android.View.IAldeRaMainViewListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.View.IAldeRaMainViewListener> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor adopts the handle, so a Java object that does not
		/// implement the interface raises InvalidCastException naming its real class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.unity3d.ads.android.view.IAldeRaMainViewListener"));
			return handle;
		}

		/// <summary>
		/// Zeroing after deletion keeps a second Dispose from deleting the same global reference
		/// again.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IAldeRaMainViewListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is valid only in the current JNI
			// frame, so a global copy is kept and the local one freed.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IAldeRaMainViewListenerInvoker); }
		}

		static Delegate cb_onMainViewAction_Lcom_unity3d_ads_android_view_AldeRaMainView_AldeRaMainViewAction_;
		#pragma warning disable 0169
		static Delegate GetOnMainViewAction_Lcom_unity3d_ads_android_view_AldeRaMainView_AldeRaMainViewAction_Handler ()
		{
			if (cb_onMainViewAction_Lcom_unity3d_ads_android_view_AldeRaMainView_AldeRaMainViewAction_ == null)
				cb_onMainViewAction_Lcom_unity3d_ads_android_view_AldeRaMainView_AldeRaMainViewAction_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnMainViewAction_Lcom_unity3d_ads_android_view_AldeRaMainView_AldeRaMainViewAction_);
			return cb_onMainViewAction_Lcom_unity3d_ads_android_view_AldeRaMainView_AldeRaMainViewAction_;
		}

		/// <summary>
		/// Entry from Java: resolves the managed implementer and the action argument without taking
		/// either reference, then calls the interface method.
		/// </summary>
		static void n_OnMainViewAction_Lcom_unity3d_ads_android_view_AldeRaMainView_AldeRaMainViewAction_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Unity3d.Ads.Android.View.IAldeRaMainViewListener __this = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.View.IAldeRaMainViewListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Unity3d.Ads.Android.View.AldeRaMainView.AldeRaMainViewAction p0 = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.View.AldeRaMainView.AldeRaMainViewAction> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnMainViewAction (p0);
		}
		#pragma warning restore 0169

		/// <summary>
		/// This is an instance field, not a static one, because class_ref differs per wrapped
		/// object, so each ID stays with the object whose class produced it.
		/// </summary>
		IntPtr id_onMainViewAction_Lcom_unity3d_ads_android_view_AldeRaMainView_AldeRaMainViewAction_;
		public unsafe void OnMainViewAction (global::Com.Unity3d.Ads.Android.View.AldeRaMainView.AldeRaMainViewAction p0)
		{
			if (id_onMainViewAction_Lcom_unity3d_ads_android_view_AldeRaMainView_AldeRaMainViewAction_ == IntPtr.Zero)
				id_onMainViewAction_Lcom_unity3d_ads_android_view_AldeRaMainView_AldeRaMainViewAction_ = JNIEnv.GetMethodID (class_ref, "onMainViewAction", "(Lcom/unity3d/ads/android/view/AldeRaMainView$AldeRaMainViewAction;)V");
			// A virtual call, so the Java object's own implementation runs, with the action's
			// handle as the argument.
			JNIEnv.CallVoidMethod  (Handle, id_onMainViewAction_Lcom_unity3d_ads_android_view_AldeRaMainView_AldeRaMainViewAction_, new JValue (p0));
		}

	}

}
