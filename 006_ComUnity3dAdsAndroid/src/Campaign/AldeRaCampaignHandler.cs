/*
 * Exposes a Java campaign-handler object to managed code and lets managed subclasses override its
 * methods. Each public member looks up its JNI method ID once and caches it. It then calls the
 * Java method either virtually or, for a managed subclass, non-virtually on the Java class, so the
 * Java implementation runs. Each static n_ method is the entry point Java uses to reach a managed
 * override: it resolves the managed wrapper for the Java object and forwards to the public member.
 * The delegate for that entry is built on first request by the matching Get...Handler method.
 * Every call goes through Handle, which the constructors set.
 */
using System;
using Android.Runtime;

namespace Com.Unity3d.Ads.Android.Campaign
{
	/// <summary>
	/// <para>Implementation of campaign management and resource downloading combined.  </para>
	/// </summary>
	/// <remarks>
	/// <para>Implementation of campaign management and resource downloading combined.  </para>
	/// </remarks>
	[global::Android.Runtime.Register ("com/unity3d/ads/android/campaign/AldeRaCampaignHandler", DoNotGenerateAcw=true)]
	public class AldeRaCampaignHandler : global::Java.Lang.Object, global::Com.Unity3d.Ads.Android.Cache.IAldeRaDownloadListener
	{

		/// <summary>
		/// Cache for the Java class reference; FindClass fills it on first use through the ref
		/// argument and returns the cached value afterwards.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/unity3d/ads/android/campaign/AldeRaCampaignHandler", ref java_class_handle); 
			}
		}

		/// <summary>
		/// The Java class used for non-virtual calls when the runtime type is a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Compared with GetType() in every member: equal means the object is exactly this wrapper
		/// and a normal virtual Java call is used.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (AldeRaCampaignHandler); }
		}

		/// <summary>
		/// Used when wrapping a Java object that already exists; transfer says whether this wrapper
		/// takes ownership of the passed reference.
		/// </summary>
		protected AldeRaCampaignHandler (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Constructor method ID, looked up only on the exact-type path and shared by every later
		/// instance.
		/// </summary>
		static IntPtr id_ctor_Lcom_unity3d_ads_android_campaign_AldeRaCampaign_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.unity3d.ads.android.campaign']/class[@name='AldeRaCampaignHandler']/constructor[@name='AldeRaCampaignHandler' and count(parameter)=1 and parameter[1][@type='com.unity3d.ads.android.campaign.AldeRaCampaign']]"
		[Register (".ctor", "(Lcom/unity3d/ads/android/campaign/AldeRaCampaign;)V", "")]
		public unsafe AldeRaCampaignHandler (global::Com.Unity3d.Ads.Android.Campaign.AldeRaCampaign p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the Java object already exists, for example when Java
			// created it and its managed wrapper is being built, so no second Java object is made.
			if (Handle != IntPtr.Zero)
				return;

			// A managed subclass needs its own Java type so Java can call back into its overrides;
			// the Type-based overload creates that type instead of the base Java class.
			if (GetType () != typeof (AldeRaCampaignHandler)) {
				SetHandle (JNIEnv.StartCreateInstance (GetType (), "(Lcom/unity3d/ads/android/campaign/AldeRaCampaign;)V", new JValue (p0)), JniHandleOwnership.TransferLocalRef);
				// Allocation and construction are split: the handle is set after
				// StartCreateInstance and before FinishCreateInstance runs the Java constructor
				// with p0.
				JNIEnv.FinishCreateInstance (Handle, "(Lcom/unity3d/ads/android/campaign/AldeRaCampaign;)V", new JValue (p0));
				return;
			}

			// Exact type: the constructor ID is looked up once and reused for every later
			// instance.
			if (id_ctor_Lcom_unity3d_ads_android_campaign_AldeRaCampaign_ == IntPtr.Zero)
				id_ctor_Lcom_unity3d_ads_android_campaign_AldeRaCampaign_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/unity3d/ads/android/campaign/AldeRaCampaign;)V");
			// TransferLocalRef lets this wrapper take ownership of the new local reference
			// returned by StartCreateInstance.
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_unity3d_ads_android_campaign_AldeRaCampaign_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_unity3d_ads_android_campaign_AldeRaCampaign_, new JValue (p0));
		}

		/// <summary>
		/// Delegate through which Java reaches a managed getCachingDurationInMillis, created on
		/// first request and reused afterwards.
		/// </summary>
		static Delegate cb_getCachingDurationInMillis;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on the getter; returns the cached delegate so the Java
		/// method can be bound to n_GetCachingDurationInMillis.
		/// </summary>
		static Delegate GetGetCachingDurationInMillisHandler ()
		{
			if (cb_getCachingDurationInMillis == null)
				cb_getCachingDurationInMillis = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetCachingDurationInMillis);
			return cb_getCachingDurationInMillis;
		}

		/// <summary>
		/// Looks up the managed object for native__this without taking ownership of that reference,
		/// then reads the property, so a managed override's value is returned to Java.
		/// </summary>
		static long n_GetCachingDurationInMillis (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Unity3d.Ads.Android.Campaign.AldeRaCampaignHandler __this = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.Campaign.AldeRaCampaignHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CachingDurationInMillis;
		}
