using System;
using Android.Runtime;

namespace Org.Onepf.Oms.Appstore.GoogleUtils
{
	// Metadata.xml XPath class reference: path="/api/package[@name='org.onepf.oms.appstore.googleUtils']/class[@name='IabResult']"
	[global::Android.Runtime.Register ("org/onepf/oms/appstore/googleUtils/IabResult", DoNotGenerateAcw=true)]
	public class IabResult : global::Java.Lang.Object
	{
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("org/onepf/oms/appstore/googleUtils/IabResult", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IabResult); }
		}

		protected IabResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Kept in a static so the same delegate is handed out on every registration and stays
		/// reachable while Java may call it.
		/// </summary>
		static Delegate cb_isFailure;
#pragma warning disable 0169
		static Delegate GetIsFailureHandler ()
		{
			if (cb_isFailure == null)
				cb_isFailure = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsFailure);
			return cb_isFailure;
		}

		/// <summary>
		/// Entry point for Java when a managed subclass overrides isFailure. DoNotTransfer is used
		/// because the JNI reference belongs to the caller, not to the wrapper.
		/// </summary>
		static bool n_IsFailure (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Onepf.Oms.Appstore.GoogleUtils.IabResult __this = global::Java.Lang.Object.GetObject<global::Org.Onepf.Oms.Appstore.GoogleUtils.IabResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsFailure;
		}
#pragma warning restore 0169

		static IntPtr id_isFailure;
		public virtual unsafe bool IsFailure {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.onepf.oms.appstore.googleUtils']/class[@name='IabResult']/method[@name='isFailure' and count(parameter)=0]"
			[Register ("isFailure", "()Z", "GetIsFailureHandler")]
			get {
				if (id_isFailure == IntPtr.Zero)
					id_isFailure = JNIEnv.GetMethodID (class_ref, "isFailure", "()Z");
				// A subclass calls non-virtually so that base.IsFailure reaches Java's
				// implementation and not the override.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_isFailure);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isFailure", "()Z"));
			}
		}
	}
}
