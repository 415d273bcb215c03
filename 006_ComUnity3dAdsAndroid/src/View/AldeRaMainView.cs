/*
 * Exposes a Java view class, a RelativeLayout subclass, to managed code through JNI. The two
 * properties read and write Java instance fields directly. The constructors build the Java object
 * and bind it to this managed peer, and each virtual method forwards to the Java method of the
 * same name. For every virtual method, a static n_ callback and a handler getter let Java reach a
 * managed override, so calls can flow both ways. All members share class references and method or
 * field IDs that are cached lazily in static fields, and none of them works until a constructor
 * has set Handle.
 */
using System;
using Android.Runtime;
using Java.Lang;
using Org.Json;

namespace Com.Unity3d.Ads.Android.View
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.unity3d.ads.android.view']/class[@name='AldeRaMainView']"
    [Register("com/unity3d/ads/android/view/AldeRaMainView", DoNotGenerateAcw = true)]
    public class AldeRaMainView : global::Android.Widget.RelativeLayout, global::Com.Unity3d.Ads.Android.Video.IAldeRaVideoPlayerListener, global::Android.Media.MediaPlayer.IOnCompletionListener, global::Com.Unity3d.Ads.Android.Webapp.IAldeRaWebViewListener, IAldeRaViewListener
    {

        /// <summary>
        /// Holds the JNI field ID for the Java field videoplayerview. IntPtr.Zero means it has not
        /// been looked up yet, and the getter and setter both fill it on first use so later
        /// accesses skip the lookup.
        /// </summary>
        static IntPtr videoplayerview_jfieldId;

        [Register("videoplayerview")]
        public global::Com.Unity3d.Ads.Android.Video.AldeRaVideoPlayView Videoplayerview
        {
            // Reads the Java field on every call, so the result reflects the current Java value
            // rather than a managed copy. A null Java field yields null.
            get
            {
                // The descriptor names the field's Java type with an L prefix and a trailing
                // semicolon. It has to match the Java declaration exactly for GetFieldID to find
                // the field.
                if (videoplayerview_jfieldId == IntPtr.Zero)
                    videoplayerview_jfieldId = JNIEnv.GetFieldID(class_ref, "videoplayerview", "Lcom/unity3d/ads/android/video/AldeRaVideoPlayView;");
                // GetObjectField hands back a fresh local reference, which must either be released
                // or passed on together with ownership.
                IntPtr __ret = JNIEnv.GetObjectField(Handle, videoplayerview_jfieldId);
                // TransferLocalRef lets GetObject take over that local reference and release it,
                // so no explicit DeleteLocalRef is needed. If a managed peer for the same Java
                // object is already registered, that peer is returned.
                return Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.Video.AldeRaVideoPlayView>(__ret, JniHandleOwnership.TransferLocalRef);
            }
            // Writes straight into the Java field. The managed object passed in is not kept in any
            // managed-side field.
            set
            {
                if (videoplayerview_jfieldId == IntPtr.Zero)
                    videoplayerview_jfieldId = JNIEnv.GetFieldID(class_ref, "videoplayerview", "Lcom/unity3d/ads/android/video/AldeRaVideoPlayView;");
                // ToLocalJniHandle makes a new local reference for the value. For null it gives
                // IntPtr.Zero, which stores null into the Java field.
                IntPtr __value = JNIEnv.ToLocalJniHandle(value);
                JNIEnv.SetField(Handle, videoplayerview_jfieldId, __value);
                // The Java field now holds its own reference, so the temporary local reference is
                // dropped here. Without this, every set would leave one more local reference in
                // the thread's limited local reference table.
                JNIEnv.DeleteLocalRef(__value);
            }
        }

        /// <summary>
        /// Field ID cache for the Java field webview, filled and used the same way as
        /// videoplayerview_jfieldId.
        /// </summary>
        static IntPtr webview_jfieldId;

        [Register("webview")]
        public global::Com.Unity3d.Ads.Android.Webapp.AldeRaWebView Webview
        {
            get
            {
                if (webview_jfieldId == IntPtr.Zero)
                    webview_jfieldId = JNIEnv.GetFieldID(class_ref, "webview", "Lcom/unity3d/ads/android/webapp/AldeRaWebView;");
                IntPtr __ret = JNIEnv.GetObjectField(Handle, webview_jfieldId);
                // Same ownership rule as Videoplayerview: the local reference from the field read
                // is consumed by the wrapper, and a null field gives null.
                return Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.Webapp.AldeRaWebView>(__ret, JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                if (webview_jfieldId == IntPtr.Zero)
                    webview_jfieldId = JNIEnv.GetFieldID(class_ref, "webview", "Lcom/unity3d/ads/android/webapp/AldeRaWebView;");
                IntPtr __value = JNIEnv.ToLocalJniHandle(value);
                JNIEnv.SetField(Handle, webview_jfieldId, __value);
                // Releases the temporary reference after the Java field has taken its own, as in
                // the Videoplayerview setter.
                JNIEnv.DeleteLocalRef(__value);
            }
        }
        /// <summary>
        /// Global reference to the Java class, filled by FindClass on the first access of class_ref
        /// and reused afterwards. It stays IntPtr.Zero until then.
        /// </summary>
        internal static IntPtr java_class_handle;
        /// <summary>
        /// Every method ID lookup, field ID lookup and exact-type object creation in the outer
        /// class resolves against this class reference. Inside the nested enum types, their own
        /// class_ref hides this one.
        /// </summary>
        internal static IntPtr class_ref
        {
            get { return JNIEnv.FindClass("com/unity3d/ads/android/view/AldeRaMainView", ref java_class_handle); }
        }

        /// <summary>
        /// Tells the base Java.Lang.Object which Java class marks the edge of this binding. The
        /// virtual methods below use it as the target of nonvirtual calls when the runtime type is
        /// a managed subclass.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        /// <summary>
        /// Each virtual method compares this with GetType(). Equality means the object is exactly
        /// AldeRaMainView, and a normal virtual JNI call is used.
        /// </summary>
        protected override global::System.Type ThresholdType
        {
            get { return typeof(AldeRaMainView); }
        }

        /// <summary>
        /// Wraps a Java object that already exists, such as one returned from a JNI call. The
        /// transfer argument says whether the wrapper takes over the given reference or only
        /// borrows it.
        /// </summary>
        protected AldeRaMainView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>
        /// Constructor ID for the (Context, AttributeSet) overload. It is shared by all instances
        /// and filled on the first construction of a plain AldeRaMainView.
        /// </summary>
        static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_;
        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.unity3d.ads.android.view']/class[@name='AldeRaMainView']/constructor[@name='AldeRaMainView' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet']]"
        [Register(".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
        public AldeRaMainView(global::Android.Content.Context p0, global::Android.Util.IAttributeSet p1) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Handle is already set when the Java side created the object first and the runtime is
            // now activating this managed peer for it. No second Java object is created in that
            // case.
            if (Handle != IntPtr.Zero)
                return;

            // A managed subclass needs its own Java class so that Java calls to overridden methods
            // come back into managed code. Passing GetType() builds an instance of that class
            // rather than of the plain AldeRaMainView.
            if (GetType() != typeof(AldeRaMainView))
            {
                // StartCreateInstance only allocates the Java object. SetHandle binds it to this
                // peer before the Java constructor body runs, so virtual calls made from that body
                // can already find the managed object.
                SetHandle(
                        JNIEnv.StartCreateInstance(GetType(), "(Landroid/content/Context;Landroid/util/AttributeSet;)V", new JValue(p0), new JValue(p1)),
                        JniHandleOwnership.TransferLocalRef);
                // FinishCreateInstance then runs the Java constructor on the allocated object,
                // with the same signature and the same arguments.
                JNIEnv.FinishCreateInstance(Handle, "(Landroid/content/Context;Landroid/util/AttributeSet;)V", new JValue(p0), new JValue(p1));
                return;
            }

            // Only the exact-type path caches a constructor ID. The subclass path above names the
            // constructor by runtime type and signature string instead.
            if (id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_ == IntPtr.Zero)
                id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_ = JNIEnv.GetMethodID(class_ref, "<init>", "(Landroid/content/Context;Landroid/util/AttributeSet;)V");
            // Uses the same two-phase creation as the subclass path, but against class_ref with
            // the cached constructor ID.
            SetHandle(
                    JNIEnv.StartCreateInstance(class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_, new JValue(p0), new JValue(p1)),
                    JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_, new JValue(p0), new JValue(p1));
        }

        /// <summary>
        /// Constructor ID cache for the single-argument (Context) overload, filled on the first
        /// exact-type construction.
        /// </summary>
        static IntPtr id_ctor_Landroid_content_Context_;
        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.unity3d.ads.android.view']/class[@name='AldeRaMainView']/constructor[@name='AldeRaMainView' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
        [Register(".ctor", "(Landroid/content/Context;)V", "")]
        public AldeRaMainView(global::Android.Content.Context p0) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Same early exit as the two-argument constructor when an object created on the Java
            // side is being activated.
            if (Handle != IntPtr.Zero)
                return;

            // Subclasses get an instance of their own Java class rather than of AldeRaMainView.
            // The signature (Landroid/content/Context;)V reads as one Context argument and a void
            // return.
            if (GetType() != typeof(AldeRaMainView))
            {
                SetHandle(
                        JNIEnv.StartCreateInstance(GetType(), "(Landroid/content/Context;)V", new JValue(p0)),
                        JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance(Handle, "(Landroid/content/Context;)V", new JValue(p0));
                return;
            }

            // The lookup runs at most until the cache is filled. After that, every exact-type
            // construction through this overload reuses the ID.
            if (id_ctor_Landroid_content_Context_ == IntPtr.Zero)
                id_ctor_Landroid_content_Context_ = JNIEnv.GetMethodID(class_ref, "<init>", "(Landroid/content/Context;)V");
            SetHandle(
                    JNIEnv.StartCreateInstance(class_ref, id_ctor_Landroid_content_Context_, new JValue(p0)),
                    JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor_Landroid_content_Context_, new JValue(p0));
        }

        static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I;
        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.unity3d.ads.android.view']/class[@name='AldeRaMainView']/constructor[@name='AldeRaMainView' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet'] and parameter[3][@type='int']]"
        [Register(".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", "")]
        public AldeRaMainView(global::Android.Content.Context p0, global::Android.Util.IAttributeSet p1, int p2) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            if (GetType() != typeof(AldeRaMainView))
            {
                SetHandle(
                        JNIEnv.StartCreateInstance(GetType(), "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", new JValue(p0), new JValue(p1), new JValue(p2)),
                        JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance(Handle, "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", new JValue(p0), new JValue(p1), new JValue(p2));
                return;
            }

            if (id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I == IntPtr.Zero)
                id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I = JNIEnv.GetMethodID(class_ref, "<init>", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V");
            // p2 travels by value in a JValue. Java int and C# int are both 32-bit signed, so the
            // value reaches Java unchanged; for example, 0 arrives as 0.
            SetHandle(
                    JNIEnv.StartCreateInstance(class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I, new JValue(p0), new JValue(p1), new JValue(p2)),
                    JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I, new JValue(p0), new JValue(p1), new JValue(p2));
        }

        /// <summary>
        /// Constructor ID cache for the overload that takes a Context plus two listener objects.
        /// The listeners are passed to Java as object references, so a null listener reaches the
        /// Java constructor as null.
        /// </summary>
        static IntPtr id_ctor_Landroid_content_Context_Lcom_unity3d_ads_android_view_IAldeRaMainViewListener_Lcom_unity3d_ads_android_webapp_IAldeRaWebBridgeListener_;
        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.unity3d.ads.android.view']/class[@name='AldeRaMainView']/constructor[@name='AldeRaMainView' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.unity3d.ads.android.view.IAldeRaMainViewListener'] and parameter[3][@type='com.unity3d.ads.android.webapp.IAldeRaWebBridgeListener']]"
        [Register(".ctor", "(Landroid/content/Context;Lcom/unity3d/ads/android/view/IAldeRaMainViewListener;Lcom/unity3d/ads/android/webapp/IAldeRaWebBridgeListener;)V", "")]
        public AldeRaMainView(global::Android.Content.Context p0, IAldeRaMainViewListener p1, global::Com.Unity3d.Ads.Android.Webapp.IAldeRaWebBridgeListener p2) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            if (GetType() != typeof(AldeRaMainView))
            {
                // The descriptor names the listener parameters by their Java interface names. The
                // JValue for each listener carries that object's Java handle.
                SetHandle(
                        JNIEnv.StartCreateInstance(GetType(), "(Landroid/content/Context;Lcom/unity3d/ads/android/view/IAldeRaMainViewListener;Lcom/unity3d/ads/android/webapp/IAldeRaWebBridgeListener;)V", new JValue(p0), new JValue(p1), new JValue(p2)),
                        JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance(Handle, "(Landroid/content/Context;Lcom/unity3d/ads/android/view/IAldeRaMainViewListener;Lcom/unity3d/ads/android/webapp/IAldeRaWebBridgeListener;)V", new JValue(p0), new JValue(p1), new JValue(p2));
                return;
            }

            // Filled on the first exact-type construction with listeners and reused afterwards.
            // The long name mirrors the full JNI signature so that each overload keeps its own ID.
            if (id_ctor_Landroid_content_Context_Lcom_unity3d_ads_android_view_IAldeRaMainViewListener_Lcom_unity3d_ads_android_webapp_IAldeRaWebBridgeListener_ == IntPtr.Zero)
                id_ctor_Landroid_content_Context_Lcom_unity3d_ads_android_view_IAldeRaMainViewListener_Lcom_unity3d_ads_android_webapp_IAldeRaWebBridgeListener_ = JNIEnv.GetMethodID(class_ref, "<init>", "(Landroid/content/Context;Lcom/unity3d/ads/android/view/IAldeRaMainViewListener;Lcom/unity3d/ads/android/webapp/IAldeRaWebBridgeListener;)V");
            SetHandle(
                    JNIEnv.StartCreateInstance(class_ref, id_ctor_Landroid_content_Context_Lcom_unity3d_ads_android_view_IAldeRaMainViewListener_Lcom_unity3d_ads_android_webapp_IAldeRaWebBridgeListener_, new JValue(p0), new JValue(p1), new JValue(p2)),
                    JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor_Landroid_content_Context_Lcom_unity3d_ads_android_view_IAldeRaMainViewListener_Lcom_unity3d_ads_android_webapp_IAldeRaWebBridgeListener_, new JValue(p0), new JValue(p1), new JValue(p2));
        }

        /// <summary>
        /// Cached delegate that lets Java call the managed ViewState getter. It is created once and
        /// then reused.
        /// </summary>
        static Delegate cb_getViewState;
