/*
 * Wraps a Java object of class com/unity3d/ads/android/zone/AldeRaZoneManager so managed code can
 * call its methods, and lets Java call back into managed subclasses that override them. Each bound
 * member looks up its JNI method ID once and caches it, turns string arguments into Java local
 * references that it deletes after the call, and wraps returned Java objects as managed peers.
 * Calls on an object whose exact type is this class dispatch virtually. Calls on a managed
 * subclass go nonvirtually to the Java implementation. The static n_ methods are the reverse path,
 * entered from Java and routed to the managed members.
 */
using System;
using Android.Runtime;

namespace Com.Unity3d.Ads.Android.Zone {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.unity3d.ads.android.zone']/class[@name='AldeRaZoneManager']"
	[global::Android.Runtime.Register ("com/unity3d/ads/android/zone/AldeRaZoneManager", DoNotGenerateAcw=true)]
	public class AldeRaZoneManager : global::Java.Lang.Object {
		/// <summary>
		/// Starts at zero; FindClass fills it through the ref argument on the first read of
		/// class_ref, and later reads reuse it.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/unity3d/ads/android/zone/AldeRaZoneManager", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType mark where this binding ends and managed subclasses
		/// begin; each bound method and property compares GetType() with ThresholdType to choose
		/// virtual or nonvirtual dispatch.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (AldeRaZoneManager); }
		}

		/// <summary>
		/// Used when the runtime wraps an existing Java object; transfer says whether this wrapper
		/// takes over the JNI reference.
		/// </summary>
		protected AldeRaZoneManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.unity3d.ads.android.zone']/class[@name='AldeRaZoneManager']/constructor[@name='AldeRaZoneManager' and count(parameter)=1 and parameter[1][@type='org.json.JSONArray']]"
		[Register (".ctor", "(Lorg/json/JSONArray;)V", "")]
		public AldeRaZoneManager (global::Org.Json.JSONArray p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a handle is already set, so a second Java object is not created.
			if (Handle != IntPtr.Zero)
				return;

			// A managed subclass gets a Java object of its own registered Java type, found from
			// GetType(), rather than of this class. StartCreateInstance yields the new reference,
			// SetHandle takes ownership of that local reference, and FinishCreateInstance then
			// runs the JSONArray constructor on it.
			if (GetType () != typeof (AldeRaZoneManager)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Lorg/json/JSONArray;)V", new JValue (p0)),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Lorg/json/JSONArray;)V", new JValue (p0));
				return;
			}

			// For the exact type, the constructor ID is looked up once and kept in the static
			// field below for later instances.
			if (id_ctor_Lorg_json_JSONArray_ == IntPtr.Zero)
				id_ctor_Lorg_json_JSONArray_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lorg/json/JSONArray;)V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Lorg_json_JSONArray_, new JValue (p0)),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lorg_json_JSONArray_, new JValue (p0));
		}
		static IntPtr id_ctor_Lorg_json_JSONArray_;


#pragma warning disable 0169
		/// <summary>
		/// Created once by GetGetCurrentZoneHandler and returned again on every later request.
		/// </summary>
		static Delegate cb_getCurrentZone;
#pragma warning restore 0169
		static IntPtr id_getCurrentZone;

		/// <summary>
		/// Named in the Register attribute on CurrentZone, so the runtime calls it to obtain the
		/// native callback; JNINativeWrapper wraps n_GetCurrentZone only on the first call.
		/// </summary>
		static Delegate GetGetCurrentZoneHandler ()
		{
			if (cb_getCurrentZone == null)
				cb_getCurrentZone = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCurrentZone);
			return cb_getCurrentZone;
		}

		/// <summary>
		/// Entered from Java when getCurrentZone runs on the Java object of a managed subclass. It
		/// finds the managed peer without taking ownership of the incoming reference, then returns
		/// the property value to Java as a new local reference.
		/// </summary>
		static IntPtr n_GetCurrentZone (IntPtr jnienv, IntPtr native__this)
		{
			Zone.AldeRaZoneManager __this = global::Java.Lang.Object.GetObject<Zone.AldeRaZoneManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CurrentZone);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.zone']/class[@name='AldeRaZoneManager']/method[@name='getCurrentZone' and count(parameter)=0]"
		public virtual unsafe global::Com.Unity3d.Ads.Android.Zone.AldeRaZone CurrentZone {
			[Register ("getCurrentZone", "()Lcom/unity3d/ads/android/zone/AldeRaZone;", "GetGetCurrentZoneHandler")]
			get {
				if (id_getCurrentZone == IntPtr.Zero)
					id_getCurrentZone = JNIEnv.GetMethodID (class_ref, "getCurrentZone", "()Lcom/unity3d/ads/android/zone/AldeRaZone;");
				// Example: on a plain AldeRaZoneManager, GetType() equals ThresholdType, so the
				// cached ID is called virtually. On a subclass whose CurrentZone override calls
				// base, the nonvirtual call reaches the Java method directly instead of
				// re-entering the override through n_GetCurrentZone. TransferLocalRef lets the
				// returned wrapper own the local reference.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<Com.Unity3d.Ads.Android.Zone.AldeRaZone> (JNIEnv.CallObjectMethod  (Handle, id_getCurrentZone), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<Com.Unity3d.Ads.Android.Zone.AldeRaZone> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCurrentZone", "()Lcom/unity3d/ads/android/zone/AldeRaZone;")), JniHandleOwnership.TransferLocalRef);
			}
		}

