/*
 * Bridges the Java interface org.onepf.oms.Appstore and C# in both directions. BaseAppstore
 * declares one member per Java method, and each Register attribute gives the Java name, the JNI
 * signature and a connector string naming a static handler on BaseAppstoreInvoker. When C# holds a
 * Java object that implements the interface, BaseAppstoreInvoker wraps its handle and forwards
 * each call through JNI, using method IDs looked up lazily against the object's own class. When
 * Java calls into a C# implementation, the static n_ methods unwrap the arguments, call the
 * managed member and convert the result back to a JNI value. The Get...Handler methods hand those
 * n_ methods out as delegates.
 */
using System;
using Android.Runtime;

namespace Org.Onepf.Oms {
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.onepf.oms']/interface[@name='Appstore']"
	[Register ("org/onepf/oms/Appstore", "", "Org.Onepf.Oms.BaseAppstoreInvoker")]
	public interface BaseAppstore : IJavaObject {
		string AppstoreName { [Register ("getAppstoreName", "()Ljava/lang/String;", "GetGetAppstoreNameHandler:Org.Onepf.Oms.BaseAppstoreInvoker, OpenIAB.Binding.Android")] get; }

		global::Org.Onepf.Oms.IAppstoreInAppBillingService InAppBillingService { [Register ("getInAppBillingService", "()Lorg/onepf/oms/AppstoreInAppBillingService;", "GetGetInAppBillingServiceHandler:Org.Onepf.Oms.BaseAppstoreInvoker, OpenIAB.Binding.Android")] get; }

		/// <summary>
		/// The third Register argument has the form handler-method:type, assembly, and points
		/// Java-to-C# calls for this member at the matching Get...Handler method on
		/// BaseAppstoreInvoker.
		/// </summary>
		[Register ("areOutsideLinksAllowed", "()Z", "GetAreOutsideLinksAllowedHandler:Org.Onepf.Oms.BaseAppstoreInvoker, OpenIAB.Binding.Android")]
		bool AreOutsideLinksAllowed ();

		[Register ("getPackageVersion", "(Ljava/lang/String;)I", "GetGetPackageVersion_Ljava_lang_String_Handler:Org.Onepf.Oms.BaseAppstoreInvoker, OpenIAB.Binding.Android")]
		int GetPackageVersion (string p0);

		[Register ("getProductPageIntent", "(Ljava/lang/String;)Landroid/content/Intent;", "GetGetProductPageIntent_Ljava_lang_String_Handler:Org.Onepf.Oms.BaseAppstoreInvoker, OpenIAB.Binding.Android")]
		global::Android.Content.Intent GetProductPageIntent (string p0);

		[Register ("getRateItPageIntent", "(Ljava/lang/String;)Landroid/content/Intent;", "GetGetRateItPageIntent_Ljava_lang_String_Handler:Org.Onepf.Oms.BaseAppstoreInvoker, OpenIAB.Binding.Android")]
		global::Android.Content.Intent GetRateItPageIntent (string p0);

		[Register ("getSameDeveloperPageIntent", "(Ljava/lang/String;)Landroid/content/Intent;", "GetGetSameDeveloperPageIntent_Ljava_lang_String_Handler:Org.Onepf.Oms.BaseAppstoreInvoker, OpenIAB.Binding.Android")]
		global::Android.Content.Intent GetSameDeveloperPageIntent (string p0);

		[Register ("isBillingAvailable", "(Ljava/lang/String;)Z", "GetIsBillingAvailable_Ljava_lang_String_Handler:Org.Onepf.Oms.BaseAppstoreInvoker, OpenIAB.Binding.Android")]
		bool IsBillingAvailable (string p0);

		[Register ("isPackageInstaller", "(Ljava/lang/String;)Z", "GetIsPackageInstaller_Ljava_lang_String_Handler:Org.Onepf.Oms.BaseAppstoreInvoker, OpenIAB.Binding.Android")]
		bool IsPackageInstaller (string p0);
	}

	/// <java-name>
	/// org/onepf/oms/Appstore
	/// </java-name>
	[global::Android.Runtime.Register ("org/onepf/oms/Appstore", DoNotGenerateAcw=true)]
	internal class BaseAppstoreInvoker : global::Java.Lang.Object, global::Org.Onepf.Oms.BaseAppstore {
		/// <summary>
		/// Class reference resolved once, when the type is first used, and read only by Validate to
		/// test incoming handles against org.onepf.oms.Appstore.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("org/onepf/oms/Appstore");