#pragma warning restore 0169

		static IntPtr id_getCachingDurationInMillis;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.campaign']/class[@name='AldeRaCampaignHandler']/method[@name='getCachingDurationInMillis' and count(parameter)=0]"
		public virtual unsafe long CachingDurationInMillis {
			[Register ("getCachingDurationInMillis", "()J", "GetGetCachingDurationInMillisHandler")]
			get {
				// The method ID is looked up once against class_ref and kept in a static field for
				// all instances.
				if (id_getCachingDurationInMillis == IntPtr.Zero)
					id_getCachingDurationInMillis = JNIEnv.GetMethodID (class_ref, "getCachingDurationInMillis", "()J");
				try {
					// Exact type uses a virtual call. For a managed subclass, the Java class's own
					// implementation is called non-virtually, so a base call from an override does
					// not dispatch back into that override; that path looks up its method ID on
					// every call.
					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod (Handle, id_getCachingDurationInMillis);
					else
						return JNIEnv.CallNonvirtualLongMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCachingDurationInMillis", "()J"));
				} finally {
				}
			}
		}

		static Delegate cb_getCampaign;
#pragma warning disable 0169
		static Delegate GetGetCampaignHandler ()
		{
			if (cb_getCampaign == null)
				cb_getCampaign = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCampaign);
			return cb_getCampaign;
		}

		/// <summary>
		/// Java-to-managed entry for getCampaign; the campaign the managed member returns is handed
		/// back to Java as a local reference.
		/// </summary>
		static IntPtr n_GetCampaign (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Unity3d.Ads.Android.Campaign.AldeRaCampaignHandler __this = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.Campaign.AldeRaCampaignHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Campaign);
		}
