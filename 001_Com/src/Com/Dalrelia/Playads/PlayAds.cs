/*
 * Wraps the static API of the Java class PlayAds so that managed code can call it over JNI. Each
 * static method resolves its JNI method ID once into a dedicated static field, packs its arguments
 * into JValue entries, and invokes the Java method on the class reference from class_ref. String
 * arguments are first copied into Java strings whose local references are freed afterwards.
 * Listeners for AddListener and RemoveListener cross over as Java objects, and overloads of Cache
 * and Show also accept a PlayAdsType from the enum binding. The wrapper itself enforces no calling
 * order among Init, Cache and Show.
 */
using System;
using Android.Runtime;
using Java.Lang;
using Com.Dalrelia.Playads.Api;
using Android.App;
using Android.Content;

namespace Com.Dalrelia.Playads {
    // MetaData.XPath: package[@name='com.dalrelia.playads']/class[@name='PlayAds']
    [global::Android.Runtime.Register ("com/dalrelia/playads/PlayAds", DoNotGenerateAcw=true)]
    public class PlayAds : global::Java.Lang.Object {


        /// <summary>
        /// Resolved Java class, cached by class_ref on first access and reused by every method
        /// here.
        /// </summary>
        internal static IntPtr java_class_handle;
        internal static IntPtr class_ref {
            get {
                return JNIEnv.FindClass ("com/dalrelia/playads/PlayAds", ref java_class_handle);
            }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType report this binding's Java class and managed type to
        /// the Java.Lang.Object base.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType {
            get { return typeof (PlayAds); }
        }