		/// <summary>
		/// Global reference to the wrapped object's actual runtime class, created in the
		/// constructor and released in Dispose; every method ID below is resolved against it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the managed wrapper for a raw handle; transfer tells the runtime whether the
		/// caller's reference is taken over or left alone.
		/// </summary>
		public static global::Org.Onepf.Oms.BaseAppstore GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Org.Onepf.Oms.BaseAppstore> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the constructor's base call, so a handle whose object is not an
		/// org.onepf.oms.Appstore throws InvalidCastException before the base Java.Lang.Object
		/// takes it over; returning the handle unchanged lets the check sit inside the base
		/// argument.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "org.onepf.oms.Appstore"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// A global reference is not freed by the JVM on its own, so it is deleted here;
			// zeroing it afterwards makes a second Dispose skip the delete.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public BaseAppstoreInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass yields a local reference that lasts only for the current native
			// frame; it is promoted to a global one so later method lookups can use it, and the
			// local copy is freed at once so local references do not pile up.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Reports class_ref and this invoker type to the Java.Lang.Object base class in place of
		/// its defaults.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (BaseAppstoreInvoker); }
		}


		/// <summary>
		/// Callback delegate for getAppstoreName, built on first request and kept in a static field
		/// so it stays reachable while Java may still call it.
		/// </summary>
		static Delegate cb_getAppstoreName;
		/// <summary>
		/// Java-to-C# path: native__this is borrowed from the Java caller, hence DoNotTransfer, and
		/// the managed string goes back as a new Java string whose local reference is the return
		/// value.
		/// </summary>
		static IntPtr n_GetAppstoreName (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Onepf.Oms.BaseAppstore __this = global::Java.Lang.Object.GetObject<global::Org.Onepf.Oms.BaseAppstore> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.AppstoreName);
		}

#pragma warning disable 0169
		/// <summary>
		/// Reached by the runtime through the connector string in the interface's Register
		/// attribute rather than called from C#; each of the Get...Handler methods below follows
		/// the same create-once pattern.
		/// </summary>
		static Delegate GetGetAppstoreNameHandler ()
		{
			if (cb_getAppstoreName == null)
				cb_getAppstoreName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAppstoreName);
			return cb_getAppstoreName;
		}

		/// <summary>
		/// Method ID for getAppstoreName, zero until first use; it is an instance field because
		/// class_ref can differ between wrapped objects.
		/// </summary>
		IntPtr id_getAppstoreName;
#pragma warning restore 0169

		public unsafe string AppstoreName {
			get {
				// The ID is resolved on the first call and reused on every later one.
				if (id_getAppstoreName == IntPtr.Zero)
					id_getAppstoreName = JNIEnv.GetMethodID (class_ref, "getAppstoreName", "()Ljava/lang/String;");
				// CallObjectMethod returns a local reference; TransferLocalRef lets GetString read
				// it into a managed string and release it.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getAppstoreName), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getInAppBillingService;
		static IntPtr n_GetInAppBillingService (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Onepf.Oms.BaseAppstore __this = global::Java.Lang.Object.GetObject<global::Org.Onepf.Oms.BaseAppstore> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives the Java caller a local reference to the Java peer of the
			// managed service object.
			return JNIEnv.ToLocalJniHandle (__this.InAppBillingService);
		}

#pragma warning disable 0169
		static Delegate GetGetInAppBillingServiceHandler ()
		{
			if (cb_getInAppBillingService == null)
				cb_getInAppBillingService = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetInAppBillingService);
			return cb_getInAppBillingService;
		}

		IntPtr id_getInAppBillingService;
#pragma warning restore 0169

		public unsafe global::Org.Onepf.Oms.IAppstoreInAppBillingService InAppBillingService {
			get {
				if (id_getInAppBillingService == IntPtr.Zero)
					id_getInAppBillingService = JNIEnv.GetMethodID (class_ref, "getInAppBillingService", "()Lorg/onepf/oms/AppstoreInAppBillingService;");
				// The returned local reference is wrapped as IAppstoreInAppBillingService, with
				// ownership of that reference passed to the wrapper.
				return global::Java.Lang.Object.GetObject<global::Org.Onepf.Oms.IAppstoreInAppBillingService> (JNIEnv.CallObjectMethod  (Handle, id_getInAppBillingService), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_areOutsideLinksAllowed;
		/// <summary>
		/// A boolean crosses JNI as a plain value, so nothing here needs creating or releasing
		/// beyond looking up the managed peer.
		/// </summary>
		static bool n_AreOutsideLinksAllowed (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Onepf.Oms.BaseAppstore __this = global::Java.Lang.Object.GetObject<global::Org.Onepf.Oms.BaseAppstore> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.AreOutsideLinksAllowed ();
		}

#pragma warning disable 0169
		static Delegate GetAreOutsideLinksAllowedHandler ()
		{
			if (cb_areOutsideLinksAllowed == null)
				cb_areOutsideLinksAllowed = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_AreOutsideLinksAllowed);
			return cb_areOutsideLinksAllowed;
		}

		IntPtr id_areOutsideLinksAllowed;
#pragma warning restore 0169

		public unsafe bool AreOutsideLinksAllowed ()
		{
			if (id_areOutsideLinksAllowed == IntPtr.Zero)
				id_areOutsideLinksAllowed = JNIEnv.GetMethodID (class_ref, "areOutsideLinksAllowed", "()Z");
			return JNIEnv.CallBooleanMethod (Handle, id_areOutsideLinksAllowed);
		}

		static Delegate cb_getPackageVersion_Ljava_lang_String_;
		/// <summary>
		/// The string argument belongs to the Java caller's frame, so it is read with DoNotTransfer
		/// and not freed here; the int result needs no conversion.
		/// </summary>
		static int n_GetPackageVersion_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Onepf.Oms.BaseAppstore __this = global::Java.Lang.Object.GetObject<global::Org.Onepf.Oms.BaseAppstore> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.GetPackageVersion (p0);
			return __ret;
		}

#pragma warning disable 0169
		static Delegate GetGetPackageVersion_Ljava_lang_String_Handler ()
		{
			if (cb_getPackageVersion_Ljava_lang_String_ == null)
				cb_getPackageVersion_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int>) n_GetPackageVersion_Ljava_lang_String_);
			return cb_getPackageVersion_Ljava_lang_String_;
		}

		IntPtr id_getPackageVersion_Ljava_lang_String_;
