using System;
using Android.Runtime;

namespace Org.Onepf.Oms.Appstore.GoogleUtils
{
	// Metadata.xml XPath class reference: path="/api/package[@name='org.onepf.oms.appstore.googleUtils']/class[@name='SkuDetails']"
	[global::Android.Runtime.Register ("org/onepf/oms/appstore/googleUtils/SkuDetails", DoNotGenerateAcw=true)]
	public class SkuDetails : global::Java.Lang.Object
	{
		/// <summary>
		/// Cached JNI class reference, filled on the first read of class_ref.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("org/onepf/oms/appstore/googleUtils/SkuDetails", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (SkuDetails); }
		}

		/// <summary>
		/// Only wraps an existing Java object. No constructor here creates a new Java instance.
		/// </summary>
		protected SkuDetails (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