        /// <summary>
        /// Wraps an existing Java PlayAds object; the ownership flag decides whether this wrapper
        /// takes over the given reference.
        /// </summary>
        protected PlayAds (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// Cached ID of the no-argument Java constructor, used only when exactly PlayAds, and not a
        /// subclass, is being created.
        /// </summary>
        static IntPtr id_ctor;
        // Metadata.xml XPath constructor reference: path="/package[@name='com.dalrelia.playads']/class[@name='PlayAds']/constructor[@name='PlayAds' and count(parameter)=0]"
        [Register (".ctor", "()V", "")]
        public unsafe PlayAds () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // The base call leaves no handle, so a handle that is already present means a Java
            // object is attached, and no second one is created.
            if (Handle != IntPtr.Zero)
                return;

            try {
                // A managed subclass is created from its own Java type, found through GetType(),
                // so that Java calls reach the subclass; using PlayAds's constructor ID here would
                // create a plain PlayAds Java object instead.
                if (GetType () != typeof (PlayAds)) {
                    SetHandle (
                        JNIEnv.StartCreateInstance (GetType (), "()V"),
                        JniHandleOwnership.TransferLocalRef);
                    // Completes construction with the same "()V" signature that started it.
                    JNIEnv.FinishCreateInstance (Handle, "()V");
                    return;
                }

                // Path for exactly PlayAds: resolve the constructor ID once, then create the Java
                // object from the class reference.
                if (id_ctor == IntPtr.Zero)
                    id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
                // TransferLocalRef lets the wrapper take over the new local reference as its
                // handle.
                SetHandle (
                    JNIEnv.StartCreateInstance (class_ref, id_ctor),
                    JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
            } finally {
            }
        }

        /// <summary>
        /// Cached ID of the static addListener method.
        /// </summary>
        static IntPtr id_addListener_Lcom_dalrelia_playads_api_PlayAdsListener_;
        // Metadata.xml XPath method reference: path="/package[@name='com.dalrelia.playads']/class[@name='PlayAds']/method[@name='addListener' and count(parameter)=1 and parameter[1][@type='com.dalrelia.playads.api.PlayAdsListener']]"
        [Register ("addListener", "(Lcom/dalrelia/playads/api/PlayAdsListener;)V", "")]
        public static unsafe void AddListener (global::Com.Dalrelia.Playads.Api.IPlayAdsListener p0)
        {
            if (id_addListener_Lcom_dalrelia_playads_api_PlayAdsListener_ == IntPtr.Zero)
                id_addListener_Lcom_dalrelia_playads_api_PlayAdsListener_ = JNIEnv.GetStaticMethodID (class_ref, "addListener", "(Lcom/dalrelia/playads/api/PlayAdsListener;)V");

            try {
                // The listener travels as its Java handle; IPlayAdsListener extends IJavaObject,
                // so any managed implementation needs a Java peer before Java can call it back.
                JNIEnv.CallStaticVoidMethod  (class_ref, id_addListener_Lcom_dalrelia_playads_api_PlayAdsListener_, new JValue (p0));
            } finally {
            }
        }

        /// <summary>
        /// ID for the no-argument cache overload, kept apart from the one below because JNI tells
        /// overloads apart by their full descriptor.
        /// </summary>
        static IntPtr id_cache;
        // Metadata.xml XPath method reference: path="/package[@name='com.dalrelia.playads']/class[@name='PlayAds']/method[@name='cache' and count(parameter)=0]"
        [Register ("cache", "()V", "")]
        public static unsafe void Cache ()
        {
            if (id_cache == IntPtr.Zero)
                id_cache = JNIEnv.GetStaticMethodID (class_ref, "cache", "()V");

            try {
                JNIEnv.CallStaticVoidMethod  (class_ref, id_cache);
            } finally {
            }
        }

        static IntPtr id_cache_Lcom_dalrelia_playads_api_PlayAdsType_;
        // Metadata.xml XPath method reference: path="/package[@name='com.dalrelia.playads']/class[@name='PlayAds']/method[@name='cache' and count(parameter)=1 and parameter[1][@type='com.dalrelia.playads.api.PlayAdsType']]"
        [Register ("cache", "(Lcom/dalrelia/playads/api/PlayAdsType;)V", "")]
        public static unsafe void Cache (global::Com.Dalrelia.Playads.Api.PlayAdsType p0)
        {
            if (id_cache_Lcom_dalrelia_playads_api_PlayAdsType_ == IntPtr.Zero)
                id_cache_Lcom_dalrelia_playads_api_PlayAdsType_ = JNIEnv.GetStaticMethodID (class_ref, "cache", "(Lcom/dalrelia/playads/api/PlayAdsType;)V");

            try {
                // The PlayAdsType travels as the handle of its Java enum constant.
                JNIEnv.CallStaticVoidMethod  (class_ref, id_cache_Lcom_dalrelia_playads_api_PlayAdsType_, new JValue (p0));
            } finally {
            }
        }

        /// <summary>
        /// ID for init, matched by its descriptor of a Context, an int and a String in that order.
        /// </summary>
        static IntPtr id_init_Landroid_content_Context_ILjava_lang_String_;
        // Metadata.xml XPath method reference: path="/package[@name='com.dalrelia.playads']/class[@name='PlayAds']/method[@name='init' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='int'] and parameter[3][@type='java.lang.String']]"
        [Register ("init", "(Landroid/content/Context;ILjava/lang/String;)V", "")]
        public static unsafe void Init (global::Android.Content.Context p0, int p1, string p2)
        {
            if (id_init_Landroid_content_Context_ILjava_lang_String_ == IntPtr.Zero)
                id_init_Landroid_content_Context_ILjava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "init", "(Landroid/content/Context;ILjava/lang/String;)V");
            // The string is converted before the try so that the finally can free its local
            // reference even if init throws.
            IntPtr native_p2 = JNIEnv.NewString (p2);
            try {
                // Entries must follow the order of the Java descriptor; swapping them would pass
                // values into the wrong parameters.
                JValue[] __args = new JValue [3];
                __args [0] = new JValue (p0);
                __args [1] = new JValue (p1);
                __args [2] = new JValue (native_p2);
                JNIEnv.CallStaticVoidMethod  (class_ref, id_init_Landroid_content_Context_ILjava_lang_String_, __args);
            } finally {
				JNIEnv.DeleteLocalRef (native_p2);
            }
        }

        /// <summary>
        /// Cached ID of removeListener; passing the same managed listener object given to
        /// AddListener passes the same Java handle.
        /// </summary>
        static IntPtr id_removeListener_Lcom_dalrelia_playads_api_PlayAdsListener_;
        // Metadata.xml XPath method reference: path="/package[@name='com.dalrelia.playads']/class[@name='PlayAds']/method[@name='removeListener' and count(parameter)=1 and parameter[1][@type='com.dalrelia.playads.api.PlayAdsListener']]"
        [Register ("removeListener", "(Lcom/dalrelia/playads/api/PlayAdsListener;)V", "")]
        public static unsafe void RemoveListener (global::Com.Dalrelia.Playads.Api.IPlayAdsListener p0)
        {
            if (id_removeListener_Lcom_dalrelia_playads_api_PlayAdsListener_ == IntPtr.Zero)
                id_removeListener_Lcom_dalrelia_playads_api_PlayAdsListener_ = JNIEnv.GetStaticMethodID (class_ref, "removeListener", "(Lcom/dalrelia/playads/api/PlayAdsListener;)V");

            try {
                JNIEnv.CallStaticVoidMethod  (class_ref, id_removeListener_Lcom_dalrelia_playads_api_PlayAdsListener_, new JValue (p0));
            } finally {
            }
        }