#pragma warning disable 0169
        /// <summary>
        /// Handler named by the Register attribute on the ViewState getter. The runtime calls it by
        /// that name when it registers native methods for a managed subclass's Java class, not from
        /// C# code. JNINativeWrapper.CreateDelegate wraps n_GetViewState so that managed exceptions
        /// are handled rather than crossing the JNI boundary.
        /// </summary>
        static Delegate GetGetViewStateHandler()
        {
            if (cb_getViewState == null)
                cb_getViewState = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetViewState);
            return cb_getViewState;
        }

        /// <summary>
        /// Entry point that Java calls with the JNI environment and the Java this. It returns a JNI
        /// reference to the current state object.
        /// </summary>
        static IntPtr n_GetViewState(IntPtr jnienv, IntPtr native__this)
        {
            // Uses DoNotTransfer because the Java caller owns native__this for the duration of the
            // call. The lookup finds the managed peer bound to that object, which is how a
            // subclass override is reached.
            global::Com.Unity3d.Ads.Android.View.AldeRaMainView __this = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.View.AldeRaMainView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Reads the virtual managed property, so a subclass override runs. The result becomes
            // a new local reference returned to the Java caller, or IntPtr.Zero for null.
            return JNIEnv.ToLocalJniHandle(__this.ViewState);
        }
