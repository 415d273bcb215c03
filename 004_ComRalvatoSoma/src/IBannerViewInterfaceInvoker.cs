/*
 * Wraps a Java object that implements a banner-view interface so managed code can call it through
 * JNI, and lets Java call into managed implementations of the same interface. Each public member
 * looks up its Java method ID the first time it is used. The lookup goes through the instance's
 * class reference, and the ID is cached in an instance field before the method is invoked on the
 * wrapped handle. The static n_ methods work in the other direction: they turn the incoming JNI
 * handle back into the managed interface and forward the call to it. The Get...Handler methods
 * build and cache one delegate per such callback. The constructor must finish before any member is
 * used, since it checks the handle and creates the class reference that every lookup depends on
 * and that Dispose releases.
 */
using System;
using Android.Runtime;

namespace Com.Ralvato.Soma {
	/// <summary>
	/// Maps this managed type to the Java interface name given here; DoNotGenerateAcw tells the
	/// build not to generate an Android callable wrapper for it, since it only wraps existing Java
	/// objects.
	/// </summary>
	[global::Android.Runtime.Register ("com/ralvato/soma/BannerViewInterface", DoNotGenerateAcw=true)]
	internal class IBannerViewInterfaceInvoker : Java.Lang.Object, IBannerViewInterface {
		/// <summary>
		/// Global reference to the Java class of the wrapped instance. Every GetMethodID call below
		/// resolves against it, so it must stay valid for as long as any member is called. It is
		/// set in the constructor and reset to zero in Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the managed wrapper for an existing JNI handle. The transfer argument tells the
		/// runtime whether the caller's reference is being handed over or only borrowed.
		/// </summary>
		public static IBannerViewInterface GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<IBannerViewInterface> (handle, transfer);
		}

		/// <summary>
		/// Runs as the base-constructor argument, before any wrapper state exists. A handle whose
		/// Java object does not implement the interface therefore throws InvalidCastException, and
		/// no half-built wrapper is left behind. The message names the object's actual Java class
		/// next to the expected interface.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (String.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
				            JNIEnv.GetClassNameFromInstance (handle), "com.ralvato.soma.BannerViewInterface"));
			return handle;
		}

		/// <summary>
		/// Releases the class reference only while it is non-zero and then zeroes it, so a second
		/// Dispose does not delete the same global reference twice. The base class is disposed
		/// after that.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// By the time this body runs, the base constructor has stored the validated handle, so
		/// Handle can be read here.
		/// </summary>
		public IBannerViewInterfaceInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which is only valid inside the current JNI
			// frame.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			// Promoting it to a global reference lets the class outlive this call, so the lazy
			// method-ID lookups made later in other calls still have a valid class to use.
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			// The local reference is deleted once the global copy exists, so constructing many
			// wrappers does not fill the JNI local reference table.
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Hands the base class the cached class reference; after Dispose this returns zero.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		/// <summary>
		/// Reports this invoker type as the managed type that goes with ThresholdClass.
		/// </summary>
		protected override Type ThresholdType {
			get { return typeof (IBannerViewInterfaceInvoker); }
		}

#pragma warning disable 0169
		/// <summary>
		/// The cb_ fields are static, so one delegate per callback is shared by every instance. The
		/// id_ fields belong to each instance, because they are resolved from that instance's own
		/// class_ref.
		/// </summary>
		static Delegate cb_getAutoReloadFrequency;
		static Delegate cb_setAutoReloadFrequency_I;
		IntPtr id_getAutoReloadFrequency;
		IntPtr id_setAutoReloadFrequency_I;
