/*
 * Wraps a Java object that implements com.ralvato.soma.BaseViewInterface so managed code can use
 * it as IBaseViewInterface, and also gives Java a path back into managed implementations of that
 * interface. Going from managed code to Java, each property accessor or method looks up its JNI
 * method ID on first use, resolving it against the per-instance class reference captured in the
 * constructor, and then calls it on the wrapped handle. Going from Java to managed code, each
 * static n_ function takes a JNI environment and a Java this handle, finds the managed
 * IBaseViewInterface object without taking ownership of the handle, and forwards the call. Each
 * Get...Handler method builds and caches the delegate for one n_ function. The constructor
 * validates the handle before the base class stores it, and Dispose frees the class reference
 * before base disposal runs.
 */
using System;
using Android.Runtime;
using Java.Lang;

namespace Com.Ralvato.Soma
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.ralvato.soma']/interface[@name='BaseViewInterface']"
	[global::Android.Runtime.RegisterAttribute ("com/ralvato/soma/BaseViewInterface", DoNotGenerateAcw=true)]
	internal class IBaseViewInterfaceInvoker : global::Java.Lang.Object, global::Com.Ralvato.Soma.IBaseViewInterface {

		/// <summary>
		/// Wraps a Java object that implements com.ralvato.soma.BaseViewInterface so .NET code can
		/// call it through IBaseViewInterface. This class handle is looked up once per process and
		/// is only used by Validate for the instance-of check.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/ralvato/soma/BaseViewInterface");
		/// <summary>
		/// Global reference to the runtime class of this particular wrapped object, which may
		/// differ from the interface class. Every GetMethodID call in this class resolves against
		/// it, so lookups find that class's implementation. It is created in the constructor, freed
		/// in Dispose and zeroed afterwards.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Forwards to the generic Java.Lang.Object.GetObject, hiding the base static member of the
		/// same name. The transfer argument decides whether the returned wrapper takes over the
		/// handle's reference.
		/// </summary>
		public static new global::Com.Ralvato.Soma.IBaseViewInterface GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.IBaseViewInterface> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the constructor initializer, before the base constructor sees the handle. A
		/// handle whose object does not implement the interface throws InvalidCastException before
		/// any wrapper exists, and the message names both the actual Java class and the target
		/// interface. On success the handle is returned unchanged, so it can be passed straight to
		/// the base constructor.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.ralvato.soma.BaseViewInterface"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The zero check, together with the reset below, means a second Dispose does not
			// delete the same global reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			// The class reference is freed before base disposal, while this wrapper still holds
			// it.
			base.Dispose (disposing);
		}

		/// <summary>
		/// Order matters here: Validate checks the handle, the base constructor stores it according
		/// to transfer, and only then is Handle usable for finding the object's class.
		/// </summary>
		public IBaseViewInterfaceInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is only valid in the current JNI
			// frame.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			// A global reference is made so the class stays usable for method-ID lookups on later
			// calls, after this frame has ended.
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			// The local reference is no longer needed once the global one exists, so it is freed
			// here to avoid holding a local slot.
			JNIEnv.DeleteLocalRef (local_ref);
		}
		
		/// <summary>
		/// Reports the class captured in the constructor to the Java.Lang.Object base, instead of
		/// the interface class held in java_class_ref.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IBaseViewInterfaceInvoker); }
		}

		/// <summary>
		/// Cached delegate for n_GetBackgroundColor. It is built on the first request and reused
		/// afterwards, so every request returns the same delegate instance.
		/// </summary>
		static Delegate cb_getBackgroundColor;
#pragma warning disable 0169
		/// <summary>
		/// JNINativeWrapper.CreateDelegate wraps the n_ function so it can be called from native
		/// code; the Func type gives the JNI env, the Java this handle and the int result.
		/// </summary>
		static Delegate GetGetBackgroundColorHandler ()
		{
			if (cb_getBackgroundColor == null)
				cb_getBackgroundColor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetBackgroundColor);
			return cb_getBackgroundColor;
		}

		static int n_GetBackgroundColor (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ralvato.Soma.IBaseViewInterface __this = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.IBaseViewInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.BackgroundColor;
		}
#pragma warning restore 0169

		static Delegate cb_setBackgroundColor_I;
