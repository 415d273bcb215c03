/*
 * Bridges a Java object that implements com/ralvato/soma/StandardPublisherMethods to managed code
 * in both directions. For managed-to-Java calls, IStandardPublisherMethodsInvoker looks up a Java
 * method ID on first use and caches it in a per-instance field. It then calls the method through
 * JNIEnv on Handle, packing arguments into JValue slots and turning object results back into
 * wrappers. For Java-to-managed calls, the static n_ callbacks are the entry points; their
 * delegates are built once by the Get...Handler methods and cached in static fields, and each
 * resolves the managed object behind a raw handle and forwards to it. The constructor must fill
 * class_ref before any method ID lookup, and Dispose releases it.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Com.Ralvato.Soma {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.ralvato.soma']/interface[@name='StandardPublisherMethods']"
	[Register ("com/ralvato/soma/StandardPublisherMethods", DoNotGenerateAcw=true)]
	internal class IStandardPublisherMethodsInvoker : Java.Lang.Object, IStandardPublisherMethods {
		/// <summary>
		/// Global reference to the runtime class of the wrapped object, not of the interface, so
		/// every GetMethodID below resolves against the concrete Java class. It is set in the
		/// constructor and released in Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the managed wrapper for a raw handle, reusing one if the runtime already maps
		/// that handle. The transfer argument says whether the caller's reference is handed over or
		/// stays with the caller.
		/// </summary>
		public static new IStandardPublisherMethods GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<IStandardPublisherMethods> (handle, transfer);
		}

		/// <summary>
		/// Runs as the base constructor argument, so a handle whose object is not an instance of
		/// the interface class throws InvalidCastException before any wrapper state exists. The
		/// message names the object's actual Java class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.", 
						JNIEnv.GetClassNameFromInstance (handle), "com.ralvato.soma.StandardPublisherMethods"));
			return handle;
		}

		/// <summary>
		/// Deletes the global class reference once. Zeroing it afterwards makes a repeated Dispose
		/// skip the delete rather than free the same reference twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// GetObjectClass yields a local reference that is valid only in the current JNI frame. It
		/// is therefore promoted to a global one for class_ref, and the local copy is deleted at
		/// once to free its slot.
		/// </summary>
		public IStandardPublisherMethodsInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr c = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (c);
			JNIEnv.DeleteLocalRef (c);
		}

		/// <summary>
		/// Reports the concrete class held in class_ref as this wrapper's Java class to the
		/// Java.Lang.Object base; ThresholdType pairs with it by naming the invoker type itself.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (IStandardPublisherMethodsInvoker); }
		}

		/// <summary>
		/// The callback delegate is static because it is the same for every instance. The method ID
		/// is per instance, since each instance looks it up against its own class_ref.
		/// </summary>
		static Delegate cb_addAdListener_Lcom_ralvato_soma_AdListenerInterface_;
		IntPtr id_addAdListener_Lcom_ralvato_soma_AdListenerInterface_;
		/// <summary>
		/// Builds the native-callable delegate on the first request and returns the cached one
		/// afterwards; the Register attribute on the interface's AddAdListener names this method as
		/// its connector.
		/// </summary>
		static Delegate GetAddAdListener_Lcom_ralvato_soma_AdListenerInterface_Handler ()
		{
			if (cb_addAdListener_Lcom_ralvato_soma_AdListenerInterface_ == null)
				cb_addAdListener_Lcom_ralvato_soma_AdListenerInterface_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddAdListener_Lcom_ralvato_soma_AdListenerInterface_);
			return cb_addAdListener_Lcom_ralvato_soma_AdListenerInterface_;
		}

		/// <summary>
		/// Entry point for a Java call into a managed implementation. Both handles are borrowed
		/// from the Java caller, hence DoNotTransfer, and the listener handle becomes its managed
		/// wrapper before the call is forwarded.
		/// </summary>
		static void n_AddAdListener_Lcom_ralvato_soma_AdListenerInterface_ (IntPtr jnienv, IntPtr native  , IntPtr native_p0)
		{
			IStandardPublisherMethods __this = Java.Lang.Object.GetObject<IStandardPublisherMethods> (jnienv, native, JniHandleOwnership.DoNotTransfer);
			IAdListenerInterface p0 = Java.Lang.Object.GetObject<IAdListenerInterface> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AddAdListener (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralvato.soma']/interface[@name='StandardPublisherMethods']/method[@name='addAdListener' and count(parameter)=1 and parameter[1][@type='com.ralvato.soma.AdListenerInterface']]"
		public unsafe void AddAdListener (IAdListenerInterface p0)
		{
			// The lookup is deferred to the first call and then stored; IntPtr.Zero means not
			// fetched yet. The descriptor (Lcom/ralvato/soma/AdListenerInterface;)V means one
			// listener argument and no result.
			if (id_addAdListener_Lcom_ralvato_soma_AdListenerInterface_ == IntPtr.Zero)
				id_addAdListener_Lcom_ralvato_soma_AdListenerInterface_ = JNIEnv.GetMethodID (class_ref, "addAdListener", "(Lcom/ralvato/soma/AdListenerInterface;)V");
			// One JValue per Java argument, allocated on the stack, so nothing needs freeing after
			// the call.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_addAdListener_Lcom_ralvato_soma_AdListenerInterface_, __args);
		}

		static Delegate cb_removeAdListener_Lcom_ralvato_soma_AdListenerInterface_;
		IntPtr id_removeAdListener_Lcom_ralvato_soma_AdListenerInterface_;
		static Delegate GetRemoveAdListener_Lcom_ralvato_soma_AdListenerInterface_Handler ()
		{
			if (cb_removeAdListener_Lcom_ralvato_soma_AdListenerInterface_ == null)
				cb_removeAdListener_Lcom_ralvato_soma_AdListenerInterface_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_RemoveAdListener_Lcom_ralvato_soma_AdListenerInterface_);
			return cb_removeAdListener_Lcom_ralvato_soma_AdListenerInterface_;
		}

		/// <summary>
		/// Works like the add callback, but the Java descriptor ends in Z, so the bool from the
		/// managed RemoveAdListener is handed back to the Java caller.
		/// </summary>
		static bool n_RemoveAdListener_Lcom_ralvato_soma_AdListenerInterface_ (IntPtr jnienv, IntPtr native  , IntPtr native_p0)
		{
			IStandardPublisherMethods __this = Java.Lang.Object.GetObject<IStandardPublisherMethods> (jnienv, native, JniHandleOwnership.DoNotTransfer);
			IAdListenerInterface p0 = Java.Lang.Object.GetObject<IAdListenerInterface> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.RemoveAdListener (p0);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralvato.soma']/interface[@name='StandardPublisherMethods']/method[@name='removeAdListener' and count(parameter)=1 and parameter[1][@type='com.ralvato.soma.AdListenerInterface']]"
		public unsafe bool RemoveAdListener (IAdListenerInterface p0)
		{
			if (id_removeAdListener_Lcom_ralvato_soma_AdListenerInterface_ == IntPtr.Zero)
				id_removeAdListener_Lcom_ralvato_soma_AdListenerInterface_ = JNIEnv.GetMethodID (class_ref, "removeAdListener", "(Lcom/ralvato/soma/AdListenerInterface;)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// CallBooleanMethod maps the Java boolean result straight to the bool returned here.
			bool __ret = JNIEnv.CallBooleanMethod  (Handle, id_removeAdListener_Lcom_ralvato_soma_AdListenerInterface_, __args);
			return __ret;
		}

		/// <summary>
		/// Lets Java getAdSettings and setAdSettings calls reach the managed AdSettings property;
		/// the delegates are built lazily, as for the listener methods.
		/// </summary>
		static Delegate cb_getAdSettings;
#pragma warning disable 0169
		static Delegate GetGetAdSettingsHandler ()
		{
			if (cb_getAdSettings == null)
				cb_getAdSettings = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAdSettings);
			return cb_getAdSettings;
		}

		/// <summary>
		/// ToLocalJniHandle gives Java a fresh local reference to the managed value's Java peer,
		/// which the Java caller uses after return.
		/// </summary>
		static IntPtr n_GetAdSettings (IntPtr jnienv, IntPtr native__this)
		{
			IStandardPublisherMethods __this = Java.Lang.Object.GetObject<IStandardPublisherMethods> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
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

		/// <summary>
		/// The incoming AdSettings handle is borrowed, so it is wrapped with DoNotTransfer and then
		/// assigned through the managed setter.
		/// </summary>
		static void n_SetAdSettings_Lcom_ralvato_soma_AdSettings_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IStandardPublisherMethods __this = Java.Lang.Object.GetObject<IStandardPublisherMethods> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Com.Ralvato.Soma.AdSettings p0 = Java.Lang.Object.GetObject<Com.Ralvato.Soma.AdSettings> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AdSettings = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance caches for the getter and setter method IDs; each is filled independently
		/// on the first use of its accessor.
		/// </summary>
		IntPtr id_getAdSettings;
		IntPtr id_setAdSettings_Lcom_ralvato_soma_AdSettings_;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.ralvato.soma']/interface[@name='StandardPublisherMethods']/field[@name='adSettings']"
		public unsafe Com.Ralvato.Soma.AdSettings AdSettings {
			get {
				if (id_getAdSettings == IntPtr.Zero)
					id_getAdSettings = JNIEnv.GetMethodID (class_ref, "getAdSettings", "()Lcom/ralvato/soma/AdSettings;");
				// CallObjectMethod returns a new local reference, and TransferLocalRef lets
				// GetObject take over that reference instead of leaving it to the caller.
				return Java.Lang.Object.GetObject<Com.Ralvato.Soma.AdSettings> (JNIEnv.CallObjectMethod  (Handle, id_getAdSettings), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (id_setAdSettings_Lcom_ralvato_soma_AdSettings_ == IntPtr.Zero)
					id_setAdSettings_Lcom_ralvato_soma_AdSettings_ = JNIEnv.GetMethodID (class_ref, "setAdSettings", "(Lcom/ralvato/soma/AdSettings;)V");
				JValue* __args = stackalloc JValue [1];
				// Packs the new value into a single JValue slot, as the
				// (Lcom/ralvato/soma/AdSettings;)V descriptor expects one object argument.
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod  (Handle, id_setAdSettings_Lcom_ralvato_soma_AdSettings_, __args);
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
		/// Booleans cross JNI as plain values, so the callback returns the managed property
		/// directly with no handle conversion.
		/// </summary>
		static bool n_IsLocationUpdateEnabled (IntPtr jnienv, IntPtr native__this)
		{
			IStandardPublisherMethods __this = Java.Lang.Object.GetObject<IStandardPublisherMethods> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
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
			IStandardPublisherMethods __this = Java.Lang.Object.GetObject<IStandardPublisherMethods> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LocationUpdateEnabled = p0;
		}
#pragma warning restore 0169

		IntPtr id_isLocationUpdateEnabled;
		IntPtr id_setLocationUpdateEnabled_Z;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.ralvato.soma']/interface[@name='StandardPublisherMethods']/field[@name='locationUpdateEnabled']"
		public unsafe bool LocationUpdateEnabled {
			get {
				// The getter and setter use separate descriptors, ()Z and (Z)V, so each fetches
				// and caches its own method ID.
				if (id_isLocationUpdateEnabled == IntPtr.Zero)
					id_isLocationUpdateEnabled = JNIEnv.GetMethodID (class_ref, "isLocationUpdateEnabled", "()Z");
				return JNIEnv.CallBooleanMethod  (Handle, id_isLocationUpdateEnabled);
			}
			set {
				if (id_setLocationUpdateEnabled_Z == IntPtr.Zero)
					id_setLocationUpdateEnabled_Z = JNIEnv.GetMethodID (class_ref, "setLocationUpdateEnabled", "(Z)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod  (Handle, id_setLocationUpdateEnabled_Z, __args);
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

		static IntPtr n_GetUserSettings (IntPtr jnienv, IntPtr native__this)
		{
			IStandardPublisherMethods __this = Java.Lang.Object.GetObject<IStandardPublisherMethods> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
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
			IStandardPublisherMethods __this = Java.Lang.Object.GetObject<IStandardPublisherMethods> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Com.Ralvato.Soma.Internal.Requests.Settings.UserSettings p0 = Java.Lang.Object.GetObject<Com.Ralvato.Soma.Internal.Requests.Settings.UserSettings> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.UserSettings = p0;
		}
#pragma warning restore 0169

		IntPtr id_getUserSettings;
		IntPtr id_setUserSettings_Lcom_ralvato_soma_internal_requests_settings_UserSettings_;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.ralvato.soma']/interface[@name='StandardPublisherMethods']/field[@name='userSettings']"
		public unsafe Com.Ralvato.Soma.Internal.Requests.Settings.UserSettings UserSettings {
			get {
				// UserSettings comes from com/ralvato/soma/internal/requests/settings, so the
				// descriptor must spell that full path for GetMethodID to find the Java method.
				if (id_getUserSettings == IntPtr.Zero)
					id_getUserSettings = JNIEnv.GetMethodID (class_ref, "getUserSettings", "()Lcom/ralvato/soma/internal/requests/settings/UserSettings;");
				return Java.Lang.Object.GetObject<Com.Ralvato.Soma.Internal.Requests.Settings.UserSettings> (JNIEnv.CallObjectMethod  (Handle, id_getUserSettings), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (id_setUserSettings_Lcom_ralvato_soma_internal_requests_settings_UserSettings_ == IntPtr.Zero)
					id_setUserSettings_Lcom_ralvato_soma_internal_requests_settings_UserSettings_ = JNIEnv.GetMethodID (class_ref, "setUserSettings", "(Lcom/ralvato/soma/internal/requests/settings/UserSettings;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod  (Handle, id_setUserSettings_Lcom_ralvato_soma_internal_requests_settings_UserSettings_, __args);
			}
		}

		/// <summary>
		/// asyncLoadNewBanner takes no arguments and returns nothing, so the call needs neither a
		/// JValue array nor a result conversion.
		/// </summary>
		static Delegate cb_asyncLoadNewBanner;
		IntPtr id_asyncLoadNewBanner;
		static Delegate GetAsyncLoadNewBannerHandler ()
		{
			if (cb_asyncLoadNewBanner == null)
				cb_asyncLoadNewBanner = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_AsyncLoadNewBanner);
			return cb_asyncLoadNewBanner;
		}

		static void n_AsyncLoadNewBanner (IntPtr jnienv, IntPtr native__this)
		{
			IStandardPublisherMethods __this = Java.Lang.Object.GetObject<IStandardPublisherMethods> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards to whatever managed implementation stands behind the Java object.
			__this.AsyncLoadNewBanner ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralvato.soma']/interface[@name='StandardPublisherMethods']/method[@name='asyncLoadNewBanner' and count(parameter)=0]"
		public unsafe void AsyncLoadNewBanner ()
		{
			if (id_asyncLoadNewBanner == IntPtr.Zero)
				id_asyncLoadNewBanner = JNIEnv.GetMethodID (class_ref, "asyncLoadNewBanner", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_asyncLoadNewBanner);
		}

		/// <summary>
		/// The interface class itself, looked up once when the type is first used. Validate tests
		/// incoming handles against it, while method IDs use the per-instance class_ref.
		/// </summary>
		static readonly IntPtr java_class_ref = JNIEnv.FindClass ("com/ralvato/soma/StandardPublisherMethods");
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.ralvato.soma']/interface[@name='StandardPublisherMethods']"
	[Register ("com/ralvato/soma/StandardPublisherMethods", "", "Com.Ralvato.Soma.IStandardPublisherMethodsInvoker")]
	public partial interface IStandardPublisherMethods : IBaseInterface {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralvato.soma']/interface[@name='StandardPublisherMethods']/method[@name='addAdListener' and count(parameter)=1 and parameter[1][@type='com.ralvato.soma.AdListenerInterface']]"
		[Register ("addAdListener", "(Lcom/ralvato/soma/AdListenerInterface;)V", "GetAddAdListener_Lcom_ralvato_soma_AdListenerInterface_Handler:Com.Ralvato.Soma.IStandardPublisherMethodsInvoker, Ralvato.Binding.Android")]
		void AddAdListener (Com.Ralvato.Soma.IAdListenerInterface p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralvato.soma']/interface[@name='StandardPublisherMethods']/method[@name='removeAdListener' and count(parameter)=1 and parameter[1][@type='com.ralvato.soma.AdListenerInterface']]"
		[Register ("removeAdListener", "(Lcom/ralvato/soma/AdListenerInterface;)Z", "GetRemoveAdListener_Lcom_ralvato_soma_AdListenerInterface_Handler:Com.Ralvato.Soma.IStandardPublisherMethodsInvoker, Ralvato.Binding.Android")]
		bool RemoveAdListener (Com.Ralvato.Soma.IAdListenerInterface p0);

	}
}