#pragma warning restore 0169

		/// <summary>
		/// Creates the delegate on the first call only; later calls get back the same cached
		/// object.
		/// </summary>
		static Delegate GetGetAutoReloadFrequencyHandler ()
		{
			if (cb_getAutoReloadFrequency == null)
				cb_getAutoReloadFrequency = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetAutoReloadFrequency);
			return cb_getAutoReloadFrequency;
		}

		/// <summary>
		/// Called from Java with a borrowed handle, so DoNotTransfer leaves ownership with the JNI
		/// caller. The value returned comes from the managed implementation's AutoReloadFrequency.
		/// </summary>
		static int n_GetAutoReloadFrequency (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ralvato.Soma.IBannerViewInterface __this = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.IBannerViewInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AutoReloadFrequency;
		}

		static Delegate GetSetAutoReloadFrequency_IHandler ()
		{
			if (cb_setAutoReloadFrequency_I == null)
				cb_setAutoReloadFrequency_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetAutoReloadFrequency_I);
			return cb_setAutoReloadFrequency_I;
		}

		/// <summary>
		/// Gives the int passed from Java, p0, to the managed implementation's setter.
		/// </summary>
		static void n_SetAutoReloadFrequency_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Ralvato.Soma.IBannerViewInterface __this = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.IBannerViewInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.AutoReloadFrequency = p0;
		}

		public int AutoReloadFrequency {
			get {
				// The signature "()I" means no arguments and an int result. The ID is looked up
				// once per instance and reused on later gets.
				if (id_getAutoReloadFrequency == IntPtr.Zero)
					id_getAutoReloadFrequency = JNIEnv.GetMethodID (class_ref, "getAutoReloadFrequency", "()I");
				return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_getAutoReloadFrequency);
			}
			set {
				if (id_setAutoReloadFrequency_I == IntPtr.Zero)
					id_setAutoReloadFrequency_I = JNIEnv.GetMethodID (class_ref, "setAutoReloadFrequency", "(I)V");
				// The new value is passed as the single int argument inside a JValue, which
				// matches the "(I)V" signature.
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setAutoReloadFrequency_I, new JValue (value));
			}
		}

#pragma warning disable 0169
		static Delegate cb_getBackgroundColor;
		static Delegate cb_setBackgroundColor_I;
		IntPtr id_getBackgroundColor;
		IntPtr id_setBackgroundColor_I;
#pragma warning restore 0169

		static Delegate GetGetBackgroundColorHandler ()
		{
			if (cb_getBackgroundColor == null)
				cb_getBackgroundColor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetBackgroundColor);
			return cb_getBackgroundColor;
		}

		static int n_GetBackgroundColor (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ralvato.Soma.IBannerViewInterface __this = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.IBannerViewInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The cast picks the BackgroundColor declared on IBaseViewInterface, so the call still
			// reaches the member if the implementation declares it explicitly on that interface.
			return ((global::Com.Ralvato.Soma.IBaseViewInterface) __this).BackgroundColor;
		}

		static Delegate GetSetBackgroundColor_IHandler ()
		{
			if (cb_setBackgroundColor_I == null)
				cb_setBackgroundColor_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetBackgroundColor_I);
			return cb_setBackgroundColor_I;
		}

		static void n_SetBackgroundColor_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			// Sets the value through the same IBaseViewInterface cast that the getter uses.
			global::Com.Ralvato.Soma.IBannerViewInterface __this = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.IBannerViewInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			((global::Com.Ralvato.Soma.IBaseViewInterface) __this).BackgroundColor = p0;
		}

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

#pragma warning disable 0169
		static Delegate cb_isScalingEnabled;
		static Delegate cb_setScalingEnabled_Z;
		IntPtr id_isScalingEnabled;
		IntPtr id_setScalingEnabled_Z;
#pragma warning restore 0169

		static Delegate GetIsScalingEnabledHandler ()
		{
			if (cb_isScalingEnabled == null)
				cb_isScalingEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsScalingEnabled);
			return cb_isScalingEnabled;
		}

		/// <summary>
		/// Returns the managed ScalingEnabled value as the Java boolean result.
		/// </summary>
		static bool n_IsScalingEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ralvato.Soma.IBannerViewInterface __this = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.IBannerViewInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return ((global::Com.Ralvato.Soma.IBaseViewInterface) __this).ScalingEnabled;
		}

		static Delegate GetSetScalingEnabled_ZHandler ()
		{
			if (cb_setScalingEnabled_Z == null)
				cb_setScalingEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetScalingEnabled_Z);
			return cb_setScalingEnabled_Z;
		}

		static void n_SetScalingEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Ralvato.Soma.IBannerViewInterface __this = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.IBannerViewInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			((global::Com.Ralvato.Soma.IBaseViewInterface) __this).ScalingEnabled = p0;
		}

		public bool ScalingEnabled {
			get {
				// "()Z" is a method with no arguments that returns a Java boolean, which is why
				// CallBooleanMethod is used.
				if (id_isScalingEnabled == IntPtr.Zero)
					id_isScalingEnabled = JNIEnv.GetMethodID (class_ref, "isScalingEnabled", "()Z");
				return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_isScalingEnabled);
			}
			set {
				if (id_setScalingEnabled_Z == IntPtr.Zero)
					id_setScalingEnabled_Z = JNIEnv.GetMethodID (class_ref, "setScalingEnabled", "(Z)V");
				// The bool is wrapped in a JValue to match the "(Z)V" signature.
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setScalingEnabled_Z, new JValue (value));
			}
		}

