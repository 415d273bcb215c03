/*
 * Wraps a Java object that implements the listener interface so managed code can call its
 * callbacks through JNI, and lets Java reach managed implementations through the static n_
 * methods. The constructor first checks that the handle is an instance of the interface, then
 * keeps a global reference to the object's runtime class. Method IDs are looked up on that class
 * on first call and kept per instance. Dispose releases the global class reference before base
 * disposal, and every managed-to-Java call here is a plain virtual call.
 */
using System;
using System.Text;
using Android.Runtime;

namespace Com.Unity3d.Ads.Android
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.unity3d.ads.android']/interface[@name='IAldeRaListener']"
	[Register ("com/unity3d/ads/android/IAldeRaListener", DoNotGenerateAcw=true)]
	internal class IAldeRaListenerInvoker : global::Java.Lang.Object, global::Com.Unity3d.Ads.Android.IAldeRaListener {
		/// <summary>
		/// Resolved once when the type is first used; only Validate uses it, for the instance
		/// check.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/unity3d/ads/android/IAldeRaListener");

		IntPtr class_ref;

		public static global::Com.Unity3d.Ads.Android.IAldeRaListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.IAldeRaListener> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor, so a handle of the wrong Java type is rejected with an
		/// InvalidCastException naming both types instead of being wrapped.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.", 
						JNIEnv.GetClassNameFromInstance (handle), "com.unity3d.ads.android.IAldeRaListener"));
			return handle;
		}

		/// <summary>
		/// The class reference is deleted and then zeroed, so a second Dispose skips the delete.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IAldeRaListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
		// GetObjectClass returns a local reference; it is promoted to a global one so it stays
		// valid after the constructor returns, and the local copy is freed.
		var class_ref = JNIEnv.GetObjectClass (Handle);
		this.class_ref = JNIEnv.NewGlobalRef (class_ref);
		JNIEnv.DeleteLocalRef (class_ref);
		}

		/// <summary>
		/// Returns the runtime class captured in the constructor rather than a class shared by all
		/// invokers.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IAldeRaListenerInvoker); }
		}

		static Delegate cb_onFetchCompleted;
#pragma warning disable 0169
		static Delegate GetOnFetchCompletedHandler ()
		{
			if (cb_onFetchCompleted == null)
				cb_onFetchCompleted = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnFetchCompleted);
			return cb_onFetchCompleted;
		}

		/// <summary>
		/// Java-to-managed entry for onFetchCompleted; the wrapper is looked up without taking
		/// ownership of native__this.
		/// </summary>
		static void n_OnFetchCompleted (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Unity3d.Ads.Android.IAldeRaListener __this = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.IAldeRaListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnFetchCompleted ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance cache, because each invoker may hold a different runtime class to look the
		/// method up on.
		/// </summary>
		IntPtr id_onFetchCompleted;
		public unsafe void OnFetchCompleted ()
		{
			// The first call looks up the ID on this object's class; later calls reuse it and go
			// straight to the virtual call.
			if (id_onFetchCompleted == IntPtr.Zero)
				id_onFetchCompleted = JNIEnv.GetMethodID (class_ref, "onFetchCompleted", "()V");
				JNIEnv.CallVoidMethod (Handle, id_onFetchCompleted);
		}

		static Delegate cb_onFetchFailed;
#pragma warning disable 0169
		static Delegate GetOnFetchFailedHandler ()
		{
			if (cb_onFetchFailed == null)
				cb_onFetchFailed = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnFetchFailed);
			return cb_onFetchFailed;
		}

		/// <summary>
		/// Java-to-managed entry for onFetchFailed, the same pattern as onFetchCompleted.
		/// </summary>
		static void n_OnFetchFailed (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Unity3d.Ads.Android.IAldeRaListener __this = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.IAldeRaListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnFetchFailed ();
		}
#pragma warning restore 0169

		IntPtr id_onFetchFailed;
		public unsafe void OnFetchFailed ()
		{
			if (id_onFetchFailed == IntPtr.Zero)
				id_onFetchFailed = JNIEnv.GetMethodID (class_ref, "onFetchFailed", "()V");
				JNIEnv.CallVoidMethod (Handle, id_onFetchFailed);
		}

		static Delegate cb_onHide;