#pragma warning restore 0169

		static IntPtr id_getCampaign;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.campaign']/class[@name='AldeRaCampaignHandler']/method[@name='getCampaign' and count(parameter)=0]"
		public virtual unsafe global::Com.Unity3d.Ads.Android.Campaign.AldeRaCampaign Campaign {
			[Register ("getCampaign", "()Lcom/unity3d/ads/android/campaign/AldeRaCampaign;", "GetGetCampaignHandler")]
			get {
				if (id_getCampaign == IntPtr.Zero)
					id_getCampaign = JNIEnv.GetMethodID (class_ref, "getCampaign", "()Lcom/unity3d/ads/android/campaign/AldeRaCampaign;");
				try {

					// The returned local reference is passed to GetObject with TransferLocalRef,
					// so the returned wrapper owns it.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.Campaign.AldeRaCampaign> (JNIEnv.CallObjectMethod  (Handle, id_getCampaign), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.Campaign.AldeRaCampaign> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCampaign", "()Lcom/unity3d/ads/android/campaign/AldeRaCampaign;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_hasDownloads;
#pragma warning disable 0169
		static Delegate GetHasDownloadsHandler ()
		{
			if (cb_hasDownloads == null)
				cb_hasDownloads = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HasDownloads);
			return cb_hasDownloads;
		}

		/// <summary>
		/// Java-to-managed entry for hasDownloads; returns the managed property's value, including
		/// an override's.
		/// </summary>
		static bool n_HasDownloads (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Unity3d.Ads.Android.Campaign.AldeRaCampaignHandler __this = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.Campaign.AldeRaCampaignHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HasDownloads;
		}
#pragma warning restore 0169

		static IntPtr id_hasDownloads;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.campaign']/class[@name='AldeRaCampaignHandler']/method[@name='hasDownloads' and count(parameter)=0]"
		public virtual unsafe bool HasDownloads {
			[Register ("hasDownloads", "()Z", "GetHasDownloadsHandler")]
			get {
				// Same lazy, shared method-ID cache as the other members; the Java signature
				// returns a boolean.
				if (id_hasDownloads == IntPtr.Zero)
					id_hasDownloads = JNIEnv.GetMethodID (class_ref, "hasDownloads", "()Z");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod (Handle, id_hasDownloads);
					else
						return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "hasDownloads", "()Z"));
				} finally {
				}
			}
		}

		static Delegate cb_clearData;
#pragma warning disable 0169
		static Delegate GetClearDataHandler ()
		{
			if (cb_clearData == null)
				cb_clearData = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ClearData);
			return cb_clearData;
		}

		/// <summary>
		/// Java-to-managed entry for clearData; forwards to ClearData so a managed override takes
		/// effect.
		/// </summary>
		static void n_ClearData (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Unity3d.Ads.Android.Campaign.AldeRaCampaignHandler __this = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.Campaign.AldeRaCampaignHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ClearData ();
		}
#pragma warning restore 0169

		static IntPtr id_clearData;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.campaign']/class[@name='AldeRaCampaignHandler']/method[@name='clearData' and count(parameter)=0]"
		[Register ("clearData", "()V", "GetClearDataHandler")]
		public virtual unsafe void ClearData ()
		{
			if (id_clearData == IntPtr.Zero)
				id_clearData = JNIEnv.GetMethodID (class_ref, "clearData", "()V");
			try {

				// Same dispatch rule as the getters: virtual for the exact type, non-virtual on
				// ThresholdClass for a subclass.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_clearData);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "clearData", "()V"));
			} finally {
			}
		}

		static Delegate cb_downloadCampaign;
#pragma warning disable 0169
		static Delegate GetDownloadCampaignHandler ()
		{
			if (cb_downloadCampaign == null)
				cb_downloadCampaign = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_DownloadCampaign);
			return cb_downloadCampaign;
		}

		/// <summary>
		/// Java-to-managed entry for downloadCampaign; forwards to DownloadCampaign on the resolved
		/// wrapper.
		/// </summary>
		static void n_DownloadCampaign (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Unity3d.Ads.Android.Campaign.AldeRaCampaignHandler __this = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.Campaign.AldeRaCampaignHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DownloadCampaign ();
		}
#pragma warning restore 0169

		static IntPtr id_downloadCampaign;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.campaign']/class[@name='AldeRaCampaignHandler']/method[@name='downloadCampaign' and count(parameter)=0]"
		[Register ("downloadCampaign", "()V", "GetDownloadCampaignHandler")]
		public virtual unsafe void DownloadCampaign ()
		{
			if (id_downloadCampaign == IntPtr.Zero)
				id_downloadCampaign = JNIEnv.GetMethodID (class_ref, "downloadCampaign", "()V");
			try {

				// Same dispatch rule as the getters: virtual for the exact type, non-virtual on
				// ThresholdClass for a subclass.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_downloadCampaign);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "downloadCampaign", "()V"));
			} finally {
			}
		}

		static Delegate cb_initCampaign;
