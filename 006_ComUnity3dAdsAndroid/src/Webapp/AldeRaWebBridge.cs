/*
 * Lets managed code create and call the Java AldeRaWebBridge class. The constructor builds the
 * Java object around a listener, picking the Java class registered for the runtime type when a
 * managed subclass is being built. HandleWebEvent passes two strings to the Java method and
 * returns its boolean result, while n_HandleWebEvent carries calls from Java back into a managed
 * override. The Java class reference is found lazily and cached in java_class_handle.
 */
using System;
using Android.Runtime;

namespace Com.Unity3d.Ads.Android.Webapp {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.unity3d.ads.android.webapp']/class[@name='AldeRaWebBridge']"
	[global::Android.Runtime.Register ("com/unity3d/ads/android/webapp/AldeRaWebBridge", DoNotGenerateAcw=true)]
	public class AldeRaWebBridge : Java.Lang.Object {

		/// <summary>
		/// Filled in on first access to class_ref and reused afterwards, since FindClass gets it by
		/// reference.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/unity3d/ads/android/webapp/AldeRaWebBridge", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (AldeRaWebBridge); }
		}

		/// <summary>
		/// Used when wrapping a Java object that already exists; no new instance is created.
		/// </summary>
		protected AldeRaWebBridge (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.unity3d.ads.android.webapp']/class[@name='AldeRaWebBridge']/constructor[@name='AldeRaWebBridge' and count(parameter)=1 and parameter[1][@type='com.unity3d.ads.android.webapp.IAldeRaWebBridgeListener']]"
		[global::Android.Runtime.Register (".ctor", "(Lcom/unity3d/ads/android/webapp/IAldeRaWebBridgeListener;)V", "")]
		public AldeRaWebBridge (global::Com.Unity3d.Ads.Android.Webapp.IAldeRaWebBridgeListener p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the Java object already exists and this managed peer is
			// being attached to it, so building a second instance is skipped.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// For a managed subclass, the Java type registered for that subclass is instantiated,
			// so Java calls to overridden methods come back to managed code.
			if (GetType () != typeof (AldeRaWebBridge)) {
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Lcom/unity3d/ads/android/webapp/IAldeRaWebBridgeListener;)V", new JValue (p0)),
						JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "(Lcom/unity3d/ads/android/webapp/IAldeRaWebBridgeListener;)V", new JValue (p0));
				return;
			}

			// Base-class path: the constructor ID is looked up once and stored in a static field
			// shared by every instance.
			if (id_ctor_Lcom_unity3d_ads_android_webapp_IAldeRaWebBridgeListener_ == IntPtr.Zero)
				id_ctor_Lcom_unity3d_ads_android_webapp_IAldeRaWebBridgeListener_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/unity3d/ads/android/webapp/IAldeRaWebBridgeListener;)V");
			// Creates the instance and takes over its local reference first, then runs the Java
			// constructor with the listener.
			SetHandle (
					global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_unity3d_ads_android_webapp_IAldeRaWebBridgeListener_, new JValue (p0)),
					JniHandleOwnership.TransferLocalRef);
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, class_ref, id_ctor_Lcom_unity3d_ads_android_webapp_IAldeRaWebBridgeListener_, new JValue (p0));
		}

		static Delegate cb_handleWebEvent_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Builds and caches the delegate that lets Java's handleWebEvent reach a managed override.
		/// </summary>
		static Delegate GetHandleWebEvent_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_handleWebEvent_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_handleWebEvent_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_HandleWebEvent_Ljava_lang_String_Ljava_lang_String_);
			return cb_handleWebEvent_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Java strings are copied into managed strings; their handles stay owned by the calling
		/// frame.
		/// </summary>
		static bool n_HandleWebEvent_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Unity3d.Ads.Android.Webapp.AldeRaWebBridge __this = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.Webapp.AldeRaWebBridge> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.HandleWebEvent (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Static, so a single lookup serves all instances.
		/// </summary>
		static IntPtr id_handleWebEvent_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.webapp']/class[@name='AldeRaWebBridge']/method[@name='handleWebEvent' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("handleWebEvent", "(Ljava/lang/String;Ljava/lang/String;)Z", "GetHandleWebEvent_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual bool HandleWebEvent (string p0, string p1)
		{
			if (id_handleWebEvent_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_handleWebEvent_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "handleWebEvent", "(Ljava/lang/String;Ljava/lang/String;)Z");
			// Each string becomes a new local reference that must be deleted after the call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			bool __rm;
			// When the runtime type is exactly AldeRaWebBridge, a normal virtual call is made; for
			// a subclass calling the base method, a nonvirtual call runs the Java implementation
			// directly instead of dispatching back into the managed override and recursing.
			if (GetType () == ThresholdType)
				__rm = JNIEnv.CallBooleanMethod (Handle, id_handleWebEvent_Ljava_lang_String_Ljava_lang_String_, new JValue (native_p0), new JValue (native_p1));
			else
				__rm = JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "handleWebEvent", "(Ljava/lang/String;Ljava/lang/String;)Z"), new JValue (native_p0), new JValue (native_p1));
			// Frees the two string references so repeated calls do not fill the local reference
			// table.
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
			return __rm;
		}
#pragma warning restore 0169

		/// <summary>
		/// Constructor method ID, set on the first base-class construction.
		/// </summary>
		static IntPtr id_ctor_Lcom_unity3d_ads_android_webapp_IAldeRaWebBridgeListener_;
	}
}