#pragma warning restore 0169

        /// <summary>
        /// Delegate cache for the setter callback, using the same lazy pattern as cb_getViewState.
        /// </summary>
        static Delegate cb_setViewState_Lcom_unity3d_ads_android_view_AldeRaMainView_AldeRaMainViewState_;
#pragma warning disable 0169
        /// <summary>
        /// Handler named by the setter's Register attribute. The runtime reaches it in the same way
        /// as GetGetViewStateHandler.
        /// </summary>
        static Delegate GetSetViewState_Lcom_unity3d_ads_android_view_AldeRaMainView_AldeRaMainViewState_Handler()
        {
            if (cb_setViewState_Lcom_unity3d_ads_android_view_AldeRaMainView_AldeRaMainViewState_ == null)
                cb_setViewState_Lcom_unity3d_ads_android_view_AldeRaMainView_AldeRaMainViewState_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SetViewState_Lcom_unity3d_ads_android_view_AldeRaMainView_AldeRaMainViewState_);
            return cb_setViewState_Lcom_unity3d_ads_android_view_AldeRaMainView_AldeRaMainViewState_;
        }

        /// <summary>
        /// Java passes the new state as native_p0. Both references are borrowed from the caller,
        /// which is why neither is freed here.
        /// </summary>
        static void n_SetViewState_Lcom_unity3d_ads_android_view_AldeRaMainView_AldeRaMainViewState_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Unity3d.Ads.Android.View.AldeRaMainView __this = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.View.AldeRaMainView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Wraps the Java enum constant as an AldeRaMainViewState peer. A null argument from
            // Java gives null.
            global::Com.Unity3d.Ads.Android.View.AldeRaMainView.AldeRaMainViewState p0 = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.View.AldeRaMainView.AldeRaMainViewState>(native_p0, JniHandleOwnership.DoNotTransfer);
            // Assigning through the virtual property lets a subclass override see the value that
            // Java passed in.
            __this.ViewState = p0;
        }
#pragma warning restore 0169

        /// <summary>
        /// Method ID cache for getViewState, used only when the object is exactly AldeRaMainView.
        /// </summary>
        static IntPtr id_getViewState;
        /// <summary>
        /// Method ID cache for setViewState, with the same exact-type-only use as id_getViewState.
        /// </summary>
        static IntPtr id_setViewState_Lcom_unity3d_ads_android_view_AldeRaMainView_AldeRaMainViewState_;
        /// <summary>
        /// Wraps the Java getViewState/setViewState pair as one property. The value is never kept
        /// in managed code, so each read and write crosses into Java.
        /// </summary>
        public virtual global::Com.Unity3d.Ads.Android.View.AldeRaMainView.AldeRaMainViewState ViewState
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.view']/class[@name='AldeRaMainView']/method[@name='getViewState' and count(parameter)=0]"
            [Register("getViewState", "()Lcom/unity3d/ads/android/view/AldeRaMainView$AldeRaMainViewState;", "GetGetViewStateHandler")]
            get
            {
                // The ID is resolved against class_ref. The descriptor uses $ for the nested Java
                // enum, as in AldeRaMainView$AldeRaMainViewState.
                if (id_getViewState == IntPtr.Zero)
                    id_getViewState = JNIEnv.GetMethodID(class_ref, "getViewState", "()Lcom/unity3d/ads/android/view/AldeRaMainView$AldeRaMainViewState;");

                // A managed subclass that overrides this property reaches here through base, and
                // Java is then already bound to that subclass's wrapper class. A normal virtual
                // call would go back into the subclass's Java override, which calls the managed
                // override again and recurses without end. The nonvirtual call through
                // ThresholdClass runs AldeRaMainView's own Java body instead. On that path the
                // method ID is looked up on every call and is not cached.
                if (GetType() == ThresholdType)
                    return global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.View.AldeRaMainView.AldeRaMainViewState>(JNIEnv.CallObjectMethod(Handle, id_getViewState), JniHandleOwnership.TransferLocalRef);
                else
                    return global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.View.AldeRaMainView.AldeRaMainViewState>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getViewState", "()Lcom/unity3d/ads/android/view/AldeRaMainView$AldeRaMainViewState;")), JniHandleOwnership.TransferLocalRef);
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.view']/class[@name='AldeRaMainView']/method[@name='setViewState' and count(parameter)=1 and parameter[1][@type='com.unity3d.ads.android.view.AldeRaMainView.AldeRaMainViewState']]"
            [Register("setViewState", "(Lcom/unity3d/ads/android/view/AldeRaMainView$AldeRaMainViewState;)V", "GetSetViewState_Lcom_unity3d_ads_android_view_AldeRaMainView_AldeRaMainViewState_Handler")]
            set
            {
                // The setter mirrors the getter: a cached ID for the exact type, and a fresh
                // nonvirtual lookup for subclasses.
                if (id_setViewState_Lcom_unity3d_ads_android_view_AldeRaMainView_AldeRaMainViewState_ == IntPtr.Zero)
                    id_setViewState_Lcom_unity3d_ads_android_view_AldeRaMainView_AldeRaMainViewState_ = JNIEnv.GetMethodID(class_ref, "setViewState", "(Lcom/unity3d/ads/android/view/AldeRaMainView$AldeRaMainViewState;)V");

                // new JValue(value) passes the enum peer's Java reference, or a null reference
                // when value is null.
                if (GetType() == ThresholdType)
                    JNIEnv.CallVoidMethod(Handle, id_setViewState_Lcom_unity3d_ads_android_view_AldeRaMainView_AldeRaMainViewState_, new JValue(value));
                else
                    JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setViewState", "(Lcom/unity3d/ads/android/view/AldeRaMainView$AldeRaMainViewState;)V"), new JValue(value));
            }
        }

        /// <summary>
        /// Delegate cache for Java-to-managed calls of afterVideoPlaybackOperations.
        /// </summary>
        static Delegate cb_afterVideoPlaybackOperations;
#pragma warning disable 0169
        /// <summary>
        /// Named by the Register attribute on AfterVideoPlaybackOperations. The runtime resolves it
        /// by that name when wiring a subclass's Java methods.
        /// </summary>
        static Delegate GetAfterVideoPlaybackOperationsHandler()
        {
            if (cb_afterVideoPlaybackOperations == null)
                cb_afterVideoPlaybackOperations = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>)n_AfterVideoPlaybackOperations);
            return cb_afterVideoPlaybackOperations;
        }

        /// <summary>
        /// Borrows the this reference and then calls the virtual managed method, so an override in
        /// a subclass runs.
        /// </summary>
        static void n_AfterVideoPlaybackOperations(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Unity3d.Ads.Android.View.AldeRaMainView __this = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.View.AldeRaMainView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.AfterVideoPlaybackOperations();
        }
#pragma warning restore 0169

        /// <summary>
        /// Method ID for afterVideoPlaybackOperations. Its descriptor ()V means no arguments and a
        /// void result.
        /// </summary>
        static IntPtr id_afterVideoPlaybackOperations;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.view']/class[@name='AldeRaMainView']/method[@name='afterVideoPlaybackOperations' and count(parameter)=0]"
        [Register("afterVideoPlaybackOperations", "()V", "GetAfterVideoPlaybackOperationsHandler")]
        public virtual void AfterVideoPlaybackOperations()
        {
            if (id_afterVideoPlaybackOperations == IntPtr.Zero)
                id_afterVideoPlaybackOperations = JNIEnv.GetMethodID(class_ref, "afterVideoPlaybackOperations", "()V");

            // The exact type uses a normal virtual call. A managed subclass calls the Java body of
            // this class nonvirtually, for the recursion reason given in the ViewState getter.
            if (GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_afterVideoPlaybackOperations);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "afterVideoPlaybackOperations", "()V"));
        }

        /// <summary>
        /// Delegate cache for the closeAds callback, which takes one JSONObject argument.
        /// </summary>
        static Delegate cb_closeAds_Lorg_json_JSONObject_;