#pragma warning disable 0169
		static Delegate cb_setBannerStateListener_Lcom_ralvato_soma_BannerStateListener_;
#pragma warning restore 0169

		static Delegate GetSetBannerStateListener_Lcom_ralvato_soma_BannerStateListener_Handler ()
		{
			if (cb_setBannerStateListener_Lcom_ralvato_soma_BannerStateListener_ == null)
				cb_setBannerStateListener_Lcom_ralvato_soma_BannerStateListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetBannerStateListener_Lcom_ralvato_soma_BannerStateListener_);
			return cb_setBannerStateListener_Lcom_ralvato_soma_BannerStateListener_;
		}

		static void n_SetBannerStateListener_Lcom_ralvato_soma_BannerStateListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Both handles are borrowed from the Java caller, so each is wrapped with
			// DoNotTransfer.
			global::Com.Ralvato.Soma.IBannerViewInterface __this = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.IBannerViewInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java listener handle is turned into its managed IBannerStateListener wrapper
			// before being passed to the implementation.
			global::Com.Ralvato.Soma.IBannerStateListener p0 = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.IBannerStateListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			((global::Com.Ralvato.Soma.IBaseViewInterface) __this).SetBannerStateListener (p0);
		}

		IntPtr id_setBannerStateListener_Lcom_ralvato_soma_BannerStateListener_;

		public void SetBannerStateListener (global::Com.Ralvato.Soma.IBannerStateListener p0)
		{
			if (id_setBannerStateListener_Lcom_ralvato_soma_BannerStateListener_ == IntPtr.Zero)
				id_setBannerStateListener_Lcom_ralvato_soma_BannerStateListener_ = JNIEnv.GetMethodID (class_ref, "setBannerStateListener", "(Lcom/ralvato/soma/BannerStateListener;)V");
			// JValue built from p0 passes the listener's Java handle as the single object
			// argument.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setBannerStateListener_Lcom_ralvato_soma_BannerStateListener_, new JValue (p0));
		}

#pragma warning disable 0169
		static Delegate cb_addAdListener_Lcom_ralvato_soma_AdListenerInterface_;
