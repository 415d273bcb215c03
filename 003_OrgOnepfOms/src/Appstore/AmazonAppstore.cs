using System;
using Android.Runtime;

namespace Org.Onepf.Oms.Appstore
{
	// Metadata.xml XPath class reference: path="/api/package[@name='org.onepf.oms.appstore']/class[@name='AmazonAppstore']"
	[global::Android.Runtime.Register ("org/onepf/oms/appstore/AmazonAppstore", DoNotGenerateAcw=true)]
	public class AmazonAppstore : global::Org.Onepf.Oms.DefaultAppstore
	{
		/// <summary>
		/// Cached JNI class reference. FindClass fills it on the first read of class_ref and reuses
		/// it afterwards. The 'new' modifier hides the base class's field, so this type resolves
		/// its own Java class rather than DefaultAppstore's.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("org/onepf/oms/appstore/AmazonAppstore", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType mark the Java class and managed type this binding
		/// covers. Calls from a managed subclass are sent non-virtually to this class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (AmazonAppstore); }
		}

		/// <summary>
		/// Wraps an existing Java object. 'transfer' decides whether this wrapper takes over the
		/// JNI reference it is given.
		/// </summary>
		protected AmazonAppstore (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_Landroid_content_Context_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.onepf.oms.appstore']/class[@name='AmazonAppstore']/constructor[@name='AmazonAppstore' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe AmazonAppstore (global::Android.Content.Context p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java peer already exists, for example when Java created
			// the object. Creating a second instance here would orphan one of them.
			if (Handle != IntPtr.Zero)
				return;

			// A managed subclass has its own Java peer class. It must be instantiated by its type,
			// so the constructor ID cached for AmazonAppstore cannot be used.
			if (GetType () != typeof (AmazonAppstore)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;)V", new JValue (p0)),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;)V", new JValue (p0));
				return;
			}

			// The method ID is looked up once and kept in a static. Later constructions skip the
			// lookup.
			if (id_ctor_Landroid_content_Context_ == IntPtr.Zero)
				id_ctor_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;)V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_, new JValue (p0)),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_, new JValue (p0));
		}

		static IntPtr id_getAppstoreName;
		public override unsafe string AppstoreName {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.onepf.oms.appstore']/class[@name='AmazonAppstore']/method[@name='getAppstoreName' and count(parameter)=0]"
			[Register ("getAppstoreName", "()Ljava/lang/String;", "GetGetAppstoreNameHandler")]
			get {
				if (id_getAppstoreName == IntPtr.Zero)
					id_getAppstoreName = JNIEnv.GetMethodID (class_ref, "getAppstoreName", "()Ljava/lang/String;");
				// For the exact type, the call is virtual. For a subclass, it goes non-virtually
				// to ThresholdClass, so a managed override that calls base does not loop back into
				// itself.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getAppstoreName), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAppstoreName", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getPackageVersion_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.onepf.oms.appstore']/class[@name='AmazonAppstore']/method[@name='getPackageVersion' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getPackageVersion", "(Ljava/lang/String;)I", "GetGetPackageVersion_Ljava_lang_String_Handler")]
		public override unsafe int GetPackageVersion (string p0)
		{
			if (id_getPackageVersion_Ljava_lang_String_ == IntPtr.Zero)
				id_getPackageVersion_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getPackageVersion", "(Ljava/lang/String;)I");
			// NewString creates a JNI local reference. It has to stay live until the Java call
			// returns, and it is released below.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			int __ret;
			if (GetType () == ThresholdType)
				__ret = JNIEnv.CallIntMethod  (Handle, id_getPackageVersion_Ljava_lang_String_, new JValue (native_p0));
			else
				__ret = JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPackageVersion", "(Ljava/lang/String;)I"), new JValue (native_p0));
			// Releases the local string reference before returning, so repeated calls do not fill
			// the local reference table.
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		static IntPtr id_isBillingAvailable_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.onepf.oms.appstore']/class[@name='AmazonAppstore']/method[@name='isBillingAvailable' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("isBillingAvailable", "(Ljava/lang/String;)Z", "GetIsBillingAvailable_Ljava_lang_String_Handler")]
		public override unsafe bool IsBillingAvailable (string p0)
		{
			if (id_isBillingAvailable_Ljava_lang_String_ == IntPtr.Zero)
				id_isBillingAvailable_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "isBillingAvailable", "(Ljava/lang/String;)Z");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			bool __ret;
			if (GetType () == ThresholdType)
				__ret = JNIEnv.CallBooleanMethod  (Handle, id_isBillingAvailable_Ljava_lang_String_, new JValue (native_p0));
			else
				__ret = JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isBillingAvailable", "(Ljava/lang/String;)Z"), new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		static IntPtr id_isPackageInstaller_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.onepf.oms.appstore']/class[@name='AmazonAppstore']/method[@name='isPackageInstaller' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("isPackageInstaller", "(Ljava/lang/String;)Z", "GetIsPackageInstaller_Ljava_lang_String_Handler")]
		public override unsafe bool IsPackageInstaller (string p0)
		{
			if (id_isPackageInstaller_Ljava_lang_String_ == IntPtr.Zero)
				id_isPackageInstaller_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "isPackageInstaller", "(Ljava/lang/String;)Z");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			bool __ret;
			if (GetType () == ThresholdType)
				__ret = JNIEnv.CallBooleanMethod  (Handle, id_isPackageInstaller_Ljava_lang_String_, new JValue (native_p0));
			else
				__ret = JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isPackageInstaller", "(Ljava/lang/String;)Z"), new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}
	}
}
