/*
 * Binds the Java class org/onepf/oms/DefaultAppstore to a .NET type so C# code can call its Java
 * methods through JNI and Java can call back into members that C# subclasses override. Calls in
 * the C# to Java direction look up and cache a JNI method ID, then invoke the Java method. Calls
 * in the Java to C# direction arrive at a static n_ method, which the runtime finds through the
 * handler name in each Register attribute. All cached IDs and delegates are static and filled
 * lazily on first use, so every instance and subclass shares them.
 */
using System;
using Java.Interop;
using Android.Runtime;
using Java.Lang;

namespace Org.Onepf.Oms
{
	/// <summary>
	/// DoNotGenerateAcw=true means the Java class is expected to already exist, so no Java wrapper
	/// is produced for this type itself; only managed subclasses get one.
	/// </summary>
	[Register ("org/onepf/oms/DefaultAppstore", DoNotGenerateAcw=true)]
	public abstract class DefaultAppstore : Java.Lang.Object, BaseAppstore
	{
		/// <summary>
		/// Cache for the Java class reference that class_ref fills through JNIEnv.FindClass; it
		/// stays IntPtr.Zero until the first lookup.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Each id_ field caches a JNI method ID on first use; the abstract members have no id_
		/// field because C# never calls their Java side.
		/// </summary>
		private static IntPtr id_ctor;
		/// <summary>
		/// Each cb_ field caches the delegate its Get…Handler method builds, so Java callbacks
		/// reuse one wrapped delegate instead of creating one per call.
		/// </summary>
		private static Delegate cb_getInAppBillingService;
		private static IntPtr id_getInAppBillingService;
		private static Delegate cb_areOutsideLinksAllowed;
		private static IntPtr id_areOutsideLinksAllowed;
		private static Delegate cb_getProductPageIntent_Ljava_lang_String_;
		private static IntPtr id_getProductPageIntent_Ljava_lang_String_;
		private static Delegate cb_getRateItPageIntent_Ljava_lang_String_;
		private static IntPtr id_getRateItPageIntent_Ljava_lang_String_;
		private static Delegate cb_getSameDeveloperPageIntent_Ljava_lang_String_;
		private static IntPtr id_getSameDeveloperPageIntent_Ljava_lang_String_;
		private static Delegate cb_getPackageVersion_Ljava_lang_String_;
		private static Delegate cb_isBillingAvailable_Ljava_lang_String_;
		private static Delegate cb_isPackageInstaller_Ljava_lang_String_;
		private static Delegate cb_getAppstoreName;

		/// <summary>
		/// The abstract members have only a callback path: Java calls arrive through their n_
		/// method and run the C# subclass override.
		/// </summary>
		[Register ("getPackageVersion", "(Ljava/lang/String;)I", "GetGetPackageVersion_Ljava_lang_String_Handler")]
		public abstract int GetPackageVersion (string p0);

		[Register ("isBillingAvailable", "(Ljava/lang/String;)Z", "GetIsBillingAvailable_Ljava_lang_String_Handler")]
		public abstract bool IsBillingAvailable (string p0);

		[Register ("isPackageInstaller", "(Ljava/lang/String;)Z", "GetIsPackageInstaller_Ljava_lang_String_Handler")]
		public abstract bool IsPackageInstaller (string p0);

		public abstract string AppstoreName {
			[Register ("getAppstoreName", "()Ljava/lang/String;", "GetGetAppstoreNameHandler")]
			get;
		}

		/// <summary>
		/// Resolves the Java class on every read, but FindClass takes java_class_handle by ref so
		/// the lookup result is reused once set.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("org/onepf/oms/DefaultAppstore", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType together mark where the bound Java class ends, letting
		/// each wrapper tell an exact DefaultAppstore peer from a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (DefaultAppstore); }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer decides whether this wrapper takes over the
		/// incoming JNI reference.
		/// </summary>
		protected DefaultAppstore (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Creates the Java object behind a new managed instance, unless a handle was already
		/// attached while the base constructor ran.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public DefaultAppstore () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// For a managed subclass the Java instance must be of the subclass's own Java type so
			// its overrides are reachable from Java, hence creation by GetType() instead of by
			// this class's ID.
			if (GetType () != typeof (DefaultAppstore)) {
				SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V", new JValue [0]), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V", new JValue [0]);
				return;
			}

