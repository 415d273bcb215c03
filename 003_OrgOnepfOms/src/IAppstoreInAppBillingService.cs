/*
 * Declares the C# view of the Java interface org/onepf/oms/AppstoreInAppBillingService, so C# code
 * can call its billing operations on a Java object. Each method has a Register attribute giving
 * the Java method name, its JNI signature and a handler getter on
 * IAppstoreInAppBillingServiceInvoker, which the binding runtime uses to connect the Java and C#
 * sides.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Org.Onepf.Oms
{
	[Register ("org/onepf/oms/AppstoreInAppBillingService", "", "Org.Onepf.Oms.IAppstoreInAppBillingServiceInvoker")]
	public interface IAppstoreInAppBillingService : IJavaObject, IDisposable
	{
		[Register ("consume", "(Lorg/onepf/oms/appstore/googleUtils/Purchase;)V", "GetConsume_Lorg_onepf_oms_appstore_googleUtils_Purchase_Handler:Org.Onepf.Oms.IAppstoreInAppBillingServiceInvoker, OpenIAB.Binding.Android")]
		void Consume (Org.Onepf.Oms.Appstore.GoogleUtils.Purchase p0);

		/// <summary>
		/// Marked new so that this member hides IDisposable.Dispose and is bound to the Java
		/// dispose() method with signature ()V.
		/// </summary>
		[Register ("dispose", "()V", "GetDisposeHandler:Org.Onepf.Oms.IAppstoreInAppBillingServiceInvoker, OpenIAB.Binding.Android")]
		new void Dispose ();

		/// <summary>
		/// The JNI signature (IILandroid/content/Intent;)Z means two Java ints and an Intent go in,
		/// and a Java boolean comes back.
		/// </summary>
		[Register ("handleActivityResult", "(IILandroid/content/Intent;)Z", "GetHandleActivityResult_IILandroid_content_Intent_Handler:Org.Onepf.Oms.IAppstoreInAppBillingServiceInvoker, OpenIAB.Binding.Android")]
		bool HandleActivityResult (int p0, int p1, Android.Content.Intent p2);

		[Register ("launchPurchaseFlow", "(Landroid/app/Activity;Ljava/lang/String;Ljava/lang/String;ILorg/onepf/oms/appstore/googleUtils/IabHelper$OnIabPurchaseFinishedListener;Ljava/lang/String;)V", "GetLaunchPurchaseFlow_Landroid_app_Activity_Ljava_lang_String_Ljava_lang_String_ILorg_onepf_oms_appstore_googleUtils_IabHelper_OnIabPurchaseFinishedListener_Ljava_lang_String_Handler:Org.Onepf.Oms.IAppstoreInAppBillingServiceInvoker, OpenIAB.Binding.Android")]
		void LaunchPurchaseFlow (Android.App.Activity p0, string p1, string p2, int p3, Org.Onepf.Oms.Appstore.GoogleUtils.IabHelper.IOnIabPurchaseFinishedListener p4, string p5);

		/// <summary>
		/// The two string lists are passed as java.util.List arguments after the boolean, and the
		/// result comes back as an Inventory object.
		/// </summary>
		[Register ("queryInventory", "(ZLjava/util/List;Ljava/util/List;)Lorg/onepf/oms/appstore/googleUtils/Inventory;", "GetQueryInventory_ZLjava_util_List_Ljava_util_List_Handler:Org.Onepf.Oms.IAppstoreInAppBillingServiceInvoker, OpenIAB.Binding.Android")]
		Org.Onepf.Oms.Appstore.GoogleUtils.Inventory QueryInventory (bool p0, IList<string> p1, IList<string> p2);

		[Register ("startSetup", "(Lorg/onepf/oms/appstore/googleUtils/IabHelper$OnIabSetupFinishedListener;)V", "GetStartSetup_Lorg_onepf_oms_appstore_googleUtils_IabHelper_OnIabSetupFinishedListener_Handler:Org.Onepf.Oms.IAppstoreInAppBillingServiceInvoker, OpenIAB.Binding.Android")]
		void StartSetup (Org.Onepf.Oms.Appstore.GoogleUtils.IabHelper.IOnIabSetupFinishedListener p0);
	}
}