#pragma warning restore 0169

		static Delegate GetAddAdListener_Lcom_ralvato_soma_AdListenerInterface_Handler ()
		{
			if (cb_addAdListener_Lcom_ralvato_soma_AdListenerInterface_ == null)
				cb_addAdListener_Lcom_ralvato_soma_AdListenerInterface_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddAdListener_Lcom_ralvato_soma_AdListenerInterface_);
			return cb_addAdListener_Lcom_ralvato_soma_AdListenerInterface_;
		}

		/// <summary>
		/// Forwards to AddAdListener through the IStandardPublisherMethods interface, after the
		/// listener handle has been wrapped.
		/// </summary>
		static void n_AddAdListener_Lcom_ralvato_soma_AdListenerInterface_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Ralvato.Soma.IBannerViewInterface __this = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.IBannerViewInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Ralvato.Soma.IAdListenerInterface p0 = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.IAdListenerInterface> (native_p0, JniHandleOwnership.DoNotTransfer);
			((global::Com.Ralvato.Soma.IStandardPublisherMethods) __this).AddAdListener (p0);
		}

		IntPtr id_addAdListener_Lcom_ralvato_soma_AdListenerInterface_;

		public void AddAdListener (global::Com.Ralvato.Soma.IAdListenerInterface p0)
		{
			if (id_addAdListener_Lcom_ralvato_soma_AdListenerInterface_ == IntPtr.Zero)
				id_addAdListener_Lcom_ralvato_soma_AdListenerInterface_ = JNIEnv.GetMethodID (class_ref, "addAdListener", "(Lcom/ralvato/soma/AdListenerInterface;)V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_addAdListener_Lcom_ralvato_soma_AdListenerInterface_, new JValue (p0));
		}

#pragma warning disable 0169
		static Delegate cb_removeAdListener_Lcom_ralvato_soma_AdListenerInterface_;
#pragma warning restore 0169

		static Delegate GetRemoveAdListener_Lcom_ralvato_soma_AdListenerInterface_Handler ()
		{
			if (cb_removeAdListener_Lcom_ralvato_soma_AdListenerInterface_ == null)
				cb_removeAdListener_Lcom_ralvato_soma_AdListenerInterface_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_RemoveAdListener_Lcom_ralvato_soma_AdListenerInterface_);
			return cb_removeAdListener_Lcom_ralvato_soma_AdListenerInterface_;
		}

		static bool n_RemoveAdListener_Lcom_ralvato_soma_AdListenerInterface_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Unlike the other listener callbacks, this one returns a value: the implementation's
			// bool result goes back to Java.
			global::Com.Ralvato.Soma.IBannerViewInterface __this = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.IBannerViewInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Ralvato.Soma.IAdListenerInterface p0 = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.IAdListenerInterface> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = ((global::Com.Ralvato.Soma.IStandardPublisherMethods) __this).RemoveAdListener (p0);
			return __ret;
		}

		IntPtr id_removeAdListener_Lcom_ralvato_soma_AdListenerInterface_;

		/// <summary>
		/// The "(L...;)Z" signature takes the listener object and returns a Java boolean.
		/// </summary>
		public bool RemoveAdListener (global::Com.Ralvato.Soma.IAdListenerInterface p0)
		{
			if (id_removeAdListener_Lcom_ralvato_soma_AdListenerInterface_ == IntPtr.Zero)
				id_removeAdListener_Lcom_ralvato_soma_AdListenerInterface_ = JNIEnv.GetMethodID (class_ref, "removeAdListener", "(Lcom/ralvato/soma/AdListenerInterface;)Z");
			// The Java boolean result is returned to the caller unchanged.
			bool __ret = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_removeAdListener_Lcom_ralvato_soma_AdListenerInterface_, new JValue (p0));
			return __ret;
		}

#pragma warning disable 0169
		static Delegate cb_getAdSettings;
		static Delegate cb_setAdSettings_Lcom_ralvato_soma_AdSettings_;
		IntPtr id_getAdSettings;
		IntPtr id_setAdSettings_Lcom_ralvato_soma_AdSettings_;
#pragma warning restore 0169

		static Delegate GetGetAdSettingsHandler ()
		{
			if (cb_getAdSettings == null)
				cb_getAdSettings = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAdSettings);
			return cb_getAdSettings;
		}

		/// <summary>
		/// The returned IntPtr is the Java reference for the managed AdSettings result.
		/// </summary>
		static IntPtr n_GetAdSettings (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ralvato.Soma.IBannerViewInterface __this = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.IBannerViewInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives Java a new local reference to the object's peer, which is
			// what a JNI method returning an object is expected to hand back.
			return JNIEnv.ToLocalJniHandle (((global::Com.Ralvato.Soma.IBaseInterface) __this).AdSettings);
		}

		static Delegate GetSetAdSettings_Lcom_ralvato_soma_AdSettings_Handler ()
		{
			if (cb_setAdSettings_Lcom_ralvato_soma_AdSettings_ == null)
				cb_setAdSettings_Lcom_ralvato_soma_AdSettings_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAdSettings_Lcom_ralvato_soma_AdSettings_);
			return cb_setAdSettings_Lcom_ralvato_soma_AdSettings_;
		}

		static void n_SetAdSettings_Lcom_ralvato_soma_AdSettings_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Ralvato.Soma.IBannerViewInterface __this = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.IBannerViewInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The incoming AdSettings handle is wrapped as the concrete AdSettings class rather
			// than an interface, matching the property's type.
			global::Com.Ralvato.Soma.AdSettings p0 = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.AdSettings> (native_p0, JniHandleOwnership.DoNotTransfer);
			((global::Com.Ralvato.Soma.IBaseInterface) __this).AdSettings = p0;
		}

		public global::Com.Ralvato.Soma.AdSettings AdSettings {
			get {
				// The signature's return type is the AdSettings Java class, so CallObjectMethod is
				// needed instead of a primitive call.
				if (id_getAdSettings == IntPtr.Zero)
					id_getAdSettings = JNIEnv.GetMethodID (class_ref, "getAdSettings", "()Lcom/ralvato/soma/AdSettings;");
				// CallObjectMethod returns a local reference. TransferLocalRef hands that
				// reference to the resulting wrapper, which takes over its release, so it is not
				// left open in the JNI frame.
				return global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.AdSettings> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getAdSettings), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (id_setAdSettings_Lcom_ralvato_soma_AdSettings_ == IntPtr.Zero)
					id_setAdSettings_Lcom_ralvato_soma_AdSettings_ = JNIEnv.GetMethodID (class_ref, "setAdSettings", "(Lcom/ralvato/soma/AdSettings;)V");
				// The setter passes the AdSettings object's handle as the one argument.
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setAdSettings_Lcom_ralvato_soma_AdSettings_, new JValue (value));
			}
		}

