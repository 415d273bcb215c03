/*
 * Exposes the Java enum com.ralvato.soma.ErrorCode to managed code. Each constant is a static
 * property that reads or writes the Java static field through JNI, and the static methods call the
 * matching Java static methods. The class reference and every field and method ID are found on
 * first use and cached in static fields that all callers share. Results come back as managed peers
 * that take over the returned local references, and string arguments are passed as temporary Java
 * strings that are deleted after the call.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.Runtime.CompilerServices;

namespace Com.Ralvato.Soma {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.ralvato.soma']/class[@name='ErrorCode']"
	[global::Android.Runtime.Register ("com/ralvato/soma/ErrorCode", DoNotGenerateAcw=true)]
	public sealed class ErrorCode : Java.Lang.Enum {
		/// <summary>
		/// Field IDs for the six enum constants, zero until the matching property is first read or
		/// written; each getter and setter pair shares one ID.
		/// </summary>
		private static IntPtr GENERAL_ERROR_jfieldId;
		private static IntPtr NO_AD_AVAILABLE_jfieldId;
		private static IntPtr NO_CONNECTION_ERROR_jfieldId;
		private static IntPtr NO_ERROR_jfieldId;
		private static IntPtr PARSING_ERROR_jfieldId;
		private static IntPtr UNKNOWN_PUBLISHER_OR_ADSPACE_ID_jfieldId;
	
		/// <summary>
		/// Backing cache for class_ref; FindClass with a ref argument fills it on first use and
		/// returns the stored value after that.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/ralvato/soma/ErrorCode", ref java_class_handle);
			}
		}
	
		/// <summary>
		/// Tells the Java.Lang.Object base to treat the ErrorCode class itself as this wrapper's
		/// class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}
	
		protected override global::System.Type ThresholdType {
			get { return typeof (ErrorCode); }
		}
	
		/// <summary>
		/// Internal constructor: managed instances are only ever built around existing Java
		/// handles, such as those returned by the properties and methods below.
		/// </summary>
		internal ErrorCode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{}
	
		/// <summary>
		/// Static method ID cache for getStringForValue, shared by all callers.
		/// </summary>
		static IntPtr id_getStringForValue_Lcom_ralvato_soma_ErrorCode_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralvato.soma']/class[@name='ErrorCode']/method[@name='getStringForValue' and count(parameter)=1 and parameter[1][@type='com.ralvato.soma.ErrorCode']]"
		[Register ("getStringForValue", "(Lcom/ralvato/soma/ErrorCode;)Ljava/lang/String;", "")]
		public static unsafe string GetStringForValue (global::Com.Ralvato.Soma.ErrorCode p0)
		{
			if (id_getStringForValue_Lcom_ralvato_soma_ErrorCode_ == IntPtr.Zero)
				id_getStringForValue_Lcom_ralvato_soma_ErrorCode_ = JNIEnv.GetStaticMethodID (class_ref, "getStringForValue", "(Lcom/ralvato/soma/ErrorCode;)Ljava/lang/String;");
			// GetString converts the returned Java string to a managed string and, with
			// TransferLocalRef, also frees the local reference.
			string __ret = JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_getStringForValue_Lcom_ralvato_soma_ErrorCode_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}
	
		static IntPtr id_getValueForString_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralvato.soma']/class[@name='ErrorCode']/method[@name='getValueForString' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getValueForString", "(Ljava/lang/String;)Lcom/ralvato/soma/ErrorCode;", "")]
		public static unsafe global::Com.Ralvato.Soma.ErrorCode GetValueForString (string p0)
		{
			// Looked up as a static method, so it is invoked on class_ref and needs no instance.
			if (id_getValueForString_Ljava_lang_String_ == IntPtr.Zero)
				id_getValueForString_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "getValueForString", "(Ljava/lang/String;)Lcom/ralvato/soma/ErrorCode;");
			// The argument is created as a local Java string that must stay valid for the call and
			// is deleted right after it.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			global::Com.Ralvato.Soma.ErrorCode __ret = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.ErrorCode> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getValueForString_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}
	
		[Register ("GENERAL_ERROR")]
		public static global::Com.Ralvato.Soma.ErrorCode GeneralError {
			get {
				if (GENERAL_ERROR_jfieldId == IntPtr.Zero)
					GENERAL_ERROR_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "GENERAL_ERROR", "Lcom/ralvato/soma/ErrorCode;");
				// The Java static field is read fresh on each access, so a value written through
				// the setter shows up on the next read.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, GENERAL_ERROR_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.ErrorCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (GENERAL_ERROR_jfieldId == IntPtr.Zero)
					GENERAL_ERROR_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "GENERAL_ERROR", "Lcom/ralvato/soma/ErrorCode;");
				// Writes into the Java static field; Java keeps its own reference to the object,
				// so the temporary local reference is deleted right after.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, GENERAL_ERROR_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}
	
		[Register ("NO_AD_AVAILABLE")]
		public static global::Com.Ralvato.Soma.ErrorCode NoAdAvailable {
			get {
				if (NO_AD_AVAILABLE_jfieldId == IntPtr.Zero)
					NO_AD_AVAILABLE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NO_AD_AVAILABLE", "Lcom/ralvato/soma/ErrorCode;");
				// Same read path as GeneralError: fetch the static field, then wrap it and take
				// over its local reference.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, NO_AD_AVAILABLE_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.ErrorCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (NO_AD_AVAILABLE_jfieldId == IntPtr.Zero)
					NO_AD_AVAILABLE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NO_AD_AVAILABLE", "Lcom/ralvato/soma/ErrorCode;");
				// Same write path as GeneralError, with the local reference deleted once the field
				// is set.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, NO_AD_AVAILABLE_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}
	
		[Register ("NO_CONNECTION_ERROR")]
		public static global::Com.Ralvato.Soma.ErrorCode NoConnectionError {
			get {
				if (NO_CONNECTION_ERROR_jfieldId == IntPtr.Zero)
					NO_CONNECTION_ERROR_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NO_CONNECTION_ERROR", "Lcom/ralvato/soma/ErrorCode;");
				// Reads the NO_CONNECTION_ERROR static field and wraps the returned local
				// reference.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, NO_CONNECTION_ERROR_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.ErrorCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (NO_CONNECTION_ERROR_jfieldId == IntPtr.Zero)
					NO_CONNECTION_ERROR_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NO_CONNECTION_ERROR", "Lcom/ralvato/soma/ErrorCode;");
				// Writes the NO_CONNECTION_ERROR static field through a temporary local reference.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, NO_CONNECTION_ERROR_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}
	
		[Register ("NO_ERROR")]
		public static global::Com.Ralvato.Soma.ErrorCode NoError {
			get {
				if (NO_ERROR_jfieldId == IntPtr.Zero)
					NO_ERROR_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NO_ERROR", "Lcom/ralvato/soma/ErrorCode;");
				// Reads the NO_ERROR static field and wraps the returned local reference.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, NO_ERROR_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.ErrorCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (NO_ERROR_jfieldId == IntPtr.Zero)
					NO_ERROR_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NO_ERROR", "Lcom/ralvato/soma/ErrorCode;");
				// Writes the NO_ERROR static field through a temporary local reference.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, NO_ERROR_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}
	
		[Register ("PARSING_ERROR")]
		public static global::Com.Ralvato.Soma.ErrorCode ParsingError {
			get {
				if (PARSING_ERROR_jfieldId == IntPtr.Zero)
					PARSING_ERROR_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PARSING_ERROR", "Lcom/ralvato/soma/ErrorCode;");
				// Reads the PARSING_ERROR static field and wraps the returned local reference.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, PARSING_ERROR_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.ErrorCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (PARSING_ERROR_jfieldId == IntPtr.Zero)
					PARSING_ERROR_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PARSING_ERROR", "Lcom/ralvato/soma/ErrorCode;");
				// Writes the PARSING_ERROR static field through a temporary local reference.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, PARSING_ERROR_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}
	
		[Register ("UNKNOWN_PUBLISHER_OR_ADSPACE_ID")]
		public static global::Com.Ralvato.Soma.ErrorCode UnknownPublisherOrAdspaceId {
			get {
				if (UNKNOWN_PUBLISHER_OR_ADSPACE_ID_jfieldId == IntPtr.Zero)
					UNKNOWN_PUBLISHER_OR_ADSPACE_ID_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "UNKNOWN_PUBLISHER_OR_ADSPACE_ID", "Lcom/ralvato/soma/ErrorCode;");
				// Reads the UNKNOWN_PUBLISHER_OR_ADSPACE_ID static field and wraps the returned
				// local reference.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, UNKNOWN_PUBLISHER_OR_ADSPACE_ID_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.ErrorCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (UNKNOWN_PUBLISHER_OR_ADSPACE_ID_jfieldId == IntPtr.Zero)
					UNKNOWN_PUBLISHER_OR_ADSPACE_ID_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "UNKNOWN_PUBLISHER_OR_ADSPACE_ID", "Lcom/ralvato/soma/ErrorCode;");
				// Writes the UNKNOWN_PUBLISHER_OR_ADSPACE_ID static field through a temporary
				// local reference.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, UNKNOWN_PUBLISHER_OR_ADSPACE_ID_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}
	
		static IntPtr id_valueOf_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralvato.soma']/class[@name='ErrorCode']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/ralvato/soma/ErrorCode;", "")]
		public static unsafe global::Com.Ralvato.Soma.ErrorCode ValueOf (string p0)
		{
			// Calls the Java enum's valueOf, which matches a constant by its exact name; for a
			// name that matches no constant, Java's valueOf throws.
			if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
				id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/ralvato/soma/ErrorCode;");
			// The name is passed as a temporary local Java string and deleted once the call
			// returns.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			global::Com.Ralvato.Soma.ErrorCode __ret = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.ErrorCode> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}
	
		/// <summary>
		/// Static method ID cache for the enum's values method.
		/// </summary>
		static IntPtr id_values;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralvato.soma']/class[@name='ErrorCode']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/ralvato/soma/ErrorCode;", "")]
		public static unsafe global::Com.Ralvato.Soma.ErrorCode[] Values ()
		{
			if (id_values == IntPtr.Zero)
				id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/ralvato/soma/ErrorCode;");
			// Java's values returns the constants in declaration order; GetArray turns the
			// returned array into managed ErrorCode peers and takes over its local reference.
			return (global::Com.Ralvato.Soma.ErrorCode[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Ralvato.Soma.ErrorCode));
		}
	
	}
}
