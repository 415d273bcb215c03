/*
 * Exposes a Java enum class to C# through JNI. Each static property reads or writes one static
 * field of that Java class, and each static method calls a Java static method. The class handle
 * and every field or method ID are looked up on first use and kept in static IntPtr fields, so
 * later calls skip the lookup. Java references returned to C# are handed to a wrapper with
 * TransferLocalRef. Local references made for arguments are deleted once the call returns. No call
 * order is needed, because each member resolves what it uses on demand.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Ralvato.Soma
{
	/// <summary>
	/// DoNotGenerateAcw=true means no Android callable wrapper is produced for this type; it binds
	/// the existing Java class named in the attribute.
	/// </summary>
	[Register ("com/ralvato/soma/AdDimension", DoNotGenerateAcw=true)]
	public sealed class AdDimension : Java.Lang.Enum
	{
		/// <summary>
		/// Zero means the DEFAULT field ID has not been looked up yet. After the first lookup the
		/// same ID is reused by both the getter and the setter.
		/// </summary>
		static IntPtr DEFAULT_jfieldId;

		[Register ("DEFAULT")]
		public static AdDimension Default {
			get {
				// The descriptor "Lcom/ralvato/soma/AdDimension;" is the JNI signature for an
				// object of this class; a mismatch would make the lookup fail.
				if (DEFAULT_jfieldId == IntPtr.Zero)
					DEFAULT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DEFAULT", "Lcom/ralvato/soma/AdDimension;");
				// This yields a JNI local reference, which the next line takes ownership of.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, DEFAULT_jfieldId);
				// TransferLocalRef passes ownership of the local reference to the wrapper, so this
				// getter does not delete it.
				return Java.Lang.Object.GetObject<AdDimension> (__ret, JniHandleOwnership.TransferLocalRef);
			}

			set {
				if (DEFAULT_jfieldId == IntPtr.Zero)
					DEFAULT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DEFAULT", "Lcom/ralvato/soma/AdDimension;");
				// ToLocalJniHandle makes a new local reference that this setter owns. It is
				// deleted right after the store, so repeated sets do not pile up local references.
				IntPtr __v = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, DEFAULT_jfieldId, __v);
				JNIEnv.DeleteLocalRef (__v);
			}
		}

		/// <summary>
		/// Cached field ID for INTERSTITIAL, resolved lazily like the one for DEFAULT.
		/// </summary>
		static IntPtr INTERSTITIAL_jfieldId;

		[Register ("INTERSTITIAL")]
		public static AdDimension Interstitial {
			get {
				if (INTERSTITIAL_jfieldId == IntPtr.Zero)
					INTERSTITIAL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "INTERSTITIAL", "Lcom/ralvato/soma/AdDimension;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, INTERSTITIAL_jfieldId);
				return Java.Lang.Object.GetObject<AdDimension> (__ret, JniHandleOwnership.TransferLocalRef);
			}

			set {
				if (INTERSTITIAL_jfieldId == IntPtr.Zero)
					INTERSTITIAL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "INTERSTITIAL", "Lcom/ralvato/soma/AdDimension;");
				IntPtr __v = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, INTERSTITIAL_jfieldId, __v);
				JNIEnv.DeleteLocalRef (__v);
			}
		}

		/// <summary>
		/// Cached field ID for LEADERBOARD; same lazy pattern.
		/// </summary>
		static IntPtr LEADERBOARD_jfieldId;

		[Register ("LEADERBOARD")]
		public static AdDimension Leaderboard {
			get {
				if (LEADERBOARD_jfieldId == IntPtr.Zero)
					LEADERBOARD_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "LEADERBOARD", "Lcom/ralvato/soma/AdDimension;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, LEADERBOARD_jfieldId);
				return Java.Lang.Object.GetObject<AdDimension> (__ret, JniHandleOwnership.TransferLocalRef);
			}

			set {
				if (LEADERBOARD_jfieldId == IntPtr.Zero)
					LEADERBOARD_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "LEADERBOARD", "Lcom/ralvato/soma/AdDimension;");
				IntPtr __v = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, LEADERBOARD_jfieldId, __v);
				JNIEnv.DeleteLocalRef (__v);
			}
		}

		/// <summary>
		/// Cached field ID for MEDIUMRECTANGLE; same lazy pattern.
		/// </summary>
		static IntPtr MEDIUMRECTANGLE_jfieldId;

		[Register ("MEDIUMRECTANGLE")]
		public static AdDimension Mediumrectangle {
			get {
				if (MEDIUMRECTANGLE_jfieldId == IntPtr.Zero)
					MEDIUMRECTANGLE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MEDIUMRECTANGLE", "Lcom/ralvato/soma/AdDimension;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, MEDIUMRECTANGLE_jfieldId);
				return Java.Lang.Object.GetObject<AdDimension> (__ret, JniHandleOwnership.TransferLocalRef);
			}

			set {
				if (MEDIUMRECTANGLE_jfieldId == IntPtr.Zero)
					MEDIUMRECTANGLE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MEDIUMRECTANGLE", "Lcom/ralvato/soma/AdDimension;");
				IntPtr __v = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, MEDIUMRECTANGLE_jfieldId, __v);
				JNIEnv.DeleteLocalRef (__v);
			}
		}

		/// <summary>
		/// Cached field ID for NOT_SET; same lazy pattern.
		/// </summary>
		static IntPtr NOT_SET_jfieldId;

		[Register ("NOT_SET")]
		public static AdDimension NotSet {
			get {
				if (NOT_SET_jfieldId == IntPtr.Zero)
					NOT_SET_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NOT_SET", "Lcom/ralvato/soma/AdDimension;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, NOT_SET_jfieldId);
				return Java.Lang.Object.GetObject<AdDimension> (__ret, JniHandleOwnership.TransferLocalRef);
			}

			set {
				if (NOT_SET_jfieldId == IntPtr.Zero)
					NOT_SET_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NOT_SET", "Lcom/ralvato/soma/AdDimension;");
				IntPtr __v = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, NOT_SET_jfieldId, __v);
				JNIEnv.DeleteLocalRef (__v);
			}
		}

		/// <summary>
		/// Cached field ID for SKYSCRAPER; same lazy pattern.
		/// </summary>
		static IntPtr SKYSCRAPER_jfieldId;

		[Register ("SKYSCRAPER")]
		public static AdDimension Skyscraper {
			get {
				if (SKYSCRAPER_jfieldId == IntPtr.Zero)
					SKYSCRAPER_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SKYSCRAPER", "Lcom/ralvato/soma/AdDimension;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, SKYSCRAPER_jfieldId);
				return Java.Lang.Object.GetObject<AdDimension> (__ret, JniHandleOwnership.TransferLocalRef);
			}

			set {
				if (SKYSCRAPER_jfieldId == IntPtr.Zero)
					SKYSCRAPER_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SKYSCRAPER", "Lcom/ralvato/soma/AdDimension;");
				IntPtr __v = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, SKYSCRAPER_jfieldId, __v);
				JNIEnv.DeleteLocalRef (__v);
			}
		}

		/// <summary>
		/// Filled in by FindClass through the ref argument on first use; every JNI call in this
		/// class goes through it via class_ref.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// Passing java_class_handle by ref lets FindClass store the class reference once
				// and return the stored value on later reads.
				return JNIEnv.FindClass ("com/ralvato/soma/AdDimension", ref java_class_handle);
			}
		}

		/// <summary>
		/// Tells the base class which Java class this binding stands for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (AdDimension); }
		}

		/// <summary>
		/// Used only to wrap an existing Java constant. It is internal, so C# callers obtain values
		/// through the static properties, ValueOf or Values and cannot create new constants.
		/// </summary>
		internal AdDimension (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_getStringForValue_Lcom_ralvato_soma_AdDimension_;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralvato.soma']/class[@name='AdDimension']/method[@name='getStringForValue' and count(parameter)=1 and parameter[1][@type='com.ralvato.soma.AdDimension']]"
		[Register ("getStringForValue", "(Lcom/ralvato/soma/AdDimension;)Ljava/lang/String;", "")]
		public static unsafe string GetStringForValue (AdDimension p0)
		{
			if (id_getStringForValue_Lcom_ralvato_soma_AdDimension_ == IntPtr.Zero)
				id_getStringForValue_Lcom_ralvato_soma_AdDimension_ = JNIEnv.GetStaticMethodID (class_ref, "getStringForValue", "(Lcom/ralvato/soma/AdDimension;)Ljava/lang/String;");
			// new JValue(p0) passes the wrapper's Java handle as the argument; the result is a
			// local reference to a Java string.
			IntPtr __result = JNIEnv.CallStaticObjectMethod  (class_ref, id_getStringForValue_Lcom_ralvato_soma_AdDimension_, new JValue (p0));
			// GetString copies the Java string into a .NET string and, with TransferLocalRef,
			// releases the local reference.
			return JNIEnv.GetString (__result, JniHandleOwnership.TransferLocalRef);
		}

		static IntPtr id_getValueForString_Ljava_lang_String_;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralvato.soma']/class[@name='AdDimension']/method[@name='getValueForString' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getValueForString", "(Ljava/lang/String;)Lcom/ralvato/soma/AdDimension;", "")]
		public static unsafe AdDimension GetValueForString (string p0)
		{
			if (id_getValueForString_Ljava_lang_String_ == IntPtr.Zero)
				id_getValueForString_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "getValueForString", "(Ljava/lang/String;)Lcom/ralvato/soma/AdDimension;");
			// NewString creates a local reference that this method owns. It is deleted only after
			// the call and after the result has been wrapped.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr __result = JNIEnv.CallStaticObjectMethod  (class_ref, id_getValueForString_Ljava_lang_String_, new JValue (native_p0));
			AdDimension __ret = Java.Lang.Object.GetObject<AdDimension> (__result, JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		static IntPtr id_valueOf_Ljava_lang_String_;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralvato.soma']/class[@name='AdDimension']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/ralvato/soma/AdDimension;", "")]
		public static unsafe AdDimension ValueOf (string p0)
		{
			if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
				id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/ralvato/soma/AdDimension;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// Java's standard enum valueOf needs the exact constant name, such as "SKYSCRAPER".
			// Any other name makes it throw IllegalArgumentException.
			IntPtr __result = JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, new JValue (native_p0));
			AdDimension __ret = Java.Lang.Object.GetObject<AdDimension> (__result, JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		static IntPtr id_values;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralvato.soma']/class[@name='AdDimension']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/ralvato/soma/AdDimension;", "")]
		public static unsafe AdDimension[] Values ()
		{
			if (id_values == IntPtr.Zero)
				id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/ralvato/soma/AdDimension;");
			// Java's values() returns a fresh array each call. GetArray turns it into a C# array
			// of AdDimension wrappers and releases the array's local reference.
			return (AdDimension[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (AdDimension));
		}
	}
}
