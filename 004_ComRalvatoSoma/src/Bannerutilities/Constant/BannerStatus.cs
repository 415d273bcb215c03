using System;
using Android.Runtime;

namespace Com.Ralvato.Soma.Bannerutilities.Constant {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.ralvato.soma.bannerutilities.constant']/class[@name='BannerStatus']"
	[global::Android.Runtime.Register ("com/ralvato/soma/bannerutilities/constant/BannerStatus", DoNotGenerateAcw=true)]
	public sealed class BannerStatus : global::Java.Lang.Enum {

		/// <summary>
		/// Cached JNI class reference for the Java enum, filled on the first read of class_ref.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/ralvato/soma/bannerutilities/constant/BannerStatus", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (BannerStatus); }
		}

		/// <summary>
		/// Internal, so enum values are wrapped only by this assembly from handles that Java
		/// supplies. Other code cannot construct new constants.
		/// </summary>
		internal BannerStatus (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
