/*
 * Exposes the Java enum's constants and static helpers to C# through JNI. Every member resolves
 * the Java class through class_ref, then looks up its field or method ID on first use and keeps it
 * in a static IntPtr. Later calls skip that lookup. Each member then crosses into Java and wraps
 * the returned local reference in a managed object or string. Local references the code creates
 * for arguments are deleted once the Java call returns.
 */
using System;
using Android.Runtime;

namespace Com.Ralvato.Soma {
	/// <summary>
	/// Managed proxy for the Java enum com/ralvato/soma/AdType; DoNotGenerateAcw means no Java
	/// wrapper is generated, so the Java class must already be present at run time.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/ralvato/soma/AdType", DoNotGenerateAcw = true)]
	public sealed class AdType : global::Java.Lang.Enum {
		/// <summary>
		/// Cached JNI field ID for ALL; IntPtr.Zero means it has not been looked up yet, so the
		/// first get or set resolves it and later accesses reuse it.
		/// </summary>
		static IntPtr ALL_jfieldId;
		[Register ("ALL")]
		public static global::Com.Ralvato.Soma.AdType All {
			get {
				// The ID is fetched lazily using the field name plus the JNI type signature, which
				// must match the Java field's declared type exactly or the lookup fails.
				if (ALL_jfieldId == IntPtr.Zero)
					ALL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ALL", "Lcom/ralvato/soma/AdType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ALL_jfieldId);
				// TransferLocalRef hands the local reference to GetObject, so the caller does not
				// have to delete it.
				return global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.AdType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (ALL_jfieldId == IntPtr.Zero)
					ALL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ALL", "Lcom/ralvato/soma/AdType;");
				// ToLocalJniHandle creates a new local reference for the managed value, which is
				// stored into the Java static field and deleted on the next line.
				IntPtr __ref = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);	JNIEnv.SetStaticField (class_ref, ALL_jfieldId, __ref);
				// Deleting here keeps repeated sets from piling up local references in the current
				// JNI frame.
				JNIEnv.DeleteLocalRef (__ref);
			}
		}

		/// <summary>
		/// Same lazy-cache scheme as ALL_jfieldId, for the IMAGE constant.
		/// </summary>
		static IntPtr IMAGE_jfieldId;
		[Register ("IMAGE")]
		public static global::Com.Ralvato.Soma.AdType Image {
			get {
				if (IMAGE_jfieldId == IntPtr.Zero)
					IMAGE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "IMAGE", "Lcom/ralvato/soma/AdType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, IMAGE_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.AdType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (IMAGE_jfieldId == IntPtr.Zero)
					IMAGE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "IMAGE", "Lcom/ralvato/soma/AdType;");
				IntPtr __ref = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);	JNIEnv.SetStaticField (class_ref, IMAGE_jfieldId, __ref);
				JNIEnv.DeleteLocalRef (__ref);
			}
		}

		/// <summary>
		/// Same lazy-cache scheme, for the RICHMEDIA constant.
		/// </summary>
		static IntPtr RICHMEDIA_jfieldId;
		[Register ("RICHMEDIA")]
		public static global::Com.Ralvato.Soma.AdType Richmedia {
			get {
				if (RICHMEDIA_jfieldId == IntPtr.Zero)
					RICHMEDIA_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "RICHMEDIA", "Lcom/ralvato/soma/AdType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, RICHMEDIA_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.AdType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (RICHMEDIA_jfieldId == IntPtr.Zero)
					RICHMEDIA_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "RICHMEDIA", "Lcom/ralvato/soma/AdType;");
				IntPtr __ref = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);	JNIEnv.SetStaticField (class_ref, RICHMEDIA_jfieldId, __ref);
				JNIEnv.DeleteLocalRef (__ref);
			}
		}

		/// <summary>
		/// Same lazy-cache scheme, for the TEXT constant.
		/// </summary>
		static IntPtr TEXT_jfieldId;
		[Register ("TEXT")]
		public static global::Com.Ralvato.Soma.AdType Text {
			get {
				if (TEXT_jfieldId == IntPtr.Zero)
					TEXT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TEXT", "Lcom/ralvato/soma/AdType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TEXT_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.AdType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (TEXT_jfieldId == IntPtr.Zero)
					TEXT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TEXT", "Lcom/ralvato/soma/AdType;");
				IntPtr __ref = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);	JNIEnv.SetStaticField (class_ref, TEXT_jfieldId, __ref);
				JNIEnv.DeleteLocalRef (__ref);
			}
		}

		/// <summary>
		/// Same lazy-cache scheme, for the VIDEO constant.
		/// </summary>
		static IntPtr VIDEO_jfieldId;
		[Register ("VIDEO")]
		public static global::Com.Ralvato.Soma.AdType Video {
			get {
				if (VIDEO_jfieldId == IntPtr.Zero)
					VIDEO_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "VIDEO", "Lcom/ralvato/soma/AdType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, VIDEO_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.AdType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (VIDEO_jfieldId == IntPtr.Zero)
					VIDEO_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "VIDEO", "Lcom/ralvato/soma/AdType;");
				IntPtr __ref = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);	JNIEnv.SetStaticField (class_ref, VIDEO_jfieldId, __ref);
				JNIEnv.DeleteLocalRef (__ref);
			}
		}

		/// <summary>
		/// Holds the class handle that FindClass fills in through the ref argument, so the class is
		/// looked up on the first access of class_ref and reused after that.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Every field and method lookup in this type depends on this handle, so it is the shared
		/// starting point of each member.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/ralvato/soma/AdType", ref java_class_handle);
			}
		}

		/// <summary>
		/// Reports the Java class this wrapper binds, so the Java.Lang.Object base can match calls
		/// against it.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Pairs the managed type with ThresholdClass, so the base class knows which type the bound
		/// members belong to.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (AdType); }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer tells the base class whether to take over,
		/// copy or leave the handle.
		/// </summary>
		internal AdType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_getStringForValue_Lcom_ralvato_soma_AdType_;
		[Register ("getStringForValue", "(Lcom/ralvato/soma/AdType;)Ljava/lang/String;", "")]
		public static unsafe string GetStringForValue (global::Com.Ralvato.Soma.AdType p0)
		{
			if (id_getStringForValue_Lcom_ralvato_soma_AdType_ == IntPtr.Zero)
				id_getStringForValue_Lcom_ralvato_soma_AdType_ = JNIEnv.GetStaticMethodID (class_ref, "getStringForValue", "(Lcom/ralvato/soma/AdType;)Ljava/lang/String;");
			// The enum argument is passed by its Java handle. The returned Java string is
			// converted to a managed string and its local reference released, because of
			// TransferLocalRef.
			string __ret = JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_getStringForValue_Lcom_ralvato_soma_AdType_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		static IntPtr id_getValueForString_Ljava_lang_String_;
		[Register ("getValueForString", "(Ljava/lang/String;)Lcom/ralvato/soma/AdType;", "")]
		public static unsafe global::Com.Ralvato.Soma.AdType GetValueForString (string p0)
		{
			if (id_getValueForString_Ljava_lang_String_ == IntPtr.Zero)
				id_getValueForString_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "getValueForString", "(Ljava/lang/String;)Lcom/ralvato/soma/AdType;");
			// The managed string is copied into a new Java string, which must stay alive until the
			// static call below has read it.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			global::Com.Ralvato.Soma.AdType __ret = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.AdType> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getValueForString_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			// Released only after the call, since the Java method needs the argument during the
			// call; the result was already wrapped above.
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		static IntPtr id_valueOf_Ljava_lang_String_;
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/ralvato/soma/AdType;", "")]
		public static unsafe global::Com.Ralvato.Soma.AdType ValueOf (string p0)
		{
			if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
				id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/ralvato/soma/AdType;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// A Java enum's valueOf matches constant names exactly, so a string such as "Image"
			// does not match "IMAGE" and the Java side throws instead of returning a value.
			global::Com.Ralvato.Soma.AdType __ret = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.AdType> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		static IntPtr id_values;
		[Register ("values", "()[Lcom/ralvato/soma/AdType;", "")]
		public static unsafe global::Com.Ralvato.Soma.AdType[] Values ()
		{
			if (id_values == IntPtr.Zero)
				id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/ralvato/soma/AdType;");
			// JNIEnv.GetArray copies the Java array returned by values() into a managed AdType
			// array of the same length and takes ownership of the local array reference.
			return (global::Com.Ralvato.Soma.AdType[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Ralvato.Soma.AdType));
		}

	}
}