#pragma warning restore 0169

		public unsafe int GetPackageVersion (string p0)
		{
			if (id_getPackageVersion_Ljava_lang_String_ == IntPtr.Zero)
				id_getPackageVersion_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getPackageVersion", "(Ljava/lang/String;)I");
			// p0 is copied into a new Java string for the call, and its local reference is deleted
			// only after CallIntMethod returns, since the Java method uses it during the call;
			// without the delete, repeated calls from a long-running managed thread would
			// accumulate local references.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			int __ret = JNIEnv.CallIntMethod (Handle, id_getPackageVersion_Ljava_lang_String_, new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		static Delegate cb_getProductPageIntent_Ljava_lang_String_;
		static IntPtr n_GetProductPageIntent_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Onepf.Oms.BaseAppstore __this = global::Java.Lang.Object.GetObject<global::Org.Onepf.Oms.BaseAppstore> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// The returned Intent's Java peer is passed back as a local reference for the Java
			// caller to own.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetProductPageIntent (p0));
			return __ret;
		}

#pragma warning disable 0169
		static Delegate GetGetProductPageIntent_Ljava_lang_String_Handler ()
		{
			if (cb_getProductPageIntent_Ljava_lang_String_ == null)
				cb_getProductPageIntent_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetProductPageIntent_Ljava_lang_String_);
			return cb_getProductPageIntent_Ljava_lang_String_;
		}

		IntPtr id_getProductPageIntent_Ljava_lang_String_;
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.onepf.oms']/class[@name='Appstore']/method[@name='getProductPageIntent' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		public unsafe global::Android.Content.Intent GetProductPageIntent (string p0)
		{
			if (id_getProductPageIntent_Ljava_lang_String_ == IntPtr.Zero)
				id_getProductPageIntent_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getProductPageIntent", "(Ljava/lang/String;)Landroid/content/Intent;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// TransferLocalRef hands the returned reference to the Intent wrapper, so only the
			// argument string is deleted afterwards.
			global::Android.Content.Intent __ret = global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (JNIEnv.CallObjectMethod  (Handle, id_getProductPageIntent_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		static Delegate cb_getRateItPageIntent_Ljava_lang_String_;
		static IntPtr n_GetRateItPageIntent_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Onepf.Oms.BaseAppstore __this = global::Java.Lang.Object.GetObject<global::Org.Onepf.Oms.BaseAppstore> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetRateItPageIntent (p0));
			return __ret;
		}

#pragma warning disable 0169
		static Delegate GetGetRateItPageIntent_Ljava_lang_String_Handler ()
		{
			if (cb_getRateItPageIntent_Ljava_lang_String_ == null)
				cb_getRateItPageIntent_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetRateItPageIntent_Ljava_lang_String_);
			return cb_getRateItPageIntent_Ljava_lang_String_;
		}

		IntPtr id_getRateItPageIntent_Ljava_lang_String_;
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.onepf.oms']/class[@name='Appstore']/method[@name='getRateItPageIntent' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		public unsafe global::Android.Content.Intent GetRateItPageIntent (string p0)
		{
			if (id_getRateItPageIntent_Ljava_lang_String_ == IntPtr.Zero)
				id_getRateItPageIntent_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getRateItPageIntent", "(Ljava/lang/String;)Landroid/content/Intent;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// Same ownership split as GetProductPageIntent: the wrapper takes the result
			// reference, and the argument string is freed here.
			global::Android.Content.Intent __ret = global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (JNIEnv.CallObjectMethod  (Handle, id_getRateItPageIntent_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		static Delegate cb_getSameDeveloperPageIntent_Ljava_lang_String_;
		static IntPtr n_GetSameDeveloperPageIntent_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Onepf.Oms.BaseAppstore __this = global::Java.Lang.Object.GetObject<global::Org.Onepf.Oms.BaseAppstore> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// The Intent produced by the managed implementation goes back to Java as a fresh local
			// reference.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetSameDeveloperPageIntent (p0));
			return __ret;
		}

#pragma warning disable 0169
		static Delegate GetGetSameDeveloperPageIntent_Ljava_lang_String_Handler ()
		{
			if (cb_getSameDeveloperPageIntent_Ljava_lang_String_ == null)
				cb_getSameDeveloperPageIntent_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetSameDeveloperPageIntent_Ljava_lang_String_);
			return cb_getSameDeveloperPageIntent_Ljava_lang_String_;
		}

		IntPtr id_getSameDeveloperPageIntent_Ljava_lang_String_;
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.onepf.oms']/class[@name='Appstore']/method[@name='getSameDeveloperPageIntent' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		public unsafe global::Android.Content.Intent GetSameDeveloperPageIntent (string p0)
		{
			if (id_getSameDeveloperPageIntent_Ljava_lang_String_ == IntPtr.Zero)
				id_getSameDeveloperPageIntent_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getSameDeveloperPageIntent", "(Ljava/lang/String;)Landroid/content/Intent;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// The result reference is owned by the Intent wrapper; native_p0 is deleted after the
			// call returns.
			global::Android.Content.Intent __ret = global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (JNIEnv.CallObjectMethod  (Handle, id_getSameDeveloperPageIntent_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		static Delegate cb_isBillingAvailable_Ljava_lang_String_;
		static bool n_IsBillingAvailable_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Onepf.Oms.BaseAppstore __this = global::Java.Lang.Object.GetObject<global::Org.Onepf.Oms.BaseAppstore> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// The managed result is returned as is, since a boolean needs no reference handling on
			// the way back to Java.
			bool __ret = __this.IsBillingAvailable (p0);
			return __ret;
		}

#pragma warning disable 0169
		static Delegate GetIsBillingAvailable_Ljava_lang_String_Handler ()
		{
			if (cb_isBillingAvailable_Ljava_lang_String_ == null)
				cb_isBillingAvailable_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_IsBillingAvailable_Ljava_lang_String_);
			return cb_isBillingAvailable_Ljava_lang_String_;
		}

		IntPtr id_isBillingAvailable_Ljava_lang_String_;
#pragma warning restore 0169

		public unsafe bool IsBillingAvailable (string p0)
		{
			if (id_isBillingAvailable_Ljava_lang_String_ == IntPtr.Zero)
				id_isBillingAvailable_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "isBillingAvailable", "(Ljava/lang/String;)Z");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// The temporary Java string must outlive CallBooleanMethod and is deleted right after
			// it returns.
			bool __ret = JNIEnv.CallBooleanMethod (Handle, id_isBillingAvailable_Ljava_lang_String_, new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		static Delegate cb_isPackageInstaller_Ljava_lang_String_;
		static bool n_IsPackageInstaller_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Onepf.Oms.BaseAppstore __this = global::Java.Lang.Object.GetObject<global::Org.Onepf.Oms.BaseAppstore> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.IsPackageInstaller (p0);
			return __ret;
		}

#pragma warning disable 0169
		static Delegate GetIsPackageInstaller_Ljava_lang_String_Handler ()
		{
			if (cb_isPackageInstaller_Ljava_lang_String_ == null)
				cb_isPackageInstaller_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_IsPackageInstaller_Ljava_lang_String_);
			return cb_isPackageInstaller_Ljava_lang_String_;
		}

		IntPtr id_isPackageInstaller_Ljava_lang_String_;
#pragma warning restore 0169

		public unsafe bool IsPackageInstaller (string p0)
		{
			if (id_isPackageInstaller_Ljava_lang_String_ == IntPtr.Zero)
				id_isPackageInstaller_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "isPackageInstaller", "(Ljava/lang/String;)Z");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// As in IsBillingAvailable, the argument string is created for this one call and
			// deleted once the boolean result is in hand.
			bool __ret = JNIEnv.CallBooleanMethod (Handle, id_isPackageInstaller_Ljava_lang_String_, new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}
	}
}
