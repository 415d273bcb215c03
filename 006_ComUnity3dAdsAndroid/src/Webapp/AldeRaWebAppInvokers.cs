/*
 * Lets managed code and Java objects call each other through the two listener interfaces, using
 * JNI. Each invoker wraps an existing Java object: its constructor checks the object's type and
 * keeps a global reference to the object's class, and each public method looks up its Java method
 * ID once, then calls that method on the wrapped object. The static n_ methods handle calls in the
 * other direction: the delegate built by the matching Get...Handler method wraps native handles as
 * managed objects and passes the call on to the managed implementation. The implementor is a
 * Java-visible object that turns each data-listener callback into an EventHandler call with a
 * stored sender.
 */
using System;
using Android.Runtime;

namespace Com.Unity3d.Ads.Android.Webapp {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.unity3d.ads.android.webapp']/interface[@name='IAldeRaWebBridgeListener']"
	[global::Android.Runtime.Register ("com/unity3d/ads/android/webapp/IAldeRaWebBridgeListener", DoNotGenerateAcw=true)]
	internal class IAldeRaWebBridgeListenerInvoker : Java.Lang.Object, global::Android.Runtime.IJavaObject, IAldeRaWebBridgeListener {
		/// <summary>
		/// Looked up once per type and kept in a static field; only Validate uses it, to check
		/// instances before wrapping them.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/unity3d/ads/android/webapp/IAldeRaWebBridgeListener");

		/// <summary>
		/// Global reference to the wrapped object's actual class, not the interface, so method
		/// lookups find the implementing class's methods; zero after Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the managed peer registered for the handle, creating one if needed; transfer
		/// decides whether the wrapper takes over the JNI reference.
		/// </summary>
		public static IAldeRaWebBridgeListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<IAldeRaWebBridgeListener> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base constructor call, so a handle of the wrong type throws before
		/// Java.Lang.Object takes ownership of it.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
				            JNIEnv.GetClassNameFromInstance (handle), "com.unity3d.ads.android.webapp.IAldeRaWebBridgeListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Reset to zero after deleting, so a second Dispose call skips DeleteGlobalRef instead
			// of freeing the same reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IAldeRaWebBridgeListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// A local reference lives only in the current JNI frame, so it is promoted to a global
			// one for later calls and then released to free the local slot.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (IAldeRaWebBridgeListenerInvoker); }
		}

