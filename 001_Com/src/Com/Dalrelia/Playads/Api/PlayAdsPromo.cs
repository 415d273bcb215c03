/*
 * Wraps the Java PlayAdsPromo class, a serializable value built from a PlayAdsType, an int and a
 * string, and exposes its getId, getName and getType results as the Id, Name and Type properties.
 * The public constructor creates the Java object, choosing between the managed subclass's own type
 * and the base-class constructor ID; the protected one wraps an existing reference. Each getter
 * caches its method ID and calls virtually or nonvirtually depending on whether the instance is
 * exactly PlayAdsPromo. The static n_ methods let Java call back into the managed getters.
 */
using System;
using System.Collections.Generic;using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Com.Dalrelia.Playads.Api {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.dalrelia.playads.api']/class[@name='PlayAdsPromo']"
	[global::Android.Runtime.Register ("com/dalrelia/playads/api/PlayAdsPromo", DoNotGenerateAcw=true)]
	public class PlayAdsPromo : global::Java.Lang.Object, global::Java.IO.ISerializable {

		internal static new IntPtr java_class_handle;
		/// <summary>
		/// Resolves the Java class on first use. The ref overload stores the result in
		/// java_class_handle, so later reads reuse it.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/dalrelia/playads/api/PlayAdsPromo", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (PlayAdsPromo); }
		}

		/// <summary>
		/// Wraps an existing Java reference; the transfer value decides whether this wrapper takes
		/// over and frees that reference.
		/// </summary>
		protected PlayAdsPromo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_Lcom_dalrelia_playads_api_PlayAdsType_ILjava_lang_String_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dalrelia.playads.api']/class[@name='PlayAdsPromo']/constructor[@name='PlayAdsPromo' and count(parameter)=3 and parameter[1][@type='com.dalrelia.playads.api.PlayAdsType'] and parameter[2][@type='int'] and parameter[3][@type='java.lang.String']]"
		[Register (".ctor", "(Lcom/dalrelia/playads/api/PlayAdsType;ILjava/lang/String;)V", "")]
		public unsafe PlayAdsPromo (global::Com.Dalrelia.Playads.Api.PlayAdsType p0, int p1, string p2) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle at this point means the Java object already exists, so no second
			// instance is created.
			if (Handle != IntPtr.Zero)
				return;

			// The string becomes a JNI local reference. The finally block deletes it on every
			// path, including the subclass early return and any exception during creation.
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				// For a managed subclass, the instance is created from GetType(), so the Java side
				// builds the subclass's own type rather than a plain PlayAdsPromo.
				if (GetType () != typeof (PlayAdsPromo)) {
					SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Lcom/dalrelia/playads/api/PlayAdsType;ILjava/lang/String;)V", new JValue (p0), new JValue (p1), new JValue (native_p2)),
						JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Lcom/dalrelia/playads/api/PlayAdsType;ILjava/lang/String;)V", new JValue (p0), new JValue (p1), new JValue (native_p2));
					return;
				}

				// The constructor ID is static. It is looked up once against class_ref and then
				// shared by every base-class construction.
				if (id_ctor_Lcom_dalrelia_playads_api_PlayAdsType_ILjava_lang_String_ == IntPtr.Zero)
					id_ctor_Lcom_dalrelia_playads_api_PlayAdsType_ILjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/dalrelia/playads/api/PlayAdsType;ILjava/lang/String;)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_dalrelia_playads_api_PlayAdsType_ILjava_lang_String_, new JValue (p0), new JValue (p1), new JValue (native_p2)),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_dalrelia_playads_api_PlayAdsType_ILjava_lang_String_, new JValue (p0), new JValue (p1), new JValue (native_p2));
			} finally {
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}
			
		static Delegate cb_getId;
#pragma warning disable 0169
		static Delegate GetGetIdHandler ()
		{
			if (cb_getId == null)
				cb_getId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetId);
			return cb_getId;
		}

		static int n_GetId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dalrelia.Playads.Api.PlayAdsPromo __this = global::Java.Lang.Object.GetObject<global::Com.Dalrelia.Playads.Api.PlayAdsPromo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed Id property, so an override in a managed subclass supplies the
			// value Java receives.
			return __this.Id;
		}
#pragma warning restore 0169

		static IntPtr id_getId;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dalrelia.playads.api']/class[@name='PlayAdsPromo']/method[@name='getId' and count(parameter)=0]"
		public virtual unsafe int Id {
			[Register ("getId", "()I", "GetGetIdHandler")]
			get {
				if (id_getId == IntPtr.Zero)
					id_getId = JNIEnv.GetMethodID (class_ref, "getId", "()I");
				// When the instance is exactly PlayAdsPromo, a normal virtual call is enough. For
				// a subclass, the call is made nonvirtually on ThresholdClass so it reaches the
				// Java getter itself instead of dispatching back into a managed override. In that
				// branch the method ID is looked up on every call.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getId);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getId", "()I"));
			}
		}

		static Delegate cb_getName;
#pragma warning disable 0169
		static Delegate GetGetNameHandler ()
		{
			if (cb_getName == null)
				cb_getName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetName);
			return cb_getName;
		}

		static IntPtr n_GetName (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dalrelia.Playads.Api.PlayAdsPromo __this = global::Java.Lang.Object.GetObject<global::Com.Dalrelia.Playads.Api.PlayAdsPromo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed string is converted to a new JNI local reference, which is what Java
			// receives as the result.
			return JNIEnv.NewString (__this.Name);
		}
#pragma warning restore 0169

		static IntPtr id_getName;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dalrelia.playads.api']/class[@name='PlayAdsPromo']/method[@name='getName' and count(parameter)=0]"
		public virtual unsafe string Name {
			[Register ("getName", "()Ljava/lang/String;", "GetGetNameHandler")]
			get {
				if (id_getName == IntPtr.Zero)
					id_getName = JNIEnv.GetMethodID (class_ref, "getName", "()Ljava/lang/String;");
				// In both branches, TransferLocalRef makes GetString free the local reference
				// returned by the call after converting it to a managed string.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getName), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getName", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getType;
#pragma warning disable 0169
		static Delegate GetGetTypeHandler ()
		{
			if (cb_getType == null)
				cb_getType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetType);
			return cb_getType;
		}

		static IntPtr n_GetType (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dalrelia.Playads.Api.PlayAdsPromo __this = global::Java.Lang.Object.GetObject<global::Com.Dalrelia.Playads.Api.PlayAdsPromo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Hands Java a local reference to the Java object behind the managed Type value.
			return JNIEnv.ToLocalJniHandle (__this.Type);
		}
#pragma warning restore 0169

		static IntPtr id_getType;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dalrelia.playads.api']/class[@name='PlayAdsPromo']/method[@name='getType' and count(parameter)=0]"
		public virtual unsafe global::Com.Dalrelia.Playads.Api.PlayAdsType Type {
			[Register ("getType", "()Lcom/dalrelia/playads/api/PlayAdsType;", "GetGetTypeHandler")]
			get {
				if (id_getType == IntPtr.Zero)
					id_getType = JNIEnv.GetMethodID (class_ref, "getType", "()Lcom/dalrelia/playads/api/PlayAdsType;");
				// The returned local reference is passed with TransferLocalRef, so the resulting
				// PlayAdsType wrapper takes ownership of it in either branch.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Dalrelia.Playads.Api.PlayAdsType> (JNIEnv.CallObjectMethod  (Handle, id_getType), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Dalrelia.Playads.Api.PlayAdsType> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getType", "()Lcom/dalrelia/playads/api/PlayAdsType;")), JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