			// The constructor ID is looked up once and cached.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor, new JValue [0]), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor, new JValue [0]);
		}

		static Delegate GetGetInAppBillingServiceHandler ()
		{
			if (cb_getInAppBillingService == null)
				cb_getInAppBillingService = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetInAppBillingService);
			return cb_getInAppBillingService;
		}

		/// <summary>
		/// Runs when Java calls getInAppBillingService on an object whose C# side overrides
		/// InAppBillingService.
		/// </summary>
		static IntPtr n_GetInAppBillingService (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the JNI caller keeps ownership of native__this; the wrapper
			// only borrows it.
			DefaultAppstore __this = Java.Lang.Object.GetObject<DefaultAppstore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives Java a fresh local reference to the returned managed
			// wrapper's Java object.
			return JNIEnv.ToLocalJniHandle (__this.InAppBillingService);
		}

		public virtual IAppstoreInAppBillingService InAppBillingService {
			[Register ("getInAppBillingService", "()Lorg/onepf/oms/AppstoreInAppBillingService;", "GetGetInAppBillingServiceHandler")]
			get {
				if (id_getInAppBillingService == IntPtr.Zero)
					id_getInAppBillingService = JNIEnv.GetMethodID (class_ref, "getInAppBillingService", "()Lorg/onepf/oms/AppstoreInAppBillingService;");

				// On an exact DefaultAppstore a normal virtual call is correct; from a subclass, a
				// virtual call would go to the subclass's Java override, which calls back into the
				// C# override, and a base call there would loop forever. The non-virtual call runs
				// the Java base implementation instead. That branch looks up the method ID on each
				// call and doesn't cache it.
				if (GetType () == ThresholdType)
					return Java.Lang.Object.GetObject<IAppstoreInAppBillingService> (JNIEnv.CallObjectMethod (Handle, id_getInAppBillingService), JniHandleOwnership.TransferLocalRef);
				else
					return Java.Lang.Object.GetObject<IAppstoreInAppBillingService> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getInAppBillingService", "()Lorg/onepf/oms/AppstoreInAppBillingService;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetAreOutsideLinksAllowedHandler ()
		{
			if (cb_areOutsideLinksAllowed == null)
				cb_areOutsideLinksAllowed = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_AreOutsideLinksAllowed);
			return cb_areOutsideLinksAllowed;
		}

		/// <summary>
		/// Callback for areOutsideLinksAllowed; the C# bool result goes straight back to Java as
		/// the JNI boolean.
		/// </summary>
		static bool n_AreOutsideLinksAllowed (IntPtr jnienv, IntPtr native__this)
		{
			DefaultAppstore __this = Java.Lang.Object.GetObject<DefaultAppstore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AreOutsideLinksAllowed ();
		}

		[Register ("areOutsideLinksAllowed", "()Z", "GetAreOutsideLinksAllowedHandler")]
		public virtual bool AreOutsideLinksAllowed ()
		{
			if (id_areOutsideLinksAllowed == IntPtr.Zero)
				id_areOutsideLinksAllowed = JNIEnv.GetMethodID (class_ref, "areOutsideLinksAllowed", "()Z");

			// Same split as in InAppBillingService: virtual call for the exact type, non-virtual
			// call into the Java base method for subclasses.
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod (Handle, id_areOutsideLinksAllowed);
			else
				return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "areOutsideLinksAllowed", "()Z"));
		}

		static Delegate GetGetProductPageIntent_Ljava_lang_String_Handler ()
		{
			if (cb_getProductPageIntent_Ljava_lang_String_ == null)
				cb_getProductPageIntent_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetProductPageIntent_Ljava_lang_String_);
			return cb_getProductPageIntent_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the Java string argument to a C# string, calls the managed override, and
		/// returns the Intent as a new local reference.
		/// </summary>
		static IntPtr n_GetProductPageIntent_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			DefaultAppstore __this = Java.Lang.Object.GetObject<DefaultAppstore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java string stays owned by the caller; GetString only copies its characters.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetProductPageIntent (p0));
			return __ret;
		}

		[Register ("getProductPageIntent", "(Ljava/lang/String;)Landroid/content/Intent;", "GetGetProductPageIntent_Ljava_lang_String_Handler")]
		public virtual Android.Content.Intent GetProductPageIntent (string p0)
		{
			if (id_getProductPageIntent_Ljava_lang_String_ == IntPtr.Zero)
				id_getProductPageIntent_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getProductPageIntent", "(Ljava/lang/String;)Landroid/content/Intent;");
			// NewString creates a local reference that must be released after the call, which is
			// done below, after both branches.
			IntPtr native_p0 = JNIEnv.NewString (p0);

			Android.Content.Intent __ret;
			// TransferLocalRef lets the returned Intent wrapper take over the local reference from
			// the call, so it is not released here.
			if (GetType () == ThresholdType)
				__ret = Java.Lang.Object.GetObject<Android.Content.Intent> (JNIEnv.CallObjectMethod (Handle, id_getProductPageIntent_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			else
				__ret = Java.Lang.Object.GetObject<Android.Content.Intent> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getProductPageIntent", "(Ljava/lang/String;)Landroid/content/Intent;"), new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			// Released only after the Java call returns, because the argument must stay valid
			// during the call; skipping this would leak one local reference per call.
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		/// <summary>
		/// Builds or reuses the callback delegate for getRateItPageIntent, following the same
		/// pattern as the product page handler.
		/// </summary>
		static Delegate GetGetRateItPageIntent_Ljava_lang_String_Handler ()
		{
			if (cb_getRateItPageIntent_Ljava_lang_String_ == null)
				cb_getRateItPageIntent_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetRateItPageIntent_Ljava_lang_String_);
			return cb_getRateItPageIntent_Ljava_lang_String_;
		}

		static IntPtr n_GetRateItPageIntent_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			DefaultAppstore __this = Java.Lang.Object.GetObject<DefaultAppstore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetRateItPageIntent (p0));
			return __ret;
		}

		/// <summary>
		/// Same structure as GetProductPageIntent: cache the ID, pass the string as a local
		/// reference, pick virtual or non-virtual dispatch, then free the argument.
		/// </summary>
		[Register ("getRateItPageIntent", "(Ljava/lang/String;)Landroid/content/Intent;", "GetGetRateItPageIntent_Ljava_lang_String_Handler")]
		public virtual Android.Content.Intent GetRateItPageIntent (string p0)
		{
			if (id_getRateItPageIntent_Ljava_lang_String_ == IntPtr.Zero)
				id_getRateItPageIntent_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getRateItPageIntent", "(Ljava/lang/String;)Landroid/content/Intent;");
			IntPtr native_p0 = JNIEnv.NewString (p0);

			Android.Content.Intent __ret;
			if (GetType () == ThresholdType)
				__ret = Java.Lang.Object.GetObject<Android.Content.Intent> (JNIEnv.CallObjectMethod (Handle, id_getRateItPageIntent_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			else
				__ret = Java.Lang.Object.GetObject<Android.Content.Intent> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRateItPageIntent", "(Ljava/lang/String;)Landroid/content/Intent;"), new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		/// <summary>
		/// Callback delegate for getSameDeveloperPageIntent, created once and cached.
		/// </summary>
		static Delegate GetGetSameDeveloperPageIntent_Ljava_lang_String_Handler ()
		{
			if (cb_getSameDeveloperPageIntent_Ljava_lang_String_ == null)
				cb_getSameDeveloperPageIntent_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetSameDeveloperPageIntent_Ljava_lang_String_);
			return cb_getSameDeveloperPageIntent_Ljava_lang_String_;
		}

		static IntPtr n_GetSameDeveloperPageIntent_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			DefaultAppstore __this = Java.Lang.Object.GetObject<DefaultAppstore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetSameDeveloperPageIntent (p0));
			return __ret;
		}

		/// <summary>
		/// Marshals like GetProductPageIntent, but targets the Java getSameDeveloperPageIntent
		/// method.
		/// </summary>
		[Register ("getSameDeveloperPageIntent", "(Ljava/lang/String;)Landroid/content/Intent;", "GetGetSameDeveloperPageIntent_Ljava_lang_String_Handler")]
		public virtual Android.Content.Intent GetSameDeveloperPageIntent (string p0)
		{
			if (id_getSameDeveloperPageIntent_Ljava_lang_String_ == IntPtr.Zero)
				id_getSameDeveloperPageIntent_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getSameDeveloperPageIntent", "(Ljava/lang/String;)Landroid/content/Intent;");
			IntPtr native_p0 = JNIEnv.NewString (p0);

			Android.Content.Intent __ret;
			if (GetType () == ThresholdType)
				__ret = Java.Lang.Object.GetObject<Android.Content.Intent> (JNIEnv.CallObjectMethod (Handle, id_getSameDeveloperPageIntent_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			else
				__ret = Java.Lang.Object.GetObject<Android.Content.Intent> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSameDeveloperPageIntent", "(Ljava/lang/String;)Landroid/content/Intent;"), new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		static Delegate GetGetPackageVersion_Ljava_lang_String_Handler ()
		{
			if (cb_getPackageVersion_Ljava_lang_String_ == null)
				cb_getPackageVersion_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int>) n_GetPackageVersion_Ljava_lang_String_);
			return cb_getPackageVersion_Ljava_lang_String_;
		}

		/// <summary>
		/// Java calls this for getPackageVersion; the int result from the abstract C# override is
		/// returned unchanged.
		/// </summary>
		static int n_GetPackageVersion_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			DefaultAppstore __this = Java.Lang.Object.GetObject<DefaultAppstore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.GetPackageVersion (p0);
			return __ret;
		}

		static Delegate GetIsBillingAvailable_Ljava_lang_String_Handler ()
		{
			if (cb_isBillingAvailable_Ljava_lang_String_ == null)
				cb_isBillingAvailable_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_IsBillingAvailable_Ljava_lang_String_);
			return cb_isBillingAvailable_Ljava_lang_String_;
		}

		/// <summary>
		/// Java calls this for isBillingAvailable; it converts the string argument and forwards it
		/// to the C# override.
		/// </summary>
		static bool n_IsBillingAvailable_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			DefaultAppstore __this = Java.Lang.Object.GetObject<DefaultAppstore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.IsBillingAvailable (p0);
			return __ret;
		}

		static Delegate GetIsPackageInstaller_Ljava_lang_String_Handler ()
		{
			if (cb_isPackageInstaller_Ljava_lang_String_ == null)
				cb_isPackageInstaller_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_IsPackageInstaller_Ljava_lang_String_);
			return cb_isPackageInstaller_Ljava_lang_String_;
		}

		/// <summary>
		/// Java calls this for isPackageInstaller; it converts the argument and returns the
		/// override's bool result.
		/// </summary>
		static bool n_IsPackageInstaller_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			DefaultAppstore __this = Java.Lang.Object.GetObject<DefaultAppstore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.IsPackageInstaller (p0);
			return __ret;
		}

		static Delegate GetGetAppstoreNameHandler ()
		{
			if (cb_getAppstoreName == null)
				cb_getAppstoreName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAppstoreName);
			return cb_getAppstoreName;
		}

		/// <summary>
		/// Returns the override's AppstoreName to Java as a newly created Java string local
		/// reference.
		/// </summary>
		static IntPtr n_GetAppstoreName (IntPtr jnienv, IntPtr native__this)
		{
			DefaultAppstore __this = Java.Lang.Object.GetObject<DefaultAppstore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.AppstoreName);
		}
	}
}