#pragma warning disable 0169
		static Delegate cb_isLocationUpdateEnabled;
		static Delegate cb_setLocationUpdateEnabled_Z;
		IntPtr id_isLocationUpdateEnabled;
		IntPtr id_setLocationUpdateEnabled_Z;
#pragma warning restore 0169

		static Delegate GetIsLocationUpdateEnabledHandler ()
		{
			if (cb_isLocationUpdateEnabled == null)
				cb_isLocationUpdateEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsLocationUpdateEnabled);
			return cb_isLocationUpdateEnabled;
		}

		/// <summary>
		/// Reads LocationUpdateEnabled through the IBaseInterface cast and returns it to Java as a
		/// boolean.
		/// </summary>
		static bool n_IsLocationUpdateEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ralvato.Soma.IBannerViewInterface __this = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.IBannerViewInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return ((global::Com.Ralvato.Soma.IBaseInterface) __this).LocationUpdateEnabled;
		}

		static Delegate GetSetLocationUpdateEnabled_ZHandler ()
		{
			if (cb_setLocationUpdateEnabled_Z == null)
				cb_setLocationUpdateEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetLocationUpdateEnabled_Z);
			return cb_setLocationUpdateEnabled_Z;
		}

		static void n_SetLocationUpdateEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Ralvato.Soma.IBannerViewInterface __this = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.IBannerViewInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			((global::Com.Ralvato.Soma.IBaseInterface) __this).LocationUpdateEnabled = p0;
		}

		public bool LocationUpdateEnabled {
			get {
				// Like the other boolean getters, this one uses an "is" name on the Java side with
				// a "()Z" signature.
				if (id_isLocationUpdateEnabled == IntPtr.Zero)
					id_isLocationUpdateEnabled = JNIEnv.GetMethodID (class_ref, "isLocationUpdateEnabled", "()Z");
				return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_isLocationUpdateEnabled);
			}
			set {
				if (id_setLocationUpdateEnabled_Z == IntPtr.Zero)
					id_setLocationUpdateEnabled_Z = JNIEnv.GetMethodID (class_ref, "setLocationUpdateEnabled", "(Z)V");
				// Passes the bool in a JValue to the "(Z)V" setter.
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setLocationUpdateEnabled_Z, new JValue (value));
			}
		}

#pragma warning disable 0169
		static Delegate cb_getUserSettings;
		static Delegate cb_setUserSettings_Lcom_ralvato_soma_internal_requests_settings_UserSettings_;
		IntPtr id_getUserSettings;
		IntPtr id_setUserSettings_Lcom_ralvato_soma_internal_requests_settings_UserSettings_;
