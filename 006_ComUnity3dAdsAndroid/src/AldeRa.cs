/*
 * Mirrors the Java class com/unity3d/ads/android/AldeRa for managed code through JNI. Static
 * members read and write three static Java fields and call static Java methods for setup, reward
 * items, zones, test options and showing or hiding. Each member looks up its field or method ID
 * from class_ref on first use and caches it in a static IntPtr. Twelve virtual instance callbacks
 * work in both directions: Java reaches a managed override through a cached delegate and an n_
 * method that finds the managed peer, while a C# call forwards to the Java body. Strings and maps
 * sent to Java become local references that are deleted once the call returns.
 */
using System;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Com.Unity3d.Ads.Android;
using Com.Unity3d.Ads.Android.Cache;
using Com.Unity3d.Ads.Android.Campaign;
using Com.Unity3d.Ads.Android.View;
using Com.Unity3d.Ads.Android.Webapp;
using Java.Interop;
using Java.Lang;
using Java.Util;

namespace Com.Unity3d.Ads.Android {
	/// <java-name>
	/// com/unity3d/ads/android/AldeRa
	/// </java-name>
	[global::Android.Runtime.Register ("com/unity3d/ads/android/AldeRa", DoNotGenerateAcw=true)]
	public class AldeRa : global::Java.Lang.Object, global::Com.Unity3d.Ads.Android.Cache.IAldeRaCacheListener, global::Com.Unity3d.Ads.Android.View.IAldeRaMainViewListener, global::Com.Unity3d.Ads.Android.Webapp.IAldeRaWebBridgeListener, global::Com.Unity3d.Ads.Android.Webapp.IAldeRaWebDataListener {

		/// <summary>
		/// Cached JNI field ID for the static Java field cachemanager; it stays IntPtr.Zero until
		/// the first get or set, and both accessors share it.
		/// </summary>
		static global::System.IntPtr cachemanager_jfieldId;