#pragma warning disable 0169
        static Delegate GetCloseAds_Lorg_json_JSONObject_Handler()
        {
            if (cb_closeAds_Lorg_json_JSONObject_ == null)
                cb_closeAds_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_CloseAds_Lorg_json_JSONObject_);
            return cb_closeAds_Lorg_json_JSONObject_;
        }

        /// <summary>
        /// Both the view and the JSONObject are borrowed from the Java caller.
        /// </summary>
        static void n_CloseAds_Lorg_json_JSONObject_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Unity3d.Ads.Android.View.AldeRaMainView __this = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.View.AldeRaMainView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The JSON argument is wrapped, not parsed. The managed JSONObject refers to the same
            // Java object, so changes through either side are visible to the other.
            global::Org.Json.JSONObject p0 = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.CloseAds(p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached ID for closeAds. The descriptor (Lorg/json/JSONObject;)V ties it to the Android
        /// org.json class.
        /// </summary>
        static IntPtr id_closeAds_Lorg_json_JSONObject_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.view']/class[@name='AldeRaMainView']/method[@name='closeAds' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
        [Register("closeAds", "(Lorg/json/JSONObject;)V", "GetCloseAds_Lorg_json_JSONObject_Handler")]
        public virtual void CloseAds(global::Org.Json.JSONObject p0)
        {
            if (id_closeAds_Lorg_json_JSONObject_ == IntPtr.Zero)
                id_closeAds_Lorg_json_JSONObject_ = JNIEnv.GetMethodID(class_ref, "closeAds", "(Lorg/json/JSONObject;)V");

            // p0 may be null. The JValue then carries a null reference, and the Java method
            // receives null.
            if (GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_closeAds_Lorg_json_JSONObject_, new JValue(p0));
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "closeAds", "(Lorg/json/JSONObject;)V"), new JValue(p0));
        }

        /// <summary>
        /// Delegate cache for the fixActivityAttachment callback.
        /// </summary>
        static Delegate cb_fixActivityAttachment;
#pragma warning disable 0169
        static Delegate GetFixActivityAttachmentHandler()
        {
            if (cb_fixActivityAttachment == null)
                cb_fixActivityAttachment = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>)n_FixActivityAttachment);
            return cb_fixActivityAttachment;
        }

        /// <summary>
        /// Forwards a Java call of fixActivityAttachment to the managed virtual
        /// FixActivityAttachment, borrowing the this reference.
        /// </summary>
        static void n_FixActivityAttachment(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Unity3d.Ads.Android.View.AldeRaMainView __this = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.View.AldeRaMainView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.FixActivityAttachment();
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached ID for the no-argument fixActivityAttachment method.
        /// </summary>
        static IntPtr id_fixActivityAttachment;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.view']/class[@name='AldeRaMainView']/method[@name='fixActivityAttachment' and count(parameter)=0]"
        [Register("fixActivityAttachment", "()V", "GetFixActivityAttachmentHandler")]
        public virtual void FixActivityAttachment()
        {
            if (id_fixActivityAttachment == IntPtr.Zero)
                id_fixActivityAttachment = JNIEnv.GetMethodID(class_ref, "fixActivityAttachment", "()V");

            // Follows the same dispatch split as every other virtual method in this class.
            if (GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_fixActivityAttachment);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "fixActivityAttachment", "()V"));
        }

        /// <summary>
        /// Delegate cache for the onBackButtonClicked callback, whose single argument is an Android
        /// View.
        /// </summary>
        static Delegate cb_onBackButtonClicked_Landroid_view_View_;
#pragma warning disable 0169
        static Delegate GetOnBackButtonClicked_Landroid_view_View_Handler()
        {
            if (cb_onBackButtonClicked_Landroid_view_View_ == null)
                cb_onBackButtonClicked_Landroid_view_View_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_OnBackButtonClicked_Landroid_view_View_);
            return cb_onBackButtonClicked_Landroid_view_View_;
        }

        /// <summary>
        /// Wraps the View argument as an Android.Views.View peer before calling the managed method.
        /// The reference stays owned by Java.
        /// </summary>
        static void n_OnBackButtonClicked_Landroid_view_View_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Unity3d.Ads.Android.View.AldeRaMainView __this = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.View.AldeRaMainView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.Views.View p0 = global::Java.Lang.Object.GetObject<global::Android.Views.View>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.OnBackButtonClicked(p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached ID for onBackButtonClicked. Its descriptor (Landroid/view/View;)V takes one View
        /// and returns nothing.
        /// </summary>
        static IntPtr id_onBackButtonClicked_Landroid_view_View_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.view']/class[@name='AldeRaMainView']/method[@name='onBackButtonClicked' and count(parameter)=1 and parameter[1][@type='android.view.View']]"
        [Register("onBackButtonClicked", "(Landroid/view/View;)V", "GetOnBackButtonClicked_Landroid_view_View_Handler")]
        public virtual void OnBackButtonClicked(global::Android.Views.View p0)
        {
            if (id_onBackButtonClicked_Landroid_view_View_ == IntPtr.Zero)
                id_onBackButtonClicked_Landroid_view_View_ = JNIEnv.GetMethodID(class_ref, "onBackButtonClicked", "(Landroid/view/View;)V");

            if (GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_onBackButtonClicked_Landroid_view_View_, new JValue(p0));
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "onBackButtonClicked", "(Landroid/view/View;)V"), new JValue(p0));
        }

        /// <summary>
        /// Delegate cache for onCompletion, the MediaPlayer completion callback.
        /// </summary>
        static Delegate cb_onCompletion_Landroid_media_MediaPlayer_;
#pragma warning disable 0169
        static Delegate GetOnCompletion_Landroid_media_MediaPlayer_Handler()
        {
            if (cb_onCompletion_Landroid_media_MediaPlayer_ == null)
                cb_onCompletion_Landroid_media_MediaPlayer_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_OnCompletion_Landroid_media_MediaPlayer_);
            return cb_onCompletion_Landroid_media_MediaPlayer_;
        }

        /// <summary>
        /// Runs when Java calls onCompletion on an instance whose Java class is bound to a managed
        /// subclass. The MediaPlayer argument is borrowed.
        /// </summary>
        static void n_OnCompletion_Landroid_media_MediaPlayer_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Unity3d.Ads.Android.View.AldeRaMainView __this = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.View.AldeRaMainView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.Media.MediaPlayer p0 = global::Java.Lang.Object.GetObject<global::Android.Media.MediaPlayer>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.OnCompletion(p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// OnCompletion(MediaPlayer) is the member that satisfies the
        /// MediaPlayer.IOnCompletionListener interface declared on this class. It forwards the
        /// player to the Java onCompletion.
        /// </summary>
        static IntPtr id_onCompletion_Landroid_media_MediaPlayer_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.view']/class[@name='AldeRaMainView']/method[@name='onCompletion' and count(parameter)=1 and parameter[1][@type='android.media.MediaPlayer']]"
        [Register("onCompletion", "(Landroid/media/MediaPlayer;)V", "GetOnCompletion_Landroid_media_MediaPlayer_Handler")]
        public virtual void OnCompletion(global::Android.Media.MediaPlayer p0)
        {
            if (id_onCompletion_Landroid_media_MediaPlayer_ == IntPtr.Zero)
                id_onCompletion_Landroid_media_MediaPlayer_ = JNIEnv.GetMethodID(class_ref, "onCompletion", "(Landroid/media/MediaPlayer;)V");

            if (GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_onCompletion_Landroid_media_MediaPlayer_, new JValue(p0));
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "onCompletion", "(Landroid/media/MediaPlayer;)V"), new JValue(p0));
        }

        /// <summary>
        /// Delegate cache for onEventPositionReached. Its argument is the nested Java type
        /// AldeRaWebData$AldeRaVideoPosition.
        /// </summary>
        static Delegate cb_onEventPositionReached_Lcom_unity3d_ads_android_webapp_AldeRaWebData_AldeRaVideoPosition_;
