/*
 * Lets C# code call a Java in-app billing service object through JNI, and lets Java call a C#
 * implementation of the same contract. Calls from C# go through the invoker class. It keeps a
 * global reference to the object's runtime class, looks up each Java method ID the first time that
 * method is called, turns strings and lists into JNI local references, makes the call, and then
 * deletes those references. Calls from Java arrive at the static n_* methods. The runtime reaches
 * them through delegates returned by the Get*Handler methods named in each Register attribute.
 * These methods wrap the raw handles without taking ownership and forward the call to the
 * interface. The names and JNI signatures in the attributes must match the Java methods exactly,
 * or the lookups fail at run time.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Runtime;
using Org.Onepf.Oms.Appstore.GoogleUtils;
using Org.Json;

namespace Org.Onepf.Oms
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='org.onepf.oms']/interface[@name='AppstoreInAppBillingService']"
    [global::Android.Runtime.Register("org/onepf/oms/AppstoreInAppBillingService", DoNotGenerateAcw=true)]
    public interface IAppstoreInAppBillingService : global::Android.Runtime.IJavaObject, global::System.IDisposable
    {
        /// <summary>
        /// The second Register argument is the JNI signature the invoker passes to GetMethodID. The
        /// third names the static handler method, plus its class and assembly, that supplies the
        /// native callback delegate. Renaming either side without the other breaks binding at run
        /// time.
        /// </summary>
        [global::Android.Runtime.Register ("consume", "(Lorg/onepf/oms/appstore/googleUtils/Purchase;)V", "GetConsume_Lorg_onepf_oms_appstore_googleUtils_Purchase_Handler:Org.Onepf.Oms.IAppstoreInAppBillingServiceInvoker, OpenIAB.Binding.Android")]
        void Consume (global::Org.Onepf.Oms.Appstore.GoogleUtils.Purchase p0);

        /// <summary>
        /// Declared with new, so on this interface it stands for the Java dispose method, not for
        /// releasing the managed wrapper.
        /// </summary>
        [global::Android.Runtime.Register ("dispose", "()V", "GetDisposeHandler:Org.Onepf.Oms.IAppstoreInAppBillingServiceInvoker, OpenIAB.Binding.Android")]
        new void Dispose ();

        /// <summary>
        /// The two ints and the Intent match the (IILandroid/content/Intent;)Z signature, and the
        /// Java boolean is returned unchanged.
        /// </summary>
        [global::Android.Runtime.Register ("handleActivityResult", "(IILandroid/content/Intent;)Z", "GetHandleActivityResult_IILandroid_content_Intent_Handler:Org.Onepf.Oms.IAppstoreInAppBillingServiceInvoker, OpenIAB.Binding.Android")]
        bool HandleActivityResult (int p0, int p1, global::Android.Content.Intent p2);

        /// <summary>
        /// Three strings, an int and a purchase-finished listener; each string becomes a new Java
        /// string for the length of one call.
        /// </summary>
        [global::Android.Runtime.Register ("launchPurchaseFlow", "(Landroid/app/Activity;Ljava/lang/String;Ljava/lang/String;ILorg/onepf/oms/appstore/googleUtils/IabHelper$OnIabPurchaseFinishedListener;Ljava/lang/String;)V", "GetLaunchPurchaseFlow_Landroid_app_Activity_Ljava_lang_String_Ljava_lang_String_ILorg_onepf_oms_appstore_googleUtils_IabHelper_OnIabPurchaseFinishedListener_Ljava_lang_String_Handler:Org.Onepf.Oms.IAppstoreInAppBillingServiceInvoker, OpenIAB.Binding.Android")]
        void LaunchPurchaseFlow (global::Android.App.Activity p0, string p1, string p2, int p3, global::Org.Onepf.Oms.Appstore.GoogleUtils.IabHelper.IOnIabPurchaseFinishedListener p4, string p5);

        /// <summary>
        /// The two string lists are sent to Java as java.util.List handles, and the Inventory that
        /// comes back is wrapped as a managed object.
        /// </summary>
        [global::Android.Runtime.Register ("queryInventory", "(ZLjava/util/List;Ljava/util/List;)Lorg/onepf/oms/appstore/googleUtils/Inventory;", "GetQueryInventory_ZLjava_util_List_Ljava_util_List_Handler:Org.Onepf.Oms.IAppstoreInAppBillingServiceInvoker, OpenIAB.Binding.Android")]
        global::Org.Onepf.Oms.Appstore.GoogleUtils.Inventory QueryInventory (bool p0, global::System.Collections.Generic.IList<string> p1, global::System.Collections.Generic.IList<string> p2);

        /// <summary>
        /// The setup-finished listener is passed to Java as its own Java object handle.
        /// </summary>
        [global::Android.Runtime.Register ("startSetup", "(Lorg/onepf/oms/appstore/googleUtils/IabHelper$OnIabSetupFinishedListener;)V", "GetStartSetup_Lorg_onepf_oms_appstore_googleUtils_IabHelper_OnIabSetupFinishedListener_Handler:Org.Onepf.Oms.IAppstoreInAppBillingServiceInvoker, OpenIAB.Binding.Android")]
        void StartSetup (global::Org.Onepf.Oms.Appstore.GoogleUtils.IabHelper.IOnIabSetupFinishedListener p0);
    }

    /// <summary>
    /// Wraps a Java object that is known only through this interface. DoNotGenerateAcw=true means
    /// no Java callable wrapper is produced for this type.
    /// </summary>
    [global::Android.Runtime.Register ("org/onepf/oms/AppstoreInAppBillingService", DoNotGenerateAcw=true)]
    internal class IAppstoreInAppBillingServiceInvoker : global::Java.Lang.Object, IAppstoreInAppBillingService {
        
        /// <summary>
        /// Set up once for the type and shared by every instance. Validate uses it to type-check
        /// incoming handles. Method lookups use the per-instance class_ref instead.
        /// </summary>
        static IntPtr java_class_ref = JNIEnv.FindClass ("org/onepf/oms/AppstoreInAppBillingService");
        /// <summary>
        /// Hides the inherited static GetObject and hands back the runtime's typed managed peer for
        /// the handle, with the given ownership transfer applied.
        /// </summary>
        public static new IAppstoreInAppBillingService GetObject (IntPtr handle, JniHandleOwnership transfer)
        {
            return global::Java.Lang.Object.GetObject<IAppstoreInAppBillingService> (handle, transfer);
        }
        
        /// <summary>
        /// Runs as the argument to the base constructor, so a handle whose Java object is not an
        /// AppstoreInAppBillingService throws InvalidCastException before any wrapper state exists.
        /// The message names both the actual class and the expected one.
        /// </summary>
        static IntPtr Validate (IntPtr handle)
        {
            if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                            JNIEnv.GetClassNameFromInstance (handle), "org.onepf.oms.AppstoreInAppBillingService"));
            return handle;
        }
        
        /// <summary>
        /// Deletes the global class reference taken in the constructor and then zeroes it, so a
        /// second Dispose(bool) does not delete the reference twice. Base cleanup runs last.
        /// </summary>
        protected override void Dispose (bool disposing)
        {
            if (this.class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef (this.class_ref);
            this.class_ref = IntPtr.Zero;
            base.Dispose (disposing);
        }
        
        /// <summary>
        /// Validate(handle) runs before base, so a handle of the wrong type never becomes a
        /// wrapper.
        /// </summary>
        public IAppstoreInAppBillingServiceInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
        {
            // Gets the object's actual runtime class, which can be a subclass of the interface's
            // class. It is promoted to a global reference so it outlives the current JNI frame,
            // and the local reference is freed right away.
            IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
            class_ref = JNIEnv.NewGlobalRef (local_ref);
            JNIEnv.DeleteLocalRef (local_ref);
        }
        
        /// <summary>
        /// Per-instance global reference. Every GetMethodID lookup in this class and ThresholdClass
        /// use it.
        /// </summary>
        IntPtr class_ref;
        
        /// <summary>
        /// Together with ThresholdType, this tells the runtime which Java class and managed type
        /// this wrapper binds.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return this.class_ref; }
        }
        
        protected override global::System.Type ThresholdType {
            get { return typeof (IAppstoreInAppBillingServiceInvoker); }
        }
        
        /// <summary>
        /// Java-to-C# delegate for consume. It is created on first request and then shared by every
        /// instance.
        /// </summary>
        static Delegate cb_consume_Lorg_onepf_oms_appstore_googleUtils_Purchase_;
#pragma warning disable 0169
        /// <summary>
        /// Found by name through the Register attribute on Consume and not called from C# code
        /// here. Creates the delegate only on the first request and returns the cached one after
        /// that.
        /// </summary>
        static Delegate GetConsume_Lorg_onepf_oms_appstore_googleUtils_Purchase_Handler ()
        {
            if (cb_consume_Lorg_onepf_oms_appstore_googleUtils_Purchase_ == null)
                cb_consume_Lorg_onepf_oms_appstore_googleUtils_Purchase_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Consume_Lorg_onepf_oms_appstore_googleUtils_Purchase_);
            return cb_consume_Lorg_onepf_oms_appstore_googleUtils_Purchase_;
        }

        /// <summary>
        /// Entry point when Java calls consume on a C# implementation. DoNotTransfer is used
        /// because Java still owns both references for the whole call.
        /// </summary>
        static void n_Consume_Lorg_onepf_oms_appstore_googleUtils_Purchase_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Org.Onepf.Oms.IAppstoreInAppBillingService __this = global::Java.Lang.Object.GetObject<global::Org.Onepf.Oms.IAppstoreInAppBillingService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Org.Onepf.Oms.Appstore.GoogleUtils.Purchase p0 = global::Java.Lang.Object.GetObject<global::Org.Onepf.Oms.Appstore.GoogleUtils.Purchase> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.Consume (p0);
        }
#pragma warning restore 0169
        
        /// <summary>
        /// Zero until the first Consume call on this instance, then holds the cached Java method
        /// ID.
        /// </summary>
        IntPtr id_consume_Lorg_onepf_oms_appstore_googleUtils_Purchase_;
        /// <summary>
        /// p0 is passed as a JValue holding the Purchase object's Java handle, and the call has no
        /// return value.
        /// </summary>
        public void Consume (global::Org.Onepf.Oms.Appstore.GoogleUtils.Purchase p0)
        {
            if (id_consume_Lorg_onepf_oms_appstore_googleUtils_Purchase_ == IntPtr.Zero)
                id_consume_Lorg_onepf_oms_appstore_googleUtils_Purchase_ = JNIEnv.GetMethodID (class_ref, "consume", "(Lorg/onepf/oms/appstore/googleUtils/Purchase;)V");
            JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_consume_Lorg_onepf_oms_appstore_googleUtils_Purchase_, new JValue (p0));
        }
        
        /// <summary>
        /// Cached delegate for Java calls to dispose, shared by all instances.
        /// </summary>
        static Delegate cb_dispose;
#pragma warning disable 0169
        /// <summary>
        /// Reached only through the Register name on the interface's Dispose. Builds the delegate
        /// once.
        /// </summary>
        static Delegate GetDisposeHandler ()
        {
            if (cb_dispose == null)
                cb_dispose = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Dispose);
            return cb_dispose;
        }

        /// <summary>
        /// Forwards a Java dispose call to the managed implementation's Dispose.
        /// </summary>
        static void n_Dispose (IntPtr jnienv, IntPtr native__this)
        {
            global::Org.Onepf.Oms.IAppstoreInAppBillingService __this = global::Java.Lang.Object.GetObject<global::Org.Onepf.Oms.IAppstoreInAppBillingService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Dispose ();
        }
#pragma warning restore 0169
        
        /// <summary>
        /// Method ID for dispose, looked up on the first call.
        /// </summary>
        IntPtr id_dispose;
        /// <summary>
        /// Because the class lists the interface, this public method also serves
        /// IDisposable.Dispose for the invoker. Disposing it through IDisposable therefore calls
        /// the Java dispose method instead of the inherited managed release.
        /// </summary>
        public void Dispose ()
        {
            if (id_dispose == IntPtr.Zero)
                id_dispose = JNIEnv.GetMethodID (class_ref, "dispose", "()V");
            JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_dispose);
        }
        
        /// <summary>
        /// Cached delegate whose shape matches (IILandroid/content/Intent;)Z: two ints, an object
        /// handle and a bool result.
        /// </summary>
        static Delegate cb_handleActivityResult_IILandroid_content_Intent_;
#pragma warning disable 0169
        /// <summary>
        /// Looked up by the name given in the interface's Register attribute. It builds the
        /// delegate on the first request.
        /// </summary>
        static Delegate GetHandleActivityResult_IILandroid_content_Intent_Handler ()
        {
            if (cb_handleActivityResult_IILandroid_content_Intent_ == null)
                cb_handleActivityResult_IILandroid_content_Intent_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, IntPtr, bool>) n_HandleActivityResult_IILandroid_content_Intent_);
            return cb_handleActivityResult_IILandroid_content_Intent_;
        }

        /// <summary>
        /// The two ints arrive as plain values. Only the Intent needs wrapping, and the
        /// implementation's bool goes straight back to Java.
        /// </summary>
        static bool n_HandleActivityResult_IILandroid_content_Intent_ (IntPtr jnienv, IntPtr native__this, int p0, int p1, IntPtr native_p2)
        {
            global::Org.Onepf.Oms.IAppstoreInAppBillingService __this = global::Java.Lang.Object.GetObject<global::Org.Onepf.Oms.IAppstoreInAppBillingService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.Content.Intent p2 = global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (native_p2, JniHandleOwnership.DoNotTransfer);
            bool __ret = __this.HandleActivityResult (p0, p1, p2);
            return __ret;
        }
#pragma warning restore 0169
        
        /// <summary>
        /// Method ID for handleActivityResult, filled in on first use.
        /// </summary>
        IntPtr id_handleActivityResult_IILandroid_content_Intent_;
        /// <summary>
        /// Sends the two ints and the Intent's handle and returns the boolean from Java's
        /// CallBooleanMethod.
        /// </summary>
        public bool HandleActivityResult (int p0, int p1, global::Android.Content.Intent p2)
        {
            if (id_handleActivityResult_IILandroid_content_Intent_ == IntPtr.Zero)
                id_handleActivityResult_IILandroid_content_Intent_ = JNIEnv.GetMethodID (class_ref, "handleActivityResult", "(IILandroid/content/Intent;)Z");
            bool __ret = JNIEnv.CallBooleanMethod  (((global::Java.Lang.Object) this).Handle, id_handleActivityResult_IILandroid_content_Intent_, new JValue (p0), new JValue (p1), new JValue (p2));
            return __ret;
        }
        
        /// <summary>
        /// Cached delegate for launchPurchaseFlow callbacks; its eight parameters are the JNI env,
        /// this, and the six method arguments.
        /// </summary>
        static Delegate cb_launchPurchaseFlow_Landroid_app_Activity_Ljava_lang_String_Ljava_lang_String_ILorg_onepf_oms_appstore_googleUtils_IabHelper_OnIabPurchaseFinishedListener_Ljava_lang_String_;
#pragma warning disable 0169
        /// <summary>
        /// Creates the wrapper on first request and serves the stored delegate on later ones.
        /// </summary>
        static Delegate GetLaunchPurchaseFlow_Landroid_app_Activity_Ljava_lang_String_Ljava_lang_String_ILorg_onepf_oms_appstore_googleUtils_IabHelper_OnIabPurchaseFinishedListener_Ljava_lang_String_Handler ()
        {
            if (cb_launchPurchaseFlow_Landroid_app_Activity_Ljava_lang_String_Ljava_lang_String_ILorg_onepf_oms_appstore_googleUtils_IabHelper_OnIabPurchaseFinishedListener_Ljava_lang_String_ == null)
                cb_launchPurchaseFlow_Landroid_app_Activity_Ljava_lang_String_Ljava_lang_String_ILorg_onepf_oms_appstore_googleUtils_IabHelper_OnIabPurchaseFinishedListener_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, int, IntPtr, IntPtr>) n_LaunchPurchaseFlow_Landroid_app_Activity_Ljava_lang_String_Ljava_lang_String_ILorg_onepf_oms_appstore_googleUtils_IabHelper_OnIabPurchaseFinishedListener_Ljava_lang_String_);
            return cb_launchPurchaseFlow_Landroid_app_Activity_Ljava_lang_String_Ljava_lang_String_ILorg_onepf_oms_appstore_googleUtils_IabHelper_OnIabPurchaseFinishedListener_Ljava_lang_String_;
        }

        /// <summary>
        /// Strings arrive as Java string handles and are copied into managed strings with
        /// GetString. The Activity and the listener are wrapped as managed peers, and the int p3
        /// passes through unchanged.
        /// </summary>
        static void n_LaunchPurchaseFlow_Landroid_app_Activity_Ljava_lang_String_Ljava_lang_String_ILorg_onepf_oms_appstore_googleUtils_IabHelper_OnIabPurchaseFinishedListener_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, int p3, IntPtr native_p4, IntPtr native_p5)
        {
            global::Org.Onepf.Oms.IAppstoreInAppBillingService __this = global::Java.Lang.Object.GetObject<global::Org.Onepf.Oms.IAppstoreInAppBillingService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.App.Activity p0 = global::Java.Lang.Object.GetObject<global::Android.App.Activity> (native_p0, JniHandleOwnership.DoNotTransfer);
            string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
            string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
            global::Org.Onepf.Oms.Appstore.GoogleUtils.IabHelper.IOnIabPurchaseFinishedListener p4 = global::Java.Lang.Object.GetObject<global::Org.Onepf.Oms.Appstore.GoogleUtils.IabHelper.IOnIabPurchaseFinishedListener> (native_p4, JniHandleOwnership.DoNotTransfer);
            string p5 = JNIEnv.GetString (native_p5, JniHandleOwnership.DoNotTransfer);
            __this.LaunchPurchaseFlow (p0, p1, p2, p3, p4, p5);
        }
#pragma warning restore 0169
        
        /// <summary>
        /// Method ID for launchPurchaseFlow; zero means not yet looked up.
        /// </summary>
        IntPtr id_launchPurchaseFlow_Landroid_app_Activity_Ljava_lang_String_Ljava_lang_String_ILorg_onepf_oms_appstore_googleUtils_IabHelper_OnIabPurchaseFinishedListener_Ljava_lang_String_;
        /// <summary>
        /// The Activity and the listener are passed as their existing handles, so only the three
        /// strings need new references.
        /// </summary>
        public void LaunchPurchaseFlow (global::Android.App.Activity p0, string p1, string p2, int p3, global::Org.Onepf.Oms.Appstore.GoogleUtils.IabHelper.IOnIabPurchaseFinishedListener p4, string p5)
        {
            if (id_launchPurchaseFlow_Landroid_app_Activity_Ljava_lang_String_Ljava_lang_String_ILorg_onepf_oms_appstore_googleUtils_IabHelper_OnIabPurchaseFinishedListener_Ljava_lang_String_ == IntPtr.Zero)
                id_launchPurchaseFlow_Landroid_app_Activity_Ljava_lang_String_Ljava_lang_String_ILorg_onepf_oms_appstore_googleUtils_IabHelper_OnIabPurchaseFinishedListener_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "launchPurchaseFlow", "(Landroid/app/Activity;Ljava/lang/String;Ljava/lang/String;ILorg/onepf/oms/appstore/googleUtils/IabHelper$OnIabPurchaseFinishedListener;Ljava/lang/String;)V");
            // Each string gets a new local reference, so the three are freed after CallVoidMethod
            // returns. Without those deletes, repeated calls from one native frame would fill the
            // local reference table.
            IntPtr native_p1 = JNIEnv.NewString (p1);
            IntPtr native_p2 = JNIEnv.NewString (p2);
            IntPtr native_p5 = JNIEnv.NewString (p5);
            JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_launchPurchaseFlow_Landroid_app_Activity_Ljava_lang_String_Ljava_lang_String_ILorg_onepf_oms_appstore_googleUtils_IabHelper_OnIabPurchaseFinishedListener_Ljava_lang_String_, new JValue (p0), new JValue (native_p1), new JValue (native_p2), new JValue (p3), new JValue (p4), new JValue (native_p5));
            JNIEnv.DeleteLocalRef (native_p1);
            JNIEnv.DeleteLocalRef (native_p2);
            JNIEnv.DeleteLocalRef (native_p5);
        }
        
        /// <summary>
        /// Cached delegate for queryInventory, whose Java return value is an object handle.
        /// </summary>
        static Delegate cb_queryInventory_ZLjava_util_List_Ljava_util_List_;
#pragma warning disable 0169
        /// <summary>
        /// Returned to the runtime by name through the Register attribute and built only once.
        /// </summary>
        static Delegate GetQueryInventory_ZLjava_util_List_Ljava_util_List_Handler ()
        {
            if (cb_queryInventory_ZLjava_util_List_Ljava_util_List_ == null)
                cb_queryInventory_ZLjava_util_List_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr, IntPtr, IntPtr>) n_QueryInventory_ZLjava_util_List_Ljava_util_List_);
            return cb_queryInventory_ZLjava_util_List_Ljava_util_List_;
        }

        /// <summary>
        /// The bool arrives as a plain value, and the two java.util.List handles are shown to the
        /// implementation as IList&lt;string&gt;.
        /// </summary>
        static IntPtr n_QueryInventory_ZLjava_util_List_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, bool p0, IntPtr native_p1, IntPtr native_p2)
        {
            global::Org.Onepf.Oms.IAppstoreInAppBillingService __this = global::Java.Lang.Object.GetObject<global::Org.Onepf.Oms.IAppstoreInAppBillingService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::System.Collections.Generic.IList<string> p1 = global::Android.Runtime.JavaList<string>.FromJniHandle (native_p1, JniHandleOwnership.DoNotTransfer);
            global::System.Collections.Generic.IList<string> p2 = global::Android.Runtime.JavaList<string>.FromJniHandle (native_p2, JniHandleOwnership.DoNotTransfer);
            // The returned Inventory becomes a new local reference that Java receives as the
            // method's result.
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.QueryInventory (p0, p1, p2));
            return __ret;
        }
#pragma warning restore 0169
        
        /// <summary>
        /// Method ID for queryInventory, cached per instance after the first call.
        /// </summary>
        IntPtr id_queryInventory_ZLjava_util_List_Ljava_util_List_;
        public global::Org.Onepf.Oms.Appstore.GoogleUtils.Inventory QueryInventory (bool p0, global::System.Collections.Generic.IList<string> p1, global::System.Collections.Generic.IList<string> p2)
        {
            if (id_queryInventory_ZLjava_util_List_Ljava_util_List_ == IntPtr.Zero)
                id_queryInventory_ZLjava_util_List_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "queryInventory", "(ZLjava/util/List;Ljava/util/List;)Lorg/onepf/oms/appstore/googleUtils/Inventory;");
            // Each IList<string> becomes a Java list local reference, and both are deleted once
            // the call returns.
            IntPtr native_p1 = Android.Runtime.JavaList<string>.ToLocalJniHandle (p1);
            IntPtr native_p2 = Android.Runtime.JavaList<string>.ToLocalJniHandle (p2);
            // TransferLocalRef gives the returned local reference to the managed Inventory
            // wrapper, so no separate DeleteLocalRef is needed for it.
            global::Org.Onepf.Oms.Appstore.GoogleUtils.Inventory __ret = global::Java.Lang.Object.GetObject<global::Org.Onepf.Oms.Appstore.GoogleUtils.Inventory> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_queryInventory_ZLjava_util_List_Ljava_util_List_, new JValue (p0), new JValue (native_p1), new JValue (native_p2)), JniHandleOwnership.TransferLocalRef);
            JNIEnv.DeleteLocalRef (native_p1);
            JNIEnv.DeleteLocalRef (native_p2);
            return __ret;
        }
        
        /// <summary>
        /// Cached delegate for Java calls to startSetup on a C# implementation.
        /// </summary>
        static Delegate cb_startSetup_Lorg_onepf_oms_appstore_googleUtils_IabHelper_OnIabSetupFinishedListener_;
#pragma warning disable 0169
        /// <summary>
        /// Creates the startSetup callback delegate on the first request and returns the stored one
        /// afterwards.
        /// </summary>
        static Delegate GetStartSetup_Lorg_onepf_oms_appstore_googleUtils_IabHelper_OnIabSetupFinishedListener_Handler ()
        {
            if (cb_startSetup_Lorg_onepf_oms_appstore_googleUtils_IabHelper_OnIabSetupFinishedListener_ == null)
                cb_startSetup_Lorg_onepf_oms_appstore_googleUtils_IabHelper_OnIabSetupFinishedListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_StartSetup_Lorg_onepf_oms_appstore_googleUtils_IabHelper_OnIabSetupFinishedListener_);
            return cb_startSetup_Lorg_onepf_oms_appstore_googleUtils_IabHelper_OnIabSetupFinishedListener_;
        }

        /// <summary>
        /// Wraps the listener handle without taking ownership and forwards the call to StartSetup.
        /// </summary>
        static void n_StartSetup_Lorg_onepf_oms_appstore_googleUtils_IabHelper_OnIabSetupFinishedListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Org.Onepf.Oms.IAppstoreInAppBillingService __this = global::Java.Lang.Object.GetObject<global::Org.Onepf.Oms.IAppstoreInAppBillingService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Org.Onepf.Oms.Appstore.GoogleUtils.IabHelper.IOnIabSetupFinishedListener p0 = global::Java.Lang.Object.GetObject<global::Org.Onepf.Oms.Appstore.GoogleUtils.IabHelper.IOnIabSetupFinishedListener> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.StartSetup (p0);
        }
#pragma warning restore 0169
        
        /// <summary>
        /// Method ID for startSetup; it stays zero until the first call on this instance.
        /// </summary>
        IntPtr id_startSetup_Lorg_onepf_oms_appstore_googleUtils_IabHelper_OnIabSetupFinishedListener_;
        /// <summary>
        /// Passes the listener's Java handle to startSetup, which returns nothing.
        /// </summary>
        public void StartSetup (global::Org.Onepf.Oms.Appstore.GoogleUtils.IabHelper.IOnIabSetupFinishedListener p0)
        {
            if (id_startSetup_Lorg_onepf_oms_appstore_googleUtils_IabHelper_OnIabSetupFinishedListener_ == IntPtr.Zero)
                id_startSetup_Lorg_onepf_oms_appstore_googleUtils_IabHelper_OnIabSetupFinishedListener_ = JNIEnv.GetMethodID (class_ref, "startSetup", "(Lorg/onepf/oms/appstore/googleUtils/IabHelper$OnIabSetupFinishedListener;)V");
            JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_startSetup_Lorg_onepf_oms_appstore_googleUtils_IabHelper_OnIabSetupFinishedListener_, new JValue (p0));
        }
        
    }
}