		/// <java-name>
		/// cachemanager
		/// </java-name>
		[global::Android.Runtime.Register ("cachemanager")]
		public static global::Com.Unity3d.Ads.Android.Cache.AldeRaCacheManager Cachemanager {
			// Reads the Java static field on every access, so a value stored from Java is seen
			// here with no managed copy kept in between.
			get {
				if (cachemanager_jfieldId == global::System.IntPtr.Zero)
					cachemanager_jfieldId = global::Android.Runtime.JNIEnv.GetStaticFieldID (class_ref, "cachemanager", "Lcom/unity3d/ads/android/cache/AldeRaCacheManager;");
				// The JNI read returns a new local reference, or IntPtr.Zero when the Java field
				// is null.
				global::System.IntPtr __ret = global::Android.Runtime.JNIEnv.GetStaticObjectField (class_ref, cachemanager_jfieldId);
				// TransferLocalRef hands the local reference to GetObject, so this getter must not
				// delete it itself.
				return global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.Cache.AldeRaCacheManager> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			// Stores the managed wrapper's Java object into the static field; the field ID is
			// resolved here too, so setting before any get works.
			set {
				if (cachemanager_jfieldId == global::System.IntPtr.Zero)
					cachemanager_jfieldId = global::Android.Runtime.JNIEnv.GetStaticFieldID (class_ref, "cachemanager", "Lcom/unity3d/ads/android/cache/AldeRaCacheManager;");
				// Makes a local reference to the value's Java object so it can be passed to
				// SetStaticField.
				global::System.IntPtr __args = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
			global::Android.Runtime.JNIEnv.SetStaticField (class_ref, cachemanager_jfieldId, __args);
			// Only the temporary local reference is dropped here; the Java field keeps its own
			// reference to the object, so the stored value stays set.
			global::Android.Runtime.JNIEnv.DeleteLocalRef (__args);
			}
		}

		/// <summary>
		/// Cached field ID for the static Java field mainview, resolved lazily the same way as
		/// cachemanager_jfieldId.
		/// </summary>
		static global::System.IntPtr mainview_jfieldId;

		/// <java-name>
		/// mainview
		/// </java-name>
		[global::Android.Runtime.Register ("mainview")]
		public static global::Com.Unity3d.Ads.Android.View.AldeRaMainView Mainview {
			get {
				if (mainview_jfieldId == global::System.IntPtr.Zero)
					mainview_jfieldId = global::Android.Runtime.JNIEnv.GetStaticFieldID (class_ref, "mainview", "Lcom/unity3d/ads/android/view/AldeRaMainView;");
				// A null Java field comes back as IntPtr.Zero here before being wrapped.
				global::System.IntPtr __ret = global::Android.Runtime.JNIEnv.GetStaticObjectField (class_ref, mainview_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.View.AldeRaMainView> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (mainview_jfieldId == global::System.IntPtr.Zero)
					mainview_jfieldId = global::Android.Runtime.JNIEnv.GetStaticFieldID (class_ref, "mainview", "Lcom/unity3d/ads/android/view/AldeRaMainView;");
				// The local reference made here is released right after the store, as in the
				// cachemanager setter.
				global::System.IntPtr __args = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
			global::Android.Runtime.JNIEnv.SetStaticField (class_ref, mainview_jfieldId, __args);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (__args);
			}
		}

		/// <summary>
		/// Cached field ID for the static Java field webdata, filled on first access by either
		/// accessor.
		/// </summary>
		static global::System.IntPtr webdata_jfieldId;

		/// <java-name>
		/// webdata
		/// </java-name>
		[global::Android.Runtime.Register ("webdata")]
		public static global::Com.Unity3d.Ads.Android.Webapp.AldeRaWebData Webdata {
			get {
				if (webdata_jfieldId == global::System.IntPtr.Zero)
					webdata_jfieldId = global::Android.Runtime.JNIEnv.GetStaticFieldID (class_ref, "webdata", "Lcom/unity3d/ads/android/webapp/AldeRaWebData;");
				// Each read fetches the current Java value, so a value swapped by Java code shows
				// up on the next get.
				global::System.IntPtr __ret = global::Android.Runtime.JNIEnv.GetStaticObjectField (class_ref, webdata_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.Webapp.AldeRaWebData> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (webdata_jfieldId == global::System.IntPtr.Zero)
					webdata_jfieldId = global::Android.Runtime.JNIEnv.GetStaticFieldID (class_ref, "webdata", "Lcom/unity3d/ads/android/webapp/AldeRaWebData;");
				// Converts the value to a temporary local reference, which is released again once
				// the store completes.
				global::System.IntPtr __args = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
			global::Android.Runtime.JNIEnv.SetStaticField (class_ref, webdata_jfieldId, __args);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (__args);
			}
		}




		/// <summary>
		/// Holds the class reference that FindClass fills in on the first class_ref read; later
		/// reads reuse it instead of looking the class up again.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Every field and method ID in this class is looked up against this class reference, so it
		/// is the first JNI step behind each member.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/unity3d/ads/android/AldeRa", ref java_class_handle);
			}
		}

		/// <summary>
		/// Tells the base Java.Lang.Object which Java class this wrapper stands for; the callbacks
		/// also pass it as the class for nonvirtual calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// The virtual callbacks compare GetType() with this value: equal means a plain AldeRa
		/// instance, anything else means a managed subclass.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (AldeRa); }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer says whether the new wrapper takes
		/// over the given reference. No public constructor is declared here.
		/// </summary>
		protected AldeRa (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Each static method ID below follows one pattern: IntPtr.Zero means not yet resolved, and
		/// the first call stores the ID so later calls skip GetStaticMethodID.
		/// </summary>
		static IntPtr id_getCurrentRewardItemKey;
		public static string CurrentRewardItemKey {
			[Register ("getCurrentRewardItemKey", "()Ljava/lang/String;", "GetGetCurrentRewardItemKeyHandler")]
			get {
				if (id_getCurrentRewardItemKey == IntPtr.Zero)
					id_getCurrentRewardItemKey = JNIEnv.GetStaticMethodID (class_ref, "getCurrentRewardItemKey", "()Ljava/lang/String;");
				// The Java string comes back as a local reference; GetString copies it into a
				// managed string and, with TransferLocalRef, releases that reference.
				return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_getCurrentRewardItemKey), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getDefaultRewardItemKey;
		public static string DefaultRewardItemKey {
			[Register ("getDefaultRewardItemKey", "()Ljava/lang/String;", "GetGetDefaultRewardItemKeyHandler")]
			get {
				if (id_getDefaultRewardItemKey == IntPtr.Zero)
					id_getDefaultRewardItemKey = JNIEnv.GetStaticMethodID (class_ref, "getDefaultRewardItemKey", "()Ljava/lang/String;");
				// Same conversion as CurrentRewardItemKey: one static call, then the returned Java
				// string is copied to managed text and its local reference freed.
				return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_getDefaultRewardItemKey), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached ID for the static boolean method hasMultipleRewardItems.
		/// </summary>
		static IntPtr id_hasMultipleRewardItems;
		public static bool HasMultipleRewardItems {
			[Register ("hasMultipleRewardItems", "()Z", "GetHasMultipleRewardItemsHandler")]
			get {
				if (id_hasMultipleRewardItems == IntPtr.Zero)
					id_hasMultipleRewardItems = JNIEnv.GetStaticMethodID (class_ref, "hasMultipleRewardItems", "()Z");
				// A Java boolean result needs no reference cleanup and is returned unchanged.
				return JNIEnv.CallStaticBooleanMethod  (class_ref, id_hasMultipleRewardItems);
			}
		}

		static IntPtr id_isSupported;
		public static bool IsSupported {
			[Register ("isSupported", "()Z", "GetIsSupportedHandler")]
			get {
				if (id_isSupported == IntPtr.Zero)
					id_isSupported = JNIEnv.GetStaticMethodID (class_ref, "isSupported", "()Z");
				// The property calls Java on every read; no result is cached on the managed side.
				return JNIEnv.CallStaticBooleanMethod  (class_ref, id_isSupported);
			}
		}

		/// <summary>
		/// Cached ID for the static method that returns a java.util.ArrayList of reward item keys.
		/// </summary>
		static IntPtr id_getRewardItemKeys;
		public static global::System.Collections.IList RewardItemKeys {
			[Register ("getRewardItemKeys", "()Ljava/util/ArrayList;", "GetGetRewardItemKeysHandler")]
			get {
				if (id_getRewardItemKeys == IntPtr.Zero)
					id_getRewardItemKeys = JNIEnv.GetStaticMethodID (class_ref, "getRewardItemKeys", "()Ljava/util/ArrayList;");
				// JavaList.FromJniHandle wraps the returned Java list and takes over its local
				// reference, so the IList reads through to the Java list.
				return global::Android.Runtime.JavaList.FromJniHandle (JNIEnv.CallStaticObjectMethod (class_ref, id_getRewardItemKeys), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getSDKVersion;
		public static string SDKVersion {
			[Register ("getSDKVersion", "()Ljava/lang/String;", "GetGetSDKVersionHandler")]
			get {
				if (id_getSDKVersion == IntPtr.Zero)
					id_getSDKVersion = JNIEnv.GetStaticMethodID (class_ref, "getSDKVersion", "()Ljava/lang/String;");
				// Returns the Java string result as managed text, converted and released in the
				// same step as the other string getters.
				return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_getSDKVersion), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached ID for canShow; like the other static method IDs it is filled on the first call
		/// and reused after that.
		/// </summary>
		static IntPtr id_canShow;
		/// <java-name>
		/// canShow
		/// </java-name>
		[Register ("canShow", "()Z", "")]
		public static bool CanShow ()
		{
			if (id_canShow == IntPtr.Zero)
				id_canShow = JNIEnv.GetStaticMethodID (class_ref, "canShow", "()Z");
			// Passes the Java boolean straight back; this wrapper adds no logic of its own.
			return JNIEnv.CallStaticBooleanMethod  (class_ref, id_canShow);
		}

		/// <summary>
		/// Cached ID for canShowAds, a separate Java method from canShow with its own slot.
		/// </summary>
		static IntPtr id_canShowAds;
		/// <java-name>
		/// canShowAds
		/// </java-name>
		[Register ("canShowAds", "()Z", "")]
		public static bool CanShowAds ()
		{
			if (id_canShowAds == IntPtr.Zero)
				id_canShowAds = JNIEnv.GetStaticMethodID (class_ref, "canShowAds", "()Z");
			// Each call crosses into Java again; nothing is remembered between calls.
			return JNIEnv.CallStaticBooleanMethod  (class_ref, id_canShowAds);
		}

		/// <summary>
		/// Cached ID for changeActivity, keyed by its full JNI signature taking one
		/// android.app.Activity.
		/// </summary>
		static IntPtr id_changeActivity_Landroid_app_Activity_;
		/// <java-name>
		/// changeActivity
		/// </java-name>
		[Register ("changeActivity", "(Landroid/app/Activity;)V", "")]
		public static unsafe void ChangeActivity (global::Android.App.Activity p0)
		{
			if (id_changeActivity_Landroid_app_Activity_ == IntPtr.Zero)
				id_changeActivity_Landroid_app_Activity_ = JNIEnv.GetStaticMethodID (class_ref, "changeActivity", "(Landroid/app/Activity;)V");
			// A one-slot argument array on the stack, valid only for this call, holds the single
			// Activity argument.
			JValue* __args = stackalloc JValue [1];
			// JValue stores the Activity wrapper's Java handle; the wrapper keeps owning that
			// reference, so nothing is deleted afterwards.
			__args [0] = new JValue (p0);
			// Passes the argument array to the static void Java method; nothing is returned.
			JNIEnv.CallStaticVoidMethod  (class_ref, id_changeActivity_Landroid_app_Activity_, __args);
		}

		/// <summary>
		/// Cached ID for the no-argument static void method checkMainview.
		/// </summary>
		static IntPtr id_checkMainview;
		/// <java-name>
		/// checkMainview
		/// </java-name>
		[Register ("checkMainview", "()V", "")]
		public static void CheckMainview ()
		{
			if (id_checkMainview == IntPtr.Zero)
				id_checkMainview = JNIEnv.GetStaticMethodID (class_ref, "checkMainview", "()V");
			// A static call with no arguments, so no local references are created or freed.
			JNIEnv.CallStaticVoidMethod  (class_ref, id_checkMainview);
		}

		/// <summary>
		/// Cached ID for the no-argument static method enableUnityDeveloperInternalTestMode.
		/// </summary>
		static IntPtr id_enableUnityDeveloperInternalTestMode;
		/// <java-name>
		/// enableUnityDeveloperInternalTestMode
		/// </java-name>
		[Register ("enableUnityDeveloperInternalTestMode", "()V", "")]
		public static void EnableUnityDeveloperInternalTestMode ()
		{
			if (id_enableUnityDeveloperInternalTestMode == IntPtr.Zero)
				id_enableUnityDeveloperInternalTestMode = JNIEnv.GetStaticMethodID (class_ref, "enableUnityDeveloperInternalTestMode", "()V");
			// Calls the Java method directly; this wrapper keeps no test-mode state.
			JNIEnv.CallStaticVoidMethod  (class_ref, id_enableUnityDeveloperInternalTestMode);
		}

		/// <summary>
		/// Cached ID for getRewardItemDetailsWithKey, which takes a string and returns a
		/// java.util.Map.
		/// </summary>
		static IntPtr id_getRewardItemDetailsWithKey_Ljava_lang_String_;
		/// <java-name>
		/// getRewardItemDetailsWithKey
		/// </java-name>
		[Register ("getRewardItemDetailsWithKey", "(Ljava/lang/String;)Ljava/util/Map;", "")]
		public static unsafe global::System.Collections.IDictionary GetRewardItemDetailsWithKey (string p0)
		{
			if (id_getRewardItemDetailsWithKey_Ljava_lang_String_ == IntPtr.Zero)
				id_getRewardItemDetailsWithKey_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "getRewardItemDetailsWithKey", "(Ljava/lang/String;)Ljava/util/Map;");
			// Turns the managed key into a new Java string local reference that this method owns
			// and must delete.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// The returned Map's local reference is handed to the JavaDictionary wrapper through
			// TransferLocalRef, so only the argument string is left to clean up.
			global::System.Collections.IDictionary __ret = global::Android.Runtime.JavaDictionary.FromJniHandle (JNIEnv.CallStaticObjectMethod (class_ref, id_getRewardItemDetailsWithKey_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			// The key string is deleted only after the call has returned, since Java reads it
			// during the call.
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		/// <summary>
		/// Cached ID for the no-argument static void method handleFullscreenDestroy.
		/// </summary>
		static IntPtr id_handleFullscreenDestroy;
		/// <java-name>
		/// handleFullscreenDestroy
		/// </java-name>
		[Register ("handleFullscreenDestroy", "()V", "")]
		public static void HandleFullscreenDestroy ()
		{
			if (id_handleFullscreenDestroy == IntPtr.Zero)
				id_handleFullscreenDestroy = JNIEnv.GetStaticMethodID (class_ref, "handleFullscreenDestroy", "()V");
			// A static call with no arguments or result; no references are allocated.
			JNIEnv.CallStaticVoidMethod  (class_ref, id_handleFullscreenDestroy);
		}

		/// <summary>
		/// Cached ID for hide, which returns a Java boolean.
		/// </summary>
		static IntPtr id_hide;
		/// <java-name>
		/// hide
		/// </java-name>
		[Register ("hide", "()Z", "")]
		public static bool Hide ()
		{
			if (id_hide == IntPtr.Zero)
				id_hide = JNIEnv.GetStaticMethodID (class_ref, "hide", "()Z");
			// Returns Java's boolean result unchanged.
			return JNIEnv.CallStaticBooleanMethod  (class_ref, id_hide);
		}

		/// <summary>
		/// Cached ID for init, resolved by its full signature: an Activity, a String and an
		/// IAldeRaListener, in that order.
		/// </summary>
		static IntPtr id_init_Landroid_app_Activity_Ljava_lang_String_Lcom_unity3d_ads_android_IAldeRaListener_;
		/// <java-name>
		/// init
		/// </java-name>
		[Register ("init", "(Landroid/app/Activity;Ljava/lang/String;Lcom/unity3d/ads/android/IAldeRaListener;)V", "")]
		public static unsafe void Init (global::Android.App.Activity p0, string p1, global::Com.Unity3d.Ads.Android.IAldeRaListener p2)
		{
			if (id_init_Landroid_app_Activity_Ljava_lang_String_Lcom_unity3d_ads_android_IAldeRaListener_ == IntPtr.Zero)
				id_init_Landroid_app_Activity_Ljava_lang_String_Lcom_unity3d_ads_android_IAldeRaListener_ = JNIEnv.GetStaticMethodID (class_ref, "init", "(Landroid/app/Activity;Ljava/lang/String;Lcom/unity3d/ads/android/IAldeRaListener;)V");
			// Only the string needs a fresh local reference; the Activity and listener already
			// have handles owned by their wrappers.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			// Three slots, filled in the order of the JNI signature: 0 is the Activity, 1 the
			// string, 2 the listener; swapping them would mismatch the Java parameter types.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (p2);
			JNIEnv.CallStaticVoidMethod  (class_ref, id_init_Landroid_app_Activity_Ljava_lang_String_Lcom_unity3d_ads_android_IAldeRaListener_, __args);
			// Frees the string reference after the call; the Activity and listener references are
			// not freed here because their wrappers still own them.
			JNIEnv.DeleteLocalRef (native_p1);
		}

		/// <summary>
		/// Cached delegate that Java invokes for onAllCampaignsReady on a managed subclass; it
		/// stays null until the handler getter first runs.
		/// </summary>
		static Delegate cb_onAllCampaignsReady;
#pragma warning disable 0169
		/// <summary>
		/// Named as the connector in the Register attribute of OnAllCampaignsReady; the runtime
		/// calls it to get the delegate it binds to the Java native method.
		/// </summary>
		static Delegate GetOnAllCampaignsReadyHandler ()
		{
			if (cb_onAllCampaignsReady == null)
				cb_onAllCampaignsReady = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnAllCampaignsReady);
			return cb_onAllCampaignsReady;
		}

		/// <summary>
		/// Entry point from Java: jnienv is the JNI environment and native__this the Java object
		/// whose managed peer should handle the callback.
		/// </summary>
		static void n_OnAllCampaignsReady (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the reference belongs to the JNI call; GetObject finds or
			// creates the managed peer without taking ownership.
			global::Com.Unity3d.Ads.Android.AldeRa __this = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.AldeRa> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A virtual call, so a subclass override runs here.
			__this.OnAllCampaignsReady ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Instance method ID for onAllCampaignsReady, looked up with GetMethodID instead of the
		/// static lookup because this is an instance method.
		/// </summary>
		static IntPtr id_onAllCampaignsReady;
		/// <java-name>
		/// onAllCampaignsReady
		/// </java-name>
		[Register ("onAllCampaignsReady", "()V", "GetOnAllCampaignsReadyHandler")]
		public virtual void OnAllCampaignsReady ()
		{
			if (id_onAllCampaignsReady == IntPtr.Zero)
				id_onAllCampaignsReady = JNIEnv.GetMethodID (class_ref, "onAllCampaignsReady", "()V");
			// Comparing the runtime type with ThresholdType picks the dispatch. For an exact
			// AldeRa a normal virtual call is made. For a managed subclass a nonvirtual call
			// runs the Java base body, because a virtual call would come back into the subclass
			// override through n_OnAllCampaignsReady and recurse without end.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_onAllCampaignsReady);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onAllCampaignsReady", "()V"));
		}

		/// <summary>
		/// Cached delegate for the onCampaignReady callback from Java, built on first request.
		/// </summary>
		static Delegate cb_onCampaignReady_Lcom_unity3d_ads_android_campaign_AldeRaCampaignHandler_;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in the Register attribute of OnCampaignReady; returns the same delegate
		/// on every call after the first.
		/// </summary>
		static Delegate GetOnCampaignReady_Lcom_unity3d_ads_android_campaign_AldeRaCampaignHandler_Handler ()
		{
			if (cb_onCampaignReady_Lcom_unity3d_ads_android_campaign_AldeRaCampaignHandler_ == null)
				cb_onCampaignReady_Lcom_unity3d_ads_android_campaign_AldeRaCampaignHandler_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnCampaignReady_Lcom_unity3d_ads_android_campaign_AldeRaCampaignHandler_);
			return cb_onCampaignReady_Lcom_unity3d_ads_android_campaign_AldeRaCampaignHandler_;
		}

		/// <summary>
		/// Java hands over the receiver and one AldeRaCampaignHandler as raw references, both still
		/// owned by the JNI call.
		/// </summary>
		static void n_OnCampaignReady_Lcom_unity3d_ads_android_campaign_AldeRaCampaignHandler_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Unity3d.Ads.Android.AldeRa __this = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.AldeRa> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The argument is wrapped with DoNotTransfer as well, so neither reference is deleted
			// by this method.
			global::Com.Unity3d.Ads.Android.Campaign.AldeRaCampaignHandler p0 = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.Campaign.AldeRaCampaignHandler> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnCampaignReady (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Instance method ID for onCampaignReady, keyed by its signature with one
		/// AldeRaCampaignHandler.
		/// </summary>
		static IntPtr id_onCampaignReady_Lcom_unity3d_ads_android_campaign_AldeRaCampaignHandler_;
		/// <java-name>
		/// onCampaignReady
		/// </java-name>
		[Register ("onCampaignReady", "(Lcom/unity3d/ads/android/campaign/AldeRaCampaignHandler;)V", "GetOnCampaignReady_Lcom_unity3d_ads_android_campaign_AldeRaCampaignHandler_Handler")]
		public virtual unsafe void OnCampaignReady (global::Com.Unity3d.Ads.Android.Campaign.AldeRaCampaignHandler p0)
		{
			if (id_onCampaignReady_Lcom_unity3d_ads_android_campaign_AldeRaCampaignHandler_ == IntPtr.Zero)
				id_onCampaignReady_Lcom_unity3d_ads_android_campaign_AldeRaCampaignHandler_ = JNIEnv.GetMethodID (class_ref, "onCampaignReady", "(Lcom/unity3d/ads/android/campaign/AldeRaCampaignHandler;)V");
			// One stack slot carries the handler's Java handle; a null handler gives a zero
			// handle.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// For example, with class MyAds : AldeRa, base.OnCampaignReady(h) sees GetType() as
			// MyAds, not AldeRa, so the else branch calls the Java body nonvirtually.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_onCampaignReady_Lcom_unity3d_ads_android_campaign_AldeRaCampaignHandler_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onCampaignReady", "(Lcom/unity3d/ads/android/campaign/AldeRaCampaignHandler;)V"), __args);
		}

		/// <summary>
		/// Cached delegate for the onCampaignUpdateStarted callback, created lazily by the getter
		/// below.
		/// </summary>
		static Delegate cb_onCampaignUpdateStarted;
#pragma warning disable 0169
		static Delegate GetOnCampaignUpdateStartedHandler ()
		{
			if (cb_onCampaignUpdateStarted == null)
				cb_onCampaignUpdateStarted = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnCampaignUpdateStarted);
			return cb_onCampaignUpdateStarted;
		}

		/// <summary>
		/// Java-side entry for onCampaignUpdateStarted; it looks up the peer and dispatches to the
		/// virtual managed method.
		/// </summary>
		static void n_OnCampaignUpdateStarted (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Unity3d.Ads.Android.AldeRa __this = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.AldeRa> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnCampaignUpdateStarted ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Instance method ID for onCampaignUpdateStarted, cached after the first lookup.
		/// </summary>
		static IntPtr id_onCampaignUpdateStarted;
		/// <java-name>
		/// onCampaignUpdateStarted
		/// </java-name>
		[Register ("onCampaignUpdateStarted", "()V", "GetOnCampaignUpdateStartedHandler")]
		public virtual void OnCampaignUpdateStarted ()
		{
			if (id_onCampaignUpdateStarted == IntPtr.Zero)
				id_onCampaignUpdateStarted = JNIEnv.GetMethodID (class_ref, "onCampaignUpdateStarted", "()V");
			// Same two-way choice as the other callbacks; in the nonvirtual branch the method ID
			// is looked up on each call instead of being read from the cache.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_onCampaignUpdateStarted);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onCampaignUpdateStarted", "()V"));
		}

		/// <summary>
		/// Cached delegate for onCloseAdsView, which carries one org.json.JSONObject.
		/// </summary>
		static Delegate cb_onCloseAdsView_Lorg_json_JSONObject_;
#pragma warning disable 0169
		static Delegate GetOnCloseAdsView_Lorg_json_JSONObject_Handler ()
		{
			if (cb_onCloseAdsView_Lorg_json_JSONObject_ == null)
				cb_onCloseAdsView_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnCloseAdsView_Lorg_json_JSONObject_);
			return cb_onCloseAdsView_Lorg_json_JSONObject_;
		}

		/// <summary>
		/// Java-side entry for onCloseAdsView; the JSON argument arrives as a reference owned by
		/// the JNI call.
		/// </summary>
		static void n_OnCloseAdsView_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Unity3d.Ads.Android.AldeRa __this = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.AldeRa> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the JSONObject without taking its reference; a zero handle here gives a null
			// p0.
			global::Org.Json.JSONObject p0 = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnCloseAdsView (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Instance method ID for onCloseAdsView, keyed by the JSONObject signature.
		/// </summary>
		static IntPtr id_onCloseAdsView_Lorg_json_JSONObject_;
		/// <java-name>
		/// onCloseAdsView
		/// </java-name>
		[Register ("onCloseAdsView", "(Lorg/json/JSONObject;)V", "GetOnCloseAdsView_Lorg_json_JSONObject_Handler")]
		public virtual unsafe void OnCloseAdsView (global::Org.Json.JSONObject p0)
		{
			if (id_onCloseAdsView_Lorg_json_JSONObject_ == IntPtr.Zero)
				id_onCloseAdsView_Lorg_json_JSONObject_ = JNIEnv.GetMethodID (class_ref, "onCloseAdsView", "(Lorg/json/JSONObject;)V");
			// The stack slot holds the JSONObject's handle for the duration of this call only.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_onCloseAdsView_Lorg_json_JSONObject_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onCloseAdsView", "(Lorg/json/JSONObject;)V"), __args);
		}

		/// <summary>
		/// Cached delegate for onMainViewAction, whose argument is the nested Java type
		/// AldeRaMainView$AldeRaMainViewAction.
		/// </summary>
		static Delegate cb_onMainViewAction_Lcom_unity3d_ads_android_view_AldeRaMainView_AldeRaMainViewAction_;
#pragma warning disable 0169
		static Delegate GetOnMainViewAction_Lcom_unity3d_ads_android_view_AldeRaMainView_AldeRaMainViewAction_Handler ()
		{
			if (cb_onMainViewAction_Lcom_unity3d_ads_android_view_AldeRaMainView_AldeRaMainViewAction_ == null)
				cb_onMainViewAction_Lcom_unity3d_ads_android_view_AldeRaMainView_AldeRaMainViewAction_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnMainViewAction_Lcom_unity3d_ads_android_view_AldeRaMainView_AldeRaMainViewAction_);
			return cb_onMainViewAction_Lcom_unity3d_ads_android_view_AldeRaMainView_AldeRaMainViewAction_;
		}

		/// <summary>
		/// Java-side entry for onMainViewAction, with one nested-type argument.
		/// </summary>
		static void n_OnMainViewAction_Lcom_unity3d_ads_android_view_AldeRaMainView_AldeRaMainViewAction_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Unity3d.Ads.Android.AldeRa __this = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.AldeRa> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The nested Java type AldeRaMainView$AldeRaMainViewAction maps to the nested
			// managed type here. The handle is not owned by this wrapper.
			global::Com.Unity3d.Ads.Android.View.AldeRaMainView.AldeRaMainViewAction p0 = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.View.AldeRaMainView.AldeRaMainViewAction> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnMainViewAction (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Instance method ID for onMainViewAction; the signature names the nested class with a
		/// dollar sign, as JNI requires.
		/// </summary>
		static IntPtr id_onMainViewAction_Lcom_unity3d_ads_android_view_AldeRaMainView_AldeRaMainViewAction_;
		/// <java-name>
		/// onMainViewAction
		/// </java-name>
		[Register ("onMainViewAction", "(Lcom/unity3d/ads/android/view/AldeRaMainView$AldeRaMainViewAction;)V", "GetOnMainViewAction_Lcom_unity3d_ads_android_view_AldeRaMainView_AldeRaMainViewAction_Handler")]
		public virtual unsafe void OnMainViewAction (global::Com.Unity3d.Ads.Android.View.AldeRaMainView.AldeRaMainViewAction p0)
		{
			if (id_onMainViewAction_Lcom_unity3d_ads_android_view_AldeRaMainView_AldeRaMainViewAction_ == IntPtr.Zero)
				id_onMainViewAction_Lcom_unity3d_ads_android_view_AldeRaMainView_AldeRaMainViewAction_ = JNIEnv.GetMethodID (class_ref, "onMainViewAction", "(Lcom/unity3d/ads/android/view/AldeRaMainView$AldeRaMainViewAction;)V");
			// One slot holds the action object's handle for the call.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// An exact AldeRa gets a normal virtual call into Java; a managed subclass gets the
			// nonvirtual call into the Java base body.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_onMainViewAction_Lcom_unity3d_ads_android_view_AldeRaMainView_AldeRaMainViewAction_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onMainViewAction", "(Lcom/unity3d/ads/android/view/AldeRaMainView$AldeRaMainViewAction;)V"), __args);
		}

		/// <summary>
		/// Cached delegate for onOpenPlayStore, which carries one JSONObject.
		/// </summary>
		static Delegate cb_onOpenPlayStore_Lorg_json_JSONObject_;
#pragma warning disable 0169
		static Delegate GetOnOpenPlayStore_Lorg_json_JSONObject_Handler ()
		{
			if (cb_onOpenPlayStore_Lorg_json_JSONObject_ == null)
				cb_onOpenPlayStore_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnOpenPlayStore_Lorg_json_JSONObject_);
			return cb_onOpenPlayStore_Lorg_json_JSONObject_;
		}

		/// <summary>
		/// Java-side entry for onOpenPlayStore; the receiver and the argument are both wrapped
		/// without taking ownership.
		/// </summary>
		static void n_OnOpenPlayStore_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Unity3d.Ads.Android.AldeRa __this = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.AldeRa> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Json.JSONObject p0 = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnOpenPlayStore (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Instance method ID for onOpenPlayStore, resolved once and reused.
		/// </summary>
		static IntPtr id_onOpenPlayStore_Lorg_json_JSONObject_;
		/// <java-name>
		/// onOpenPlayStore
		/// </java-name>
		[Register ("onOpenPlayStore", "(Lorg/json/JSONObject;)V", "GetOnOpenPlayStore_Lorg_json_JSONObject_Handler")]
		public virtual unsafe void OnOpenPlayStore (global::Org.Json.JSONObject p0)
		{
			if (id_onOpenPlayStore_Lorg_json_JSONObject_ == IntPtr.Zero)
				id_onOpenPlayStore_Lorg_json_JSONObject_ = JNIEnv.GetMethodID (class_ref, "onOpenPlayStore", "(Lorg/json/JSONObject;)V");
			// The JSONObject argument travels in a stack slot; its wrapper keeps ownership of the
			// reference.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_onOpenPlayStore_Lorg_json_JSONObject_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onOpenPlayStore", "(Lorg/json/JSONObject;)V"), __args);
		}

		/// <summary>
		/// Cached delegate for onPauseVideo, created on the first request for it.
		/// </summary>
		static Delegate cb_onPauseVideo_Lorg_json_JSONObject_;
#pragma warning disable 0169
		static Delegate GetOnPauseVideo_Lorg_json_JSONObject_Handler ()
		{
			if (cb_onPauseVideo_Lorg_json_JSONObject_ == null)
				cb_onPauseVideo_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnPauseVideo_Lorg_json_JSONObject_);
			return cb_onPauseVideo_Lorg_json_JSONObject_;
		}

		/// <summary>
		/// Java-side entry for onPauseVideo; it forwards the wrapped JSONObject to the virtual
		/// managed method.
		/// </summary>
		static void n_OnPauseVideo_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Unity3d.Ads.Android.AldeRa __this = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.AldeRa> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Json.JSONObject p0 = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnPauseVideo (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Instance method ID for onPauseVideo with its JSONObject signature.
		/// </summary>
		static IntPtr id_onPauseVideo_Lorg_json_JSONObject_;
		/// <java-name>
		/// onPauseVideo
		/// </java-name>
		[Register ("onPauseVideo", "(Lorg/json/JSONObject;)V", "GetOnPauseVideo_Lorg_json_JSONObject_Handler")]
		public virtual unsafe void OnPauseVideo (global::Org.Json.JSONObject p0)
		{
			if (id_onPauseVideo_Lorg_json_JSONObject_ == IntPtr.Zero)
				id_onPauseVideo_Lorg_json_JSONObject_ = JNIEnv.GetMethodID (class_ref, "onPauseVideo", "(Lorg/json/JSONObject;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// Chooses between a virtual and a nonvirtual Java call by comparing the runtime type
			// with ThresholdType.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_onPauseVideo_Lorg_json_JSONObject_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onPauseVideo", "(Lorg/json/JSONObject;)V"), __args);
		}

		/// <summary>
		/// Cached delegate for onPlayVideo, which carries one JSONObject.
		/// </summary>
		static Delegate cb_onPlayVideo_Lorg_json_JSONObject_;
#pragma warning disable 0169
		static Delegate GetOnPlayVideo_Lorg_json_JSONObject_Handler ()
		{
			if (cb_onPlayVideo_Lorg_json_JSONObject_ == null)
				cb_onPlayVideo_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnPlayVideo_Lorg_json_JSONObject_);
			return cb_onPlayVideo_Lorg_json_JSONObject_;
		}

		/// <summary>
		/// Java-side entry for onPlayVideo; neither the receiver nor the argument reference is
		/// deleted here.
		/// </summary>
		static void n_OnPlayVideo_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Unity3d.Ads.Android.AldeRa __this = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.AldeRa> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Json.JSONObject p0 = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnPlayVideo (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Instance method ID for onPlayVideo, cached after the first call.
		/// </summary>
		static IntPtr id_onPlayVideo_Lorg_json_JSONObject_;
		/// <java-name>
		/// onPlayVideo
		/// </java-name>
		[Register ("onPlayVideo", "(Lorg/json/JSONObject;)V", "GetOnPlayVideo_Lorg_json_JSONObject_Handler")]
		public virtual unsafe void OnPlayVideo (global::Org.Json.JSONObject p0)
		{
			if (id_onPlayVideo_Lorg_json_JSONObject_ == IntPtr.Zero)
				id_onPlayVideo_Lorg_json_JSONObject_ = JNIEnv.GetMethodID (class_ref, "onPlayVideo", "(Lorg/json/JSONObject;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// For a plain AldeRa this is an ordinary virtual call into Java; for a subclass the
			// Java body is called nonvirtually.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_onPlayVideo_Lorg_json_JSONObject_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onPlayVideo", "(Lorg/json/JSONObject;)V"), __args);
		}

		/// <summary>
		/// Cached delegate for onWebAppInitComplete, created on first request.
		/// </summary>
		static Delegate cb_onWebAppInitComplete_Lorg_json_JSONObject_;
#pragma warning disable 0169
		static Delegate GetOnWebAppInitComplete_Lorg_json_JSONObject_Handler ()
		{
			if (cb_onWebAppInitComplete_Lorg_json_JSONObject_ == null)
				cb_onWebAppInitComplete_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnWebAppInitComplete_Lorg_json_JSONObject_);
			return cb_onWebAppInitComplete_Lorg_json_JSONObject_;
		}

		/// <summary>
		/// Java-side entry for onWebAppInitComplete, carrying one JSONObject.
		/// </summary>
		static void n_OnWebAppInitComplete_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Unity3d.Ads.Android.AldeRa __this = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.AldeRa> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Json.JSONObject p0 = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnWebAppInitComplete (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Instance method ID for onWebAppInitComplete with its JSONObject parameter.
		/// </summary>
		static IntPtr id_onWebAppInitComplete_Lorg_json_JSONObject_;
		/// <java-name>
		/// onWebAppInitComplete
		/// </java-name>
		[Register ("onWebAppInitComplete", "(Lorg/json/JSONObject;)V", "GetOnWebAppInitComplete_Lorg_json_JSONObject_Handler")]
		public virtual unsafe void OnWebAppInitComplete (global::Org.Json.JSONObject p0)
		{
			if (id_onWebAppInitComplete_Lorg_json_JSONObject_ == IntPtr.Zero)
				id_onWebAppInitComplete_Lorg_json_JSONObject_ = JNIEnv.GetMethodID (class_ref, "onWebAppInitComplete", "(Lorg/json/JSONObject;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// The same runtime type check as the other callbacks picks how the Java method is
			// invoked.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_onWebAppInitComplete_Lorg_json_JSONObject_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onWebAppInitComplete", "(Lorg/json/JSONObject;)V"), __args);
		}

		/// <summary>
		/// Cached delegate for onWebAppLoadComplete, shared by every call after the first.
		/// </summary>
		static Delegate cb_onWebAppLoadComplete_Lorg_json_JSONObject_;
#pragma warning disable 0169
		static Delegate GetOnWebAppLoadComplete_Lorg_json_JSONObject_Handler ()
		{
			if (cb_onWebAppLoadComplete_Lorg_json_JSONObject_ == null)
				cb_onWebAppLoadComplete_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnWebAppLoadComplete_Lorg_json_JSONObject_);
			return cb_onWebAppLoadComplete_Lorg_json_JSONObject_;
		}

		/// <summary>
		/// Java-side entry for onWebAppLoadComplete; it forwards the wrapped JSONObject to the
		/// managed method.
		/// </summary>
		static void n_OnWebAppLoadComplete_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Unity3d.Ads.Android.AldeRa __this = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.AldeRa> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Json.JSONObject p0 = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnWebAppLoadComplete (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Instance method ID for onWebAppLoadComplete, cached like the others.
		/// </summary>
		static IntPtr id_onWebAppLoadComplete_Lorg_json_JSONObject_;
		/// <java-name>
		/// onWebAppLoadComplete
		/// </java-name>
		[Register ("onWebAppLoadComplete", "(Lorg/json/JSONObject;)V", "GetOnWebAppLoadComplete_Lorg_json_JSONObject_Handler")]
		public virtual unsafe void OnWebAppLoadComplete (global::Org.Json.JSONObject p0)
		{
			if (id_onWebAppLoadComplete_Lorg_json_JSONObject_ == IntPtr.Zero)
				id_onWebAppLoadComplete_Lorg_json_JSONObject_ = JNIEnv.GetMethodID (class_ref, "onWebAppLoadComplete", "(Lorg/json/JSONObject;)V");
			// One stack slot carries the JSONObject handle; no local reference is created, so none
			// is freed.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_onWebAppLoadComplete_Lorg_json_JSONObject_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onWebAppLoadComplete", "(Lorg/json/JSONObject;)V"), __args);
		}

		/// <summary>
		/// Cached delegate for the no-argument onWebDataCompleted callback.
		/// </summary>
		static Delegate cb_onWebDataCompleted;
#pragma warning disable 0169
		static Delegate GetOnWebDataCompletedHandler ()
		{
			if (cb_onWebDataCompleted == null)
				cb_onWebDataCompleted = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnWebDataCompleted);
			return cb_onWebDataCompleted;
		}

		/// <summary>
		/// Java-side entry for onWebDataCompleted; only the receiver is wrapped, since there are no
		/// arguments.
		/// </summary>
		static void n_OnWebDataCompleted (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Unity3d.Ads.Android.AldeRa __this = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.AldeRa> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnWebDataCompleted ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Instance method ID for onWebDataCompleted.
		/// </summary>
		static IntPtr id_onWebDataCompleted;
		/// <java-name>
		/// onWebDataCompleted
		/// </java-name>
		[Register ("onWebDataCompleted", "()V", "GetOnWebDataCompletedHandler")]
		public virtual void OnWebDataCompleted ()
		{
			if (id_onWebDataCompleted == IntPtr.Zero)
				id_onWebDataCompleted = JNIEnv.GetMethodID (class_ref, "onWebDataCompleted", "()V");
			// With no arguments, both branches pass only the handle and the method ID.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_onWebDataCompleted);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onWebDataCompleted", "()V"));
		}

		/// <summary>
		/// Cached delegate for the no-argument onWebDataFailed callback.
		/// </summary>
		static Delegate cb_onWebDataFailed;
#pragma warning disable 0169
		static Delegate GetOnWebDataFailedHandler ()
		{
			if (cb_onWebDataFailed == null)
				cb_onWebDataFailed = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnWebDataFailed);
			return cb_onWebDataFailed;
		}

		/// <summary>
		/// Java-side entry for onWebDataFailed; it dispatches to the virtual managed method on the
		/// peer.
		/// </summary>
		static void n_OnWebDataFailed (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Unity3d.Ads.Android.AldeRa __this = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.AldeRa> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnWebDataFailed ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Instance method ID for onWebDataFailed, resolved on first call.
		/// </summary>
		static IntPtr id_onWebDataFailed;
		/// <java-name>
		/// onWebDataFailed
		/// </java-name>
		[Register ("onWebDataFailed", "()V", "GetOnWebDataFailedHandler")]
		public virtual void OnWebDataFailed ()
		{
			if (id_onWebDataFailed == IntPtr.Zero)
				id_onWebDataFailed = JNIEnv.GetMethodID (class_ref, "onWebDataFailed", "()V");
			// An exact AldeRa calls Java virtually; a subclass reaches the Java base body through
			// the nonvirtual call.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_onWebDataFailed);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onWebDataFailed", "()V"));
		}

		/// <summary>
		/// Cached ID for setDebugMode, which takes a single Java boolean.
		/// </summary>
		static IntPtr id_setDebugMode_Z;
		/// <java-name>
		/// setDebugMode
		/// </java-name>
		[Register ("setDebugMode", "(Z)V", "")]
		public static void SetDebugMode (bool p0)
		{
			if (id_setDebugMode_Z == IntPtr.Zero)
				id_setDebugMode_Z = JNIEnv.GetStaticMethodID (class_ref, "setDebugMode", "(Z)V");
			// A bool fits directly in a JValue, so no stack array or reference cleanup is needed.
			JNIEnv.CallStaticVoidMethod (class_ref, id_setDebugMode_Z, new JValue (p0));
		}

		/// <summary>
		/// Cached ID for the no-argument static method setDefaultRewardItemAsRewardItem.
		/// </summary>
		static IntPtr id_setDefaultRewardItemAsRewardItem;
		/// <java-name>
		/// setDefaultRewardItemAsRewardItem
		/// </java-name>
		[Register ("setDefaultRewardItemAsRewardItem", "()V", "")]
		public static void SetDefaultRewardItemAsRewardItem ()
		{
			if (id_setDefaultRewardItemAsRewardItem == IntPtr.Zero)
				id_setDefaultRewardItemAsRewardItem = JNIEnv.GetStaticMethodID (class_ref, "setDefaultRewardItemAsRewardItem", "()V");
			// A static call with no arguments; nothing is returned.
			JNIEnv.CallStaticVoidMethod  (class_ref, id_setDefaultRewardItemAsRewardItem);
		}

		/// <summary>
		/// Cached ID for setListener, which takes one IAldeRaListener.
		/// </summary>
		static IntPtr id_setListener_Lcom_unity3d_ads_android_IAldeRaListener_;
		/// <java-name>
		/// setListener
		/// </java-name>
		[Register ("setListener", "(Lcom/unity3d/ads/android/IAldeRaListener;)V", "")]
		public static unsafe void SetListener (global::Com.Unity3d.Ads.Android.IAldeRaListener p0)
		{
			if (id_setListener_Lcom_unity3d_ads_android_IAldeRaListener_ == IntPtr.Zero)
				id_setListener_Lcom_unity3d_ads_android_IAldeRaListener_ = JNIEnv.GetStaticMethodID (class_ref, "setListener", "(Lcom/unity3d/ads/android/IAldeRaListener;)V");
			// The listener's handle goes in a single stack slot; the listener object keeps owning
			// its reference.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// Passes the listener to Java; this wrapper keeps no copy of it.
			JNIEnv.CallStaticVoidMethod  (class_ref, id_setListener_Lcom_unity3d_ads_android_IAldeRaListener_, __args);
		}

		/// <summary>
		/// Cached ID for setRewardItemKey, which takes a string and returns a boolean.
		/// </summary>
		static IntPtr id_setRewardItemKey_Ljava_lang_String_;
		/// <java-name>
		/// setRewardItemKey
		/// </java-name>
		[Register ("setRewardItemKey", "(Ljava/lang/String;)Z", "")]
		public static unsafe bool SetRewardItemKey (string p0)
		{
			if (id_setRewardItemKey_Ljava_lang_String_ == IntPtr.Zero)
				id_setRewardItemKey_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "setRewardItemKey", "(Ljava/lang/String;)Z");
			// Creates the Java string argument as a local reference owned by this method.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// The boolean result is stored first so the string can be freed before returning.
			bool __ret = JNIEnv.CallStaticBooleanMethod  (class_ref, id_setRewardItemKey_Ljava_lang_String_, new JValue (native_p0));
			// Deleting the string after the call keeps it valid while Java runs.
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		/// <summary>
		/// Cached ID for setTestDeveloperId, which takes one string.
		/// </summary>
		static IntPtr id_setTestDeveloperId_Ljava_lang_String_;
		/// <java-name>
		/// setTestDeveloperId
		/// </java-name>
		[Register ("setTestDeveloperId", "(Ljava/lang/String;)V", "")]
		public static unsafe void SetTestDeveloperId (string p0)
		{
			if (id_setTestDeveloperId_Ljava_lang_String_ == IntPtr.Zero)
				id_setTestDeveloperId_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "setTestDeveloperId", "(Ljava/lang/String;)V");
			// Turns the id into a temporary Java string for the call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JNIEnv.CallStaticVoidMethod  (class_ref, id_setTestDeveloperId_Ljava_lang_String_, new JValue (native_p0));
			// Releases the temporary string once Java has returned.
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Cached ID for setTestMode, which takes a Java boolean.
		/// </summary>
		static IntPtr id_setTestMode_Z;
		/// <java-name>
		/// setTestMode
		/// </java-name>
		[Register ("setTestMode", "(Z)V", "")]
		public static void SetTestMode (bool p0)
		{
			if (id_setTestMode_Z == IntPtr.Zero)
				id_setTestMode_Z = JNIEnv.GetStaticMethodID (class_ref, "setTestMode", "(Z)V");
			// Passes the flag by value; no reference is involved.
			JNIEnv.CallStaticVoidMethod (class_ref, id_setTestMode_Z, new JValue (p0));
		}

		/// <summary>
		/// Cached ID for setTestOptionsId, which takes one string.
		/// </summary>
		static IntPtr id_setTestOptionsId_Ljava_lang_String_;
		/// <java-name>
		/// setTestOptionsId
		/// </java-name>
		[Register ("setTestOptionsId", "(Ljava/lang/String;)V", "")]
		public static unsafe void SetTestOptionsId (string p0)
		{
			if (id_setTestOptionsId_Ljava_lang_String_ == IntPtr.Zero)
				id_setTestOptionsId_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "setTestOptionsId", "(Ljava/lang/String;)V");
			// Creates the local Java string that the call reads and this method later frees.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JNIEnv.CallStaticVoidMethod  (class_ref, id_setTestOptionsId_Ljava_lang_String_, new JValue (native_p0));
			// Frees the argument string after the call, as in the other string setters.
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Cached ID for the one-string overload of setZone; the two-string overload keeps a
		/// separate ID because JNI tells them apart by signature.
		/// </summary>
		static IntPtr id_setZone_Ljava_lang_String_;
		/// <java-name>
		/// setZone
		/// </java-name>
		[Register ("setZone", "(Ljava/lang/String;)Z", "")]
		public static unsafe bool SetZone (string p0)
		{
			if (id_setZone_Ljava_lang_String_ == IntPtr.Zero)
				id_setZone_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "setZone", "(Ljava/lang/String;)Z");
			// Creates the zone string as a local reference owned by this method.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// The result is captured before cleanup so the string can be freed first.
			bool __ret = JNIEnv.CallStaticBooleanMethod  (class_ref, id_setZone_Ljava_lang_String_, new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		/// <summary>
		/// Cached ID for the two-string overload of setZone, held apart from the one-string ID.
		/// </summary>
		static IntPtr id_setZone_Ljava_lang_String_Ljava_lang_String_;
		/// <java-name>
		/// setZone
		/// </java-name>
		[Register ("setZone", "(Ljava/lang/String;Ljava/lang/String;)Z", "")]
		public static unsafe bool SetZone (string p0, string p1)
		{
			if (id_setZone_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_setZone_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "setZone", "(Ljava/lang/String;Ljava/lang/String;)Z");
			// Two local strings are created in argument order and must both be freed once the call
			// returns.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			// Arguments go in signature order, first string then second; swapping them would swap
			// the values Java receives.
			bool __ret = JNIEnv.CallStaticBooleanMethod  (class_ref, id_setZone_Ljava_lang_String_Ljava_lang_String_, new JValue (native_p0), new JValue (native_p1));
			// Both local references are deleted after the call and before returning, so none is
			// left behind.
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
			return __ret;
		}

		/// <summary>
		/// Cached ID for the no-argument overload of show; the Map overload below uses its own ID.
		/// </summary>
		static IntPtr id_show;
		/// <java-name>
		/// show
		/// </java-name>
		[Register ("show", "()Z", "")]
		public static bool Show ()
		{
			if (id_show == IntPtr.Zero)
				id_show = JNIEnv.GetStaticMethodID (class_ref, "show", "()Z");
			// Returns Java's boolean unchanged, with no references to release.
			return JNIEnv.CallStaticBooleanMethod  (class_ref, id_show);
		}

		/// <summary>
		/// Cached ID for the show overload that takes a java.util.Map.
		/// </summary>
		static IntPtr id_show_Ljava_util_Map_;
		/// <java-name>
		/// show
		/// </java-name>
		[Register ("show", "(Ljava/util/Map;)Z", "")]
		public static unsafe bool Show (global::System.Collections.IDictionary p0)
		{
			if (id_show_Ljava_util_Map_ == IntPtr.Zero)
				id_show_Ljava_util_Map_ = JNIEnv.GetStaticMethodID (class_ref, "show", "(Ljava/util/Map;)Z");
			// Turns the managed dictionary into a local reference to a Java map, which this method
			// then owns.
			IntPtr native_p0 = global::Android.Runtime.JavaDictionary.ToLocalJniHandle (p0);
			// The boolean result is kept in a local so the map reference can be released before
			// returning.
			bool __ret = JNIEnv.CallStaticBooleanMethod  (class_ref, id_show_Ljava_util_Map_, new JValue (native_p0));
			// Deletes only the local reference made for this call; the dictionary passed in is
			// left as it was.
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

#pragma warning disable 0169
		/// <summary>
		/// Builds the adapter that carries IAldeRaListener calls for this instance. Callers reach
		/// it by name rather than by a direct reference, which is why the unused-member warning is
		/// turned off around it.
		/// </summary>
		IAldeRaListenerImplementor __CreateIAldeRaListenerImplementor ()
		{
			// Each call builds a new adapter bound to this instance; no adapter is cached in a
			// field.
			return new IAldeRaListenerImplementor (this);
		}
#pragma warning restore 0169
	}
}