#pragma warning disable 0169
        static Delegate GetOnEventPositionReached_Lcom_unity3d_ads_android_webapp_AldeRaWebData_AldeRaVideoPosition_Handler()
        {
            if (cb_onEventPositionReached_Lcom_unity3d_ads_android_webapp_AldeRaWebData_AldeRaVideoPosition_ == null)
                cb_onEventPositionReached_Lcom_unity3d_ads_android_webapp_AldeRaWebData_AldeRaVideoPosition_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_OnEventPositionReached_Lcom_unity3d_ads_android_webapp_AldeRaWebData_AldeRaVideoPosition_);
            return cb_onEventPositionReached_Lcom_unity3d_ads_android_webapp_AldeRaWebData_AldeRaVideoPosition_;
        }

        /// <summary>
        /// Borrows both the view reference and the position value from the caller.
        /// </summary>
        static void n_OnEventPositionReached_Lcom_unity3d_ads_android_webapp_AldeRaWebData_AldeRaVideoPosition_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Unity3d.Ads.Android.View.AldeRaMainView __this = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.View.AldeRaMainView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Wraps the position as its managed peer type. A null position from Java gives null.
            global::Com.Unity3d.Ads.Android.Webapp.AldeRaWebData.AldeRaVideoPosition p0 = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.Webapp.AldeRaWebData.AldeRaVideoPosition>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.OnEventPositionReached(p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached ID for onEventPositionReached. The descriptor spells the nested type with $
        /// between the outer and inner class names.
        /// </summary>
        static IntPtr id_onEventPositionReached_Lcom_unity3d_ads_android_webapp_AldeRaWebData_AldeRaVideoPosition_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.view']/class[@name='AldeRaMainView']/method[@name='onEventPositionReached' and count(parameter)=1 and parameter[1][@type='com.unity3d.ads.android.webapp.AldeRaWebData.AldeRaVideoPosition']]"
        [Register("onEventPositionReached", "(Lcom/unity3d/ads/android/webapp/AldeRaWebData$AldeRaVideoPosition;)V", "GetOnEventPositionReached_Lcom_unity3d_ads_android_webapp_AldeRaWebData_AldeRaVideoPosition_Handler")]
        public virtual void OnEventPositionReached(global::Com.Unity3d.Ads.Android.Webapp.AldeRaWebData.AldeRaVideoPosition p0)
        {
            if (id_onEventPositionReached_Lcom_unity3d_ads_android_webapp_AldeRaWebData_AldeRaVideoPosition_ == IntPtr.Zero)
                id_onEventPositionReached_Lcom_unity3d_ads_android_webapp_AldeRaWebData_AldeRaVideoPosition_ = JNIEnv.GetMethodID(class_ref, "onEventPositionReached", "(Lcom/unity3d/ads/android/webapp/AldeRaWebData$AldeRaVideoPosition;)V");

            if (GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_onEventPositionReached_Lcom_unity3d_ads_android_webapp_AldeRaWebData_AldeRaVideoPosition_, new JValue(p0));
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "onEventPositionReached", "(Lcom/unity3d/ads/android/webapp/AldeRaWebData$AldeRaVideoPosition;)V"), new JValue(p0));
        }

        /// <summary>
        /// Delegate cache for onVideoHidden.
        /// </summary>
        static Delegate cb_onVideoHidden;
#pragma warning disable 0169
        static Delegate GetOnVideoHiddenHandler()
        {
            if (cb_onVideoHidden == null)
                cb_onVideoHidden = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>)n_OnVideoHidden);
            return cb_onVideoHidden;
        }

        /// <summary>
        /// Java-to-managed entry for onVideoHidden, which has no arguments beyond this.
        /// </summary>
        static void n_OnVideoHidden(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Unity3d.Ads.Android.View.AldeRaMainView __this = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.View.AldeRaMainView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.OnVideoHidden();
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached ID for onVideoHidden()V.
        /// </summary>
        static IntPtr id_onVideoHidden;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.view']/class[@name='AldeRaMainView']/method[@name='onVideoHidden' and count(parameter)=0]"
        [Register("onVideoHidden", "()V", "GetOnVideoHiddenHandler")]
        public virtual void OnVideoHidden()
        {
            if (id_onVideoHidden == IntPtr.Zero)
                id_onVideoHidden = JNIEnv.GetMethodID(class_ref, "onVideoHidden", "()V");

            if (GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_onVideoHidden);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "onVideoHidden", "()V"));
        }

        /// <summary>
        /// Delegate cache for onVideoPlaybackError.
        /// </summary>
        static Delegate cb_onVideoPlaybackError;
#pragma warning disable 0169
        static Delegate GetOnVideoPlaybackErrorHandler()
        {
            if (cb_onVideoPlaybackError == null)
                cb_onVideoPlaybackError = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>)n_OnVideoPlaybackError);
            return cb_onVideoPlaybackError;
        }

        /// <summary>
        /// Dispatches a Java call of onVideoPlaybackError to the managed virtual method.
        /// </summary>
        static void n_OnVideoPlaybackError(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Unity3d.Ads.Android.View.AldeRaMainView __this = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.View.AldeRaMainView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.OnVideoPlaybackError();
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached ID for onVideoPlaybackError()V.
        /// </summary>
        static IntPtr id_onVideoPlaybackError;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.view']/class[@name='AldeRaMainView']/method[@name='onVideoPlaybackError' and count(parameter)=0]"
        [Register("onVideoPlaybackError", "()V", "GetOnVideoPlaybackErrorHandler")]
        public virtual void OnVideoPlaybackError()
        {
            if (id_onVideoPlaybackError == IntPtr.Zero)
                id_onVideoPlaybackError = JNIEnv.GetMethodID(class_ref, "onVideoPlaybackError", "()V");

            if (GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_onVideoPlaybackError);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "onVideoPlaybackError", "()V"));
        }

        /// <summary>
        /// Delegate cache for onVideoPlaybackStarted.
        /// </summary>
        static Delegate cb_onVideoPlaybackStarted;
#pragma warning disable 0169
        static Delegate GetOnVideoPlaybackStartedHandler()
        {
            if (cb_onVideoPlaybackStarted == null)
                cb_onVideoPlaybackStarted = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>)n_OnVideoPlaybackStarted);
            return cb_onVideoPlaybackStarted;
        }

        /// <summary>
        /// Dispatches a Java call of onVideoPlaybackStarted to the managed virtual method.
        /// </summary>
        static void n_OnVideoPlaybackStarted(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Unity3d.Ads.Android.View.AldeRaMainView __this = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.View.AldeRaMainView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.OnVideoPlaybackStarted();
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached ID for onVideoPlaybackStarted()V.
        /// </summary>
        static IntPtr id_onVideoPlaybackStarted;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.view']/class[@name='AldeRaMainView']/method[@name='onVideoPlaybackStarted' and count(parameter)=0]"
        [Register("onVideoPlaybackStarted", "()V", "GetOnVideoPlaybackStartedHandler")]
        public virtual void OnVideoPlaybackStarted()
        {
            if (id_onVideoPlaybackStarted == IntPtr.Zero)
                id_onVideoPlaybackStarted = JNIEnv.GetMethodID(class_ref, "onVideoPlaybackStarted", "()V");

            if (GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_onVideoPlaybackStarted);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "onVideoPlaybackStarted", "()V"));
        }

        /// <summary>
        /// Delegate cache for onVideoSkip.
        /// </summary>
        static Delegate cb_onVideoSkip;
