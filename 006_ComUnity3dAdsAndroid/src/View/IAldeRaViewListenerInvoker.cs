/*
 * Wraps a Java listener object so managed code can call it, and routes Java calls of
 * onBackButtonClicked to a managed implementation. The constructor validates the handle and keeps
 * a global reference to the object's concrete class. That reference serves as ThresholdClass and
 * for the method lookup, and Dispose frees it.
 */
using System;
using Java.Interop;
using Java.Lang;
using Android.Runtime;

namespace Com.Unity3d.Ads.Android.View {
	/// <summary>
	/// Wraps a Java object that implements IAldeRaViewListener but has no managed peer.
	/// </summary>
	[global::Android.Runtime.Register ("com/unity3d/ads/android/view/IAldeRaViewListener", DoNotGenerateAcw=true)]
	internal class IAldeRaViewListenerInvoker : global::Java.Lang.Object, IAldeRaViewListener {

		/// <summary>
		/// Interface class used only by Validate for the instance check.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/unity3d/ads/android/view/IAldeRaViewListener");

		/// <summary>
		/// Global reference to the wrapped object's class, owned by this instance and zero after
		/// Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns an existing peer or a new wrapper for the handle, according to transfer.
		/// </summary>
		public static global::Com.Unity3d.Ads.Android.View.IAldeRaViewListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.View.IAldeRaViewListener> (handle, transfer);
		}

		/// <summary>
		/// Rejects a handle that is not an IAldeRaViewListener instance before it is adopted.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.unity3d.ads.android.view.IAldeRaViewListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Deletes the class reference only while it is set, then zeroes it, so repeated
			// Dispose calls delete it once.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IAldeRaViewListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, so a global one is kept for later calls
			// and the local one is deleted at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IAldeRaViewListenerInvoker); }
		}

		static Delegate cb_onBackButtonClicked_Landroid_view_View_;
		#pragma warning disable 0169
		static Delegate GetOnBackButtonClicked_Landroid_view_View_Handler ()
		{
			if (cb_onBackButtonClicked_Landroid_view_View_ == null)
				cb_onBackButtonClicked_Landroid_view_View_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnBackButtonClicked_Landroid_view_View_);
			return cb_onBackButtonClicked_Landroid_view_View_;
		}

		/// <summary>
		/// Java-to-managed path: it finds the managed listener and the View argument without taking
		/// ownership of either reference, then calls OnBackButtonClicked.
		/// </summary>
		static void n_OnBackButtonClicked_Landroid_view_View_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Unity3d.Ads.Android.View.IAldeRaViewListener __this = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.View.IAldeRaViewListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.View p0 = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnBackButtonClicked (p0);
		}
		#pragma warning restore 0169

		/// <summary>
		/// Kept per instance because it is looked up on this object's own class_ref.
		/// </summary>
		IntPtr id_onBackButtonClicked_Landroid_view_View_;
		public unsafe void OnBackButtonClicked (global::Android.Views.View p0)
		{
			if (id_onBackButtonClicked_Landroid_view_View_ == IntPtr.Zero)
				id_onBackButtonClicked_Landroid_view_View_ = JNIEnv.GetMethodID (class_ref, "onBackButtonClicked", "(Landroid/view/View;)V");
			// Virtual JNI call that passes the View's handle as the only argument.
			JNIEnv.CallVoidMethod  (Handle, id_onBackButtonClicked_Landroid_view_View_, new JValue (p0));
		}

	}

}
