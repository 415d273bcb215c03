/*
 * Wraps an existing Java WebView subclass so managed code can create it and call its members
 * through JNI, and so Java can call back into managed overrides. Each public member follows one
 * pattern: cache a JNI method ID in a static field on first use, then call the Java method on
 * Handle. The call is virtual when the object is exactly this type and non-virtual on the Java
 * class when it is a managed subclass. Each of these members also has a static n_ callback and a
 * Get...Handler method that builds and caches a delegate; the Register attributes name those
 * handlers so Java calls on subclass instances reach the managed virtual member. Members work only
 * once a Java object is attached to Handle, either by a public constructor or by the protected one
 * that wraps a reference coming from Java.
 */
using System;
using Android.App;
using Android.Content;
using Android.Webkit;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Org.Json;

namespace Com.Unity3d.Ads.Android.Webapp {
    /// <summary>
    /// Maps this managed type onto the Java class at the given path; DoNotGenerateAcw marks that
    /// Java class as already existing, so no separate Java wrapper class is produced for this type
    /// itself.
    /// </summary>
    [global::Android.Runtime.RegisterAttribute("com/unity3d/ads/android/webapp/AldeRaWebView", DoNotGenerateAcw = true)]
    public class AldeRaWebView : WebView
    {
        /// <summary>
        /// Cached reference to the Java class, filled in by the first read of class_ref and reused
        /// by every later lookup; it is IntPtr.Zero until then.
        /// </summary>
        internal static IntPtr java_class_handle;

