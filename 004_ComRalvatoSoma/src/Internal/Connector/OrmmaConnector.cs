using System;
using Android.Runtime;

namespace Com.Ralvato.Soma.Internal.Connector {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.ralvato.soma.internal.connector']/class[@name='OrmmaConnector']"
	[global::Android.Runtime.Register ("com/ralvato/soma/internal/connector/OrmmaConnector", DoNotGenerateAcw=true)]
	public class OrmmaConnector : global::Java.Lang.Object {

		/// <summary>
		/// Cached JNI class reference, filled on the first read of class_ref.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/ralvato/soma/internal/connector/OrmmaConnector", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (OrmmaConnector); }
		}

		/// <summary>
		/// Only wraps an existing Java object. No constructor here creates a new Java instance.
		/// </summary>
		protected OrmmaConnector (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
