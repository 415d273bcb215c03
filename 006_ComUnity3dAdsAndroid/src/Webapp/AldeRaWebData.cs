/*
 * Exposes a Java web-data object to .NET. Each property or method looks up a JNI method ID once,
 * caches it, and calls into the Java class. The call is virtual when the object is exactly this
 * type and nonvirtual when it is a managed subclass. In the other direction, each static
 * Get...Handler builds a delegate over an n_ callback, once, so Java can reach managed overrides:
 * the callback finds the managed peer from the Java handle and runs the public member. Strings
 * sent to Java are created as local references and deleted after the call, while references
 * returned from Java are handed to wrappers that take ownership. The two events share one listener
 * implementor, held weakly and installed through SetWebDataListener, and a nested enum wrapper
 * reads its constants from Java static fields.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using Android.Runtime;
using Java.Interop;

using Com.Unity3d.Ads.Android.Campaign;
using Com.Unity3d.Ads.Android.Zone;
using Com.Unity3d.Ads.Android.Webapp;

using Org.Json;

namespace Com.Unity3d.Ads.Android.Webapp
{
	/// <summary>
	/// Binds this type to the named Java class. DoNotGenerateAcw means no Java wrapper class is
	/// emitted for it, because the named Java class already exists.
	/// </summary>
	[Register ("com/unity3d/ads/android/webapp/AldeRaWebData", DoNotGenerateAcw = true)]
	public class AldeRaWebData : Java.Lang.Object
	{
		/// <summary>
		/// Cached JNI class reference. The first FindClass call through class_ref fills it, and
		/// later calls reuse it. The nested enum declares its own field to hide this one.
		/// </summary>
		internal static IntPtr java_class_handle;

		/// <summary>
		/// The id_ fields hold JNI method IDs that are looked up on first use and kept for later
		/// calls. The cb_ fields hold the delegates Java calls back through, each built once by its
		/// handler getter.
		/// </summary>
		static IntPtr id_ctor;
		static Delegate cb_getData;
		static IntPtr id_getData;
		static Delegate cb_getVideoPlan;
		static IntPtr id_getVideoPlan;
		static Delegate cb_getVideoPlanCampaigns;
		static IntPtr id_getVideoPlanCampaigns;
		static Delegate cb_getViewableVideoPlanCampaigns;
		static IntPtr id_getViewableVideoPlanCampaigns;
		static IntPtr id_getZoneManager;
		static Delegate cb_clearData;
		static IntPtr id_clearData;
		static Delegate cb_getCampaignById_Ljava_lang_String_;
		static IntPtr id_getCampaignById_Ljava_lang_String_;
		static Delegate cb_initCampaigns;
		static IntPtr id_initCampaigns;
		static Delegate cb_sendAnalyticsRequest_Ljava_lang_String_Lcom_unity3d_ads_android_campaign_AldeRaCampaign_;
		static IntPtr id_sendAnalyticsRequest_Ljava_lang_String_Lcom_unity3d_ads_android_campaign_AldeRaCampaign_;
		static Delegate cb_sendCampaignViewProgress_Lcom_unity3d_ads_android_campaign_AldeRaCampaign_Lcom_unity3d_ads_android_webapp_AldeRaWebData_AldeRaVideoPosition_;
		static IntPtr id_sendCampaignViewProgress_Lcom_unity3d_ads_android_campaign_AldeRaCampaign_Lcom_unity3d_ads_android_webapp_AldeRaWebData_AldeRaVideoPosition_;
		static Delegate cb_setWebDataListener_Lcom_unity3d_ads_android_webapp_IAldeRaWebDataListener_;
		static IntPtr id_setWebDataListener_Lcom_unity3d_ads_android_webapp_IAldeRaWebDataListener_;
		static Delegate cb_stopAllRequests;
		static IntPtr id_stopAllRequests;

		/// <summary>
		/// Weak reference to the listener implementor shared by WebDataCompleted and WebDataFailed,
		/// so one Java listener serves both events. This field alone does not keep the implementor
		/// alive.
		/// </summary>
		WeakReference weak_implementor_SetWebDataListener;

		internal static IntPtr class_ref {
			// FindClass writes the class it finds into java_class_handle through ref, so the
			// actual lookup only happens on the first access.
			get { return JNIEnv.FindClass ("com/unity3d/ads/android/webapp/AldeRaWebData", ref java_class_handle); }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType together choose the dispatch path. When the runtime
		/// type equals ThresholdType, members call through the cached virtual ID; otherwise they
		/// call ThresholdClass's Java method nonvirtually.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (AldeRaWebData); }
		}

		/// <summary>
		/// Wraps an existing Java reference, as when Java objects are returned into .NET or passed
		/// to callbacks. The transfer argument says whether this wrapper takes over that reference.
		/// </summary>
		protected AldeRaWebData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public AldeRaWebData () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the Java object already exists, for example when
			// Java created it and the runtime is building the managed peer. In that case no second
			// Java instance is made.
			if (Handle != IntPtr.Zero)
				return;

			// A managed subclass must be backed by its own Java counterpart class, found from
			// GetType(), so that Java-side calls reach the subclass overrides rather than this
			// class's methods.
			if (GetType () != typeof (AldeRaWebData)) {
				SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V", new JValue [0]), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V", new JValue [0]);
				return;
			}

			// Exact type: construct the bound Java class through its no-argument constructor,
			// caching the constructor ID in id_ctor for later instances.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			// StartCreateInstance allocates the object and FinishCreateInstance runs the
			// constructor. The local reference is transferred, so the wrapper owns and releases
			// it.
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor, new JValue [0]), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor, new JValue [0]);
		}

		/// <summary>
		/// Lazily builds the delegate Java invokes for getData when a managed subclass overrides
		/// Data. CreateDelegate wraps n_GetData with the runtime's handling for calls that arrive
		/// from Java.
		/// </summary>
		static Delegate GetGetDataHandler ()
		{
			if (cb_getData == null)
				cb_getData = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetData);
			return cb_getData;
		}

		static IntPtr n_GetData (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the managed peer with DoNotTransfer, because the reference belongs to the JNI
			// caller. The property result goes back to Java as a new local reference that Java
			// then owns.
			AldeRaWebData __this = Java.Lang.Object.GetObject<AldeRaWebData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Data);
		}

		public virtual JSONObject Data {
			[Register ("getData", "()Lorg/json/JSONObject;", "GetGetDataHandler")]
			get {
				// The exact-type path uses the cached ID. The subclass path looks its ID up
				// against ThresholdClass on every call and does not cache it.
				if (id_getData == IntPtr.Zero)
					id_getData = JNIEnv.GetMethodID (class_ref, "getData", "()Lorg/json/JSONObject;");

				// For a subclass the call must be nonvirtual. Otherwise an override that calls
				// base.Data would dispatch to the Java override, return through n_GetData into the
				// same managed override, and repeat without end.
				if (GetType () == ThresholdType)
					return Java.Lang.Object.GetObject<JSONObject> (JNIEnv.CallObjectMethod (Handle, id_getData), JniHandleOwnership.TransferLocalRef);
				return Java.Lang.Object.GetObject<JSONObject> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getData", "()Lorg/json/JSONObject;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetVideoPlanHandler ()
		{
			if (cb_getVideoPlan == null)
				cb_getVideoPlan = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetVideoPlan);
			return cb_getVideoPlan;
		}

		static IntPtr n_GetVideoPlan (IntPtr jnienv, IntPtr native__this)
		{
			AldeRaWebData __this = Java.Lang.Object.GetObject<AldeRaWebData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the managed string into a new Java string local reference, which is returned
			// to the Java caller.
			return JNIEnv.NewString (__this.VideoPlan);
		}

		public virtual string VideoPlan {
			[Register ("getVideoPlan", "()Ljava/lang/String;", "GetGetVideoPlanHandler")]
			get {
				if (id_getVideoPlan == IntPtr.Zero)
					id_getVideoPlan = JNIEnv.GetMethodID (class_ref, "getVideoPlan", "()Ljava/lang/String;");

				// The returned Java string is copied into a managed string, and TransferLocalRef
				// lets the conversion release the Java reference.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getVideoPlan), JniHandleOwnership.TransferLocalRef);
				return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getVideoPlan", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetVideoPlanCampaignsHandler ()
		{
			if (cb_getVideoPlanCampaigns == null)
				cb_getVideoPlanCampaigns = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetVideoPlanCampaigns);
			return cb_getVideoPlanCampaigns;
		}

		static IntPtr n_GetVideoPlanCampaigns (IntPtr jnienv, IntPtr native__this)
		{
			AldeRaWebData __this = Java.Lang.Object.GetObject<AldeRaWebData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// JavaList.ToLocalJniHandle hands the managed IList to Java as a list local reference.
			return JavaList.ToLocalJniHandle (__this.VideoPlanCampaigns);
		}

		public virtual IList VideoPlanCampaigns {
			[Register ("getVideoPlanCampaigns", "()Ljava/util/ArrayList;", "GetGetVideoPlanCampaignsHandler")]
			get {
				if (id_getVideoPlanCampaigns == IntPtr.Zero)
					id_getVideoPlanCampaigns = JNIEnv.GetMethodID (class_ref, "getVideoPlanCampaigns", "()Ljava/util/ArrayList;");

				// FromJniHandle wraps the returned ArrayList as an IList and takes ownership of
				// its local reference.
				if (GetType () == ThresholdType)
					return JavaList.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getVideoPlanCampaigns), JniHandleOwnership.TransferLocalRef);
				return JavaList.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getVideoPlanCampaigns", "()Ljava/util/ArrayList;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetViewableVideoPlanCampaignsHandler ()
		{
			if (cb_getViewableVideoPlanCampaigns == null)
				cb_getViewableVideoPlanCampaigns = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetViewableVideoPlanCampaigns);
			return cb_getViewableVideoPlanCampaigns;
		}

		static IntPtr n_GetViewableVideoPlanCampaigns (IntPtr jnienv, IntPtr native__this)
		{
			AldeRaWebData __this = Java.Lang.Object.GetObject<AldeRaWebData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JavaList.ToLocalJniHandle (__this.ViewableVideoPlanCampaigns);
		}

		/// <summary>
		/// Same dispatch and list wrapping as VideoPlanCampaigns, but against
		/// getViewableVideoPlanCampaigns.
		/// </summary>
		public virtual IList ViewableVideoPlanCampaigns {
			[Register ("getViewableVideoPlanCampaigns", "()Ljava/util/ArrayList;", "GetGetViewableVideoPlanCampaignsHandler")]
			get {
				if (id_getViewableVideoPlanCampaigns == IntPtr.Zero)
					id_getViewableVideoPlanCampaigns = JNIEnv.GetMethodID (class_ref, "getViewableVideoPlanCampaigns", "()Ljava/util/ArrayList;");

				if (GetType () == ThresholdType)
					return JavaList.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getViewableVideoPlanCampaigns), JniHandleOwnership.TransferLocalRef);
				return JavaList.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getViewableVideoPlanCampaigns", "()Ljava/util/ArrayList;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Static member, so there is no choice between virtual and nonvirtual calls. The static
		/// method ID is cached, the call goes to the class itself, and the wrapper owns the
		/// returned reference.
		/// </summary>
		public static AldeRaZoneManager ZoneManager {
			[Register ("getZoneManager", "()Lcom/unity3d/ads/android/zone/AldeRaZoneManager;", "GetGetZoneManagerHandler")]
			get {
				if (id_getZoneManager == IntPtr.Zero)
					id_getZoneManager = JNIEnv.GetStaticMethodID (class_ref, "getZoneManager", "()Lcom/unity3d/ads/android/zone/AldeRaZoneManager;");
				return Java.Lang.Object.GetObject<AldeRaZoneManager> (JNIEnv.CallStaticObjectMethod (class_ref, id_getZoneManager), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetClearDataHandler ()
		{
			if (cb_clearData == null)
				cb_clearData = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ClearData);
			return cb_clearData;
		}

		static void n_ClearData (IntPtr jnienv, IntPtr native__this)
		{
			// Runs the managed ClearData, which may be a subclass override, on the peer of the
			// Java caller.
			AldeRaWebData __this = Java.Lang.Object.GetObject<AldeRaWebData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ClearData ();
		}

		[Register ("clearData", "()V", "GetClearDataHandler")]
		public virtual void ClearData ()
		{
			// The early return on the exact-type path keeps the nonvirtual call below from running
			// a second time.
			if (id_clearData == IntPtr.Zero)
				id_clearData = JNIEnv.GetMethodID (class_ref, "clearData", "()V");

			if (GetType () == ThresholdType) {
				JNIEnv.CallVoidMethod (Handle, id_clearData);
				return;
			}
			JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "clearData", "()V"));
		}

		static Delegate GetGetCampaignById_Ljava_lang_String_Handler ()
		{
			if (cb_getCampaignById_Ljava_lang_String_ == null)
				cb_getCampaignById_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetCampaignById_Ljava_lang_String_);
			return cb_getCampaignById_Ljava_lang_String_;
		}

		static IntPtr n_GetCampaignById_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// The target object and the string argument are both read without taking over the
			// caller's references.
			AldeRaWebData __this = Java.Lang.Object.GetObject<AldeRaWebData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// Whatever campaign the managed method finds is handed to Java as a new local
			// reference.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetCampaignById (p0));
			return __ret;
		}

		[Register ("getCampaignById", "(Ljava/lang/String;)Lcom/unity3d/ads/android/campaign/AldeRaCampaign;", "GetGetCampaignById_Ljava_lang_String_Handler")]
		public virtual AldeRaCampaign GetCampaignById (string p0)
		{
			if (id_getCampaignById_Ljava_lang_String_ == IntPtr.Zero)
				id_getCampaignById_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getCampaignById", "(Ljava/lang/String;)Lcom/unity3d/ads/android/campaign/AldeRaCampaign;");

			// The string argument crosses as a local reference that this method creates and
			// deletes after the call, on either path.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			AldeRaCampaign __ret;
			if (GetType () == ThresholdType)
				__ret = Java.Lang.Object.GetObject<AldeRaCampaign> (JNIEnv.CallObjectMethod (Handle, id_getCampaignById_Ljava_lang_String_, new JValue [] { new JValue (native_p0) }), JniHandleOwnership.TransferLocalRef);
			else
				__ret = Java.Lang.Object.GetObject<AldeRaCampaign> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCampaignById", "(Ljava/lang/String;)Lcom/unity3d/ads/android/campaign/AldeRaCampaign;"), new JValue [] { new JValue (native_p0) }), JniHandleOwnership.TransferLocalRef);
			// Deleting the reference right after the call keeps local references from building up
			// when many calls run in one native frame.
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		static Delegate GetInitCampaignsHandler ()
		{
			if (cb_initCampaigns == null)
				cb_initCampaigns = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_InitCampaigns);
			return cb_initCampaigns;
		}

		static bool n_InitCampaigns (IntPtr jnienv, IntPtr native__this)
		{
			AldeRaWebData __this = Java.Lang.Object.GetObject<AldeRaWebData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A Java boolean maps directly to bool, so there is no reference to convert or
			// release.
			return __this.InitCampaigns ();
		}

		[Register ("initCampaigns", "()Z", "GetInitCampaignsHandler")]
		public virtual bool InitCampaigns ()
		{
			if (id_initCampaigns == IntPtr.Zero)
				id_initCampaigns = JNIEnv.GetMethodID (class_ref, "initCampaigns", "()Z");

			// Same exact-type versus subclass choice as the other instance members, returning the
			// Java boolean unchanged.
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod (Handle, id_initCampaigns);
			return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "initCampaigns", "()Z"));
		}

		static Delegate GetSendAnalyticsRequest_Ljava_lang_String_Lcom_unity3d_ads_android_campaign_AldeRaCampaign_Handler ()
		{
			if (cb_sendAnalyticsRequest_Ljava_lang_String_Lcom_unity3d_ads_android_campaign_AldeRaCampaign_ == null)
				cb_sendAnalyticsRequest_Ljava_lang_String_Lcom_unity3d_ads_android_campaign_AldeRaCampaign_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SendAnalyticsRequest_Ljava_lang_String_Lcom_unity3d_ads_android_campaign_AldeRaCampaign_);
			return cb_sendAnalyticsRequest_Ljava_lang_String_Lcom_unity3d_ads_android_campaign_AldeRaCampaign_;
		}

		static void n_SendAnalyticsRequest_Ljava_lang_String_Lcom_unity3d_ads_android_campaign_AldeRaCampaign_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			AldeRaWebData __this = Java.Lang.Object.GetObject<AldeRaWebData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// The campaign argument is wrapped without ownership, because the reference stays with
			// the Java caller.
			AldeRaCampaign p1 = Java.Lang.Object.GetObject<AldeRaCampaign> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.SendAnalyticsRequest (p0, p1);
		}

		[Register ("sendAnalyticsRequest", "(Ljava/lang/String;Lcom/unity3d/ads/android/campaign/AldeRaCampaign;)V", "GetSendAnalyticsRequest_Ljava_lang_String_Lcom_unity3d_ads_android_campaign_AldeRaCampaign_Handler")]
		public virtual void SendAnalyticsRequest (string p0, AldeRaCampaign p1)
		{
			if (id_sendAnalyticsRequest_Ljava_lang_String_Lcom_unity3d_ads_android_campaign_AldeRaCampaign_ == IntPtr.Zero)
				id_sendAnalyticsRequest_Ljava_lang_String_Lcom_unity3d_ads_android_campaign_AldeRaCampaign_ = JNIEnv.GetMethodID (class_ref, "sendAnalyticsRequest", "(Ljava/lang/String;Lcom/unity3d/ads/android/campaign/AldeRaCampaign;)V");

			// Only the string needs a temporary local reference. JValue passes the campaign
			// through its existing handle.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_sendAnalyticsRequest_Ljava_lang_String_Lcom_unity3d_ads_android_campaign_AldeRaCampaign_, new JValue [] { new JValue (native_p0), new JValue (p1) });
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "sendAnalyticsRequest", "(Ljava/lang/String;Lcom/unity3d/ads/android/campaign/AldeRaCampaign;)V"), new JValue [] { new JValue (native_p0), new JValue (p1) });
			// Released after whichever call path ran, the same way as in GetCampaignById.
			JNIEnv.DeleteLocalRef (native_p0);
		}

		static Delegate GetSendCampaignViewProgress_Lcom_unity3d_ads_android_campaign_AldeRaCampaign_Lcom_unity3d_ads_android_webapp_AldeRaWebData_AldeRaVideoPosition_Handler ()
		{
			if (cb_sendCampaignViewProgress_Lcom_unity3d_ads_android_campaign_AldeRaCampaign_Lcom_unity3d_ads_android_webapp_AldeRaWebData_AldeRaVideoPosition_ == null)
				cb_sendCampaignViewProgress_Lcom_unity3d_ads_android_campaign_AldeRaCampaign_Lcom_unity3d_ads_android_webapp_AldeRaWebData_AldeRaVideoPosition_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_SendCampaignViewProgress_Lcom_unity3d_ads_android_campaign_AldeRaCampaign_Lcom_unity3d_ads_android_webapp_AldeRaWebData_AldeRaVideoPosition_);
			return cb_sendCampaignViewProgress_Lcom_unity3d_ads_android_campaign_AldeRaCampaign_Lcom_unity3d_ads_android_webapp_AldeRaWebData_AldeRaVideoPosition_;
		}

		static bool n_SendCampaignViewProgress_Lcom_unity3d_ads_android_campaign_AldeRaCampaign_Lcom_unity3d_ads_android_webapp_AldeRaWebData_AldeRaVideoPosition_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			AldeRaWebData __this = Java.Lang.Object.GetObject<AldeRaWebData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Both arguments, including the nested enum constant, are wrapped from the caller's
			// references without taking ownership.
			AldeRaCampaign p0 = Java.Lang.Object.GetObject<AldeRaCampaign> (native_p0, JniHandleOwnership.DoNotTransfer);
			AldeRaVideoPosition p1 = Java.Lang.Object.GetObject<AldeRaVideoPosition> (native_p1, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.SendCampaignViewProgress (p0, p1);
			return __ret;
		}

		/// <summary>
		/// The nested enum's Java name uses '$' because it is an inner class of AldeRaWebData.
		/// </summary>
		[Register ("sendCampaignViewProgress", "(Lcom/unity3d/ads/android/campaign/AldeRaCampaign;Lcom/unity3d/ads/android/webapp/AldeRaWebData$AldeRaVideoPosition;)Z", "GetSendCampaignViewProgress_Lcom_unity3d_ads_android_campaign_AldeRaCampaign_Lcom_unity3d_ads_android_webapp_AldeRaWebData_AldeRaVideoPosition_Handler")]
		public virtual bool SendCampaignViewProgress (AldeRaCampaign p0, AldeRaVideoPosition p1)
		{
			if (id_sendCampaignViewProgress_Lcom_unity3d_ads_android_campaign_AldeRaCampaign_Lcom_unity3d_ads_android_webapp_AldeRaWebData_AldeRaVideoPosition_ == IntPtr.Zero)
				id_sendCampaignViewProgress_Lcom_unity3d_ads_android_campaign_AldeRaCampaign_Lcom_unity3d_ads_android_webapp_AldeRaWebData_AldeRaVideoPosition_ = JNIEnv.GetMethodID (class_ref, "sendCampaignViewProgress", "(Lcom/unity3d/ads/android/campaign/AldeRaCampaign;Lcom/unity3d/ads/android/webapp/AldeRaWebData$AldeRaVideoPosition;)Z");

			bool __ret;
			// Both arguments go through their existing handles, so unlike SendAnalyticsRequest
			// there is no temporary reference to delete.
			if (GetType () == ThresholdType)
				__ret = JNIEnv.CallBooleanMethod (Handle, id_sendCampaignViewProgress_Lcom_unity3d_ads_android_campaign_AldeRaCampaign_Lcom_unity3d_ads_android_webapp_AldeRaWebData_AldeRaVideoPosition_, new JValue [] { new JValue (p0), new JValue (p1) });
			else
				__ret = JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "sendCampaignViewProgress", "(Lcom/unity3d/ads/android/campaign/AldeRaCampaign;Lcom/unity3d/ads/android/webapp/AldeRaWebData$AldeRaVideoPosition;)Z"), new JValue [] { new JValue (p0), new JValue (p1) });
			return __ret;
		}

		static Delegate GetSetWebDataListener_Lcom_unity3d_ads_android_webapp_IAldeRaWebDataListener_Handler ()
		{
			if (cb_setWebDataListener_Lcom_unity3d_ads_android_webapp_IAldeRaWebDataListener_ == null)
				cb_setWebDataListener_Lcom_unity3d_ads_android_webapp_IAldeRaWebDataListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetWebDataListener_Lcom_unity3d_ads_android_webapp_IAldeRaWebDataListener_);
			return cb_setWebDataListener_Lcom_unity3d_ads_android_webapp_IAldeRaWebDataListener_;
		}

		static void n_SetWebDataListener_Lcom_unity3d_ads_android_webapp_IAldeRaWebDataListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			AldeRaWebData __this = Java.Lang.Object.GetObject<AldeRaWebData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The listener is looked up as the managed interface, and the caller keeps its
			// reference.
			IAldeRaWebDataListener p0 = Java.Lang.Object.GetObject<IAldeRaWebDataListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetWebDataListener (p0);
		}

		[Register ("setWebDataListener", "(Lcom/unity3d/ads/android/webapp/IAldeRaWebDataListener;)V", "GetSetWebDataListener_Lcom_unity3d_ads_android_webapp_IAldeRaWebDataListener_Handler")]
		public virtual void SetWebDataListener (IAldeRaWebDataListener p0)
		{
			if (id_setWebDataListener_Lcom_unity3d_ads_android_webapp_IAldeRaWebDataListener_ == IntPtr.Zero)
				id_setWebDataListener_Lcom_unity3d_ads_android_webapp_IAldeRaWebDataListener_ = JNIEnv.GetMethodID (class_ref, "setWebDataListener", "(Lcom/unity3d/ads/android/webapp/IAldeRaWebDataListener;)V");

			// The listener is passed by its existing handle, and a null listener crosses as a null
			// argument.
			if (GetType () == ThresholdType) {
				JNIEnv.CallVoidMethod (Handle, id_setWebDataListener_Lcom_unity3d_ads_android_webapp_IAldeRaWebDataListener_, new JValue [] { new JValue (p0) });
				return;
			}
			JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setWebDataListener", "(Lcom/unity3d/ads/android/webapp/IAldeRaWebDataListener;)V"), new JValue [] { new JValue (p0) });
		}

		static Delegate GetStopAllRequestsHandler ()
		{
			if (cb_stopAllRequests == null)
				cb_stopAllRequests = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_StopAllRequests);
			return cb_stopAllRequests;
		}

		static void n_StopAllRequests (IntPtr jnienv, IntPtr native__this)
		{
			AldeRaWebData __this = Java.Lang.Object.GetObject<AldeRaWebData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Runs the managed StopAllRequests, which may be a subclass override.
			__this.StopAllRequests ();
		}

		[Register ("stopAllRequests", "()V", "GetStopAllRequestsHandler")]
		public virtual void StopAllRequests ()
		{
			if (id_stopAllRequests == IntPtr.Zero)
				id_stopAllRequests = JNIEnv.GetMethodID (class_ref, "stopAllRequests", "()V");

			// Same exact-type versus subclass dispatch as ClearData.
			if (GetType () == ThresholdType) {
				JNIEnv.CallVoidMethod (Handle, id_stopAllRequests);
				return;
			}
			JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "stopAllRequests", "()V"));
		}

		public event EventHandler WebDataCompleted {
			// If the weak field holds no live implementor, EventHelper creates one with
			// __CreateIAldeRaWebDataListenerImplementor, installs it through SetWebDataListener
			// and stores it. The handler is then added to that implementor's completed delegate.
			add {
				EventHelper.AddEventHandler<IAldeRaWebDataListener, IAldeRaWebDataListenerImplementor> (
						ref weak_implementor_SetWebDataListener,
						__CreateIAldeRaWebDataListenerImplementor,
						SetWebDataListener,
						__h => __h.OnWebDataCompletedHandler += value);
			}
			// Removes the handler from the implementor. If __IsEmpty then reports the implementor
			// empty, SetWebDataListener(null) detaches it from the Java object.
			remove {
				EventHelper.RemoveEventHandler<IAldeRaWebDataListener, IAldeRaWebDataListenerImplementor> (
						ref weak_implementor_SetWebDataListener,
						IAldeRaWebDataListenerImplementor.__IsEmpty,
						__v => SetWebDataListener (null),
						__h => __h.OnWebDataCompletedHandler -= value);
			}
		}

		public event EventHandler WebDataFailed {
			// Shares the implementor and weak field with WebDataCompleted, so subscribing to both
			// events installs one listener; only the delegate field that changes is different.
			add {
				EventHelper.AddEventHandler<IAldeRaWebDataListener, IAldeRaWebDataListenerImplementor> (
						ref weak_implementor_SetWebDataListener,
						__CreateIAldeRaWebDataListenerImplementor,
						SetWebDataListener,
						__h => __h.OnWebDataFailedHandler += value);
			}
			remove {
				// Same removal rule as WebDataCompleted, applied to the failed delegate.
				EventHelper.RemoveEventHandler<IAldeRaWebDataListener, IAldeRaWebDataListenerImplementor> (
						ref weak_implementor_SetWebDataListener,
						IAldeRaWebDataListenerImplementor.__IsEmpty,
						__v => SetWebDataListener (null),
						__h => __h.OnWebDataFailedHandler -= value);
			}
		}

		/// <summary>
		/// Factory that EventHelper calls when no live implementor exists; each new implementor is
		/// built around this instance.
		/// </summary>
		IAldeRaWebDataListenerImplementor __CreateIAldeRaWebDataListenerImplementor ()
		{
			return new IAldeRaWebDataListenerImplementor (this);
		}

		/// <summary>
		/// Wraps the Java enum nested in AldeRaWebData. Instances come only from Java, because the
		/// constructor is internal and constants are read from Java static fields.
		/// </summary>
		[Register ("com/unity3d/ads/android/webapp/AldeRaWebData$AldeRaVideoPosition", DoNotGenerateAcw = true)]
		public sealed class AldeRaVideoPosition : Java.Lang.Enum
		{
			/// <summary>
			/// Field IDs of the five constants, each looked up the first time its property is read.
			/// </summary>
			static IntPtr End_jfieldId;
			static IntPtr FirstQuartile_jfieldId;
			static IntPtr MidPoint_jfieldId;
			static IntPtr Start_jfieldId;
			static IntPtr ThirdQuartile_jfieldId;

			/// <summary>
			/// This hides the outer class's handle, so enum lookups resolve the nested Java class
			/// and not AldeRaWebData.
			/// </summary>
			internal static new IntPtr java_class_handle;

			/// <summary>
			/// Method IDs for toString, valueOf and values, cached after their first lookup.
			/// </summary>
			static IntPtr id_toString;
			static IntPtr id_valueOf_Ljava_lang_String_;
			static IntPtr id_values;

			[Register ("End")]
			public static AldeRaVideoPosition End {
				get {
					// Reads the Java static field on every access and wraps it, with
					// TransferLocalRef so the wrapper releases the field's local reference.
					if (End_jfieldId == IntPtr.Zero)
						End_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "End", "Lcom/unity3d/ads/android/webapp/AldeRaWebData$AldeRaVideoPosition;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, End_jfieldId);
					return Java.Lang.Object.GetObject<AldeRaVideoPosition> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (End_jfieldId == IntPtr.Zero)
						End_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "End", "Lcom/unity3d/ads/android/webapp/AldeRaWebData$AldeRaVideoPosition;");
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetStaticField (class_ref, End_jfieldId, native_value);
					JNIEnv.DeleteLocalRef (native_value);
				}
			}

			[Register ("FirstQuartile")]
			public static AldeRaVideoPosition FirstQuartile {
				get {
					// Same lookup and wrapping as End, for the FirstQuartile field.
					if (FirstQuartile_jfieldId == IntPtr.Zero)
						FirstQuartile_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FirstQuartile", "Lcom/unity3d/ads/android/webapp/AldeRaWebData$AldeRaVideoPosition;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, FirstQuartile_jfieldId);
					return Java.Lang.Object.GetObject<AldeRaVideoPosition> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (FirstQuartile_jfieldId == IntPtr.Zero)
						FirstQuartile_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FirstQuartile", "Lcom/unity3d/ads/android/webapp/AldeRaWebData$AldeRaVideoPosition;");
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetStaticField (class_ref, FirstQuartile_jfieldId, native_value);
					JNIEnv.DeleteLocalRef (native_value);
				}
			}

			[Register ("MidPoint")]
			public static AldeRaVideoPosition MidPoint {
				get {
					// Same lookup and wrapping as End, for the MidPoint field.
					if (MidPoint_jfieldId == IntPtr.Zero)
						MidPoint_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MidPoint", "Lcom/unity3d/ads/android/webapp/AldeRaWebData$AldeRaVideoPosition;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, MidPoint_jfieldId);
					return Java.Lang.Object.GetObject<AldeRaVideoPosition> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (MidPoint_jfieldId == IntPtr.Zero)
						MidPoint_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MidPoint", "Lcom/unity3d/ads/android/webapp/AldeRaWebData$AldeRaVideoPosition;");
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetStaticField (class_ref, MidPoint_jfieldId, native_value);
					JNIEnv.DeleteLocalRef (native_value);
				}
			}

			[Register ("Start")]
			public static AldeRaVideoPosition Start {
				get {
					// Same lookup and wrapping as End, for the Start field.
					if (Start_jfieldId == IntPtr.Zero)
						Start_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Start", "Lcom/unity3d/ads/android/webapp/AldeRaWebData$AldeRaVideoPosition;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Start_jfieldId);
					return Java.Lang.Object.GetObject<AldeRaVideoPosition> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (Start_jfieldId == IntPtr.Zero)
						Start_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Start", "Lcom/unity3d/ads/android/webapp/AldeRaWebData$AldeRaVideoPosition;");
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetStaticField (class_ref, Start_jfieldId, native_value);
					JNIEnv.DeleteLocalRef (native_value);
				}
			}

			[Register ("ThirdQuartile")]
			public static AldeRaVideoPosition ThirdQuartile {
				get {
					// Same lookup and wrapping as End, for the ThirdQuartile field.
					if (ThirdQuartile_jfieldId == IntPtr.Zero)
						ThirdQuartile_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ThirdQuartile", "Lcom/unity3d/ads/android/webapp/AldeRaWebData$AldeRaVideoPosition;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ThirdQuartile_jfieldId);
					return Java.Lang.Object.GetObject<AldeRaVideoPosition> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (ThirdQuartile_jfieldId == IntPtr.Zero)
						ThirdQuartile_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ThirdQuartile", "Lcom/unity3d/ads/android/webapp/AldeRaWebData$AldeRaVideoPosition;");
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetStaticField (class_ref, ThirdQuartile_jfieldId, native_value);
					JNIEnv.DeleteLocalRef (native_value);
				}
			}

			internal static new IntPtr class_ref {
				// Resolves the nested Java class by its '$' name and caches it in this type's own
				// java_class_handle, apart from the outer class's handle.
				get { return JNIEnv.FindClass ("com/unity3d/ads/android/webapp/AldeRaWebData$AldeRaVideoPosition", ref java_class_handle); }
			}

			/// <summary>
			/// Points the dispatch checks at the enum class. Because the type is sealed, GetType()
			/// always equals ThresholdType.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override Type ThresholdType {
				get { return typeof (AldeRaVideoPosition); }
			}

			internal AldeRaVideoPosition (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			[Register ("toString", "()Ljava/lang/String;", "")]
			public sealed override string ToString ()
			{
				// Calls the Java toString on the constant, which for a Java enum returns the
				// constant's name unless the enum overrides it.
				if (id_toString == IntPtr.Zero)
					id_toString = JNIEnv.GetMethodID (class_ref, "toString", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_toString), JniHandleOwnership.TransferLocalRef);
			}

			[Register ("valueOf", "(Ljava/lang/String;)Lcom/unity3d/ads/android/webapp/AldeRaWebData$AldeRaVideoPosition;", "")]
			public static AldeRaVideoPosition ValueOf (string p0)
			{
				// Maps a name such as "MidPoint" to its constant through Java valueOf, deleting
				// the temporary string reference afterwards. Java's Enum.valueOf throws
				// IllegalArgumentException for a name with no matching constant.
				if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
					id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/unity3d/ads/android/webapp/AldeRaWebData$AldeRaVideoPosition;");
				IntPtr native_p0 = JNIEnv.NewString (p0);
				AldeRaVideoPosition __ret = Java.Lang.Object.GetObject<AldeRaVideoPosition> (JNIEnv.CallStaticObjectMethod (class_ref, id_valueOf_Ljava_lang_String_, new JValue [] { new JValue (native_p0) }), JniHandleOwnership.TransferLocalRef);
				JNIEnv.DeleteLocalRef (native_p0);
				return __ret;
			}

			[Register ("values", "()[Lcom/unity3d/ads/android/webapp/AldeRaWebData$AldeRaVideoPosition;", "")]
			public static AldeRaVideoPosition[] Values ()
			{
				// The Java values method returns a new array on each call, and GetArray converts
				// it into a managed array of enum wrappers.
				if (id_values == IntPtr.Zero)
					id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/unity3d/ads/android/webapp/AldeRaWebData$AldeRaVideoPosition;");
				return (AldeRaVideoPosition[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (AldeRaVideoPosition));
			}
		}
	}
}
