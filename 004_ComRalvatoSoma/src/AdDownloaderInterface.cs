/*
 * Lets managed code drive a Java object that implements com.ralvato.soma.AdDownloaderInterface,
 * and lets Java call back into a managed implementation of the same interface. Calls go one way
 * through the public members: each looks up a JNI method ID on first use against this object's own
 * runtime class, caches it in an instance field, then calls the Java method on the wrapped handle.
 * Calls go the other way through the static n_ methods: they find the managed peer for the
 * incoming handle and forward to the matching interface member. The class reference that the
 * lookups need is created in the constructor and released in Dispose.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.Runtime.CompilerServices;

namespace Com.Ralvato.Soma {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.ralvato.soma']/interface[@name='AdDownloaderInterface']"
	[global::Android.Runtime.Register ("com/ralvato/soma/AdDownloaderInterface", DoNotGenerateAcw=true)]
	internal class IAdDownloaderInterfaceInvoker : global::Java.Lang.Object, global::Com.Ralvato.Soma.IAdDownloaderInterface {
		/// <summary>
		/// Global reference to the runtime class of the wrapped object, not the interface class, so
		/// method IDs resolve against the concrete implementation. It has to be global because a
		/// local reference would not outlive the constructor's JNI frame; this instance owns it and
		/// frees it in Dispose.
		/// </summary>
		IntPtr class_ref;
	
		/// <summary>
		/// Returns the existing or a new managed peer for the handle, typed as the interface;
		/// transfer says whether the caller's JNI reference is handed over or left with the caller.
		/// </summary>
		public static new global::Com.Ralvato.Soma.IAdDownloaderInterface GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.IAdDownloaderInterface> (handle, transfer);
		}
	
		/// <summary>
		/// Runs inside the base constructor call, so a handle whose Java object does not implement
		/// the interface is rejected before any wrapper state exists. The exception message names
		/// the object's actual Java class to make the mismatch easy to read.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.ralvato.soma.AdDownloaderInterface"));
			return handle;
		}
	
		/// <summary>
		/// The class reference is deleted only while nonzero and then zeroed, so a second Dispose
		/// does not delete it twice; the base call comes last and releases the object handle
		/// itself.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IAdDownloaderInterfaceInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass yields a local reference; it is promoted to a global one and the
			// local is deleted at once so it does not sit in the local reference table.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Hands the base class the concrete runtime class held in class_ref, rather than the
		/// interface class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IAdDownloaderInterfaceInvoker); }
		}

		/// <summary>
		/// Holds the delegate for n_AsyncLoadBeacons once it is built, so every request returns the
		/// same instance and the static field keeps it reachable.
		/// </summary>
		static Delegate cb_asyncLoadBeacons;
				/// <summary>
				/// Builds the delegate lazily through JNINativeWrapper.CreateDelegate, which wraps
				/// n_AsyncLoadBeacons for calls coming from Java.
				/// </summary>
				static Delegate GetAsyncLoadBeaconsHandler ()
		{
			if (cb_asyncLoadBeacons == null)
				cb_asyncLoadBeacons = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_AsyncLoadBeacons);
			return cb_asyncLoadBeacons;
		}

		/// <summary>
		/// Entry point for a Java-side call; DoNotTransfer because the incoming handle belongs to
		/// the JNI call frame and must not be released by the peer.
		/// </summary>
		static void n_AsyncLoadBeacons (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ralvato.Soma.IAdDownloaderInterface __this = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.IAdDownloaderInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.AsyncLoadBeacons ();
		}

		/// <summary>
		/// Per-instance method ID cache; zero means not yet looked up, so each wrapper resolves it
		/// at most once.
		/// </summary>
		IntPtr id_asyncLoadBeacons;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralvato.soma']/interface[@name='AdDownloaderInterface']/method[@name='asyncLoadBeacons' and count(parameter)=0]"
		public unsafe void AsyncLoadBeacons ()
		{
			if (id_asyncLoadBeacons == IntPtr.Zero)
				id_asyncLoadBeacons = JNIEnv.GetMethodID (class_ref, "asyncLoadBeacons", "()V");
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_asyncLoadBeacons);
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed addAdListener callback, built on first request
		/// like the others.
		/// </summary>
		static Delegate cb_addAdListener_Lcom_ralvato_soma_AdListenerInterface_;
				static Delegate GetAddAdListener_Lcom_ralvato_soma_AdListenerInterface_Handler ()
		{
			if (cb_addAdListener_Lcom_ralvato_soma_AdListenerInterface_ == null)
				cb_addAdListener_Lcom_ralvato_soma_AdListenerInterface_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddAdListener_Lcom_ralvato_soma_AdListenerInterface_);
			return cb_addAdListener_Lcom_ralvato_soma_AdListenerInterface_;
		}

		static void n_AddAdListener_Lcom_ralvato_soma_AdListenerInterface_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Ralvato.Soma.IAdDownloaderInterface __this = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.IAdDownloaderInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The listener argument is also wrapped without taking ownership, since Java still
			// holds that reference.
			global::Com.Ralvato.Soma.IAdListenerInterface p0 = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.IAdListenerInterface> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AddAdListener (p0);
		}

		IntPtr id_addAdListener_Lcom_ralvato_soma_AdListenerInterface_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralvato.soma']/interface[@name='AdDownloaderInterface']/method[@name='addAdListener' and count(parameter)=1 and parameter[1][@type='com.ralvato.soma.AdListenerInterface']]"
		public unsafe void AddAdListener (global::Com.Ralvato.Soma.IAdListenerInterface p0)
		{
			if (id_addAdListener_Lcom_ralvato_soma_AdListenerInterface_ == IntPtr.Zero)
				id_addAdListener_Lcom_ralvato_soma_AdListenerInterface_ = JNIEnv.GetMethodID (class_ref, "addAdListener", "(Lcom/ralvato/soma/AdListenerInterface;)V");
			// JValue carries the listener's Java handle to the call; the listener object itself
			// stays on the Java side.
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_addAdListener_Lcom_ralvato_soma_AdListenerInterface_, new JValue (p0));
		}

		static Delegate cb_removeAdListener_Lcom_ralvato_soma_AdListenerInterface_;
				static Delegate GetRemoveAdListener_Lcom_ralvato_soma_AdListenerInterface_Handler ()
		{
			if (cb_removeAdListener_Lcom_ralvato_soma_AdListenerInterface_ == null)
				cb_removeAdListener_Lcom_ralvato_soma_AdListenerInterface_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_RemoveAdListener_Lcom_ralvato_soma_AdListenerInterface_);
			return cb_removeAdListener_Lcom_ralvato_soma_AdListenerInterface_;
		}

		/// <summary>
		/// The managed bool result is returned to Java directly as the method's boolean result.
		/// </summary>
		static bool n_RemoveAdListener_Lcom_ralvato_soma_AdListenerInterface_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Ralvato.Soma.IAdDownloaderInterface __this = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.IAdDownloaderInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Ralvato.Soma.IAdListenerInterface p0 = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.IAdListenerInterface> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.RemoveAdListener (p0);
			return __ret;
		}

		IntPtr id_removeAdListener_Lcom_ralvato_soma_AdListenerInterface_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralvato.soma']/interface[@name='AdDownloaderInterface']/method[@name='removeAdListener' and count(parameter)=1 and parameter[1][@type='com.ralvato.soma.AdListenerInterface']]"
		public unsafe bool RemoveAdListener (global::Com.Ralvato.Soma.IAdListenerInterface p0)
		{
			if (id_removeAdListener_Lcom_ralvato_soma_AdListenerInterface_ == IntPtr.Zero)
				id_removeAdListener_Lcom_ralvato_soma_AdListenerInterface_ = JNIEnv.GetMethodID (class_ref, "removeAdListener", "(Lcom/ralvato/soma/AdListenerInterface;)Z");
			bool __ret = JNIEnv.CallBooleanMethod  (((global::Java.Lang.Object) this).Handle, id_removeAdListener_Lcom_ralvato_soma_AdListenerInterface_, new JValue (p0));
			return __ret;
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed getAdSettings callback.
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
			global::Com.Ralvato.Soma.IAdDownloaderInterface __this = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.IAdDownloaderInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle creates a new local reference for the return value, which Java then
			// receives as the method's result.
			return JNIEnv.ToLocalJniHandle (__this.AdSettings);
		}

		static Delegate cb_setAdSettings_Lcom_ralvato_soma_AdSettings_;
				static Delegate GetSetAdSettings_Lcom_ralvato_soma_AdSettings_Handler ()
		{
			if (cb_setAdSettings_Lcom_ralvato_soma_AdSettings_ == null)
				cb_setAdSettings_Lcom_ralvato_soma_AdSettings_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAdSettings_Lcom_ralvato_soma_AdSettings_);
			return cb_setAdSettings_Lcom_ralvato_soma_AdSettings_;
		}

		/// <summary>
		/// Forwards a Java setAdSettings call to the managed AdSettings setter with the argument
		/// wrapped without ownership.
		/// </summary>
		static void n_SetAdSettings_Lcom_ralvato_soma_AdSettings_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Ralvato.Soma.IAdDownloaderInterface __this = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.IAdDownloaderInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Ralvato.Soma.AdSettings p0 = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.AdSettings> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AdSettings = p0;
		}

		/// <summary>
		/// Getter and setter use separate cached method IDs because they map to two distinct Java
		/// methods.
		/// </summary>
		IntPtr id_getAdSettings;
		IntPtr id_setAdSettings_Lcom_ralvato_soma_AdSettings_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralvato.soma']/interface[@name='AdDownloaderInterface']/method[@name='getAdSettings' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralvato.soma']/interface[@name='AdDownloaderInterface']/method[@name='setAdSettings' and count(parameter)=1 and parameter[1][@managedArgType='com.ralvato.soma.AdSettings']]"
		public unsafe global::Com.Ralvato.Soma.AdSettings AdSettings {
			get {
				if (id_getAdSettings == IntPtr.Zero)
					id_getAdSettings = JNIEnv.GetMethodID (class_ref, "getAdSettings", "()Lcom/ralvato/soma/AdSettings;");
				// TransferLocalRef hands the local reference returned by CallObjectMethod over to
				// the resulting wrapper, so it is not deleted here.
				return global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.AdSettings> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_getAdSettings), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (id_setAdSettings_Lcom_ralvato_soma_AdSettings_ == IntPtr.Zero)
					id_setAdSettings_Lcom_ralvato_soma_AdSettings_ = JNIEnv.GetMethodID (class_ref, "setAdSettings", "(Lcom/ralvato/soma/AdSettings;)V");
				// The value's Java handle is passed as the single argument of setAdSettings.
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_setAdSettings_Lcom_ralvato_soma_AdSettings_, new JValue (value));
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed isLocationUpdateEnabled callback.
		/// </summary>
		static Delegate cb_isLocationUpdateEnabled;
				static Delegate GetIsLocationUpdateEnabledHandler ()
		{
			if (cb_isLocationUpdateEnabled == null)
				cb_isLocationUpdateEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsLocationUpdateEnabled);
			return cb_isLocationUpdateEnabled;
		}

		static bool n_IsLocationUpdateEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ralvato.Soma.IAdDownloaderInterface __this = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.IAdDownloaderInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed property value goes back to Java unchanged as a boolean.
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
		/// Java's boolean argument arrives already converted to a managed bool and is assigned
		/// straight to the property.
		/// </summary>
		static void n_SetLocationUpdateEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Ralvato.Soma.IAdDownloaderInterface __this = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.IAdDownloaderInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LocationUpdateEnabled = p0;
		}

		IntPtr id_isLocationUpdateEnabled;
		IntPtr id_setLocationUpdateEnabled_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralvato.soma']/interface[@name='AdDownloaderInterface']/method[@name='isLocationUpdateEnabled' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralvato.soma']/interface[@name='AdDownloaderInterface']/method[@name='setLocationUpdateEnabled' and count(parameter)=1 and parameter[1][@managedArgType='Boolean']]"
		public unsafe bool LocationUpdateEnabled {
			get {
				if (id_isLocationUpdateEnabled == IntPtr.Zero)
					id_isLocationUpdateEnabled = JNIEnv.GetMethodID (class_ref, "isLocationUpdateEnabled", "()Z");
				// CallBooleanMethod returns the Java boolean result directly, so no reference
				// handling is needed.
				return JNIEnv.CallBooleanMethod  (((global::Java.Lang.Object) this).Handle, id_isLocationUpdateEnabled);
			}
			set {
				if (id_setLocationUpdateEnabled_Z == IntPtr.Zero)
					id_setLocationUpdateEnabled_Z = JNIEnv.GetMethodID (class_ref, "setLocationUpdateEnabled", "(Z)V");
				// The bool is wrapped in a JValue to match the "(Z)V" signature looked up above.
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_setLocationUpdateEnabled_Z, new JValue (value));
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed getUserSettings callback.
		/// </summary>
		static Delegate cb_getUserSettings;
				static Delegate GetGetUserSettingsHandler ()
		{
			if (cb_getUserSettings == null)
				cb_getUserSettings = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetUserSettings);
			return cb_getUserSettings;
		}

		static IntPtr n_GetUserSettings (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ralvato.Soma.IAdDownloaderInterface __this = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.IAdDownloaderInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// As with AdSettings, a fresh local reference is created for Java to receive as the
			// return value.
			return JNIEnv.ToLocalJniHandle (__this.UserSettings);
		}

		static Delegate cb_setUserSettings_Lcom_ralvato_soma_internal_requests_settings_UserSettings_;
				static Delegate GetSetUserSettings_Lcom_ralvato_soma_internal_requests_settings_UserSettings_Handler ()
		{
			if (cb_setUserSettings_Lcom_ralvato_soma_internal_requests_settings_UserSettings_ == null)
				cb_setUserSettings_Lcom_ralvato_soma_internal_requests_settings_UserSettings_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetUserSettings_Lcom_ralvato_soma_internal_requests_settings_UserSettings_);
			return cb_setUserSettings_Lcom_ralvato_soma_internal_requests_settings_UserSettings_;
		}

		/// <summary>
		/// Wraps the UserSettings argument without ownership before assigning it to the managed
		/// property.
		/// </summary>
		static void n_SetUserSettings_Lcom_ralvato_soma_internal_requests_settings_UserSettings_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Ralvato.Soma.IAdDownloaderInterface __this = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.IAdDownloaderInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Ralvato.Soma.Internal.Requests.Settings.UserSettings p0 = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.Internal.Requests.Settings.UserSettings> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.UserSettings = p0;
		}

		/// <summary>
		/// Separate cached method IDs for getUserSettings and setUserSettings.
		/// </summary>
		IntPtr id_getUserSettings;
		IntPtr id_setUserSettings_Lcom_ralvato_soma_internal_requests_settings_UserSettings_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralvato.soma']/interface[@name='AdDownloaderInterface']/method[@name='getUserSettings' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralvato.soma']/interface[@name='AdDownloaderInterface']/method[@name='setUserSettings' and count(parameter)=1 and parameter[1][@managedArgType='com.ralvato.soma.internal.requests.settings.UserSettings']]"
		public unsafe global::Com.Ralvato.Soma.Internal.Requests.Settings.UserSettings UserSettings {
			get {
				if (id_getUserSettings == IntPtr.Zero)
					id_getUserSettings = JNIEnv.GetMethodID (class_ref, "getUserSettings", "()Lcom/ralvato/soma/internal/requests/settings/UserSettings;");
				// UserSettings comes from the internal.requests.settings package, not from
				// com.ralvato.soma itself.
				return global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.Internal.Requests.Settings.UserSettings> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_getUserSettings), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (id_setUserSettings_Lcom_ralvato_soma_internal_requests_settings_UserSettings_ == IntPtr.Zero)
					id_setUserSettings_Lcom_ralvato_soma_internal_requests_settings_UserSettings_ = JNIEnv.GetMethodID (class_ref, "setUserSettings", "(Lcom/ralvato/soma/internal/requests/settings/UserSettings;)V");
				// Passes the value's Java handle as the single argument of setUserSettings.
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_setUserSettings_Lcom_ralvato_soma_internal_requests_settings_UserSettings_, new JValue (value));
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed asyncLoadNewBanner callback.
		/// </summary>
		static Delegate cb_asyncLoadNewBanner;
				static Delegate GetAsyncLoadNewBannerHandler ()
		{
			if (cb_asyncLoadNewBanner == null)
				cb_asyncLoadNewBanner = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_AsyncLoadNewBanner);
			return cb_asyncLoadNewBanner;
		}

		static void n_AsyncLoadNewBanner (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ralvato.Soma.IAdDownloaderInterface __this = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.IAdDownloaderInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards straight to the managed implementation; whatever work follows is that
			// implementation's concern.
			__this.AsyncLoadNewBanner ();
		}

		IntPtr id_asyncLoadNewBanner;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralvato.soma']/interface[@name='AdDownloaderInterface']/method[@name='asyncLoadNewBanner' and count(parameter)=0]"
		public unsafe void AsyncLoadNewBanner ()
		{
			// Same lazy, per-instance lookup as the other methods, here with the "()V" no-argument
			// void signature.
			if (id_asyncLoadNewBanner == IntPtr.Zero)
				id_asyncLoadNewBanner = JNIEnv.GetMethodID (class_ref, "asyncLoadNewBanner", "()V");
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_asyncLoadNewBanner);
		}

		/// <summary>
		/// Interface class looked up once when the type is initialized and used only by Validate;
		/// unlike class_ref it is shared by all instances and names the interface, not the concrete
		/// class.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/ralvato/soma/AdDownloaderInterface");
	}
}
