/*
 * Wraps a Java org.onepf.oms.DefaultAppstore object that has no managed subclass of its own,
 * forwarding each overridden member to the Java method through JNI. Each override resolves its
 * method ID against class_ref on first use and, for a string argument, creates a temporary Java
 * string that is deleted once the call returns.
 */
using System;
using Android.Runtime;

namespace Org.Onepf.Oms {
	/// <java-name>
	/// org/onepf/oms/DefaultAppstore
	/// </java-name>
	[global::Android.Runtime.Register ("org/onepf/oms/DefaultAppstore", DoNotGenerateAcw=true)]
	internal class DefaultAppstoreInvoker : global::Org.Onepf.Oms.DefaultAppstore {
		public DefaultAppstoreInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer)
		{
		}
		/// <summary>
		/// Reports this invoker type to the base class.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (DefaultAppstoreInvoker); }
		}

		/// <summary>
		/// Method IDs here are static, so the first lookup is shared by every instance of this
		/// invoker for the rest of the process.
		/// </summary>
		static IntPtr id_getAppstoreName;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.onepf.oms']/class[@name='DefaultAppstore']/method[@name='getAppstoreName' and count(parameter)=0]"
		public override unsafe string AppstoreName {
			[Register ("getAppstoreName", "()Ljava/lang/String;", "GetGetAppstoreNameHandler")]
			get {
				if (id_getAppstoreName == IntPtr.Zero)
					id_getAppstoreName = JNIEnv.GetMethodID (class_ref, "getAppstoreName", "()Ljava/lang/String;");
				// The local reference from CallObjectMethod is read and released by GetString
				// through TransferLocalRef.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getAppstoreName), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getPackageVersion_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.onepf.oms']/class[@name='DefaultAppstore']/method[@name='getPackageVersion' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getPackageVersion", "(Ljava/lang/String;)I", "GetGetPackageVersion_Ljava_lang_String_Handler")]
		public unsafe override int GetPackageVersion (string p0)
		{
			if (id_getPackageVersion_Ljava_lang_String_ == IntPtr.Zero)
				id_getPackageVersion_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getPackageVersion", "(Ljava/lang/String;)I");
			// The Java copy of p0 lives only for the call and is deleted right after CallIntMethod
			// returns, keeping local references from building up on the calling thread.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			int __ret = JNIEnv.CallIntMethod (Handle, id_getPackageVersion_Ljava_lang_String_, new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		static IntPtr id_isBillingAvailable_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.onepf.oms']/class[@name='DefaultAppstore']/method[@name='isBillingAvailable' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("isBillingAvailable", "(Ljava/lang/String;)Z", "GetIsBillingAvailable_Ljava_lang_String_Handler")]
		public unsafe override bool IsBillingAvailable (string p0)
		{
			if (id_isBillingAvailable_Ljava_lang_String_ == IntPtr.Zero)
				id_isBillingAvailable_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "isBillingAvailable", "(Ljava/lang/String;)Z");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// The boolean comes back as a plain value, so the temporary argument string is the
			// only reference to release.
			bool __ret = JNIEnv.CallBooleanMethod (Handle, id_isBillingAvailable_Ljava_lang_String_, new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		static IntPtr id_isPackageInstaller_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.onepf.oms']/class[@name='DefaultAppstore']/method[@name='isPackageInstaller' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("isPackageInstaller", "(Ljava/lang/String;)Z", "GetIsPackageInstaller_Ljava_lang_String_Handler")]
		public unsafe override bool IsPackageInstaller (string p0)
		{
			if (id_isPackageInstaller_Ljava_lang_String_ == IntPtr.Zero)
				id_isPackageInstaller_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "isPackageInstaller", "(Ljava/lang/String;)Z");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// Same pattern as IsBillingAvailable: lazy static ID, temporary argument string,
			// delete after the call.
			bool __ret = JNIEnv.CallBooleanMethod (Handle, id_isPackageInstaller_Ljava_lang_String_, new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}
	}
}
