/*
 * Lets C# code call a Java object that implements the bound Java interface through IBaseInterface,
 * and supplies static callbacks that let Java calls reach a managed implementation. The
 * constructor first checks the handle's Java class, then keeps a global reference to the object's
 * runtime class. Each property or method looks up its JNI method ID against that class on first
 * use and caches it per instance. The n_ methods run the other way: they find the managed peer for
 * the incoming handle and forward to its member. Each Get...Handler builds the delegate for its n_
 * method once and reuses it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Ralvato.Soma {
	
	
	[global::Android.Runtime.RegisterAttribute ("com/smaato/soma/BaseInterface", DoNotGenerateAcw=true)]
	internal class IBaseInterfaceInvoker : Java.Lang.Object, global::Com.Ralvato.Soma.IBaseInterface {
		/// <summary>
		/// Resolved once per type load and used only by Validate for the instance check; this code
		/// never deletes it.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/smaato/soma/BaseInterface");
		/// <summary>
		/// Global reference to the wrapped object's runtime class, which may be a concrete
		/// implementing class, so method IDs resolve against it; owned by this instance and
		/// released in Dispose.
		/// </summary>
		IntPtr class_ref;
		
		/// <summary>
		/// Returns the existing managed peer for the handle or builds one; transfer decides whether
		/// the wrapper takes over the JNI reference.
		/// </summary>
		public static global::Com.Ralvato.Soma.IBaseInterface GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.IBaseInterface> (handle, transfer);
		}
		
		/// <summary>
		/// Runs inside the base constructor call, so a handle of the wrong Java type throws before
		/// the base wrapper is built; the message names the handle's actual runtime class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.smaato.soma.BaseInterface"));
			return handle;
		}
		
		protected override void Dispose (bool disposing)
		{
			// Zeroing after the delete means a second Dispose finds IntPtr.Zero and does not
			// delete the same global reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}
		
		public IBaseInterfaceInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass yields a local reference valid only in the current JNI frame, so it
			// is promoted to a global one and the local one is dropped at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}
		
		/// <summary>
		/// Hands the cached runtime class and this invoker type to the base Java.Lang.Object
		/// members that read them.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}
		
		protected override global::System.Type ThresholdType {
			get { return typeof (IBaseInterfaceInvoker); }
		}
		
		/// <summary>
		/// The delegate wrapping n_GetAdSettings is created on the first call and the same instance
		/// is returned afterward.
		/// </summary>
		static Delegate cb_getAdSettings;
		static Delegate GetGetAdSettingsHandler ()
		{
			if (cb_getAdSettings == null)
				cb_getAdSettings = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAdSettings);
			return cb_getAdSettings;
		}
		
		static IntPtr n_GetAdSettings (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the JNI caller still owns native__this; the wrapper must not
			// delete it.
			global::Com.Ralvato.Soma.IBaseInterface __this = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.IBaseInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed result becomes a new local JNI reference that the Java caller receives.
			return JNIEnv.ToLocalJniHandle (__this.AdSettings);
		}
		
		static Delegate cb_setAdSettings_Lcom_smaato_soma_AdSettings_;
		static Delegate GetSetAdSettings_Lcom_smaato_soma_AdSettings_Handler ()
		{
			if (cb_setAdSettings_Lcom_smaato_soma_AdSettings_ == null)
				cb_setAdSettings_Lcom_smaato_soma_AdSettings_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAdSettings_Lcom_smaato_soma_AdSettings_);
			return cb_setAdSettings_Lcom_smaato_soma_AdSettings_;
		}
		
		static void n_SetAdSettings_Lcom_smaato_soma_AdSettings_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Ralvato.Soma.IBaseInterface __this = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.IBaseInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The argument reference also belongs to the Java caller, so it is wrapped without
			// taking ownership.
			global::Com.Ralvato.Soma.AdSettings p0 = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.AdSettings> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AdSettings = p0;
		}
		
		/// <summary>
		/// Method IDs start at IntPtr.Zero, which marks them as not looked up yet; each is filled
		/// on first access of its member.
		/// </summary>
		IntPtr id_getAdSettings;
		IntPtr id_setAdSettings_Lcom_smaato_soma_AdSettings_;
		public global::Com.Ralvato.Soma.AdSettings AdSettings {
			get {
				if (id_getAdSettings == IntPtr.Zero)
					id_getAdSettings = JNIEnv.GetMethodID (class_ref, "getAdSettings", "()Lcom/smaato/soma/AdSettings;");
				// TransferLocalRef hands the local reference returned by CallObjectMethod to the
				// returned wrapper, so it is not left behind in the JNI frame.
				return global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.AdSettings> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getAdSettings), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (id_setAdSettings_Lcom_smaato_soma_AdSettings_ == IntPtr.Zero)
					id_setAdSettings_Lcom_smaato_soma_AdSettings_ = JNIEnv.GetMethodID (class_ref, "setAdSettings", "(Lcom/smaato/soma/AdSettings;)V");
				// JValue wraps the value's JNI handle as the single object argument of the void
				// setter.
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setAdSettings_Lcom_smaato_soma_AdSettings_, new JValue (value));
			}
		}
		
		static Delegate cb_isLocationUpdateEnabled;
		static Delegate GetIsLocationUpdateEnabledHandler ()
		{
			if (cb_isLocationUpdateEnabled == null)
				cb_isLocationUpdateEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsLocationUpdateEnabled);
			return cb_isLocationUpdateEnabled;
		}
		
		/// <summary>
		/// The Java boolean (signature Z) arrives here as a C# bool and the managed property value
		/// is returned unchanged.
		/// </summary>
		static bool n_IsLocationUpdateEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ralvato.Soma.IBaseInterface __this = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.IBaseInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.LocationUpdateEnabled;
		}
		
		static Delegate cb_setLocationUpdateEnabled_Z;
		static Delegate GetSetLocationUpdateEnabled_ZHandler ()
		{
			if (cb_setLocationUpdateEnabled_Z == null)
				cb_setLocationUpdateEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetLocationUpdateEnabled_Z);
			return cb_setLocationUpdateEnabled_Z;
		}
		
		/// <summary>
		/// Forwards the Java boolean argument straight to the managed peer's setter.
		/// </summary>
		static void n_SetLocationUpdateEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Ralvato.Soma.IBaseInterface __this = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.IBaseInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LocationUpdateEnabled = p0;
		}
		
		IntPtr id_isLocationUpdateEnabled;
		IntPtr id_setLocationUpdateEnabled_Z;
		public bool LocationUpdateEnabled {
			get {
				if (id_isLocationUpdateEnabled == IntPtr.Zero)
					id_isLocationUpdateEnabled = JNIEnv.GetMethodID (class_ref, "isLocationUpdateEnabled", "()Z");
				// Each read calls into Java; no value is cached on the C# side.
				return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_isLocationUpdateEnabled);
			}
			set {
				if (id_setLocationUpdateEnabled_Z == IntPtr.Zero)
					id_setLocationUpdateEnabled_Z = JNIEnv.GetMethodID (class_ref, "setLocationUpdateEnabled", "(Z)V");
				// The bool is packed into a JValue to match the (Z)V signature.
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setLocationUpdateEnabled_Z, new JValue (value));
			}
		}
		
		static Delegate cb_getUserSettings;
		static Delegate GetGetUserSettingsHandler ()
		{
			if (cb_getUserSettings == null)
				cb_getUserSettings = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetUserSettings);
			return cb_getUserSettings;
		}
		
		static IntPtr n_GetUserSettings (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ralvato.Soma.IBaseInterface __this = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.IBaseInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// As in n_GetAdSettings, the Java caller receives a new local reference to the managed
			// UserSettings value.
			return JNIEnv.ToLocalJniHandle (__this.UserSettings);
		}
		
		static Delegate cb_setUserSettings_Lcom_smaato_soma_internal_requests_settings_UserSettings_;
		static Delegate GetSetUserSettings_Lcom_smaato_soma_internal_requests_settings_UserSettings_Handler ()
		{
			if (cb_setUserSettings_Lcom_smaato_soma_internal_requests_settings_UserSettings_ == null)
				cb_setUserSettings_Lcom_smaato_soma_internal_requests_settings_UserSettings_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetUserSettings_Lcom_smaato_soma_internal_requests_settings_UserSettings_);
			return cb_setUserSettings_Lcom_smaato_soma_internal_requests_settings_UserSettings_;
		}
		
		static void n_SetUserSettings_Lcom_smaato_soma_internal_requests_settings_UserSettings_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Ralvato.Soma.IBaseInterface __this = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.IBaseInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The incoming settings reference is wrapped without ownership, the same as the other
			// setter callbacks.
			global::Com.Ralvato.Soma.Internal.Requests.Settings.UserSettings p0 = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.Internal.Requests.Settings.UserSettings> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.UserSettings = p0;
		}
		
		IntPtr id_getUserSettings;
		IntPtr id_setUserSettings_Lcom_smaato_soma_internal_requests_settings_UserSettings_;
		public global::Com.Ralvato.Soma.Internal.Requests.Settings.UserSettings UserSettings {
			get {
				if (id_getUserSettings == IntPtr.Zero)
					id_getUserSettings = JNIEnv.GetMethodID (class_ref, "getUserSettings", "()Lcom/smaato/soma/internal/requests/settings/UserSettings;");
				// As in the AdSettings getter, the returned local reference is owned by the new
				// wrapper.
				return global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.Internal.Requests.Settings.UserSettings> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getUserSettings), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (id_setUserSettings_Lcom_smaato_soma_internal_requests_settings_UserSettings_ == IntPtr.Zero)
					id_setUserSettings_Lcom_smaato_soma_internal_requests_settings_UserSettings_ = JNIEnv.GetMethodID (class_ref, "setUserSettings", "(Lcom/smaato/soma/internal/requests/settings/UserSettings;)V");
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setUserSettings_Lcom_smaato_soma_internal_requests_settings_UserSettings_, new JValue (value));
			}
		}
		
		static Delegate cb_asyncLoadNewBanner;
		static Delegate GetAsyncLoadNewBannerHandler ()
		{
			if (cb_asyncLoadNewBanner == null)
				cb_asyncLoadNewBanner = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_AsyncLoadNewBanner);
			return cb_asyncLoadNewBanner;
		}
		
		/// <summary>
		/// Takes no arguments and returns nothing; it only resolves the peer and forwards the call.
		/// </summary>
		static void n_AsyncLoadNewBanner (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ralvato.Soma.IBaseInterface __this = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.IBaseInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.AsyncLoadNewBanner ();
		}
		
		IntPtr id_asyncLoadNewBanner;
		public unsafe void AsyncLoadNewBanner ()
		{
			if (id_asyncLoadNewBanner == IntPtr.Zero)
				id_asyncLoadNewBanner = JNIEnv.GetMethodID (class_ref, "asyncLoadNewBanner", "()V");
			// Returns when the Java method returns; nothing here waits for any work that method
			// may start.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_asyncLoadNewBanner);
		}
		
	}
}