#pragma warning disable 0169
        static Delegate GetOnVideoSkipHandler()
        {
            if (cb_onVideoSkip == null)
                cb_onVideoSkip = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>)n_OnVideoSkip);
            return cb_onVideoSkip;
        }

        /// <summary>
        /// Dispatches a Java call of onVideoSkip to the managed virtual method.
        /// </summary>
        static void n_OnVideoSkip(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Unity3d.Ads.Android.View.AldeRaMainView __this = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.View.AldeRaMainView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.OnVideoSkip();
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached ID for onVideoSkip()V.
        /// </summary>
        static IntPtr id_onVideoSkip;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.view']/class[@name='AldeRaMainView']/method[@name='onVideoSkip' and count(parameter)=0]"
        [Register("onVideoSkip", "()V", "GetOnVideoSkipHandler")]
        public virtual void OnVideoSkip()
        {
            if (id_onVideoSkip == IntPtr.Zero)
                id_onVideoSkip = JNIEnv.GetMethodID(class_ref, "onVideoSkip", "()V");

            if (GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_onVideoSkip);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "onVideoSkip", "()V"));
        }

        /// <summary>
        /// Delegate cache for onWebAppLoaded.
        /// </summary>
        static Delegate cb_onWebAppLoaded;
#pragma warning disable 0169
        static Delegate GetOnWebAppLoadedHandler()
        {
            if (cb_onWebAppLoaded == null)
                cb_onWebAppLoaded = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>)n_OnWebAppLoaded);
            return cb_onWebAppLoaded;
        }

        /// <summary>
        /// Dispatches a Java call of onWebAppLoaded to the managed virtual method.
        /// </summary>
        static void n_OnWebAppLoaded(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Unity3d.Ads.Android.View.AldeRaMainView __this = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.View.AldeRaMainView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.OnWebAppLoaded();
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached ID for onWebAppLoaded()V.
        /// </summary>
        static IntPtr id_onWebAppLoaded;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.view']/class[@name='AldeRaMainView']/method[@name='onWebAppLoaded' and count(parameter)=0]"
        [Register("onWebAppLoaded", "()V", "GetOnWebAppLoadedHandler")]
        public virtual void OnWebAppLoaded()
        {
            if (id_onWebAppLoaded == IntPtr.Zero)
                id_onWebAppLoaded = JNIEnv.GetMethodID(class_ref, "onWebAppLoaded", "()V");

            if (GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_onWebAppLoaded);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "onWebAppLoaded", "()V"));
        }

        /// <summary>
        /// Delegate cache for openAds, which takes a Java String and a JSONObject. The delegate has
        /// four IntPtr parameters: the environment, this, and the two arguments.
        /// </summary>
        static Delegate cb_openAds_Ljava_lang_String_Lorg_json_JSONObject_;