#pragma warning disable 0169
		static Delegate GetSetBackgroundColor_IHandler ()
		{
			if (cb_setBackgroundColor_I == null)
				cb_setBackgroundColor_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetBackgroundColor_I);
			return cb_setBackgroundColor_I;
		}

		/// <summary>
		/// Receives the new colour as a Java int and assigns it through the managed property, so
		/// any logic in the managed setter runs.
		/// </summary>
		static void n_SetBackgroundColor_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Ralvato.Soma.IBaseViewInterface __this = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.IBaseViewInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.BackgroundColor = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance method-ID caches, where zero means the ID has not been looked up yet. They
		/// are per instance rather than static because each lookup uses this object's own
		/// class_ref.
		/// </summary>
		IntPtr id_getBackgroundColor;
		IntPtr id_setBackgroundColor_I;
		/// <summary>
		/// Example: the first read finds id_getBackgroundColor at zero, looks up getBackgroundColor
		/// with descriptor ()I, and calls it. Later reads skip the lookup and only make the call.
		/// The setter works the same way, using (I)V and passing the int value in a JValue.
		/// </summary>
		public int BackgroundColor {
			get {
				if (id_getBackgroundColor == IntPtr.Zero)
					id_getBackgroundColor = JNIEnv.GetMethodID (class_ref, "getBackgroundColor", "()I");
				return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_getBackgroundColor);
			}
			set {
				if (id_setBackgroundColor_I == IntPtr.Zero)
					id_setBackgroundColor_I = JNIEnv.GetMethodID (class_ref, "setBackgroundColor", "(I)V");
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setBackgroundColor_I, new JValue (value));
			}
		}

		static Delegate cb_isScalingEnabled;
#pragma warning disable 0169
		static Delegate GetIsScalingEnabledHandler ()
		{
			if (cb_isScalingEnabled == null)
				cb_isScalingEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsScalingEnabled);
			return cb_isScalingEnabled;
		}

		/// <summary>
		/// The Java getter is named isScalingEnabled, and its boolean result maps to a managed
		/// bool, matching the Func&lt;IntPtr, IntPtr, bool&gt; delegate shape.
		/// </summary>
		static bool n_IsScalingEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ralvato.Soma.IBaseViewInterface __this = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.IBaseViewInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ScalingEnabled;
		}
#pragma warning restore 0169

		static Delegate cb_setScalingEnabled_Z;
#pragma warning disable 0169
		static Delegate GetSetScalingEnabled_ZHandler ()
		{
			if (cb_setScalingEnabled_Z == null)
				cb_setScalingEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetScalingEnabled_Z);
			return cb_setScalingEnabled_Z;
		}

		static void n_SetScalingEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Ralvato.Soma.IBaseViewInterface __this = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.IBaseViewInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ScalingEnabled = p0;
		}
#pragma warning restore 0169

		IntPtr id_isScalingEnabled;
		IntPtr id_setScalingEnabled_Z;
		/// <summary>
		/// The getter uses descriptor ()Z and the setter (Z)V, which are the JNI codes for a
		/// boolean result and a boolean parameter. The name and descriptor must match the Java
		/// method exactly, or GetMethodID will not find it.
		/// </summary>
		public bool ScalingEnabled {
			get {
				if (id_isScalingEnabled == IntPtr.Zero)
					id_isScalingEnabled = JNIEnv.GetMethodID (class_ref, "isScalingEnabled", "()Z");
				return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_isScalingEnabled);
			}
			set {
				if (id_setScalingEnabled_Z == IntPtr.Zero)
					id_setScalingEnabled_Z = JNIEnv.GetMethodID (class_ref, "setScalingEnabled", "(Z)V");
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setScalingEnabled_Z, new JValue (value));
			}
		}

		static Delegate cb_setBannerStateListener_Lcom_ralvato_soma_BannerStateListener_;
#pragma warning disable 0169
		static Delegate GetSetBannerStateListener_Lcom_ralvato_soma_BannerStateListener_Handler ()
		{
			if (cb_setBannerStateListener_Lcom_ralvato_soma_BannerStateListener_ == null)
				cb_setBannerStateListener_Lcom_ralvato_soma_BannerStateListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetBannerStateListener_Lcom_ralvato_soma_BannerStateListener_);
			return cb_setBannerStateListener_Lcom_ralvato_soma_BannerStateListener_;
		}

		/// <summary>
		/// Two handles arrive here: the target and the listener. Both are resolved without taking
		/// ownership, and the listener is resolved as an IBannerStateListener before being passed
		/// on.
		/// </summary>
		static void n_SetBannerStateListener_Lcom_ralvato_soma_BannerStateListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Ralvato.Soma.IBaseViewInterface __this = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.IBaseViewInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Ralvato.Soma.IBannerStateListener p0 = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.IBannerStateListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetBannerStateListener (p0);
		}