#pragma warning disable 0169
		static Delegate GetInitCampaignHandler ()
		{
			if (cb_initCampaign == null)
				cb_initCampaign = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_InitCampaign);
			return cb_initCampaign;
		}

		/// <summary>
		/// Java-to-managed entry for initCampaign; forwards to InitCampaign on the resolved
		/// wrapper.
		/// </summary>
		static void n_InitCampaign (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Unity3d.Ads.Android.Campaign.AldeRaCampaignHandler __this = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.Campaign.AldeRaCampaignHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.InitCampaign ();
		}
#pragma warning restore 0169

		static IntPtr id_initCampaign;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.campaign']/class[@name='AldeRaCampaignHandler']/method[@name='initCampaign' and count(parameter)=0]"
		[Register ("initCampaign", "()V", "GetInitCampaignHandler")]
		public virtual unsafe void InitCampaign ()
		{
			if (id_initCampaign == IntPtr.Zero)
				id_initCampaign = JNIEnv.GetMethodID (class_ref, "initCampaign", "()V");
			try {

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_initCampaign);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "initCampaign", "()V"));
			} finally {
			}
		}

		static Delegate cb_onFileDownloadCancelled_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetOnFileDownloadCancelled_Ljava_lang_String_Handler ()
		{
			if (cb_onFileDownloadCancelled_Ljava_lang_String_ == null)
				cb_onFileDownloadCancelled_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnFileDownloadCancelled_Ljava_lang_String_);
			return cb_onFileDownloadCancelled_Ljava_lang_String_;
		}

		/// <summary>
		/// The Java string argument is converted to a managed string without taking ownership of
		/// native_p0, which stays with the caller.
		/// </summary>
		static void n_OnFileDownloadCancelled_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Unity3d.Ads.Android.Campaign.AldeRaCampaignHandler __this = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.Campaign.AldeRaCampaignHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnFileDownloadCancelled (p0);
		}
#pragma warning restore 0169

		static IntPtr id_onFileDownloadCancelled_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.campaign']/class[@name='AldeRaCampaignHandler']/method[@name='onFileDownloadCancelled' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("onFileDownloadCancelled", "(Ljava/lang/String;)V", "GetOnFileDownloadCancelled_Ljava_lang_String_Handler")]
		public virtual unsafe void OnFileDownloadCancelled (string p0)
		{
			if (id_onFileDownloadCancelled_Ljava_lang_String_ == IntPtr.Zero)
				id_onFileDownloadCancelled_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onFileDownloadCancelled", "(Ljava/lang/String;)V");
			// NewString makes a Java string local reference; the finally block deletes it whether
			// or not the Java call throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// One-element argument array on the stack, matching the single String parameter in
				// the signature.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_onFileDownloadCancelled_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onFileDownloadCancelled", "(Ljava/lang/String;)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate cb_onFileDownloadCompleted_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetOnFileDownloadCompleted_Ljava_lang_String_Handler ()
		{
			if (cb_onFileDownloadCompleted_Ljava_lang_String_ == null)
				cb_onFileDownloadCompleted_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnFileDownloadCompleted_Ljava_lang_String_);
			return cb_onFileDownloadCompleted_Ljava_lang_String_;
		}

		/// <summary>
		/// Same conversion as the cancelled callback: the string is read without owning native_p0,
		/// then passed to the managed member.
		/// </summary>
		static void n_OnFileDownloadCompleted_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Unity3d.Ads.Android.Campaign.AldeRaCampaignHandler __this = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.Campaign.AldeRaCampaignHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnFileDownloadCompleted (p0);
		}