		/// <summary>
		/// Cached in a static field so the delegate is built once and stays reachable for as long
		/// as native code may call through it.
		/// </summary>
		static Delegate cb_onCloseAdsView_Lorg_json_JSONObject_;
		static Delegate GetOnCloseAdsView_Lorg_json_JSONObject_Handler ()
		{
			if (cb_onCloseAdsView_Lorg_json_JSONObject_ == null)
				cb_onCloseAdsView_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnCloseAdsView_Lorg_json_JSONObject_);
			return cb_onCloseAdsView_Lorg_json_JSONObject_;
		}

		/// <summary>
		/// Entry point for Java calls: jnienv is the calling thread's environment and native__this
		/// the Java receiver.
		/// </summary>
		static void n_OnCloseAdsView_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// DoNotTransfer because both handles belong to the calling JNI frame; the managed
			// wrappers must not delete them.
			IAldeRaWebBridgeListener __this = global::Java.Lang.Object.GetObject<IAldeRaWebBridgeListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Json.JSONObject p0 = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnCloseAdsView (p0);
		}

		/// <summary>
		/// Zero means not yet looked up; cached per instance because class_ref can differ between
		/// wrapped objects.
		/// </summary>
		IntPtr id_onCloseAdsView_Lorg_json_JSONObject_;
		public void OnCloseAdsView (global::Org.Json.JSONObject p0)
		{
			// The signature "(Lorg/json/JSONObject;)V" selects the overload taking one JSONObject
			// and returning void.
			if (id_onCloseAdsView_Lorg_json_JSONObject_ == IntPtr.Zero)
				id_onCloseAdsView_Lorg_json_JSONObject_ = JNIEnv.GetMethodID (class_ref, "onCloseAdsView", "(Lorg/json/JSONObject;)V");
			// JValue passes p0's Java handle, so the Java side receives the same JSONObject rather
			// than a copy.
			JNIEnv.CallVoidMethod (Handle, id_onCloseAdsView_Lorg_json_JSONObject_, new JValue (p0));
		}

		static Delegate cb_onOpenPlayStore_Lorg_json_JSONObject_;
		static Delegate GetOnOpenPlayStore_Lorg_json_JSONObject_Handler ()
		{
			if (cb_onOpenPlayStore_Lorg_json_JSONObject_ == null)
				cb_onOpenPlayStore_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnOpenPlayStore_Lorg_json_JSONObject_);
			return cb_onOpenPlayStore_Lorg_json_JSONObject_;
		}

		static void n_OnOpenPlayStore_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IAldeRaWebBridgeListener __this = global::Java.Lang.Object.GetObject<IAldeRaWebBridgeListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Json.JSONObject p0 = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnOpenPlayStore (p0);
		}

		IntPtr id_onOpenPlayStore_Lorg_json_JSONObject_;
		/// <summary>
		/// Same lazy-lookup-then-call pattern as OnCloseAdsView, with its own cached method ID.
		/// </summary>
		public void OnOpenPlayStore (global::Org.Json.JSONObject p0)
		{
			if (id_onOpenPlayStore_Lorg_json_JSONObject_ == IntPtr.Zero)
				id_onOpenPlayStore_Lorg_json_JSONObject_ = JNIEnv.GetMethodID (class_ref, "onOpenPlayStore", "(Lorg/json/JSONObject;)V");
			JNIEnv.CallVoidMethod (Handle, id_onOpenPlayStore_Lorg_json_JSONObject_, new JValue (p0));
		}

		static Delegate cb_onPauseVideo_Lorg_json_JSONObject_;
		static Delegate GetOnPauseVideo_Lorg_json_JSONObject_Handler ()
		{
			if (cb_onPauseVideo_Lorg_json_JSONObject_ == null)
				cb_onPauseVideo_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnPauseVideo_Lorg_json_JSONObject_);
			return cb_onPauseVideo_Lorg_json_JSONObject_;
		}

		static void n_OnPauseVideo_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Looks up the managed peer for the Java receiver so the call reaches the managed
			// implementation of OnPauseVideo.
			IAldeRaWebBridgeListener __this = global::Java.Lang.Object.GetObject<IAldeRaWebBridgeListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Json.JSONObject p0 = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnPauseVideo (p0);
		}

		IntPtr id_onPauseVideo_Lorg_json_JSONObject_;
		public void OnPauseVideo (global::Org.Json.JSONObject p0)
		{
			if (id_onPauseVideo_Lorg_json_JSONObject_ == IntPtr.Zero)
				id_onPauseVideo_Lorg_json_JSONObject_ = JNIEnv.GetMethodID (class_ref, "onPauseVideo", "(Lorg/json/JSONObject;)V");
			JNIEnv.CallVoidMethod (Handle, id_onPauseVideo_Lorg_json_JSONObject_, new JValue (p0));
		}

		static Delegate cb_onPlayVideo_Lorg_json_JSONObject_;
		static Delegate GetOnPlayVideo_Lorg_json_JSONObject_Handler ()
		{
			if (cb_onPlayVideo_Lorg_json_JSONObject_ == null)
				cb_onPlayVideo_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnPlayVideo_Lorg_json_JSONObject_);
			return cb_onPlayVideo_Lorg_json_JSONObject_;
		}

		static void n_OnPlayVideo_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IAldeRaWebBridgeListener __this = global::Java.Lang.Object.GetObject<IAldeRaWebBridgeListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Json.JSONObject p0 = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnPlayVideo (p0);
		}

		IntPtr id_onPlayVideo_Lorg_json_JSONObject_;
		/// <summary>
		/// Looks up onPlayVideo by name and signature the first time only, then calls it on the
		/// wrapped object.
		/// </summary>
		public void OnPlayVideo (global::Org.Json.JSONObject p0)
		{
			if (id_onPlayVideo_Lorg_json_JSONObject_ == IntPtr.Zero)
				id_onPlayVideo_Lorg_json_JSONObject_ = JNIEnv.GetMethodID (class_ref, "onPlayVideo", "(Lorg/json/JSONObject;)V");
			JNIEnv.CallVoidMethod (Handle, id_onPlayVideo_Lorg_json_JSONObject_, new JValue (p0));
		}

		static Delegate cb_onWebAppInitComplete_Lorg_json_JSONObject_;
		static Delegate GetOnWebAppInitComplete_Lorg_json_JSONObject_Handler ()
		{
			if (cb_onWebAppInitComplete_Lorg_json_JSONObject_ == null)
				cb_onWebAppInitComplete_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnWebAppInitComplete_Lorg_json_JSONObject_);
			return cb_onWebAppInitComplete_Lorg_json_JSONObject_;
		}

		static void n_OnWebAppInitComplete_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IAldeRaWebBridgeListener __this = global::Java.Lang.Object.GetObject<IAldeRaWebBridgeListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Json.JSONObject p0 = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnWebAppInitComplete (p0);
		}

		IntPtr id_onWebAppInitComplete_Lorg_json_JSONObject_;
		/// <summary>
		/// Forwards to the Java onWebAppInitComplete method with the same single-JSONObject
		/// signature.
		/// </summary>
		public void OnWebAppInitComplete (global::Org.Json.JSONObject p0)
		{
			if (id_onWebAppInitComplete_Lorg_json_JSONObject_ == IntPtr.Zero)
				id_onWebAppInitComplete_Lorg_json_JSONObject_ = JNIEnv.GetMethodID (class_ref, "onWebAppInitComplete", "(Lorg/json/JSONObject;)V");
			JNIEnv.CallVoidMethod (Handle, id_onWebAppInitComplete_Lorg_json_JSONObject_, new JValue (p0));
		}

		static Delegate cb_onWebAppLoadComplete_Lorg_json_JSONObject_;
		static Delegate GetOnWebAppLoadComplete_Lorg_json_JSONObject_Handler ()
		{
			if (cb_onWebAppLoadComplete_Lorg_json_JSONObject_ == null)
				cb_onWebAppLoadComplete_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnWebAppLoadComplete_Lorg_json_JSONObject_);
			return cb_onWebAppLoadComplete_Lorg_json_JSONObject_;
		}

		static void n_OnWebAppLoadComplete_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IAldeRaWebBridgeListener __this = global::Java.Lang.Object.GetObject<IAldeRaWebBridgeListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Json.JSONObject p0 = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnWebAppLoadComplete (p0);
		}

		IntPtr id_onWebAppLoadComplete_Lorg_json_JSONObject_;
		/// <summary>
		/// Last of the bridge-listener calls; it follows the same cached method-ID pattern as the
		/// others.
		/// </summary>
		public void OnWebAppLoadComplete (global::Org.Json.JSONObject p0)
		{
			if (id_onWebAppLoadComplete_Lorg_json_JSONObject_ == IntPtr.Zero)
				id_onWebAppLoadComplete_Lorg_json_JSONObject_ = JNIEnv.GetMethodID (class_ref, "onWebAppLoadComplete", "(Lorg/json/JSONObject;)V");
			JNIEnv.CallVoidMethod (Handle, id_onWebAppLoadComplete_Lorg_json_JSONObject_, new JValue (p0));
		}

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.unity3d.ads.android.webapp']/interface[@name='IAldeRaWebDataListener']"
	[global::Android.Runtime.Register ("com/unity3d/ads/android/webapp/IAldeRaWebDataListener", DoNotGenerateAcw=true)]
	internal class IAldeRaWebDataListenerInvoker : Java.Lang.Object, global::Android.Runtime.IJavaObject, IAldeRaWebDataListener {
		/// <summary>
		/// Interface class used only to validate handles passed to this invoker's constructor.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/unity3d/ads/android/webapp/IAldeRaWebDataListener");

		IntPtr class_ref;

		public static IAldeRaWebDataListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<IAldeRaWebDataListener> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
				            JNIEnv.GetClassNameFromInstance (handle), "com.unity3d.ads.android.webapp.IAldeRaWebDataListener"));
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
		/// Same construction steps as the bridge-listener invoker: validate, then hold a global
		/// class reference.
		/// </summary>
		public IAldeRaWebDataListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (IAldeRaWebDataListenerInvoker); }
		}

		/// <summary>
		/// These callbacks take no arguments, so the delegate type is Action&lt;IntPtr, IntPtr&gt;,
		/// with only the environment and receiver.
		/// </summary>
		static Delegate cb_onWebDataCompleted;
		static Delegate GetOnWebDataCompletedHandler ()
		{
			if (cb_onWebDataCompleted == null)
				cb_onWebDataCompleted = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnWebDataCompleted);
			return cb_onWebDataCompleted;
		}

		static void n_OnWebDataCompleted (IntPtr jnienv, IntPtr native__this)
		{
			IAldeRaWebDataListener __this = global::Java.Lang.Object.GetObject<IAldeRaWebDataListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnWebDataCompleted ();
		}

		IntPtr id_onWebDataCompleted;
		public void OnWebDataCompleted ()
		{
			// "()V" means no parameters and a void return; CallVoidMethod is called with no JValue
			// arguments.
			if (id_onWebDataCompleted == IntPtr.Zero)
				id_onWebDataCompleted = JNIEnv.GetMethodID (class_ref, "onWebDataCompleted", "()V");
			JNIEnv.CallVoidMethod (Handle, id_onWebDataCompleted);
		}

		static Delegate cb_onWebDataFailed;
		static Delegate GetOnWebDataFailedHandler ()
		{
			if (cb_onWebDataFailed == null)
				cb_onWebDataFailed = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnWebDataFailed);
			return cb_onWebDataFailed;
		}

		static void n_OnWebDataFailed (IntPtr jnienv, IntPtr native__this)
		{
			IAldeRaWebDataListener __this = global::Java.Lang.Object.GetObject<IAldeRaWebDataListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnWebDataFailed ();
		}

		IntPtr id_onWebDataFailed;
		public void OnWebDataFailed ()
		{
			// Looked up on first use, like onWebDataCompleted, and cached for later calls.
			if (id_onWebDataFailed == IntPtr.Zero)
				id_onWebDataFailed = JNIEnv.GetMethodID (class_ref, "onWebDataFailed", "()V");
			JNIEnv.CallVoidMethod (Handle, id_onWebDataFailed);
		}

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.unity3d.ads.android.webapp']/class[@name='IAldeRaWebDataListenerImplementor']"
	[global::Android.Runtime.Register ("mono/com/unity3d/ads/android/webapp/IAldeRaWebDataListenerImplementor")]
	internal sealed class IAldeRaWebDataListenerImplementor : Java.Lang.Object, global::Android.Runtime.IJavaObject, IAldeRaWebDataListener {

		/// <summary>
		/// Passed as the first argument to each handler so subscribers can tell which object raised
		/// the callback.
		/// </summary>
		object sender;
		public EventHandler OnWebDataCompletedHandler;


		public EventHandler OnWebDataFailedHandler;


		/// <summary>
		/// Creates the Java object of the registered implementor class with its no-argument
		/// constructor; TransferLocalRef lets this peer take over the new local reference.
		/// </summary>
		public IAldeRaWebDataListenerImplementor (object sender) : base (
			global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/unity3d/ads/android/webapp/IAldeRaWebDataListenerImplementor", "()V"),
			JniHandleOwnership.TransferLocalRef)
		{
			// The handle is set by the base constructor first, then the Java constructor is run on
			// it; sender is stored only after that.
			global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
			this.sender = sender;
		}

		public void OnWebDataCompleted ()
		{
			// Copied to a local so a reassignment between the null check and the call cannot leave
			// a null delegate to invoke.
			EventHandler h = OnWebDataCompletedHandler;
			if (h != null)
				h (sender, EventArgs.Empty);
		}

		/// <summary>
		/// With no handler set, the callback is ignored.
		/// </summary>
		public void OnWebDataFailed ()
		{
			EventHandler h = OnWebDataFailedHandler;
			if (h != null)
				h (sender, EventArgs.Empty);
		}

		/// <summary>
		/// True only when neither handler is set; with just OnWebDataFailedHandler set, for
		/// example, it returns false.
		/// </summary>
		internal static bool __IsEmpty (IAldeRaWebDataListenerImplementor value)
		{
			return value.OnWebDataCompletedHandler == null && value.OnWebDataFailedHandler == null;
		}
	}
}