#pragma warning restore 0169

		IntPtr id_setBannerStateListener_Lcom_ralvato_soma_BannerStateListener_;
		/// <summary>
		/// The JValue built from p0 carries the listener's Java handle into the call. The
		/// descriptor names the parameter type as com/ralvato/soma/BannerStateListener.
		/// </summary>
		public void SetBannerStateListener (global::Com.Ralvato.Soma.IBannerStateListener p0)
		{
			if (id_setBannerStateListener_Lcom_ralvato_soma_BannerStateListener_ == IntPtr.Zero)
				id_setBannerStateListener_Lcom_ralvato_soma_BannerStateListener_ = JNIEnv.GetMethodID (class_ref, "setBannerStateListener", "(Lcom/ralvato/soma/BannerStateListener;)V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setBannerStateListener_Lcom_ralvato_soma_BannerStateListener_, new JValue (p0));
		}

		static Delegate cb_addAdListener_Lcom_ralvato_soma_AdListenerInterface_;
#pragma warning disable 0169
		static Delegate GetAddAdListener_Lcom_ralvato_soma_AdListenerInterface_Handler ()
		{
			if (cb_addAdListener_Lcom_ralvato_soma_AdListenerInterface_ == null)
				cb_addAdListener_Lcom_ralvato_soma_AdListenerInterface_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddAdListener_Lcom_ralvato_soma_AdListenerInterface_);
			return cb_addAdListener_Lcom_ralvato_soma_AdListenerInterface_;
		}

		static void n_AddAdListener_Lcom_ralvato_soma_AdListenerInterface_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Ralvato.Soma.IBaseViewInterface __this = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.IBaseViewInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Ralvato.Soma.IAdListenerInterface p0 = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.IAdListenerInterface> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AddAdListener (p0);
		}
#pragma warning restore 0169

		IntPtr id_addAdListener_Lcom_ralvato_soma_AdListenerInterface_;
		/// <summary>
		/// Passes the listener's Java handle to addAdListener. The managed side keeps no list of
		/// its own, so which listeners are registered is held entirely by the Java object.
		/// </summary>
		public void AddAdListener (global::Com.Ralvato.Soma.IAdListenerInterface p0)
		{
			if (id_addAdListener_Lcom_ralvato_soma_AdListenerInterface_ == IntPtr.Zero)
				id_addAdListener_Lcom_ralvato_soma_AdListenerInterface_ = JNIEnv.GetMethodID (class_ref, "addAdListener", "(Lcom/ralvato/soma/AdListenerInterface;)V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_addAdListener_Lcom_ralvato_soma_AdListenerInterface_, new JValue (p0));
		}

		static Delegate cb_removeAdListener_Lcom_ralvato_soma_AdListenerInterface_;
#pragma warning disable 0169
		static Delegate GetRemoveAdListener_Lcom_ralvato_soma_AdListenerInterface_Handler ()
		{
			if (cb_removeAdListener_Lcom_ralvato_soma_AdListenerInterface_ == null)
				cb_removeAdListener_Lcom_ralvato_soma_AdListenerInterface_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_RemoveAdListener_Lcom_ralvato_soma_AdListenerInterface_);
			return cb_removeAdListener_Lcom_ralvato_soma_AdListenerInterface_;
		}

		/// <summary>
		/// Returns the managed RemoveAdListener result to Java as its boolean return value,
		/// unchanged.
		/// </summary>
		static bool n_RemoveAdListener_Lcom_ralvato_soma_AdListenerInterface_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Ralvato.Soma.IBaseViewInterface __this = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.IBaseViewInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Ralvato.Soma.IAdListenerInterface p0 = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.IAdListenerInterface> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.RemoveAdListener (p0);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_removeAdListener_Lcom_ralvato_soma_AdListenerInterface_;
		/// <summary>
		/// The descriptor ends in Z, so the Java boolean result is returned as it is; what true or
		/// false means is decided by the Java implementation.
		/// </summary>
		public bool RemoveAdListener (global::Com.Ralvato.Soma.IAdListenerInterface p0)
		{
			if (id_removeAdListener_Lcom_ralvato_soma_AdListenerInterface_ == IntPtr.Zero)
				id_removeAdListener_Lcom_ralvato_soma_AdListenerInterface_ = JNIEnv.GetMethodID (class_ref, "removeAdListener", "(Lcom/ralvato/soma/AdListenerInterface;)Z");
			bool __ret = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_removeAdListener_Lcom_ralvato_soma_AdListenerInterface_, new JValue (p0));
			return __ret;
		}

		static Delegate cb_getAdSettings;
