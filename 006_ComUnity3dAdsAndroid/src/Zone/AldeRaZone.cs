/*
 * Exposes a Java class from the com.unity3d.ads.android.zone package to managed code as
 * AldeRaZone, with one wrapper per Java getter or method, and lets managed subclasses override
 * those members. Each managed call looks up its JNI method ID once against class_ref, then calls
 * the Java method virtually, or non-virtually through ThresholdClass when the instance is a
 * managed subclass. Calls from Java into overrides take the reverse path: the handler named in
 * each Register attribute builds a static delegate on first request, and the matching n_ method
 * turns raw JNI pointers back into the managed peer and arguments before calling the virtual
 * member. The shared state is the static class handle, method IDs and delegates, each filled
 * lazily on first use.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Unity3d.Ads.Android.Zone
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.unity3d.ads.android.zone']/class[@name='AldeRaZone']"
	[global::Android.Runtime.Register ("com/unity3d/ads/android/zone/AldeRaZone", DoNotGenerateAcw=true)]
	public class AldeRaZone : global::Java.Lang.Object {
		/// <summary>
		/// Holds the global class reference that JNIEnv.FindClass stores through the ref argument;
		/// it stays IntPtr.Zero until class_ref is first read.
		/// </summary>
		internal new static IntPtr java_class_handle;
		/// <summary>
		/// The first read resolves the Java class and caches it in java_class_handle; later reads
		/// return the cached handle, so every method-ID lookup below uses the same class reference.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/unity3d/ads/android/zone/AldeRaZone", ref java_class_handle);
			}
		}
		
		/// <summary>
		/// Names the Java class whose own implementation the non-virtual branches call when the
		/// instance is a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return AldeRaZone.class_ref; }
		}
		
		/// <summary>
		/// Each wrapper compares GetType() with this value to choose between a virtual and a
		/// non-virtual Java call.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (AldeRaZone); }
		}
		
		/// <summary>
		/// Wraps a Java object that already exists; transfer says whether this wrapper takes over
		/// the JNI reference it is given, and no new Java object is created.
		/// </summary>
		protected AldeRaZone (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		
		// This is the unmanaged constructor for: /api/package[@name='com.unity3d.ads.android.zone']/class[@name='AldeRaZone']/constructor[@name='AldeRaZone' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]
		static IntPtr id_ctor_Lorg_json_JSONObject_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.unity3d.ads.android.zone']/class[@name='AldeRaZone']/constructor[@name='AldeRaZone' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
		[global::Android.Runtime.Register (".ctor", "(Lorg/json/JSONObject;)V", "")]
		public unsafe AldeRaZone (global::Org.Json.JSONObject p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java object is already attached to this instance, and
			// creating another would leave the instance with two Java objects.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass needs a Java peer of its own type, not a plain AldeRaZone.
				// Only that peer type routes overridden methods back to managed code, so the
				// instance is created from GetType() rather than from the cached class_ref and
				// constructor ID.
				if (GetType () != typeof (AldeRaZone)) {
					// Creation is split in two: StartCreateInstance allocates the Java object
					// without running its constructor, SetHandle attaches it to this instance and
					// takes over the local reference, and only then does the constructor run.
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Lorg/json/JSONObject;)V", new JValue (p0)),
							JniHandleOwnership.TransferLocalRef);
					// Runs the Java constructor after Handle is set, so any call the constructor
					// makes back into an override can already find this managed instance.
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Lorg/json/JSONObject;)V", new JValue (p0));
					// Returning here keeps the base-class path below from creating a second
					// object.
					return;
				}

				// The constructor ID is looked up once and reused by every later construction of
				// the exact AldeRaZone type.
				if (id_ctor_Lorg_json_JSONObject_ == IntPtr.Zero)
					id_ctor_Lorg_json_JSONObject_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lorg/json/JSONObject;)V");
				// Same two-step creation as the subclass branch, but through the cached class and
				// constructor ID, since the Java type is known to be AldeRaZone.
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Lorg_json_JSONObject_, new JValue (p0)),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lorg_json_JSONObject_, new JValue (p0));
			} finally {
			}
		}

		/// <summary>
		/// Built once and reused; the runtime gets it through GetGetGamerSidHandler, the name given
		/// in the getter's Register attribute.
		/// </summary>
		static Delegate cb_getGamerSid;
#pragma warning disable 0169
		/// <summary>
		/// Wraps n_GetGamerSid with JNINativeWrapper.CreateDelegate on first call and returns the
		/// same delegate from then on.
		/// </summary>
		static Delegate GetGetGamerSidHandler ()
		{
			if (cb_getGamerSid == null)
				cb_getGamerSid = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetGamerSid);
			return cb_getGamerSid;
		}

		/// <summary>
		/// Entry point when Java calls getGamerSid on an instance whose class is a managed
		/// subclass. DoNotTransfer is used because the this reference belongs to the Java caller.
		/// </summary>
		static IntPtr n_GetGamerSid (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Unity3d.Ads.Android.Zone.AldeRaZone __this = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.Zone.AldeRaZone> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the managed GamerSid, which may be an override, and returns it to Java as a
			// new Java string reference.
			return JNIEnv.NewString (__this.GamerSid);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the setter direction, built by
		/// GetSetGamerSid_Ljava_lang_String_Handler.
		/// </summary>
		static Delegate	cb_setGamerSid_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetGamerSid_Ljava_lang_String_Handler ()
		{
			if (cb_setGamerSid_Ljava_lang_String_ == null)
				cb_setGamerSid_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetGamerSid_Ljava_lang_String_);
			return cb_setGamerSid_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed entry for setGamerSid: both the receiver and the string argument are
		/// borrowed from the caller, so neither reference is released here.
		/// </summary>
		static void n_SetGamerSid_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Unity3d.Ads.Android.Zone.AldeRaZone __this = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.Zone.AldeRaZone> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java string into a managed string before the managed setter runs.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.GamerSid = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method IDs for the getter and the setter, each looked up the first time that accessor
		/// runs.
		/// </summary>
		static IntPtr id_getGamerSid;
		static IntPtr id_setGamerSid_Ljava_lang_String_;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.unity3d.ads.android.zone']/class[@name='AldeRaZone']/method[@name='getGamerSid' and count(parameter)=0]"
		public virtual string GamerSid {
			[global::Android.Runtime.Register ("getGamerSid", "()Ljava/lang/String;", "GetGetGamerSidHandler")]
			get {
				// The lookup uses class_ref, so the ID always names AldeRaZone's declaration of
				// getGamerSid.
				if (id_getGamerSid == IntPtr.Zero)
					id_getGamerSid = JNIEnv.GetMethodID (class_ref, "getGamerSid", "()Ljava/lang/String;");
				try {
					// For a managed subclass such as MyZone, GetType() is MyZone while
					// ThresholdType is AldeRaZone, so the second branch runs. That branch calls
					// AldeRaZone's Java implementation directly; a virtual call would reach the
					// override instead and could loop back into this getter. Its method ID is
					// looked up on every call rather than cached.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getGamerSid), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getGamerSid", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setGamerSid", "(Ljava/lang/String;)V", "GetSetGamerSid_Ljava_lang_String_Handler")]
			set {
				if (id_setGamerSid_Ljava_lang_String_ == IntPtr.Zero)
					id_setGamerSid_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setGamerSid", "(Ljava/lang/String;)V");
				// The managed value is turned into a Java string reference before the call, and
				// the finally block releases it.
				IntPtr native_p0 = JNIEnv.NewString (value);
				try {
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setGamerSid_Ljava_lang_String_, new JValue (native_p0));
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setGamerSid", "(Ljava/lang/String;)V"), new JValue (native_p0));
				} finally {
					// Runs whether or not the Java call throws, so the string's local reference is
					// released on every path.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		/// <summary>
		/// Cached delegate through which Java reaches a managed override of IsDefault.
		/// </summary>
		static Delegate cb_isDefault;
#pragma warning disable 0169
		static Delegate GetIsDefaultHandler ()
		{
			if (cb_isDefault == null)
				cb_isDefault = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsDefault);
			return cb_isDefault;
		}

		/// <summary>
		/// The JNI signature ()Z means no arguments and a boolean result, so the managed bool is
		/// returned as it is.
		/// </summary>
		static bool n_IsDefault (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Unity3d.Ads.Android.Zone.AldeRaZone __this = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.Zone.AldeRaZone> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsDefault;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for isDefault, resolved against class_ref on first use.
		/// </summary>
		static IntPtr id_isDefault;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.unity3d.ads.android.zone']/class[@name='AldeRaZone']/method[@name='isDefault' and count(parameter)=0]"
		public virtual bool IsDefault {
			[global::Android.Runtime.Register ("isDefault", "()Z", "GetIsDefaultHandler")]
			get {
				// Same dispatch pattern as GamerSid: cached ID for the exact type, a fresh
				// non-virtual lookup for subclasses.
				if (id_isDefault == IntPtr.Zero)
					id_isDefault = JNIEnv.GetMethodID (class_ref, "isDefault", "()Z");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod (Handle, id_isDefault);
					else
						return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isDefault", "()Z"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for the isIncentivized callback, built by GetIsIncentivizedHandler.
		/// </summary>
		static Delegate cb_isIncentivized;
#pragma warning disable 0169
		static Delegate GetIsIncentivizedHandler ()
		{
			if (cb_isIncentivized == null)
				cb_isIncentivized = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsIncentivized);
			return cb_isIncentivized;
		}

		/// <summary>
		/// Resolves the managed peer from the borrowed this reference and returns its
		/// IsIncentivized value to Java.
		/// </summary>
		static bool n_IsIncentivized (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Unity3d.Ads.Android.Zone.AldeRaZone __this = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.Zone.AldeRaZone> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsIncentivized;
		}
#pragma warning restore 0169

		static IntPtr id_isIncentivized;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.unity3d.ads.android.zone']/class[@name='AldeRaZone']/method[@name='isIncentivized' and count(parameter)=0]"
		public virtual bool IsIncentivized {
			[global::Android.Runtime.Register ("isIncentivized", "()Z", "GetIsIncentivizedHandler")]
			get {
				// The ID is looked up once and shared by every AldeRaZone instance, because method
				// IDs belong to the class, not to an object.
				if (id_isIncentivized == IntPtr.Zero)
					id_isIncentivized = JNIEnv.GetMethodID (class_ref, "isIncentivized", "()Z");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod (Handle, id_isIncentivized);
					else
						return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isIncentivized", "()Z"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for getZoneId callbacks from Java into managed overrides.
		/// </summary>
		static Delegate cb_getZoneId;
#pragma warning disable 0169
		static Delegate GetGetZoneIdHandler ()
		{
			if (cb_getZoneId == null)
				cb_getZoneId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetZoneId);
			return cb_getZoneId;
		}

		/// <summary>
		/// Returns the managed ZoneId to Java as a newly created Java string reference.
		/// </summary>
		static IntPtr n_GetZoneId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Unity3d.Ads.Android.Zone.AldeRaZone __this = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.Zone.AldeRaZone> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.ZoneId);
		}
#pragma warning restore 0169

		static IntPtr id_getZoneId;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.unity3d.ads.android.zone']/class[@name='AldeRaZone']/method[@name='getZoneId' and count(parameter)=0]"
		public virtual string ZoneId {
			[global::Android.Runtime.Register ("getZoneId", "()Ljava/lang/String;", "GetGetZoneIdHandler")]
			get {
				// The string returned by Java is copied into a managed string and its local
				// reference released by GetString.
				if (id_getZoneId == IntPtr.Zero)
					id_getZoneId = JNIEnv.GetMethodID (class_ref, "getZoneId", "()Ljava/lang/String;");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getZoneId), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getZoneId", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for getZoneName callbacks, created on the first request from the
		/// runtime.
		/// </summary>
		static Delegate cb_getZoneName;
#pragma warning disable 0169
		static Delegate GetGetZoneNameHandler ()
		{
			if (cb_getZoneName == null)
				cb_getZoneName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetZoneName);
			return cb_getZoneName;
		}

		/// <summary>
		/// Same shape as n_GetZoneId, reading ZoneName from the managed peer.
		/// </summary>
		static IntPtr n_GetZoneName (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Unity3d.Ads.Android.Zone.AldeRaZone __this = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.Zone.AldeRaZone> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.ZoneName);
		}
#pragma warning restore 0169

		static IntPtr id_getZoneName;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.unity3d.ads.android.zone']/class[@name='AldeRaZone']/method[@name='getZoneName' and count(parameter)=0]"
		public virtual string ZoneName {
			[global::Android.Runtime.Register ("getZoneName", "()Ljava/lang/String;", "GetGetZoneNameHandler")]
			get {
				// Looks up getZoneName with signature ()Ljava/lang/String;, meaning no arguments
				// and a String result.
				if (id_getZoneName == IntPtr.Zero)
					id_getZoneName = JNIEnv.GetMethodID (class_ref, "getZoneName", "()Ljava/lang/String;");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getZoneName), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getZoneName", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for getZoneOptions, whose result is a Java object rather than a string
		/// or primitive.
		/// </summary>
		static Delegate cb_getZoneOptions;
#pragma warning disable 0169
		static Delegate GetGetZoneOptionsHandler ()
		{
			if (cb_getZoneOptions == null)
				cb_getZoneOptions = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetZoneOptions);
			return cb_getZoneOptions;
		}

		/// <summary>
		/// Java expects an object reference, so the managed JSONObject is handed back through a
		/// local JNI handle.
		/// </summary>
		static IntPtr n_GetZoneOptions (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Unity3d.Ads.Android.Zone.AldeRaZone __this = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.Zone.AldeRaZone> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle yields a local reference to the Java object behind the managed
			// JSONObject.
			return JNIEnv.ToLocalJniHandle (__this.ZoneOptions);
		}
#pragma warning restore 0169

		static IntPtr id_getZoneOptions;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.unity3d.ads.android.zone']/class[@name='AldeRaZone']/method[@name='getZoneOptions' and count(parameter)=0]"
		public virtual global::Org.Json.JSONObject ZoneOptions {
			[global::Android.Runtime.Register ("getZoneOptions", "()Lorg/json/JSONObject;", "GetGetZoneOptionsHandler")]
			get {
				// Signature ()Lorg/json/JSONObject; returns an object, so the result goes through
				// CallObjectMethod and is then wrapped.
				if (id_getZoneOptions == IntPtr.Zero)
					id_getZoneOptions = JNIEnv.GetMethodID (class_ref, "getZoneOptions", "()Lorg/json/JSONObject;");
				try {
					// GetObject wraps the returned reference as a managed JSONObject;
					// TransferLocalRef lets the wrapper take over the local reference.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (JNIEnv.CallObjectMethod  (Handle, id_getZoneOptions), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getZoneOptions", "()Lorg/json/JSONObject;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for allowVideoSkipInSeconds, whose ()J signature returns a Java long.
		/// </summary>
		static Delegate cb_allowVideoSkipInSeconds;
#pragma warning disable 0169
		static Delegate GetAllowVideoSkipInSecondsHandler ()
		{
			if (cb_allowVideoSkipInSeconds == null)
				cb_allowVideoSkipInSeconds = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_AllowVideoSkipInSeconds);
			return cb_allowVideoSkipInSeconds;
		}

		/// <summary>
		/// A Java long maps to a C# long of the same 64-bit width, so the value passes back
		/// unchanged.
		/// </summary>
		static long n_AllowVideoSkipInSeconds (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Unity3d.Ads.Android.Zone.AldeRaZone __this = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.Zone.AldeRaZone> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AllowVideoSkipInSeconds ();
		}
#pragma warning restore 0169

		static IntPtr id_allowVideoSkipInSeconds;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.zone']/class[@name='AldeRaZone']/method[@name='allowVideoSkipInSeconds' and count(parameter)=0]"
		[global::Android.Runtime.Register ("allowVideoSkipInSeconds", "()J", "GetAllowVideoSkipInSecondsHandler")]
		public virtual unsafe long AllowVideoSkipInSeconds ()
		{
			// Resolves the ID with signature ()J the first time AllowVideoSkipInSeconds runs.
			if (id_allowVideoSkipInSeconds == IntPtr.Zero)
				id_allowVideoSkipInSeconds = JNIEnv.GetMethodID (class_ref, "allowVideoSkipInSeconds", "()J");
			try {
				// CallLongMethod returns the Java long directly; no reference has to be released
				// on either branch.
				if (GetType () == ThresholdType)
					return JNIEnv.CallLongMethod (Handle, id_allowVideoSkipInSeconds);
				else
					return JNIEnv.CallNonvirtualLongMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "allowVideoSkipInSeconds", "()J"));
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the one-argument allowsOverride callback.
		/// </summary>
		static Delegate cb_allowsOverride_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetAllowsOverride_Ljava_lang_String_Handler ()
		{
			if (cb_allowsOverride_Ljava_lang_String_ == null)
				cb_allowsOverride_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_AllowsOverride_Ljava_lang_String_);
			return cb_allowsOverride_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the borrowed Java string argument to managed text and returns the managed
		/// method's boolean result to Java.
		/// </summary>
		static bool n_AllowsOverride_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Unity3d.Ads.Android.Zone.AldeRaZone __this = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.Zone.AldeRaZone> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.AllowsOverride (p0);
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_allowsOverride_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.zone']/class[@name='AldeRaZone']/method[@name='allowsOverride' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("allowsOverride", "(Ljava/lang/String;)Z", "GetAllowsOverride_Ljava_lang_String_Handler")]
		public virtual unsafe bool AllowsOverride (string p0)
		{
			// Signature (Ljava/lang/String;)Z means one String argument and a boolean result.
			if (id_allowsOverride_Ljava_lang_String_ == IntPtr.Zero)
				id_allowsOverride_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "allowsOverride", "(Ljava/lang/String;)Z");
			// The managed argument becomes a Java string that must stay alive through the call and
			// is released in the finally block.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				bool __ret;
				// The result is stored in __ret so that the finally block can release the argument
				// before the method returns.
				if (GetType () == ThresholdType)
					__ret = JNIEnv.CallBooleanMethod (Handle, id_allowsOverride_Ljava_lang_String_, new JValue (native_p0));
				else
					__ret = JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "allowsOverride", "(Ljava/lang/String;)Z"), new JValue (native_p0));
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Cached delegate for disableBackButtonForSeconds callbacks from Java.
		/// </summary>
		static Delegate cb_disableBackButtonForSeconds;
#pragma warning disable 0169
		static Delegate GetDisableBackButtonForSecondsHandler ()
		{
			if (cb_disableBackButtonForSeconds == null)
				cb_disableBackButtonForSeconds = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_DisableBackButtonForSeconds);
			return cb_disableBackButtonForSeconds;
		}

		/// <summary>
		/// Returns the managed override's long result to the Java caller.
		/// </summary>
		static long n_DisableBackButtonForSeconds (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Unity3d.Ads.Android.Zone.AldeRaZone __this = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.Zone.AldeRaZone> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DisableBackButtonForSeconds ();
		}
#pragma warning restore 0169

		static IntPtr id_disableBackButtonForSeconds;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.zone']/class[@name='AldeRaZone']/method[@name='disableBackButtonForSeconds' and count(parameter)=0]"
		[global::Android.Runtime.Register ("disableBackButtonForSeconds", "()J", "GetDisableBackButtonForSecondsHandler")]
		public virtual unsafe long DisableBackButtonForSeconds ()
		{
			// ID resolved once from class_ref with signature ()J, a no-argument method returning
			// long.
			if (id_disableBackButtonForSeconds == IntPtr.Zero)
				id_disableBackButtonForSeconds = JNIEnv.GetMethodID (class_ref, "disableBackButtonForSeconds", "()J");
			try {
				if (GetType () == ThresholdType)
					return JNIEnv.CallLongMethod (Handle, id_disableBackButtonForSeconds);
				else
					return JNIEnv.CallNonvirtualLongMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "disableBackButtonForSeconds", "()J"));
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for mergeOptions, whose argument arrives as a java.util.Map.
		/// </summary>
		static Delegate cb_mergeOptions_Ljava_util_Map_;
#pragma warning disable 0169
		static Delegate GetMergeOptions_Ljava_util_Map_Handler ()
		{
			if (cb_mergeOptions_Ljava_util_Map_ == null)
				cb_mergeOptions_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_MergeOptions_Ljava_util_Map_);
			return cb_mergeOptions_Ljava_util_Map_;
		}

		/// <summary>
		/// Java-to-managed entry for mergeOptions, taking a borrowed Map reference as its argument.
		/// </summary>
		static void n_MergeOptions_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Unity3d.Ads.Android.Zone.AldeRaZone __this = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.Zone.AldeRaZone> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// FromJniHandle presents the Java Map as a managed IDictionary; DoNotTransfer leaves
			// the reference owned by the Java caller.
			global::System.Collections.IDictionary p0 = global::Android.Runtime.JavaDictionary.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.MergeOptions (p0);
		}
#pragma warning restore 0169

		static IntPtr id_mergeOptions_Ljava_util_Map_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.zone']/class[@name='AldeRaZone']/method[@name='mergeOptions' and count(parameter)=1 and parameter[1][@type='java.util.Map']]"
		[global::Android.Runtime.Register ("mergeOptions", "(Ljava/util/Map;)V", "GetMergeOptions_Ljava_util_Map_Handler")]
		public virtual unsafe void MergeOptions (global::System.Collections.IDictionary p0)
		{
			// Signature (Ljava/util/Map;)V takes one Map and returns nothing.
			if (id_mergeOptions_Ljava_util_Map_ == IntPtr.Zero)
				id_mergeOptions_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "mergeOptions", "(Ljava/util/Map;)V");
			// Converts the managed dictionary into a Java Map local reference so it can be passed
			// as a JValue argument.
			IntPtr native_p0 = global::Android.Runtime.JavaDictionary.ToLocalJniHandle (p0);
			try {
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_mergeOptions_Ljava_util_Map_, new JValue (native_p0));
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "mergeOptions", "(Ljava/util/Map;)V"), new JValue (native_p0));
			} finally {
				// Releases the Map's local reference on every path, including when the Java call
				// throws.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Cached delegate for muteVideoSounds callbacks, built by GetMuteVideoSoundsHandler.
		/// </summary>
		static Delegate cb_muteVideoSounds;
#pragma warning disable 0169
		static Delegate GetMuteVideoSoundsHandler ()
		{
			if (cb_muteVideoSounds == null)
				cb_muteVideoSounds = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_MuteVideoSounds);
			return cb_muteVideoSounds;
		}

		/// <summary>
		/// Returns the managed MuteVideoSounds result to Java as a boolean.
		/// </summary>
		static bool n_MuteVideoSounds (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Unity3d.Ads.Android.Zone.AldeRaZone __this = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.Zone.AldeRaZone> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MuteVideoSounds ();
		}
#pragma warning restore 0169

		static IntPtr id_muteVideoSounds;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.zone']/class[@name='AldeRaZone']/method[@name='muteVideoSounds' and count(parameter)=0]"
		[global::Android.Runtime.Register ("muteVideoSounds", "()Z", "GetMuteVideoSoundsHandler")]
		public virtual unsafe bool MuteVideoSounds ()
		{
			// ID for muteVideoSounds, signature ()Z, looked up on first use.
			if (id_muteVideoSounds == IntPtr.Zero)
				id_muteVideoSounds = JNIEnv.GetMethodID (class_ref, "muteVideoSounds", "()Z");
			try {
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_muteVideoSounds);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "muteVideoSounds", "()Z"));
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the noOfferScreen callback.
		/// </summary>
		static Delegate cb_noOfferScreen;
#pragma warning disable 0169
		static Delegate GetNoOfferScreenHandler ()
		{
			if (cb_noOfferScreen == null)
				cb_noOfferScreen = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_NoOfferScreen);
			return cb_noOfferScreen;
		}

		static bool n_NoOfferScreen (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Unity3d.Ads.Android.Zone.AldeRaZone __this = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.Zone.AldeRaZone> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.NoOfferScreen ();
		}
#pragma warning restore 0169

		static IntPtr id_noOfferScreen;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.zone']/class[@name='AldeRaZone']/method[@name='noOfferScreen' and count(parameter)=0]"
		[global::Android.Runtime.Register ("noOfferScreen", "()Z", "GetNoOfferScreenHandler")]
		public virtual unsafe bool NoOfferScreen ()
		{
			// Resolves noOfferScreen once; subclasses still use a fresh lookup against
			// ThresholdClass below.
			if (id_noOfferScreen == IntPtr.Zero)
				id_noOfferScreen = JNIEnv.GetMethodID (class_ref, "noOfferScreen", "()Z");
			try {
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_noOfferScreen);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "noOfferScreen", "()Z"));
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for openAnimated callbacks from Java.
		/// </summary>
		static Delegate cb_openAnimated;
#pragma warning disable 0169
		static Delegate GetOpenAnimatedHandler ()
		{
			if (cb_openAnimated == null)
				cb_openAnimated = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_OpenAnimated);
			return cb_openAnimated;
		}

		static bool n_OpenAnimated (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Unity3d.Ads.Android.Zone.AldeRaZone __this = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.Zone.AldeRaZone> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.OpenAnimated ();
		}
#pragma warning restore 0169

		static IntPtr id_openAnimated;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.zone']/class[@name='AldeRaZone']/method[@name='openAnimated' and count(parameter)=0]"
		[global::Android.Runtime.Register ("openAnimated", "()Z", "GetOpenAnimatedHandler")]
		public virtual unsafe bool OpenAnimated ()
		{
			// The ID is shared by all instances because it comes from class_ref, not from the
			// object.
			if (id_openAnimated == IntPtr.Zero)
				id_openAnimated = JNIEnv.GetMethodID (class_ref, "openAnimated", "()Z");
			try {
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_openAnimated);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "openAnimated", "()Z"));
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for useDeviceOrientationForVideo, the last callback registered here.
		/// </summary>
		static Delegate cb_useDeviceOrientationForVideo;
#pragma warning disable 0169
		static Delegate GetUseDeviceOrientationForVideoHandler ()
		{
			if (cb_useDeviceOrientationForVideo == null)
				cb_useDeviceOrientationForVideo = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_UseDeviceOrientationForVideo);
			return cb_useDeviceOrientationForVideo;
		}

		static bool n_UseDeviceOrientationForVideo (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Unity3d.Ads.Android.Zone.AldeRaZone __this = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.Zone.AldeRaZone> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.UseDeviceOrientationForVideo ();
		}
#pragma warning restore 0169

		static IntPtr id_useDeviceOrientationForVideo;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.zone']/class[@name='AldeRaZone']/method[@name='useDeviceOrientationForVideo' and count(parameter)=0]"
		[global::Android.Runtime.Register ("useDeviceOrientationForVideo", "()Z", "GetUseDeviceOrientationForVideoHandler")]
		public virtual unsafe bool UseDeviceOrientationForVideo ()
		{
			// Same lazy lookup and dispatch as the other boolean methods, with signature ()Z.
			if (id_useDeviceOrientationForVideo == IntPtr.Zero)
				id_useDeviceOrientationForVideo = JNIEnv.GetMethodID (class_ref, "useDeviceOrientationForVideo", "()Z");
			try {
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_useDeviceOrientationForVideo);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "useDeviceOrientationForVideo", "()Z"));
			} finally {
			}
		}

	}
}
