using System;
using Android.Runtime;

namespace Org.Onepf.Oms.Appstore.GoogleUtils
{
	// Metadata.xml XPath class reference: path="/api/package[@name='org.onepf.oms.appstore.googleUtils']/class[@name='Purchase']"
	[global::Android.Runtime.Register ("org/onepf/oms/appstore/googleUtils/Purchase", DoNotGenerateAcw=true)]
	public class Purchase : global::Java.Lang.Object
	{
		/// <summary>
		/// Cached JNI class reference, filled on the first read of class_ref.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("org/onepf/oms/appstore/googleUtils/Purchase", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Purchase); }
		}

		protected Purchase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static Delegate cb_getSku;
#pragma warning disable 0169
		static Delegate GetGetSkuHandler ()
		{
			if (cb_getSku == null)
				cb_getSku = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSku);
			return cb_getSku;
		}

		/// <summary>
		/// Called from Java when a managed subclass overrides getSku. The object is looked up
		/// without taking ownership of the caller's reference.
		/// </summary>
		static IntPtr n_GetSku (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Onepf.Oms.Appstore.GoogleUtils.Purchase __this = global::Java.Lang.Object.GetObject<global::Org.Onepf.Oms.Appstore.GoogleUtils.Purchase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns a new JNI string for Java to use as the method result.
			return JNIEnv.NewString (__this.Sku);
		}
#pragma warning restore 0169

		static IntPtr id_getSku;
		public virtual unsafe string Sku {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.onepf.oms.appstore.googleUtils']/class[@name='Purchase']/method[@name='getSku' and count(parameter)=0]"
			[Register ("getSku", "()Ljava/lang/String;", "GetGetSkuHandler")]
			get {
				if (id_getSku == IntPtr.Zero)
					id_getSku = JNIEnv.GetMethodID (class_ref, "getSku", "()Ljava/lang/String;");
				// GetString with TransferLocalRef converts the returned string and then releases
				// its local reference.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getSku), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSku", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