#pragma warning restore 0169

		static Delegate GetGetUserSettingsHandler ()
		{
			if (cb_getUserSettings == null)
				cb_getUserSettings = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetUserSettings);
			return cb_getUserSettings;
		}

		/// <summary>
		/// Returns a new local reference to the managed UserSettings peer, made the same way as for
		/// AdSettings.
		/// </summary>
		static IntPtr n_GetUserSettings (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ralvato.Soma.IBannerViewInterface __this = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.IBannerViewInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (((global::Com.Ralvato.Soma.IBaseInterface) __this).UserSettings);
		}

		static Delegate GetSetUserSettings_Lcom_ralvato_soma_internal_requests_settings_UserSettings_Handler ()
		{
			if (cb_setUserSettings_Lcom_ralvato_soma_internal_requests_settings_UserSettings_ == null)
				cb_setUserSettings_Lcom_ralvato_soma_internal_requests_settings_UserSettings_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetUserSettings_Lcom_ralvato_soma_internal_requests_settings_UserSettings_);
			return cb_setUserSettings_Lcom_ralvato_soma_internal_requests_settings_UserSettings_;
		}

		static void n_SetUserSettings_Lcom_ralvato_soma_internal_requests_settings_UserSettings_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Ralvato.Soma.IBannerViewInterface __this = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.IBannerViewInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The handle is wrapped as the UserSettings class from the nested settings namespace
			// that the JNI signature names.
			global::Com.Ralvato.Soma.Internal.Requests.Settings.UserSettings p0 = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.Internal.Requests.Settings.UserSettings> (native_p0, JniHandleOwnership.DoNotTransfer);
			((global::Com.Ralvato.Soma.IBaseInterface) __this).UserSettings = p0;
		}

		public global::Com.Ralvato.Soma.Internal.Requests.Settings.UserSettings UserSettings {
			get {
				if (id_getUserSettings == IntPtr.Zero)
					id_getUserSettings = JNIEnv.GetMethodID (class_ref, "getUserSettings", "()Lcom/ralvato/soma/internal/requests/settings/UserSettings;");
				// Ownership of the returned local reference moves to the wrapper through
				// TransferLocalRef, just as in the AdSettings getter.
				return global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.Internal.Requests.Settings.UserSettings> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getUserSettings), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (id_setUserSettings_Lcom_ralvato_soma_internal_requests_settings_UserSettings_ == IntPtr.Zero)
					id_setUserSettings_Lcom_ralvato_soma_internal_requests_settings_UserSettings_ = JNIEnv.GetMethodID (class_ref, "setUserSettings", "(Lcom/ralvato/soma/internal/requests/settings/UserSettings;)V");
				// Passes the UserSettings handle as the single object argument.
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setUserSettings_Lcom_ralvato_soma_internal_requests_settings_UserSettings_, new JValue (value));
			}
		}

#pragma warning disable 0169
		static Delegate cb_asyncLoadNewBanner;
#pragma warning restore 0169

		static Delegate GetAsyncLoadNewBannerHandler ()
		{
			if (cb_asyncLoadNewBanner == null)
				cb_asyncLoadNewBanner = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_AsyncLoadNewBanner);
			return cb_asyncLoadNewBanner;
		}

		/// <summary>
		/// Takes no arguments and returns nothing; it only forwards the call to the managed
		/// implementation through IBaseInterface.
		/// </summary>
		static void n_AsyncLoadNewBanner (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ralvato.Soma.IBannerViewInterface __this = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.IBannerViewInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			((global::Com.Ralvato.Soma.IBaseInterface) __this).AsyncLoadNewBanner ();
		}

		IntPtr id_asyncLoadNewBanner;

		/// <summary>
		/// "()V" means no arguments and no result, so the caller gets nothing back from the Java
		/// method.
		/// </summary>
		public void AsyncLoadNewBanner ()
		{
			if (id_asyncLoadNewBanner == IntPtr.Zero)
				id_asyncLoadNewBanner = JNIEnv.GetMethodID (class_ref, "asyncLoadNewBanner", "()V");
			// The call goes to the wrapped handle using the method ID cached on this instance.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_asyncLoadNewBanner);
		}

		/// <summary>
		/// Resolved once, when this class's static fields are initialized. Validate uses it to test
		/// every incoming handle before a wrapper is built.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/ralvato/soma/BannerViewInterface");
	}
}