#pragma warning disable 0169
		static Delegate GetGetAdSettingsHandler ()
		{
			if (cb_getAdSettings == null)
				cb_getAdSettings = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAdSettings);
			return cb_getAdSettings;
		}

		/// <summary>
		/// ToLocalJniHandle turns the managed AdSettings result into a local JNI reference, which
		/// the Java caller receives as the return value.
		/// </summary>
		static IntPtr n_GetAdSettings (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ralvato.Soma.IBaseViewInterface __this = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.IBaseViewInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.AdSettings);
		}
#pragma warning restore 0169

		static Delegate cb_setAdSettings_Lcom_ralvato_soma_AdSettings_;
#pragma warning disable 0169
		static Delegate GetSetAdSettings_Lcom_ralvato_soma_AdSettings_Handler ()
		{
			if (cb_setAdSettings_Lcom_ralvato_soma_AdSettings_ == null)
				cb_setAdSettings_Lcom_ralvato_soma_AdSettings_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAdSettings_Lcom_ralvato_soma_AdSettings_);
			return cb_setAdSettings_Lcom_ralvato_soma_AdSettings_;
		}

		static void n_SetAdSettings_Lcom_ralvato_soma_AdSettings_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Ralvato.Soma.IBaseViewInterface __this = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.IBaseViewInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The argument is resolved as the concrete AdSettings class rather than an interface,
			// matching the parameter type in the Java signature.
			global::Com.Ralvato.Soma.AdSettings p0 = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.AdSettings> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AdSettings = p0;
		}
#pragma warning restore 0169

		IntPtr id_getAdSettings;
		IntPtr id_setAdSettings_Lcom_ralvato_soma_AdSettings_;
		/// <summary>
		/// In the getter, CallObjectMethod returns a local reference. TransferLocalRef hands that
		/// reference to the wrapper GetObject produces, so the reference does not stay held in the
		/// current frame.
		/// </summary>
		public global::Com.Ralvato.Soma.AdSettings AdSettings {
			get {
				if (id_getAdSettings == IntPtr.Zero)
					id_getAdSettings = JNIEnv.GetMethodID (class_ref, "getAdSettings", "()Lcom/ralvato/soma/AdSettings;");
				return global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.AdSettings> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getAdSettings), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (id_setAdSettings_Lcom_ralvato_soma_AdSettings_ == IntPtr.Zero)
					id_setAdSettings_Lcom_ralvato_soma_AdSettings_ = JNIEnv.GetMethodID (class_ref, "setAdSettings", "(Lcom/ralvato/soma/AdSettings;)V");
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setAdSettings_Lcom_ralvato_soma_AdSettings_, new JValue (value));
			}
		}

		static Delegate cb_isLocationUpdateEnabled;
#pragma warning disable 0169
		static Delegate GetIsLocationUpdateEnabledHandler ()
		{
			if (cb_isLocationUpdateEnabled == null)
				cb_isLocationUpdateEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsLocationUpdateEnabled);
			return cb_isLocationUpdateEnabled;
		}

		/// <summary>
		/// The Java getter is isLocationUpdateEnabled with a boolean result, which maps to the
		/// managed LocationUpdateEnabled property.
		/// </summary>
		static bool n_IsLocationUpdateEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ralvato.Soma.IBaseViewInterface __this = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.IBaseViewInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.LocationUpdateEnabled;
		}
#pragma warning restore 0169

		static Delegate cb_setLocationUpdateEnabled_Z;
#pragma warning disable 0169
		static Delegate GetSetLocationUpdateEnabled_ZHandler ()
		{
			if (cb_setLocationUpdateEnabled_Z == null)
				cb_setLocationUpdateEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetLocationUpdateEnabled_Z);
			return cb_setLocationUpdateEnabled_Z;
		}

		static void n_SetLocationUpdateEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Ralvato.Soma.IBaseViewInterface __this = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.IBaseViewInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LocationUpdateEnabled = p0;
		}
#pragma warning restore 0169

		IntPtr id_isLocationUpdateEnabled;
		IntPtr id_setLocationUpdateEnabled_Z;
		/// <summary>
		/// Works like ScalingEnabled, with the same ()Z and (Z)V descriptor pattern, the same lazy
		/// ID lookup and the same JValue wrapping.
		/// </summary>
		public bool LocationUpdateEnabled {
			get {
				if (id_isLocationUpdateEnabled == IntPtr.Zero)
					id_isLocationUpdateEnabled = JNIEnv.GetMethodID (class_ref, "isLocationUpdateEnabled", "()Z");
				return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_isLocationUpdateEnabled);
			}
			set {
				if (id_setLocationUpdateEnabled_Z == IntPtr.Zero)
					id_setLocationUpdateEnabled_Z = JNIEnv.GetMethodID (class_ref, "setLocationUpdateEnabled", "(Z)V");
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setLocationUpdateEnabled_Z, new JValue (value));
			}
		}

		static Delegate cb_getUserSettings;