#pragma warning disable 0169
		static Delegate cb_getZonesJson;
#pragma warning restore 0169
		static IntPtr id_getZonesJson;

		static Delegate GetGetZonesJsonHandler ()
		{
			if (cb_getZonesJson == null)
				cb_getZonesJson = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetZonesJson);
			return cb_getZonesJson;
		}

		static IntPtr n_GetZonesJson (IntPtr jnienv, IntPtr native__this)
		{
			Zone.AldeRaZoneManager __this = global::Java.Lang.Object.GetObject<Zone.AldeRaZoneManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ZonesJson);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.zone']/class[@name='AldeRaZoneManager']/method[@name='getZonesJson' and count(parameter)=0]"
		public virtual unsafe global::Org.Json.JSONArray ZonesJson {
			[Register ("getZonesJson", "()Lorg/json/JSONArray;", "GetGetZonesJsonHandler")]
			get {
				if (id_getZonesJson == IntPtr.Zero)
					id_getZonesJson = JNIEnv.GetMethodID (class_ref, "getZonesJson", "()Lorg/json/JSONArray;");
				// The subclass branch looks up the method ID on ThresholdClass on every call,
				// instead of using the cached id_getZonesJson.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<Org.Json.JSONArray> (JNIEnv.CallObjectMethod  (Handle, id_getZonesJson), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<Org.Json.JSONArray> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getZonesJson", "()Lorg/json/JSONArray;")), JniHandleOwnership.TransferLocalRef);
			}
		}

#pragma warning disable 0169
		static Delegate cb_clear;
