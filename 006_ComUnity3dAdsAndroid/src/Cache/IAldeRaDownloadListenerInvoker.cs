/*
 * Wraps a Java object that implements the download listener interface so managed code can call it,
 * and routes calls made from Java into managed implementations. For outbound calls, each method
 * looks up its Java method ID on first use, turns the string argument into a JNI string, calls the
 * Java method on Handle, and then frees that string. For inbound calls, the static handler getters
 * build a delegate once and cache it. Each native callback resolves the managed object from its
 * JNI handle, converts the string and calls the interface method. The constructor holds a global
 * reference to the object's class, and Dispose releases it.
 */
using System;
using System.Text;
using Android.Runtime;

namespace Com.Unity3d.Ads.Android.Cache {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.unity3d.ads.android.cache']/interface[@name='IAldeRaDownloadListener']"
	[global::Android.Runtime.Register ("com/unity3d/ads/android/cache/IAldeRaDownloadListener", DoNotGenerateAcw=true)]
	internal class IAldeRaDownloadListenerInvoker : Java.Lang.Object, IAldeRaDownloadListener {
		/// <summary>
		/// Resolved once for the type; Validate checks every incoming handle against it.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/unity3d/ads/android/cache/IAldeRaDownloadListener");

		IntPtr class_ref;

		public static IAldeRaDownloadListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<IAldeRaDownloadListener> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor takes the handle, so an object of the wrong Java type
		/// throws InvalidCastException instead of being wrapped.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.unity3d.ads.android.cache.IAldeRaDownloadListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// class_ref is zeroed after deletion, so a second Dispose skips the delete instead of
			// freeing the global reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IAldeRaDownloadListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// Local references only live until the current native call returns, so the class is
			// promoted to a global reference that the later GetMethodID lookups can use.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		protected override System.Type ThresholdType {
			get { return typeof (IAldeRaDownloadListenerInvoker); }
		}


		static Delegate cb_onFileDownloadCancelled_Ljava_lang_String_;
		IntPtr id_onFileDownloadCancelled_Ljava_lang_String_;

#pragma warning disable 0169
		static Delegate GetOnFileDownloadCancelled_Ljava_lang_String_Handler ()
		{
			if (cb_onFileDownloadCancelled_Ljava_lang_String_ == null)
				cb_onFileDownloadCancelled_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnFileDownloadCancelled_Ljava_lang_String_);
			return cb_onFileDownloadCancelled_Ljava_lang_String_;
		}

		/// <summary>
		/// Entered from Java; DoNotTransfer leaves both handles owned by the caller, so nothing is
		/// released here.
		/// </summary>
		static void n_OnFileDownloadCancelled_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Unity3d.Ads.Android.Cache.IAldeRaDownloadListener __this = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.Cache.IAldeRaDownloadListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnFileDownloadCancelled (p0);
		}
#pragma warning restore 0169

		public void OnFileDownloadCancelled (string p0)
		{
			// The method ID is cached per instance; zero means it has not been looked up yet.
			if (id_onFileDownloadCancelled_Ljava_lang_String_ == IntPtr.Zero)
				id_onFileDownloadCancelled_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onFileDownloadCancelled", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JNIEnv.CallVoidMethod (Handle, id_onFileDownloadCancelled_Ljava_lang_String_, new JValue (native_p0));
			// The Java string is a local reference, and deleting it keeps repeated calls from
			// filling the local reference table.
			JNIEnv.DeleteLocalRef (native_p0);
		}

		static Delegate cb_onFileDownloadCompleted_Ljava_lang_String_;
		IntPtr id_onFileDownloadCompleted_Ljava_lang_String_;

#pragma warning disable 0169
		static Delegate GetOnFileDownloadCompleted_Ljava_lang_String_Handler ()
		{
			if (cb_onFileDownloadCompleted_Ljava_lang_String_ == null)
				cb_onFileDownloadCompleted_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnFileDownloadCompleted_Ljava_lang_String_);
			return cb_onFileDownloadCompleted_Ljava_lang_String_;
		}

		static void n_OnFileDownloadCompleted_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Unity3d.Ads.Android.Cache.IAldeRaDownloadListener __this = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.Cache.IAldeRaDownloadListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnFileDownloadCompleted (p0);
		}
#pragma warning restore 0169

		public void OnFileDownloadCompleted (string p0)
		{
			// Same lazy ID lookup and string cleanup as OnFileDownloadCancelled.
			if (id_onFileDownloadCompleted_Ljava_lang_String_ == IntPtr.Zero)
				id_onFileDownloadCompleted_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onFileDownloadCompleted", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JNIEnv.CallVoidMethod (Handle, id_onFileDownloadCompleted_Ljava_lang_String_, new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
		}

	}
}