#pragma warning disable 0169
		static Delegate GetOnHideHandler ()
		{
			if (cb_onHide == null)
				cb_onHide = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnHide);
			return cb_onHide;
		}

		/// <summary>
		/// Java-to-managed entry for onHide; forwards to the managed OnHide.
		/// </summary>
		static void n_OnHide (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Unity3d.Ads.Android.IAldeRaListener __this = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.IAldeRaListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnHide ();
		}
#pragma warning restore 0169

		IntPtr id_onHide;
		public unsafe void OnHide ()
		{
			if (id_onHide == IntPtr.Zero)
				id_onHide = JNIEnv.GetMethodID (class_ref, "onHide", "()V");
				JNIEnv.CallVoidMethod (Handle, id_onHide);
		}

		static Delegate cb_onShow;
#pragma warning disable 0169
		static Delegate GetOnShowHandler ()
		{
			if (cb_onShow == null)
				cb_onShow = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnShow);
			return cb_onShow;
		}

		/// <summary>
		/// Java-to-managed entry for onShow; forwards to the managed OnShow.
		/// </summary>
		static void n_OnShow (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Unity3d.Ads.Android.IAldeRaListener __this = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.IAldeRaListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnShow ();
		}
#pragma warning restore 0169

		IntPtr id_onShow;
		public unsafe void OnShow ()
		{
			if (id_onShow == IntPtr.Zero)
				id_onShow = JNIEnv.GetMethodID (class_ref, "onShow", "()V");
				JNIEnv.CallVoidMethod (Handle, id_onShow);
		}

		static Delegate cb_onVideoCompleted_Ljava_lang_String_Z;
#pragma warning disable 0169
		static Delegate GetOnVideoCompleted_Ljava_lang_String_ZHandler ()
		{
			if (cb_onVideoCompleted_Ljava_lang_String_Z == null)
				cb_onVideoCompleted_Ljava_lang_String_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, bool>) n_OnVideoCompleted_Ljava_lang_String_Z);
			return cb_onVideoCompleted_Ljava_lang_String_Z;
		}

		/// <summary>
		/// Converts the Java string without owning it and passes the boolean through unchanged.
		/// </summary>
		static void n_OnVideoCompleted_Ljava_lang_String_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
		{
			global::Com.Unity3d.Ads.Android.IAldeRaListener __this = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.IAldeRaListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnVideoCompleted (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_onVideoCompleted_Ljava_lang_String_Z;
		public unsafe void OnVideoCompleted (string p0, bool p1)
		{
			if (id_onVideoCompleted_Ljava_lang_String_Z == IntPtr.Zero)
				id_onVideoCompleted_Ljava_lang_String_Z = JNIEnv.GetMethodID (class_ref, "onVideoCompleted", "(Ljava/lang/String;Z)V");
			// The two arguments follow the signature order: the string as a new local reference,
			// then the boolean; the local reference is deleted after the call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod (Handle, id_onVideoCompleted_Ljava_lang_String_Z, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

		static Delegate cb_onVideoStarted;
#pragma warning disable 0169
		static Delegate GetOnVideoStartedHandler ()
		{
			if (cb_onVideoStarted == null)
				cb_onVideoStarted = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnVideoStarted);
			return cb_onVideoStarted;
		}

		/// <summary>
		/// Java-to-managed entry for onVideoStarted; forwards to the managed OnVideoStarted.
		/// </summary>
		static void n_OnVideoStarted (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Unity3d.Ads.Android.IAldeRaListener __this = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.IAldeRaListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnVideoStarted ();
		}
#pragma warning restore 0169

		IntPtr id_onVideoStarted;
		public unsafe void OnVideoStarted ()
		{
			if (id_onVideoStarted == IntPtr.Zero)
				id_onVideoStarted = JNIEnv.GetMethodID (class_ref, "onVideoStarted", "()V");
				JNIEnv.CallVoidMethod (Handle, id_onVideoStarted);
		}

	}
}
