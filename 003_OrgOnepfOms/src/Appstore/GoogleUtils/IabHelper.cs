using System;
using Android.Runtime;

namespace Org.Onepf.Oms.Appstore.GoogleUtils
{
	// Metadata.xml XPath class reference: path="/api/package[@name='org.onepf.oms.appstore.googleUtils']/class[@name='IabHelper']"
	[global::Android.Runtime.Register ("org/onepf/oms/appstore/googleUtils/IabHelper", DoNotGenerateAcw=true)]
	public class IabHelper : global::Java.Lang.Object
	{
		// Metadata.xml XPath interface reference: path="/api/package[@name='org.onepf.oms.appstore.googleUtils']/interface[@name='IabHelper.OnConsumeFinishedListener']"
		[Register ("org/onepf/oms/appstore/googleUtils/IabHelper$OnConsumeFinishedListener", "", "Org.Onepf.Oms.Appstore.GoogleUtils.IabHelper/IOnConsumeFinishedListenerInvoker")]
		public interface IOnConsumeFinishedListener : IJavaObject {
			/// <summary>
			/// The third Register argument names the handler and the invoker type. The runtime uses
			/// them to route onConsumeFinished from Java into a managed implementation. Note that
			/// the Purchase comes first and the IabResult second.
			/// </summary>
			[Register ("onConsumeFinished", "(Lorg/onepf/oms/appstore/googleUtils/Purchase;Lorg/onepf/oms/appstore/googleUtils/IabResult;)V", "GetOnConsumeFinished_Lorg_onepf_oms_appstore_googleUtils_Purchase_Lorg_onepf_oms_appstore_googleUtils_IabResult_Handler:Org.Onepf.Oms.Appstore.GoogleUtils.IabHelper/IOnConsumeFinishedListenerInvoker, OpenIAB.Binding.Android")]
			void OnConsumeFinished (global::Org.Onepf.Oms.Appstore.GoogleUtils.Purchase p0, global::Org.Onepf.Oms.Appstore.GoogleUtils.IabResult p1);
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='org.onepf.oms.appstore.googleUtils']/interface[@name='IabHelper.OnConsumeMultiFinishedListener']"
		[Register ("org/onepf/oms/appstore/googleUtils/IabHelper$OnConsumeMultiFinishedListener", "", "Org.Onepf.Oms.Appstore.GoogleUtils.IabHelper/IOnConsumeMultiFinishedListenerInvoker")]
		public interface IOnConsumeMultiFinishedListener : IJavaObject {
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='org.onepf.oms.appstore.googleUtils']/interface[@name='IabHelper.OnIabPurchaseFinishedListener']"
		[Register ("org/onepf/oms/appstore/googleUtils/IabHelper$OnIabPurchaseFinishedListener", "", "Org.Onepf.Oms.Appstore.GoogleUtils.IabHelper/IOnIabPurchaseFinishedListenerInvoker")]
		public interface IOnIabPurchaseFinishedListener : IJavaObject {
			/// <summary>
			/// Argument order here is the reverse of onConsumeFinished: the IabResult comes first,
			/// then the Purchase. Swapping them when implementing both listeners is easy to do.
			/// </summary>
			[Register ("onIabPurchaseFinished", "(Lorg/onepf/oms/appstore/googleUtils/IabResult;Lorg/onepf/oms/appstore/googleUtils/Purchase;)V", "GetOnIabPurchaseFinished_Lorg_onepf_oms_appstore_googleUtils_IabResult_Lorg_onepf_oms_appstore_googleUtils_Purchase_Handler:Org.Onepf.Oms.Appstore.GoogleUtils.IabHelper/IOnIabPurchaseFinishedListenerInvoker, OpenIAB.Binding.Android")]
			void OnIabPurchaseFinished (global::Org.Onepf.Oms.Appstore.GoogleUtils.IabResult p0, global::Org.Onepf.Oms.Appstore.GoogleUtils.Purchase p1);
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='org.onepf.oms.appstore.googleUtils']/interface[@name='IabHelper.OnIabSetupFinishedListener']"
		[Register ("org/onepf/oms/appstore/googleUtils/IabHelper$OnIabSetupFinishedListener", "", "Org.Onepf.Oms.Appstore.GoogleUtils.IabHelper/IOnIabSetupFinishedListenerInvoker")]
		public interface IOnIabSetupFinishedListener : IJavaObject {
			/// <summary>
			/// The setup callback receives only the result and no purchase or inventory.
			/// </summary>
			[Register ("onIabSetupFinished", "(Lorg/onepf/oms/appstore/googleUtils/IabResult;)V", "GetOnIabSetupFinished_Lorg_onepf_oms_appstore_googleUtils_IabResult_Handler:Org.Onepf.Oms.Appstore.GoogleUtils.IabHelper/IOnIabSetupFinishedListenerInvoker, OpenIAB.Binding.Android")]
			void OnIabSetupFinished (global::Org.Onepf.Oms.Appstore.GoogleUtils.IabResult p0);
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='org.onepf.oms.appstore.googleUtils']/interface[@name='IabHelper.QueryInventoryFinishedListener']"
		[Register ("org/onepf/oms/appstore/googleUtils/IabHelper$QueryInventoryFinishedListener", "", "Org.Onepf.Oms.Appstore.GoogleUtils.IabHelper/IQueryInventoryFinishedListenerInvoker")]
		public interface IQueryInventoryFinishedListener : IJavaObject {
			/// <summary>
			/// The result comes first, then the Inventory.
			/// </summary>
			[Register ("onQueryInventoryFinished", "(Lorg/onepf/oms/appstore/googleUtils/IabResult;Lorg/onepf/oms/appstore/googleUtils/Inventory;)V", "GetOnQueryInventoryFinished_Lorg_onepf_oms_appstore_googleUtils_IabResult_Lorg_onepf_oms_appstore_googleUtils_Inventory_Handler:Org.Onepf.Oms.Appstore.GoogleUtils.IabHelper/IQueryInventoryFinishedListenerInvoker, OpenIAB.Binding.Android")]
			void OnQueryInventoryFinished (global::Org.Onepf.Oms.Appstore.GoogleUtils.IabResult p0, global::Org.Onepf.Oms.Appstore.GoogleUtils.Inventory p1);
		}

		/// <summary>
		/// Cached JNI class reference, filled on the first read of class_ref.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("org/onepf/oms/appstore/googleUtils/IabHelper", ref java_class_handle);
			}
		}

		/// <summary>
		/// Lets a managed subclass reach IabHelper's own Java methods non-virtually.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IabHelper); }
		}

		/// <summary>
		/// This protected wrapping constructor is the only constructor here, so managed code gets
		/// IabHelper instances only from Java handles.
		/// </summary>
		protected IabHelper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