#pragma warning disable 0169
		static Delegate GetGetUserSettingsHandler ()
		{
			if (cb_getUserSettings == null)
				cb_getUserSettings = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetUserSettings);
			return cb_getUserSettings;
		}

		/// <summary>
		/// As with AdSettings, the managed result goes back to Java as a new local reference.
		/// </summary>
		static IntPtr n_GetUserSettings (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ralvato.Soma.IBaseViewInterface __this = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.IBaseViewInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.UserSettings);
		}
#pragma warning restore 0169

		static Delegate cb_setUserSettings_Lcom_ralvato_soma_internal_requests_settings_UserSettings_;
#pragma warning disable 0169
		static Delegate GetSetUserSettings_Lcom_ralvato_soma_internal_requests_settings_UserSettings_Handler ()
		{
			if (cb_setUserSettings_Lcom_ralvato_soma_internal_requests_settings_UserSettings_ == null)
				cb_setUserSettings_Lcom_ralvato_soma_internal_requests_settings_UserSettings_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetUserSettings_Lcom_ralvato_soma_internal_requests_settings_UserSettings_);
			return cb_setUserSettings_Lcom_ralvato_soma_internal_requests_settings_UserSettings_;
		}

		static void n_SetUserSettings_Lcom_ralvato_soma_internal_requests_settings_UserSettings_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Ralvato.Soma.IBaseViewInterface __this = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.IBaseViewInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Ralvato.Soma.Internal.Requests.Settings.UserSettings p0 = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.Internal.Requests.Settings.UserSettings> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.UserSettings = p0;
		}
#pragma warning restore 0169

		IntPtr id_getUserSettings;
		IntPtr id_setUserSettings_Lcom_ralvato_soma_internal_requests_settings_UserSettings_;
		/// <summary>
		/// The UserSettings type lives in the com/ralvato/soma/internal/requests/settings package,
		/// so both descriptors spell out that full path. A mismatch in either the name or the path
		/// would make GetMethodID fail to find the method.
		/// </summary>
		public global::Com.Ralvato.Soma.Internal.Requests.Settings.UserSettings UserSettings {
			get {
				if (id_getUserSettings == IntPtr.Zero)
					id_getUserSettings = JNIEnv.GetMethodID (class_ref, "getUserSettings", "()Lcom/ralvato/soma/internal/requests/settings/UserSettings;");
				// TransferLocalRef gives the returned local reference to the wrapper, in the same
				// way as the AdSettings getter.
				return global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.Internal.Requests.Settings.UserSettings> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getUserSettings), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (id_setUserSettings_Lcom_ralvato_soma_internal_requests_settings_UserSettings_ == IntPtr.Zero)
					id_setUserSettings_Lcom_ralvato_soma_internal_requests_settings_UserSettings_ = JNIEnv.GetMethodID (class_ref, "setUserSettings", "(Lcom/ralvato/soma/internal/requests/settings/UserSettings;)V");
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setUserSettings_Lcom_ralvato_soma_internal_requests_settings_UserSettings_, new JValue (value));
			}
		}

		static Delegate cb_asyncLoadNewBanner;
#pragma warning disable 0169
		static Delegate GetAsyncLoadNewBannerHandler ()
		{
			if (cb_asyncLoadNewBanner == null)
				cb_asyncLoadNewBanner = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_AsyncLoadNewBanner);
			return cb_asyncLoadNewBanner;
		}

		/// <summary>
		/// Takes no arguments and returns nothing. It only resolves the target and calls the
		/// managed AsyncLoadNewBanner.
		/// </summary>
		static void n_AsyncLoadNewBanner (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ralvato.Soma.IBaseViewInterface __this = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.IBaseViewInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.AsyncLoadNewBanner ();
		}
#pragma warning restore 0169

		IntPtr id_asyncLoadNewBanner;
		/// <summary>
		/// Uses descriptor ()V. The managed call returns when the Java method returns; any loading
		/// that continues after that is handled by the Java side.
		/// </summary>
		public void AsyncLoadNewBanner ()
		{
			if (id_asyncLoadNewBanner == IntPtr.Zero)
				id_asyncLoadNewBanner = JNIEnv.GetMethodID (class_ref, "asyncLoadNewBanner", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_asyncLoadNewBanner);
		}

	}
}