        /// <summary>
        /// FindClass looks the Java class up once and stores it in java_class_handle; every method
        /// ID below is resolved against this class.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                return JNIEnv.FindClass ("com/unity3d/ads/android/webapp/AldeRaWebView", ref java_class_handle);
            }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType describe the Java class and managed type this wrapper
        /// binds; members compare GetType() with ThresholdType to tell a plain instance from a
        /// managed subclass.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override System.Type ThresholdType {
            get { return typeof (AldeRaWebView); }
        }

        /// <summary>
        /// Wraps a Java object that already exists, such as one handed over from Java; transfer
        /// says whether this peer takes over the reference or only borrows it, and no new Java
        /// object is created.
        /// </summary>
        protected AldeRaWebView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Constructor method ID for the Activity, listener and bridge overload, resolved on first
        /// use of that overload and shared by all later instances.
        /// </summary>
        static IntPtr id_ctor_Landroid_app_Activity_Lcom_unity3d_ads_android_webapp_IAldeRaWebViewListener_Lcom_unity3d_ads_android_webapp_AldeRaWebBridge_;

        /// <summary>
        /// Creates a new Java object from the Activity, listener and bridge arguments and binds it
        /// to this peer; the base call leaves Handle empty so the code below can fill it.
        /// </summary>
        [Register (".ctor", "(Landroid/app/Activity;Lcom/unity3d/ads/android/webapp/IAldeRaWebViewListener;Lcom/unity3d/ads/android/webapp/AldeRaWebBridge;)V", "")]
        public AldeRaWebView (Activity p0, IAldeRaWebViewListener p1, AldeRaWebBridge p2)
            : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero Handle means a Java object is already attached to this peer, so the
            // constructor stops here instead of creating a second one.
            if (Handle != IntPtr.Zero)
                return;

            const string signature = "(Landroid/app/Activity;Lcom/unity3d/ads/android/webapp/IAldeRaWebViewListener;Lcom/unity3d/ads/android/webapp/AldeRaWebBridge;)V";
            // A managed subclass needs the Java class registered for that subclass rather than
            // this base Java class, so that Java-side overrides route back to its managed
            // overrides; the Type overload of StartCreateInstance resolves that class from
            // GetType().
            if (GetType () != typeof (AldeRaWebView)) {
                // Creation is split in two so that SetHandle binds the new object to this peer
                // between Start and Finish, before FinishCreateInstance completes the Java
                // constructor call. TransferLocalRef hands the local reference over to the peer.
                SetHandle (JNIEnv.StartCreateInstance (GetType (), signature, new JValue (p0), new JValue (p1), new JValue (p2)), JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, signature, new JValue (p0), new JValue (p1), new JValue (p2));
                return;
            }

            // Plain instances use the constructor ID cached on class_ref; it is looked up only
            // while it is still IntPtr.Zero.
            if (id_ctor_Landroid_app_Activity_Lcom_unity3d_ads_android_webapp_IAldeRaWebViewListener_Lcom_unity3d_ads_android_webapp_AldeRaWebBridge_ == IntPtr.Zero)
                id_ctor_Landroid_app_Activity_Lcom_unity3d_ads_android_webapp_IAldeRaWebViewListener_Lcom_unity3d_ads_android_webapp_AldeRaWebBridge_ = JNIEnv.GetMethodID (class_ref, "<init>", signature);
            SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_app_Activity_Lcom_unity3d_ads_android_webapp_IAldeRaWebViewListener_Lcom_unity3d_ads_android_webapp_AldeRaWebBridge_, new JValue (p0), new JValue (p1), new JValue (p2)), JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_app_Activity_Lcom_unity3d_ads_android_webapp_IAldeRaWebViewListener_Lcom_unity3d_ads_android_webapp_AldeRaWebBridge_, new JValue (p0), new JValue (p1), new JValue (p2));
        }

        static IntPtr id_ctor_Landroid_content_Context_;

        /// <summary>
        /// Single Context overload, built the same way as the constructor above; each overload
        /// keeps its own cached method ID because the JNI signature differs.
        /// </summary>
        [Register (".ctor", "(Landroid/content/Context;)V", "")]
        public AldeRaWebView (Context p0)
            : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            const string signature = "(Landroid/content/Context;)V";
            if (GetType () != typeof (AldeRaWebView)) {
                SetHandle (JNIEnv.StartCreateInstance (GetType (), signature, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, signature, new JValue (p0));
                return;
            }

            if (id_ctor_Landroid_content_Context_ == IntPtr.Zero)
                id_ctor_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "<init>", signature);
            SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_, new JValue (p0));
        }

        static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_;

        /// <summary>
        /// Context and attribute set overload, following the same subclass check and two-step
        /// creation as the others.
        /// </summary>
        [Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
        public AldeRaWebView (Context p0, IAttributeSet p1)
            : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            const string signature = "(Landroid/content/Context;Landroid/util/AttributeSet;)V";
            if (GetType () != typeof (AldeRaWebView)) {
                SetHandle (JNIEnv.StartCreateInstance (GetType (), signature, new JValue (p0), new JValue (p1)), JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, signature, new JValue (p0), new JValue (p1));
                return;
            }

            if (id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_ == IntPtr.Zero)
                id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_ = JNIEnv.GetMethodID (class_ref, "<init>", signature);
            SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_, new JValue (p0), new JValue (p1)), JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_, new JValue (p0), new JValue (p1));
        }

        static IntPtr id_ctor_Landroid_app_Activity_Ljava_lang_String_Lcom_unity3d_ads_android_webapp_IAldeRaWebViewListener_Lcom_unity3d_ads_android_webapp_AldeRaWebBridge_;

        /// <summary>
        /// Same as the Activity, listener and bridge overload, with an extra string argument that
        /// must become a Java string before it can be passed.
        /// </summary>
        [Register (".ctor", "(Landroid/app/Activity;Ljava/lang/String;Lcom/unity3d/ads/android/webapp/IAldeRaWebViewListener;Lcom/unity3d/ads/android/webapp/AldeRaWebBridge;)V", "")]
        public AldeRaWebView (Activity p0, string p1, IAldeRaWebViewListener p2, AldeRaWebBridge p3)
            : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            const string signature = "(Landroid/app/Activity;Ljava/lang/String;Lcom/unity3d/ads/android/webapp/IAldeRaWebViewListener;Lcom/unity3d/ads/android/webapp/AldeRaWebBridge;)V";
            // The string is copied into a Java local reference once and passed on whichever path
            // runs; each path deletes it after FinishCreateInstance so the reference does not
            // outlive the constructor.
            IntPtr native_p1 = JNIEnv.NewString (p1);
            if (GetType () != typeof (AldeRaWebView)) {
                SetHandle (JNIEnv.StartCreateInstance (GetType (), signature, new JValue (p0), new JValue (native_p1), new JValue (p2), new JValue (p3)), JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, signature, new JValue (p0), new JValue (native_p1), new JValue (p2), new JValue (p3));
                // Released before the early return, because the cleanup at the end of the
                // constructor is skipped on this path.
                JNIEnv.DeleteLocalRef (native_p1);
                return;
            }

            if (id_ctor_Landroid_app_Activity_Ljava_lang_String_Lcom_unity3d_ads_android_webapp_IAldeRaWebViewListener_Lcom_unity3d_ads_android_webapp_AldeRaWebBridge_ == IntPtr.Zero)
                id_ctor_Landroid_app_Activity_Ljava_lang_String_Lcom_unity3d_ads_android_webapp_IAldeRaWebViewListener_Lcom_unity3d_ads_android_webapp_AldeRaWebBridge_ = JNIEnv.GetMethodID (class_ref, "<init>", signature);
            SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_app_Activity_Ljava_lang_String_Lcom_unity3d_ads_android_webapp_IAldeRaWebViewListener_Lcom_unity3d_ads_android_webapp_AldeRaWebBridge_, new JValue (p0), new JValue (native_p1), new JValue (p2), new JValue (p3)), JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_app_Activity_Ljava_lang_String_Lcom_unity3d_ads_android_webapp_IAldeRaWebViewListener_Lcom_unity3d_ads_android_webapp_AldeRaWebBridge_, new JValue (p0), new JValue (native_p1), new JValue (p2), new JValue (p3));
            JNIEnv.DeleteLocalRef (native_p1);
        }

        static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I;

        /// <summary>
        /// Adds an int third argument to the attribute set overload; the int goes to Java as a
        /// plain value inside the JValue, with no conversion or cleanup.
        /// </summary>
        [Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", "")]
        public AldeRaWebView (Context p0, IAttributeSet p1, int p2)
            : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            const string signature = "(Landroid/content/Context;Landroid/util/AttributeSet;I)V";
            if (GetType () != typeof (AldeRaWebView)) {
                SetHandle (JNIEnv.StartCreateInstance (GetType (), signature, new JValue (p0), new JValue (p1), new JValue (p2)), JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, signature, new JValue (p0), new JValue (p1), new JValue (p2));
                return;
            }

            if (id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I == IntPtr.Zero)
                id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I = JNIEnv.GetMethodID (class_ref, "<init>", signature);
            SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I, new JValue (p0), new JValue (p1), new JValue (p2)), JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I, new JValue (p0), new JValue (p1), new JValue (p2));
        }

        /// <summary>
        /// Delegate Java uses for isWebAppLoadComplete on a managed subclass instance; it is built
        /// on first request and then held in this static field so the same delegate is reused.
        /// </summary>
        static Delegate cb_isWebAppLoadComplete;

        /// <summary>
        /// Named by the Register attribute on the getter below; returns the cached delegate,
        /// creating it on the first call by passing n_IsWebAppLoadComplete through
        /// JNINativeWrapper.CreateDelegate.
        /// </summary>
        static Delegate GetIsWebAppLoadCompleteHandler ()
        {
            if (cb_isWebAppLoadComplete == null)
                cb_isWebAppLoadComplete = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsWebAppLoadComplete);
            return cb_isWebAppLoadComplete;
        }

        /// <summary>
        /// Entry point from Java. GetObject finds or makes the managed peer for native__this
        /// without taking over the reference, which belongs to the caller's JNI frame, then reads
        /// the virtual property so a managed override answers.
        /// </summary>
        static bool n_IsWebAppLoadComplete (IntPtr jnienv, IntPtr native__this)
        {
            AldeRaWebView __this = global::Java.Lang.Object.GetObject<AldeRaWebView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.IsWebAppLoadComplete;
        }

        static IntPtr id_isWebAppLoadComplete;

        /// <summary>
        /// Asks the Java object through isWebAppLoadComplete; nothing is stored on the managed
        /// side, so each read is a fresh JNI call.
        /// </summary>
        public virtual bool IsWebAppLoadComplete {
            [Register ("isWebAppLoadComplete", "()Z", "GetIsWebAppLoadCompleteHandler")]
            get {
                if (id_isWebAppLoadComplete == IntPtr.Zero)
                    id_isWebAppLoadComplete = JNIEnv.GetMethodID (class_ref, "isWebAppLoadComplete", "()Z");
                // For exactly this type a normal virtual call lets Java dispatch. For a managed
                // subclass the Java method is called non-virtually on ThresholdClass, because a
                // virtual call would land in the subclass's Java override, which calls back into
                // the managed override, and a base call from there would loop. The non-virtual ID
                // is looked up again on every such call.
                if (GetType () == ThresholdType)
                    return JNIEnv.CallBooleanMethod (Handle, id_isWebAppLoadComplete);
                else
                    return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isWebAppLoadComplete", "()Z"));
            }
        }

        static Delegate cb_isWebAppLoaded;

        static Delegate GetIsWebAppLoadedHandler ()
        {
            if (cb_isWebAppLoaded == null)
                cb_isWebAppLoaded = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsWebAppLoaded);
            return cb_isWebAppLoaded;
        }

        static bool n_IsWebAppLoaded (IntPtr jnienv, IntPtr native__this)
        {
            AldeRaWebView __this = global::Java.Lang.Object.GetObject<AldeRaWebView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.IsWebAppLoaded;
        }

        static IntPtr id_isWebAppLoaded;

        /// <summary>
        /// Same call pattern as IsWebAppLoadComplete, against the Java method isWebAppLoaded; the
        /// two flags are read separately and nothing here ties one to the other.
        /// </summary>
        public virtual bool IsWebAppLoaded {
            [Register ("isWebAppLoaded", "()Z", "GetIsWebAppLoadedHandler")]
            get {
                if (id_isWebAppLoaded == IntPtr.Zero)
                    id_isWebAppLoaded = JNIEnv.GetMethodID (class_ref, "isWebAppLoaded", "()Z");
                if (GetType () == ThresholdType)
                    return JNIEnv.CallBooleanMethod (Handle, id_isWebAppLoaded);
                else
                    return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isWebAppLoaded", "()Z"));
            }
        }

        static Delegate cb_getWebViewCurrentView;

        static Delegate GetGetWebViewCurrentViewHandler ()
        {
            if (cb_getWebViewCurrentView == null)
                cb_getWebViewCurrentView = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetWebViewCurrentView);
            return cb_getWebViewCurrentView;
        }

        /// <summary>
        /// Java expects a Java string back, so the managed value is turned into a new local
        /// reference that the JNI return hands to the caller.
        /// </summary>
        static IntPtr n_GetWebViewCurrentView (IntPtr jnienv, IntPtr native__this)
        {
            AldeRaWebView __this = global::Java.Lang.Object.GetObject<AldeRaWebView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.WebViewCurrentView);
        }

        static Delegate cb_setWebViewCurrentView_Ljava_lang_String_;

        static Delegate GetSetWebViewCurrentView_Ljava_lang_String_Handler ()
        {
            if (cb_setWebViewCurrentView_Ljava_lang_String_ == null)
                cb_setWebViewCurrentView_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetWebViewCurrentView_Ljava_lang_String_);
            return cb_setWebViewCurrentView_Ljava_lang_String_;
        }

        static void n_SetWebViewCurrentView_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            AldeRaWebView __this = global::Java.Lang.Object.GetObject<AldeRaWebView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Copies the Java string into a managed string without freeing native_p0, which stays
            // owned by the Java caller, before the virtual setter runs.
            string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.WebViewCurrentView = p0;
        }

        static IntPtr id_getWebViewCurrentView;
        static IntPtr id_setWebViewCurrentView_Ljava_lang_String_;

        /// <summary>
        /// Both accessors forward to the Java getter and setter with no managed cache, so a set
        /// followed by a get reads back whatever the Java side stored.
        /// </summary>
        public virtual string WebViewCurrentView {
            [Register ("getWebViewCurrentView", "()Ljava/lang/String;", "GetGetWebViewCurrentViewHandler")]
            get {
                if (id_getWebViewCurrentView == IntPtr.Zero)
                    id_getWebViewCurrentView = JNIEnv.GetMethodID(class_ref, "getWebViewCurrentView", "()Ljava/lang/String;");
                // TransferLocalRef lets GetString release the local reference returned by
                // CallObjectMethod once its text is copied into a managed string.
                if (GetType () == ThresholdType)
                    return JNIEnv.GetString (JNIEnv.CallObjectMethod(Handle, id_getWebViewCurrentView), JniHandleOwnership.TransferLocalRef);
                else
                    return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getWebViewCurrentView", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
            }
            [Register ("setWebViewCurrentView", "(Ljava/lang/String;)V", "GetSetWebViewCurrentView_Ljava_lang_String_Handler")]
            set {
                if (id_setWebViewCurrentView_Ljava_lang_String_ == IntPtr.Zero)
                    id_setWebViewCurrentView_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setWebViewCurrentView", "(Ljava/lang/String;)V");
                // The value becomes a Java local reference only for the duration of the call.
                IntPtr native_value = JNIEnv.NewString (value);
                if (GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod (Handle, id_setWebViewCurrentView_Ljava_lang_String_, new JValue (native_value));
                else
                    JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setWebViewCurrentView", "(Ljava/lang/String;)V"), new JValue (native_value));
                // Deleted after either call path, so repeated sets do not pile up local references
                // in the current JNI frame.
                JNIEnv.DeleteLocalRef (native_value);
            }
        }

        static Delegate cb_clearWebView;

        static Delegate GetClearWebViewHandler ()
        {
            if (cb_clearWebView == null)
                cb_clearWebView = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ClearWebView);
            return cb_clearWebView;
        }

        static void n_ClearWebView (IntPtr jnienv, IntPtr native__this)
        {
            AldeRaWebView __this = global::Java.Lang.Object.GetObject<AldeRaWebView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.ClearWebView ();
        }

        static IntPtr id_clearWebView;

        /// <summary>
        /// Takes no arguments and returns nothing, so the only work is choosing the virtual or
        /// non-virtual call as the other members do.
        /// </summary>
        [Register ("clearWebView", "()V", "GetClearWebViewHandler")]
        public virtual void ClearWebView ()
        {
            if (id_clearWebView == IntPtr.Zero)
                id_clearWebView = JNIEnv.GetMethodID (class_ref, "clearWebView", "()V");
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod  (Handle, id_clearWebView);
            else
                JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "clearWebView", "()V"));
        }

        static Delegate cb_initWebApp_Lorg_json_JSONObject_;

        static Delegate GetInitWebApp_Lorg_json_JSONObject_Handler ()
        {
            if (cb_initWebApp_Lorg_json_JSONObject_ == null)
                cb_initWebApp_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_InitWebApp_Lorg_json_JSONObject_);
            return cb_initWebApp_Lorg_json_JSONObject_;
        }

        /// <summary>
        /// Wraps the incoming JSON reference as an Org.Json.JSONObject peer without taking
        /// ownership, then calls the virtual InitWebApp so a managed override runs.
        /// </summary>
        static void n_InitWebApp_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            AldeRaWebView __this = global::Java.Lang.Object.GetObject<AldeRaWebView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Org.Json.JSONObject p0 = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.InitWebApp (p0);
        }

        static IntPtr id_initWebApp_Lorg_json_JSONObject_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.webapp']/class[@name='AldeRaWebView']/method[@name='initWebApp' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"

        [Register ("initWebApp", "(Lorg/json/JSONObject;)V", "GetInitWebApp_Lorg_json_JSONObject_Handler")]
        public virtual void InitWebApp (global::Org.Json.JSONObject p0)
        {
            // The JSON object travels as its existing Java reference inside the JValue; unlike
            // string arguments it needs no conversion and no cleanup afterwards.
            if (id_initWebApp_Lorg_json_JSONObject_ == IntPtr.Zero)
                id_initWebApp_Lorg_json_JSONObject_ = JNIEnv.GetMethodID (class_ref, "initWebApp", "(Lorg/json/JSONObject;)V");
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod  (Handle, id_initWebApp_Lorg_json_JSONObject_, new JValue (p0));
            else
                JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "initWebApp", "(Lorg/json/JSONObject;)V"), new JValue (p0));
        }

        static Delegate cb_sendNativeEventToWebApp_Ljava_lang_String_Lorg_json_JSONObject_;

        static Delegate GetSendNativeEventToWebApp_Ljava_lang_String_Lorg_json_JSONObject_Handler ()
        {
            if (cb_sendNativeEventToWebApp_Ljava_lang_String_Lorg_json_JSONObject_ == null)
                cb_sendNativeEventToWebApp_Ljava_lang_String_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SendNativeEventToWebApp_Ljava_lang_String_Lorg_json_JSONObject_);
            return cb_sendNativeEventToWebApp_Ljava_lang_String_Lorg_json_JSONObject_;
        }

        /// <summary>
        /// Both arguments borrow the caller's references: the string is copied into managed memory
        /// and the JSON object is wrapped as a peer, before the virtual method runs.
        /// </summary>
        static void n_SendNativeEventToWebApp_Ljava_lang_String_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            AldeRaWebView __this = global::Java.Lang.Object.GetObject<AldeRaWebView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
            global::Org.Json.JSONObject p1 = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_p1, JniHandleOwnership.DoNotTransfer);
            __this.SendNativeEventToWebApp (p0, p1);
        }

        static IntPtr id_sendNativeEventToWebApp_Ljava_lang_String_Lorg_json_JSONObject_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.webapp']/class[@name='AldeRaWebView']/method[@name='sendNativeEventToWebApp' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='org.json.JSONObject']]"
        [Register ("sendNativeEventToWebApp", "(Ljava/lang/String;Lorg/json/JSONObject;)V", "GetSendNativeEventToWebApp_Ljava_lang_String_Lorg_json_JSONObject_Handler")]
        public virtual void SendNativeEventToWebApp (string p0, global::Org.Json.JSONObject p1)
        {
            if (id_sendNativeEventToWebApp_Ljava_lang_String_Lorg_json_JSONObject_ == IntPtr.Zero)
                id_sendNativeEventToWebApp_Ljava_lang_String_Lorg_json_JSONObject_ = JNIEnv.GetMethodID (class_ref, "sendNativeEventToWebApp", "(Ljava/lang/String;Lorg/json/JSONObject;)V");
            // Only the string needs a new local reference, deleted after the call; p1 is passed as
            // the reference it already holds.
            IntPtr native_p0 = JNIEnv.NewString (p0);
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod  (Handle, id_sendNativeEventToWebApp_Ljava_lang_String_Lorg_json_JSONObject_, new JValue (native_p0), new JValue (p1));
            else
                JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "sendNativeEventToWebApp", "(Ljava/lang/String;Lorg/json/JSONObject;)V"), new JValue (native_p0), new JValue (p1));
            JNIEnv.DeleteLocalRef (native_p0);
        }

        static Delegate cb_setRenderMode_I;

        static Delegate GetSetRenderMode_IHandler ()
        {
            if (cb_setRenderMode_I == null)
                cb_setRenderMode_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetRenderMode_I);
            return cb_setRenderMode_I;
        }

        /// <summary>
        /// The int arrives as a plain value, so only the instance has to be resolved before the
        /// virtual call.
        /// </summary>
        static void n_SetRenderMode_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            AldeRaWebView __this = global::Java.Lang.Object.GetObject<AldeRaWebView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SetRenderMode (p0);
        }

        static IntPtr id_setRenderMode_I;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.webapp']/class[@name='AldeRaWebView']/method[@name='setRenderMode' and count(parameter)=1 and parameter[1][@type='int']]"
        [Register ("setRenderMode", "(I)V", "GetSetRenderMode_IHandler")]
        public virtual void SetRenderMode (int p0)
        {
            // p0 goes to Java unchanged as an int; no range is checked here, so any value reaches
            // setRenderMode.
            if (id_setRenderMode_I == IntPtr.Zero)
                id_setRenderMode_I = JNIEnv.GetMethodID (class_ref, "setRenderMode", "(I)V");
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod  (Handle, id_setRenderMode_I, new JValue (p0));
            else
                JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setRenderMode", "(I)V"), new JValue (p0));
        }

        static Delegate cb_setWebAppLoadComplete;

        static Delegate GetSetWebAppLoadCompleteHandler ()
        {
            if (cb_setWebAppLoadComplete == null)
                cb_setWebAppLoadComplete = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_SetWebAppLoadComplete);
            return cb_setWebAppLoadComplete;
        }

        /// <summary>
        /// Java calls this for setWebAppLoadComplete on subclass instances; it resolves the peer
        /// and runs the virtual method.
        /// </summary>
        static void n_SetWebAppLoadComplete (IntPtr jnienv, IntPtr native__this)
        {
            AldeRaWebView __this = global::Java.Lang.Object.GetObject<AldeRaWebView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SetWebAppLoadComplete ();
        }

        static IntPtr id_setWebAppLoadComplete;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.webapp']/class[@name='AldeRaWebView']/method[@name='setWebAppLoadComplete' and count(parameter)=0]"
        [Register ("setWebAppLoadComplete", "()V", "GetSetWebAppLoadCompleteHandler")]
        public virtual void SetWebAppLoadComplete ()
        {
            if (id_setWebAppLoadComplete == IntPtr.Zero)
                id_setWebAppLoadComplete = JNIEnv.GetMethodID (class_ref, "setWebAppLoadComplete", "()V");
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod  (Handle, id_setWebAppLoadComplete);
            else
                JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setWebAppLoadComplete", "()V"));
        }

        /// <summary>
        /// Handler for the two-argument setWebViewCurrentView; it shares its Java name with the
        /// WebViewCurrentView setter, and only the JNI signature in the Register attribute tells
        /// the two apart.
        /// </summary>
        static Delegate cb_setWebViewCurrentView_Ljava_lang_String_Lorg_json_JSONObject_;

        static Delegate GetSetWebViewCurrentView_Ljava_lang_String_Lorg_json_JSONObject_Handler ()
        {
            if (cb_setWebViewCurrentView_Ljava_lang_String_Lorg_json_JSONObject_ == null)
                cb_setWebViewCurrentView_Ljava_lang_String_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetWebViewCurrentView_Ljava_lang_String_Lorg_json_JSONObject_);
            return cb_setWebViewCurrentView_Ljava_lang_String_Lorg_json_JSONObject_;
        }

        static void n_SetWebViewCurrentView_Ljava_lang_String_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            AldeRaWebView __this = global::Java.Lang.Object.GetObject<AldeRaWebView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
            global::Org.Json.JSONObject p1 = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_p1, JniHandleOwnership.DoNotTransfer);
            __this.SetWebViewCurrentView (p0, p1);
        }

        static IntPtr id_setWebViewCurrentView_Ljava_lang_String_Lorg_json_JSONObject_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.webapp']/class[@name='AldeRaWebView']/method[@name='setWebViewCurrentView' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='org.json.JSONObject']]"
        [Register ("setWebViewCurrentView", "(Ljava/lang/String;Lorg/json/JSONObject;)V", "GetSetWebViewCurrentView_Ljava_lang_String_Lorg_json_JSONObject_Handler")]
        public virtual void SetWebViewCurrentView (string p0, global::Org.Json.JSONObject p1)
        {
            // The method ID is looked up by name and full signature, so it resolves the String and
            // JSONObject overload rather than the one-argument setter used by the
            // WebViewCurrentView property.
            if (id_setWebViewCurrentView_Ljava_lang_String_Lorg_json_JSONObject_ == IntPtr.Zero)
                id_setWebViewCurrentView_Ljava_lang_String_Lorg_json_JSONObject_ = JNIEnv.GetMethodID (class_ref, "setWebViewCurrentView", "(Ljava/lang/String;Lorg/json/JSONObject;)V");
            IntPtr native_p0 = JNIEnv.NewString (p0);
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod  (Handle, id_setWebViewCurrentView_Ljava_lang_String_Lorg_json_JSONObject_, new JValue (native_p0), new JValue (p1));
            else
                JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setWebViewCurrentView", "(Ljava/lang/String;Lorg/json/JSONObject;)V"), new JValue (native_p0), new JValue (p1));
            // Freed after the call on both paths, as in SendNativeEventToWebApp.
            JNIEnv.DeleteLocalRef (native_p0);
        }

        static Delegate cb_waitForWebAppLoadComplete;

        static Delegate GetWaitForWebAppLoadCompleteHandler ()
        {
            if (cb_waitForWebAppLoadComplete == null)
                cb_waitForWebAppLoadComplete = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_WaitForWebAppLoadComplete);
            return cb_waitForWebAppLoadComplete;
        }

        /// <summary>
        /// Entry point for Java; resolves the peer without taking ownership and runs the virtual
        /// WaitForWebAppLoadComplete.
        /// </summary>
        static void n_WaitForWebAppLoadComplete (IntPtr jnienv, IntPtr native__this)
        {
            AldeRaWebView __this = global::Java.Lang.Object.GetObject<AldeRaWebView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.WaitForWebAppLoadComplete ();
        }

        static IntPtr id_waitForWebAppLoadComplete;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.webapp']/class[@name='AldeRaWebView']/method[@name='waitForWebAppLoadComplete' and count(parameter)=0]"
        [Register ("waitForWebAppLoadComplete", "()V", "GetWaitForWebAppLoadCompleteHandler")]
        public virtual void WaitForWebAppLoadComplete ()
        {
            // Whatever waiting occurs happens inside the Java method; the JNI call is synchronous,
            // so this returns only when that method returns.
            if (id_waitForWebAppLoadComplete == IntPtr.Zero)
                id_waitForWebAppLoadComplete = JNIEnv.GetMethodID (class_ref, "waitForWebAppLoadComplete", "()V");
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod  (Handle, id_waitForWebAppLoadComplete);
            else
                JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "waitForWebAppLoadComplete", "()V"));
        }
    }
}