#pragma warning restore 0169

		static IntPtr id_onFileDownloadCompleted_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.campaign']/class[@name='AldeRaCampaignHandler']/method[@name='onFileDownloadCompleted' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("onFileDownloadCompleted", "(Ljava/lang/String;)V", "GetOnFileDownloadCompleted_Ljava_lang_String_Handler")]
		public virtual unsafe void OnFileDownloadCompleted (string p0)
		{
			if (id_onFileDownloadCompleted_Ljava_lang_String_ == IntPtr.Zero)
				id_onFileDownloadCompleted_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onFileDownloadCompleted", "(Ljava/lang/String;)V");
			// A local reference is created for the string and deleted in finally, the same as for
			// the cancelled callback.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_onFileDownloadCompleted_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onFileDownloadCompleted", "(Ljava/lang/String;)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate cb_setListener_Lcom_unity3d_ads_android_campaign_IAldeRaCampaignHandlerListener_;
#pragma warning disable 0169
		static Delegate GetSetListener_Lcom_unity3d_ads_android_campaign_IAldeRaCampaignHandlerListener_Handler ()
		{
			if (cb_setListener_Lcom_unity3d_ads_android_campaign_IAldeRaCampaignHandlerListener_ == null)
				cb_setListener_Lcom_unity3d_ads_android_campaign_IAldeRaCampaignHandlerListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetListener_Lcom_unity3d_ads_android_campaign_IAldeRaCampaignHandlerListener_);
			return cb_setListener_Lcom_unity3d_ads_android_campaign_IAldeRaCampaignHandlerListener_;
		}

		static void n_SetListener_Lcom_unity3d_ads_android_campaign_IAldeRaCampaignHandlerListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Unity3d.Ads.Android.Campaign.AldeRaCampaignHandler __this = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.Campaign.AldeRaCampaignHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The listener reference is wrapped without taking ownership, then passed to
			// SetListener.
			global::Com.Unity3d.Ads.Android.Campaign.IAldeRaCampaignHandlerListener p0 = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.Campaign.IAldeRaCampaignHandlerListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetListener (p0);
		}
#pragma warning restore 0169

		static IntPtr id_setListener_Lcom_unity3d_ads_android_campaign_IAldeRaCampaignHandlerListener_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.campaign']/class[@name='AldeRaCampaignHandler']/method[@name='setListener' and count(parameter)=1 and parameter[1][@type='com.unity3d.ads.android.campaign.IAldeRaCampaignHandlerListener']]"
		[Register ("setListener", "(Lcom/unity3d/ads/android/campaign/IAldeRaCampaignHandlerListener;)V", "GetSetListener_Lcom_unity3d_ads_android_campaign_IAldeRaCampaignHandlerListener_Handler")]
		public virtual unsafe void SetListener (global::Com.Unity3d.Ads.Android.Campaign.IAldeRaCampaignHandlerListener p0)
		{
			if (id_setListener_Lcom_unity3d_ads_android_campaign_IAldeRaCampaignHandlerListener_ == IntPtr.Zero)
				id_setListener_Lcom_unity3d_ads_android_campaign_IAldeRaCampaignHandlerListener_ = JNIEnv.GetMethodID (class_ref, "setListener", "(Lcom/unity3d/ads/android/campaign/IAldeRaCampaignHandlerListener;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				// The JValue carries the listener's existing Java handle; no local reference is
				// created here, so the finally block has nothing to delete.
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setListener_Lcom_unity3d_ads_android_campaign_IAldeRaCampaignHandlerListener_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setListener", "(Lcom/unity3d/ads/android/campaign/IAldeRaCampaignHandlerListener;)V"), __args);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Builds the Java-side adapter for IAldeRaCampaignHandlerListener, bound to this
		/// handler.
		/// </summary>
		global::Com.Unity3d.Ads.Android.Campaign.IAldeRaCampaignHandlerListenerImplementor __CreateIAldeRaCampaignHandlerListenerImplementor ()
		{
			return new global::Com.Unity3d.Ads.Android.Campaign.IAldeRaCampaignHandlerListenerImplementor (this);
		}
#pragma warning restore 0169

	}
}