#pragma warning disable 0169
        static Delegate GetOpenAds_Ljava_lang_String_Lorg_json_JSONObject_Handler()
        {
            if (cb_openAds_Ljava_lang_String_Lorg_json_JSONObject_ == null)
                cb_openAds_Ljava_lang_String_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, IntPtr>)n_OpenAds_Ljava_lang_String_Lorg_json_JSONObject_);
            return cb_openAds_Ljava_lang_String_Lorg_json_JSONObject_;
        }

        /// <summary>
        /// Converts the borrowed Java string into a managed string and wraps the JSONObject before
        /// calling OpenAds.
        /// </summary>
        static void n_OpenAds_Ljava_lang_String_Lorg_json_JSONObject_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            global::Com.Unity3d.Ads.Android.View.AldeRaMainView __this = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.View.AldeRaMainView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // GetString copies the characters into a new managed string. A null Java string gives
            // null.
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            global::Org.Json.JSONObject p1 = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject>(native_p1, JniHandleOwnership.DoNotTransfer);
            __this.OpenAds(p0, p1);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached ID for openAds(String, JSONObject).
        /// </summary>
        static IntPtr id_openAds_Ljava_lang_String_Lorg_json_JSONObject_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.view']/class[@name='AldeRaMainView']/method[@name='openAds' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='org.json.JSONObject']]"
        [Register("openAds", "(Ljava/lang/String;Lorg/json/JSONObject;)V", "GetOpenAds_Ljava_lang_String_Lorg_json_JSONObject_Handler")]
        public virtual void OpenAds(string p0, global::Org.Json.JSONObject p1)
        {
            if (id_openAds_Ljava_lang_String_Lorg_json_JSONObject_ == IntPtr.Zero)
                id_openAds_Ljava_lang_String_Lorg_json_JSONObject_ = JNIEnv.GetMethodID(class_ref, "openAds", "(Ljava/lang/String;Lorg/json/JSONObject;)V");
            // A managed string has no Java peer, so unlike the object arguments it needs NewString
            // to create a temporary Java string as a local reference for this call.
            IntPtr native_p0 = JNIEnv.NewString(p0);
            // Both dispatch branches pass native_p0, so the temporary string is used whichever
            // path runs.
            if (GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_openAds_Ljava_lang_String_Lorg_json_JSONObject_, new JValue(native_p0), new JValue(p1));
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "openAds", "(Ljava/lang/String;Lorg/json/JSONObject;)V"), new JValue(native_p0), new JValue(p1));
            // The local reference is needed only for the duration of the call. If Java keeps the
            // string, it holds its own reference.
            JNIEnv.DeleteLocalRef(native_p0);
        }
        // Metadata.xml XPath class reference: path="/api/package[@name='com.unity3d.ads.android.view']/class[@name='AldeRaMainView.AldeRaMainViewAction']"
        [Register("com/unity3d/ads/android/view/AldeRaMainView$AldeRaMainViewAction", DoNotGenerateAcw = true)]
        public sealed class AldeRaMainViewAction : global::Java.Lang.Enum
        {

            /// <summary>
            /// Field ID cache for the enum constant BackButtonPressed. It is looked up against the
            /// nested class_ref of AldeRaMainViewAction.
            /// </summary>
            static IntPtr BackButtonPressed_jfieldId;

            [Register("BackButtonPressed")]
            public static global::Com.Unity3d.Ads.Android.View.AldeRaMainView.AldeRaMainViewAction BackButtonPressed
            {
                // Reads the static Java field that holds this constant and wraps it. Each read
                // goes through JNI.
                get
                {
                    // Uses GetStaticFieldID because the constant is a static field of the enum
                    // class.
                    if (BackButtonPressed_jfieldId == IntPtr.Zero)
                        BackButtonPressed_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "BackButtonPressed", "Lcom/unity3d/ads/android/view/AldeRaMainView$AldeRaMainViewAction;");
                    // Static fields are read from the class reference rather than from an instance
                    // Handle.
                    IntPtr __ret = JNIEnv.GetStaticObjectField(class_ref, BackButtonPressed_jfieldId);
                    return global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.View.AldeRaMainView.AldeRaMainViewAction>(__ret, JniHandleOwnership.TransferLocalRef);
                }
                // Writes the static field through JNI, with the same local-reference handling as
                // the instance setters of the outer class.
                set
                {
                    if (BackButtonPressed_jfieldId == IntPtr.Zero)
                        BackButtonPressed_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "BackButtonPressed", "Lcom/unity3d/ads/android/view/AldeRaMainView$AldeRaMainViewAction;");
                    IntPtr __value = JNIEnv.ToLocalJniHandle(value);
                    JNIEnv.SetStaticField(class_ref, BackButtonPressed_jfieldId, __value);
                    JNIEnv.DeleteLocalRef(__value);
                }
            }

            /// <summary>
            /// ID cache for the RequestRetryVideoPlay constant, read and written like
            /// BackButtonPressed.
            /// </summary>
            static IntPtr RequestRetryVideoPlay_jfieldId;

            [Register("RequestRetryVideoPlay")]
            public static global::Com.Unity3d.Ads.Android.View.AldeRaMainView.AldeRaMainViewAction RequestRetryVideoPlay
            {
                get
                {
                    if (RequestRetryVideoPlay_jfieldId == IntPtr.Zero)
                        RequestRetryVideoPlay_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "RequestRetryVideoPlay", "Lcom/unity3d/ads/android/view/AldeRaMainView$AldeRaMainViewAction;");
                    IntPtr __ret = JNIEnv.GetStaticObjectField(class_ref, RequestRetryVideoPlay_jfieldId);
                    return global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.View.AldeRaMainView.AldeRaMainViewAction>(__ret, JniHandleOwnership.TransferLocalRef);
                }
                set
                {
                    if (RequestRetryVideoPlay_jfieldId == IntPtr.Zero)
                        RequestRetryVideoPlay_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "RequestRetryVideoPlay", "Lcom/unity3d/ads/android/view/AldeRaMainView$AldeRaMainViewAction;");
                    IntPtr __value = JNIEnv.ToLocalJniHandle(value);
                    JNIEnv.SetStaticField(class_ref, RequestRetryVideoPlay_jfieldId, __value);
                    JNIEnv.DeleteLocalRef(__value);
                }
            }

            /// <summary>
            /// ID cache for the VideoEnd constant, handled the same way.
            /// </summary>
            static IntPtr VideoEnd_jfieldId;

            [Register("VideoEnd")]
            public static global::Com.Unity3d.Ads.Android.View.AldeRaMainView.AldeRaMainViewAction VideoEnd
            {
                get
                {
                    if (VideoEnd_jfieldId == IntPtr.Zero)
                        VideoEnd_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "VideoEnd", "Lcom/unity3d/ads/android/view/AldeRaMainView$AldeRaMainViewAction;");
                    IntPtr __ret = JNIEnv.GetStaticObjectField(class_ref, VideoEnd_jfieldId);
                    return global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.View.AldeRaMainView.AldeRaMainViewAction>(__ret, JniHandleOwnership.TransferLocalRef);
                }
                set
                {
                    if (VideoEnd_jfieldId == IntPtr.Zero)
                        VideoEnd_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "VideoEnd", "Lcom/unity3d/ads/android/view/AldeRaMainView$AldeRaMainViewAction;");
                    IntPtr __value = JNIEnv.ToLocalJniHandle(value);
                    JNIEnv.SetStaticField(class_ref, VideoEnd_jfieldId, __value);
                    JNIEnv.DeleteLocalRef(__value);
                }
            }

            /// <summary>
            /// ID cache for the VideoSkipped constant, handled the same way.
            /// </summary>
            static IntPtr VideoSkipped_jfieldId;

            [Register("VideoSkipped")]
            public static global::Com.Unity3d.Ads.Android.View.AldeRaMainView.AldeRaMainViewAction VideoSkipped
            {
                get
                {
                    if (VideoSkipped_jfieldId == IntPtr.Zero)
                        VideoSkipped_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "VideoSkipped", "Lcom/unity3d/ads/android/view/AldeRaMainView$AldeRaMainViewAction;");
                    IntPtr __ret = JNIEnv.GetStaticObjectField(class_ref, VideoSkipped_jfieldId);
                    return global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.View.AldeRaMainView.AldeRaMainViewAction>(__ret, JniHandleOwnership.TransferLocalRef);
                }
                set
                {
                    if (VideoSkipped_jfieldId == IntPtr.Zero)
                        VideoSkipped_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "VideoSkipped", "Lcom/unity3d/ads/android/view/AldeRaMainView$AldeRaMainViewAction;");
                    IntPtr __value = JNIEnv.ToLocalJniHandle(value);
                    JNIEnv.SetStaticField(class_ref, VideoSkipped_jfieldId, __value);
                    JNIEnv.DeleteLocalRef(__value);
                }
            }

            /// <summary>
            /// ID cache for the VideoStart constant, handled the same way.
            /// </summary>
            static IntPtr VideoStart_jfieldId;

            [Register("VideoStart")]
            public static global::Com.Unity3d.Ads.Android.View.AldeRaMainView.AldeRaMainViewAction VideoStart
            {
                get
                {
                    if (VideoStart_jfieldId == IntPtr.Zero)
                        VideoStart_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "VideoStart", "Lcom/unity3d/ads/android/view/AldeRaMainView$AldeRaMainViewAction;");
                    IntPtr __ret = JNIEnv.GetStaticObjectField(class_ref, VideoStart_jfieldId);
                    return global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.View.AldeRaMainView.AldeRaMainViewAction>(__ret, JniHandleOwnership.TransferLocalRef);
                }
                set
                {
                    if (VideoStart_jfieldId == IntPtr.Zero)
                        VideoStart_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "VideoStart", "Lcom/unity3d/ads/android/view/AldeRaMainView$AldeRaMainViewAction;");
                    IntPtr __value = JNIEnv.ToLocalJniHandle(value);
                    JNIEnv.SetStaticField(class_ref, VideoStart_jfieldId, __value);
                    JNIEnv.DeleteLocalRef(__value);
                }
            }
            /// <summary>
            /// This enum's own cached class reference, separate from the outer view's
            /// java_class_handle despite the shared name.
            /// </summary>
            internal static IntPtr java_class_handle;
            /// <summary>
            /// The $ in the Java name selects the nested class AldeRaMainView$AldeRaMainViewAction
            /// rather than the outer class.
            /// </summary>
            internal static IntPtr class_ref
            {
                get { return JNIEnv.FindClass("com/unity3d/ads/android/view/AldeRaMainView$AldeRaMainViewAction", ref java_class_handle); }
            }

            /// <summary>
            /// Points the base at the enum's Java class. The type is sealed, so no managed subclass
            /// can change dispatch.
            /// </summary>
            protected override IntPtr ThresholdClass
            {
                get { return class_ref; }
            }

            protected override global::System.Type ThresholdType
            {
                get { return typeof(AldeRaMainViewAction); }
            }

            /// <summary>
            /// Internal, so code outside this assembly cannot create instances. Values come from
            /// the static properties, ValueOf or Values.
            /// </summary>
            internal AldeRaMainViewAction(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

            /// <summary>
            /// Cached ID for the static valueOf(String) method.
            /// </summary>
            static IntPtr id_valueOf_Ljava_lang_String_;
            // Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.view']/class[@name='AldeRaMainView.AldeRaMainViewAction']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [Register("valueOf", "(Ljava/lang/String;)Lcom/unity3d/ads/android/view/AldeRaMainView$AldeRaMainViewAction;", "")]
            public static global::Com.Unity3d.Ads.Android.View.AldeRaMainView.AldeRaMainViewAction ValueOf(string p0)
            {
                // Uses GetStaticMethodID because valueOf belongs to the enum class and not to an
                // instance.
                if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
                    id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID(class_ref, "valueOf", "(Ljava/lang/String;)Lcom/unity3d/ads/android/view/AldeRaMainView$AldeRaMainViewAction;");
                // Creates a temporary Java string for the constant name.
                IntPtr native_p0 = JNIEnv.NewString(p0);
                // Java's valueOf matches the exact constant name. ValueOf("VideoEnd") returns the
                // VideoEnd constant, while a name in different case or an unknown name makes Java
                // throw, which surfaces as a managed exception.
                global::Com.Unity3d.Ads.Android.View.AldeRaMainView.AldeRaMainViewAction __ret = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.View.AldeRaMainView.AldeRaMainViewAction>(JNIEnv.CallStaticObjectMethod(class_ref, id_valueOf_Ljava_lang_String_, new JValue(native_p0)), JniHandleOwnership.TransferLocalRef);
                // Released before returning, because the result already owns its own reference.
                JNIEnv.DeleteLocalRef(native_p0);
                return __ret;
            }

            /// <summary>
            /// Cached ID for the static values() method.
            /// </summary>
            static IntPtr id_values;
            // Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.view']/class[@name='AldeRaMainView.AldeRaMainViewAction']/method[@name='values' and count(parameter)=0]"
            [Register("values", "()[Lcom/unity3d/ads/android/view/AldeRaMainView$AldeRaMainViewAction;", "")]
            public static global::Com.Unity3d.Ads.Android.View.AldeRaMainView.AldeRaMainViewAction[] Values()
            {
                if (id_values == IntPtr.Zero)
                    id_values = JNIEnv.GetStaticMethodID(class_ref, "values", "()[Lcom/unity3d/ads/android/view/AldeRaMainView$AldeRaMainViewAction;");
                // values() returns a new Java array. GetArray copies its elements into a managed
                // array of peers, and TransferLocalRef frees the array's local reference.
                return (global::Com.Unity3d.Ads.Android.View.AldeRaMainView.AldeRaMainViewAction[])JNIEnv.GetArray(JNIEnv.CallStaticObjectMethod(class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof(global::Com.Unity3d.Ads.Android.View.AldeRaMainView.AldeRaMainViewAction));
            }

        }

        // Metadata.xml XPath class reference: path="/api/package[@name='com.unity3d.ads.android.view']/class[@name='AldeRaMainView.AldeRaMainViewState']"
        [Register("com/unity3d/ads/android/view/AldeRaMainView$AldeRaMainViewState", DoNotGenerateAcw = true)]
        public sealed class AldeRaMainViewState : global::Java.Lang.Enum
        {

            /// <summary>
            /// Field ID cache for the VideoPlayer constant of the state enum, the type that the
            /// ViewState property takes and returns.
            /// </summary>
            static IntPtr VideoPlayer_jfieldId;

            [Register("VideoPlayer")]
            public static global::Com.Unity3d.Ads.Android.View.AldeRaMainView.AldeRaMainViewState VideoPlayer
            {
                // Reads the static VideoPlayer constant through the nested class_ref of
                // AldeRaMainViewState.
                get
                {
                    if (VideoPlayer_jfieldId == IntPtr.Zero)
                        VideoPlayer_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "VideoPlayer", "Lcom/unity3d/ads/android/view/AldeRaMainView$AldeRaMainViewState;");
                    IntPtr __ret = JNIEnv.GetStaticObjectField(class_ref, VideoPlayer_jfieldId);
                    return global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.View.AldeRaMainView.AldeRaMainViewState>(__ret, JniHandleOwnership.TransferLocalRef);
                }
                set
                {
                    if (VideoPlayer_jfieldId == IntPtr.Zero)
                        VideoPlayer_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "VideoPlayer", "Lcom/unity3d/ads/android/view/AldeRaMainView$AldeRaMainViewState;");
                    IntPtr __value = JNIEnv.ToLocalJniHandle(value);
                    JNIEnv.SetStaticField(class_ref, VideoPlayer_jfieldId, __value);
                    JNIEnv.DeleteLocalRef(__value);
                }
            }

            /// <summary>
            /// ID cache for the WebView constant, handled like VideoPlayer.
            /// </summary>
            static IntPtr WebView_jfieldId;

            [Register("WebView")]
            public static global::Com.Unity3d.Ads.Android.View.AldeRaMainView.AldeRaMainViewState WebView
            {
                get
                {
                    if (WebView_jfieldId == IntPtr.Zero)
                        WebView_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "WebView", "Lcom/unity3d/ads/android/view/AldeRaMainView$AldeRaMainViewState;");
                    IntPtr __ret = JNIEnv.GetStaticObjectField(class_ref, WebView_jfieldId);
                    return global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.View.AldeRaMainView.AldeRaMainViewState>(__ret, JniHandleOwnership.TransferLocalRef);
                }
                set
                {
                    if (WebView_jfieldId == IntPtr.Zero)
                        WebView_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "WebView", "Lcom/unity3d/ads/android/view/AldeRaMainView$AldeRaMainViewState;");
                    IntPtr __value = JNIEnv.ToLocalJniHandle(value);
                    JNIEnv.SetStaticField(class_ref, WebView_jfieldId, __value);
                    JNIEnv.DeleteLocalRef(__value);
                }
            }
            /// <summary>
            /// Class reference cache for the state enum. It is independent of the action enum's
            /// cache even though both use the name java_class_handle.
            /// </summary>
            internal static IntPtr java_class_handle;
            internal static IntPtr class_ref
            {
                // Resolves AldeRaMainView$AldeRaMainViewState. The $ form is the JNI spelling of a
                // nested Java class.
                get { return JNIEnv.FindClass("com/unity3d/ads/android/view/AldeRaMainView$AldeRaMainViewState", ref java_class_handle); }
            }

            protected override IntPtr ThresholdClass
            {
                get { return class_ref; }
            }

            protected override global::System.Type ThresholdType
            {
                get { return typeof(AldeRaMainViewState); }
            }

            /// <summary>
            /// Internal for the same reason as the action enum's constructor: instances come only
            /// from the Java constants.
            /// </summary>
            internal AldeRaMainViewState(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

            /// <summary>
            /// Cached ID for the state enum's static valueOf.
            /// </summary>
            static IntPtr id_valueOf_Ljava_lang_String_;
            // Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.view']/class[@name='AldeRaMainView.AldeRaMainViewState']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [Register("valueOf", "(Ljava/lang/String;)Lcom/unity3d/ads/android/view/AldeRaMainView$AldeRaMainViewState;", "")]
            public static global::Com.Unity3d.Ads.Android.View.AldeRaMainView.AldeRaMainViewState ValueOf(string p0)
            {
                if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
                    id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID(class_ref, "valueOf", "(Ljava/lang/String;)Lcom/unity3d/ads/android/view/AldeRaMainView$AldeRaMainViewState;");
                // Temporary Java string for the constant name, deleted once valueOf returns.
                IntPtr native_p0 = JNIEnv.NewString(p0);
                // For example, ValueOf("WebView") returns the same Java constant that the WebView
                // property reads. A name with no match throws from Java.
                global::Com.Unity3d.Ads.Android.View.AldeRaMainView.AldeRaMainViewState __ret = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.View.AldeRaMainView.AldeRaMainViewState>(JNIEnv.CallStaticObjectMethod(class_ref, id_valueOf_Ljava_lang_String_, new JValue(native_p0)), JniHandleOwnership.TransferLocalRef);
                JNIEnv.DeleteLocalRef(native_p0);
                return __ret;
            }

            /// <summary>
            /// Cached ID for values() on the state enum.
            /// </summary>
            static IntPtr id_values;
            // Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.view']/class[@name='AldeRaMainView.AldeRaMainViewState']/method[@name='values' and count(parameter)=0]"
            [Register("values", "()[Lcom/unity3d/ads/android/view/AldeRaMainView$AldeRaMainViewState;", "")]
            public static global::Com.Unity3d.Ads.Android.View.AldeRaMainView.AldeRaMainViewState[] Values()
            {
                if (id_values == IntPtr.Zero)
                    id_values = JNIEnv.GetStaticMethodID(class_ref, "values", "()[Lcom/unity3d/ads/android/view/AldeRaMainView$AldeRaMainViewState;");
                // Copies the Java array of state constants into a managed array, in the order in
                // which Java declares them.
                return (global::Com.Unity3d.Ads.Android.View.AldeRaMainView.AldeRaMainViewState[])JNIEnv.GetArray(JNIEnv.CallStaticObjectMethod(class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof(global::Com.Unity3d.Ads.Android.View.AldeRaMainView.AldeRaMainViewState));
            }

        }

    }
}