#pragma warning restore 0169
		static IntPtr id_clear;

		static Delegate GetClearHandler ()
		{
			if (cb_clear == null)
				cb_clear = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Clear);
			return cb_clear;
		}

		/// <summary>
		/// Clear returns nothing, so this callback only forwards to the managed Clear and has no
		/// value to convert.
		/// </summary>
		static void n_Clear (IntPtr jnienv, IntPtr native__this)
		{
			Zone.AldeRaZoneManager __this = global::Java.Lang.Object.GetObject<Zone.AldeRaZoneManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Clear ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.zone']/class[@name='AldeRaZoneManager']/method[@name='clear' and count(parameter)=0]"
		[Register ("clear", "()V", "GetClearHandler")]
		public virtual unsafe void Clear ()
		{
			if (id_clear == IntPtr.Zero)
				id_clear = JNIEnv.GetMethodID (class_ref, "clear", "()V");
			// Same dispatch rule as the getters: virtual for the exact type, nonvirtual into the
			// Java clear for subclasses.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_clear);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "clear", "()V"));
		}

#pragma warning disable 0169
		static Delegate cb_getZone_Ljava_lang_String_;
#pragma warning restore 0169
		static IntPtr id_getZone_Ljava_lang_String_;

		static Delegate GetGetZone_Ljava_lang_String_Handler ()
		{
			if (cb_getZone_Ljava_lang_String_ == null)
				cb_getZone_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetZone_Ljava_lang_String_);
			return cb_getZone_Ljava_lang_String_;
		}

		/// <summary>
		/// The Java string argument is copied into a managed string with DoNotTransfer, which
		/// leaves its reference with Java; the resulting AldeRaZone is handed back as a local
		/// reference.
		/// </summary>
		static IntPtr n_GetZone_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Zone.AldeRaZoneManager __this = global::Java.Lang.Object.GetObject<Zone.AldeRaZoneManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetZone (p0));
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.zone']/class[@name='AldeRaZoneManager']/method[@name='getZone' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getZone", "(Ljava/lang/String;)Lcom/unity3d/ads/android/zone/AldeRaZone;", "GetGetZone_Ljava_lang_String_Handler")]
		public virtual unsafe global::Com.Unity3d.Ads.Android.Zone.AldeRaZone GetZone (string p0)
		{
			if (id_getZone_Ljava_lang_String_ == IntPtr.Zero)
				id_getZone_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getZone", "(Ljava/lang/String;)Lcom/unity3d/ads/android/zone/AldeRaZone;");
			// The managed string becomes a new Java string local reference, which must stay valid
			// through the call and is deleted at the end.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			global::Com.Unity3d.Ads.Android.Zone.AldeRaZone __ret;
			if (GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.Zone.AldeRaZone> (JNIEnv.CallObjectMethod  (Handle, id_getZone_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.Zone.AldeRaZone> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getZone", "(Ljava/lang/String;)Lcom/unity3d/ads/android/zone/AldeRaZone;"), new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			// Deleting the argument reference after each call stops repeated GetZone calls from
			// building up local references; the returned object is owned separately by its
			// wrapper.
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

#pragma warning disable 0169
		static Delegate cb_setCurrentZone_Ljava_lang_String_;
#pragma warning restore 0169
		static IntPtr id_setCurrentZone_Ljava_lang_String_;

		static Delegate GetSetCurrentZone_Ljava_lang_String_Handler ()
		{
			if (cb_setCurrentZone_Ljava_lang_String_ == null)
				cb_setCurrentZone_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_SetCurrentZone_Ljava_lang_String_);
			return cb_setCurrentZone_Ljava_lang_String_;
		}

		/// <summary>
		/// The managed result goes straight back to Java as a boolean; the argument string is only
		/// read, so nothing needs releasing here.
		/// </summary>
		static bool n_SetCurrentZone_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Zone.AldeRaZoneManager __this = global::Java.Lang.Object.GetObject<Zone.AldeRaZoneManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.SetCurrentZone (p0);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.zone']/class[@name='AldeRaZoneManager']/method[@name='setCurrentZone' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setCurrentZone", "(Ljava/lang/String;)Z", "GetSetCurrentZone_Ljava_lang_String_Handler")]
		public virtual unsafe bool SetCurrentZone (string p0)
		{
			if (id_setCurrentZone_Ljava_lang_String_ == IntPtr.Zero)
				id_setCurrentZone_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setCurrentZone", "(Ljava/lang/String;)Z");
			// Same argument handling as GetZone: the string is created before dispatch and deleted
			// afterwards, whichever branch runs.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			bool __ret;
			if (GetType () == ThresholdType)
				__ret = JNIEnv.CallBooleanMethod  (Handle, id_setCurrentZone_Ljava_lang_String_, new JValue (native_p0));
			else
				__ret = JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCurrentZone", "(Ljava/lang/String;)Z"), new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

#pragma warning disable 0169
		static Delegate cb_zoneCount;
#pragma warning restore 0169
		static IntPtr id_zoneCount;

		static Delegate GetZoneCountHandler ()
		{
			if (cb_zoneCount == null)
				cb_zoneCount = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_ZoneCount);
			return cb_zoneCount;
		}

		/// <summary>
		/// zoneCount returns a Java int, which passes back as a C# int with no reference to manage.
		/// </summary>
		static int n_ZoneCount (IntPtr jnienv, IntPtr native__this)
		{
			Zone.AldeRaZoneManager __this = global::Java.Lang.Object.GetObject<Zone.AldeRaZoneManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ZoneCount ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.zone']/class[@name='AldeRaZoneManager']/method[@name='zoneCount' and count(parameter)=0]"
		[Register ("zoneCount", "()I", "GetZoneCountHandler")]
		public virtual unsafe int ZoneCount ()
		{
			if (id_zoneCount == IntPtr.Zero)
				id_zoneCount = JNIEnv.GetMethodID (class_ref, "zoneCount", "()I");
			// Subclasses reach the Java zoneCount nonvirtually, so an override that calls base
			// gets the Java count rather than calling itself again.
			if (GetType () == ThresholdType)
				return JNIEnv.CallIntMethod  (Handle, id_zoneCount);
			else
				return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "zoneCount", "()I"));
		}
	}
}