        static IntPtr id_setOEMId_Ljava_lang_String_;
        // Metadata.xml XPath method reference: path="/package[@name='com.dalrelia.playads']/class[@name='PlayAds']/method[@name='setOEMId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("setOEMId", "(Ljava/lang/String;)V", "")]
        public static unsafe void SetOEMId (string p0)
        {
            if (id_setOEMId_Ljava_lang_String_ == IntPtr.Zero)
                id_setOEMId_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "setOEMId", "(Ljava/lang/String;)V");
            // Converted before the try so that the finally always frees the local reference.
            IntPtr native_p0 = JNIEnv.NewString (p0);
            try {
                JNIEnv.CallStaticVoidMethod  (class_ref, id_setOEMId_Ljava_lang_String_, new JValue (native_p0));
            } finally {
				JNIEnv.DeleteLocalRef (native_p0);
            }
        }

        /// <summary>
        /// ID for the one-argument show, which passes only the Activity.
        /// </summary>
        static IntPtr id_show_Landroid_app_Activity_;
        // Metadata.xml XPath method reference: path="/package[@name='com.dalrelia.playads']/class[@name='PlayAds']/method[@name='show' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
        [Register ("show", "(Landroid/app/Activity;)V", "")]
        public static unsafe void Show (global::Android.App.Activity p0)
        {
            if (id_show_Landroid_app_Activity_ == IntPtr.Zero)
                id_show_Landroid_app_Activity_ = JNIEnv.GetStaticMethodID (class_ref, "show", "(Landroid/app/Activity;)V");

            try {
                JNIEnv.CallStaticVoidMethod  (class_ref, id_show_Landroid_app_Activity_, new JValue (p0));
            } finally {
            }
        }

        static IntPtr id_show_Landroid_app_Activity_Lcom_dalrelia_playads_api_PlayAdsType_;
        // Metadata.xml XPath method reference: path="/package[@name='com.dalrelia.playads']/class[@name='PlayAds']/method[@name='show' and count(parameter)=2 and parameter[1][@type='android.app.Activity'] and parameter[2][@type='com.dalrelia.playads.api.PlayAdsType']]"
        [Register ("show", "(Landroid/app/Activity;Lcom/dalrelia/playads/api/PlayAdsType;)V", "")]
        public static unsafe void Show (global::Android.App.Activity p0, global::Com.Dalrelia.Playads.Api.PlayAdsType p1)
        {
            if (id_show_Landroid_app_Activity_Lcom_dalrelia_playads_api_PlayAdsType_ == IntPtr.Zero)
                id_show_Landroid_app_Activity_Lcom_dalrelia_playads_api_PlayAdsType_ = JNIEnv.GetStaticMethodID (class_ref, "show", "(Landroid/app/Activity;Lcom/dalrelia/playads/api/PlayAdsType;)V");

            try {
                // Arguments go in descriptor order: the Activity first, then the PlayAdsType.
                JValue[] __args = new JValue [2];
                __args [0] = new JValue (p0);
                __args [1] = new JValue (p1);
                JNIEnv.CallStaticVoidMethod  (class_ref, id_show_Landroid_app_Activity_Lcom_dalrelia_playads_api_PlayAdsType_, __args);
            } finally {
            }
        }

        static IntPtr id_submitInstalledAppList_Z;
        // Metadata.xml XPath method reference: path="/package[@name='com.dalrelia.playads']/class[@name='PlayAds']/method[@name='submitInstalledAppList' and count(parameter)=1 and parameter[1][@type='boolean']]"
        [Register ("submitInstalledAppList", "(Z)V", "")]
        public static unsafe void SubmitInstalledAppList (bool p0)
        {
            if (id_submitInstalledAppList_Z == IntPtr.Zero)
                id_submitInstalledAppList_Z = JNIEnv.GetStaticMethodID (class_ref, "submitInstalledAppList", "(Z)V");

            try {
                // The bool becomes the JNI boolean that the "Z" in the descriptor expects.
                JNIEnv.CallStaticVoidMethod  (class_ref, id_submitInstalledAppList_Z, new JValue (p0));
            } finally {
            }
        }

        /// <summary>
        /// Builds an IPlayAdsListenerImplementor that receives this PlayAds instance as its only
        /// constructor argument.
        /// </summary>
        private global::Com.Dalrelia.Playads.Api.IPlayAdsListenerImplementor __CreateIPlayAdsListenerImplementor ()
        {
            return new global::Com.Dalrelia.Playads.Api.IPlayAdsListenerImplementor (this);
        }
    }
}
