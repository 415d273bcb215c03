/*
 * Lets managed code drive a Java cache-manager object over JNI, and lets Java calls reach managed
 * subclasses that override its methods. Each Java method has three parts. A static field caches
 * its JNI method ID. A public virtual wrapper invokes the Java method through JNIEnv. A connector
 * delegate and an n_ method marshal a call coming from Java back to the managed override. The
 * three events share one listener implementor reached through a weak reference, which EventHelper
 * creates and installs with SetDownloadListener when a handler is added. Methods taking lists turn
 * the managed list into a local Java list reference for the call and delete it afterwards.
 */
using System.Collections.Generic;
using Com.Unity3d.Ads.Android.Campaign;
namespace Com.Unity3d.Ads.Android.Cache {
	/// <java-name>
	/// com/unity3d/ads/android/cache/AldeRaCacheManager
	/// </java-name>
	[global::Android.Runtime.Register ("com/unity3d/ads/android/cache/AldeRaCacheManager", DoNotGenerateAcw=true)]
	public class AldeRaCacheManager : global::Java.Lang.Object, global::Com.Unity3d.Ads.Android.Campaign.IAldeRaCampaignHandlerListener {

		/// <summary>
		/// Holds the JNI class reference for the Java class; it starts as zero and is filled in by
		/// FindClass on the first access to class_ref.
		/// </summary>
		internal static global::System.IntPtr java_class_handle;
		internal static global::System.IntPtr class_ref {
			get {
				// Passing the field by ref lets FindClass store the handle on the first lookup and
				// return the stored one afterwards, so the class is looked up by name once.
				return global::Android.Runtime.JNIEnv.FindClass ("com/unity3d/ads/android/cache/AldeRaCacheManager", ref java_class_handle);
			}
		}

		/// <summary>
		/// Every wrapper below compares GetType() with ThresholdType and uses ThresholdClass for
		/// nonvirtual calls, so these two must name this exact class and its Java counterpart.
		/// </summary>
		protected override global::System.IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// A managed subclass has a different runtime type than the one returned here, which is how
		/// the wrappers detect that they are running for a subclass.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (AldeRaCacheManager); }
		}

		/// <summary>
		/// Used when a managed peer is needed for a Java object that already exists, as in the
		/// GetObject calls in the n_ methods; transfer says whether this wrapper takes ownership of
		/// the given reference.
		/// </summary>
		protected AldeRaCacheManager (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Caches the method ID of the Java no-argument constructor; it is only needed when the
		/// exact type, not a subclass, is constructed.
		/// </summary>
		static global::System.IntPtr id_ctor;
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public AldeRaCacheManager () : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means the base constructor already bound this peer to an existing
			// Java object, so creating a second Java instance here would orphan one of them.
			if (Handle != global::System.IntPtr.Zero)
				return;

			// For a managed subclass, the Java object is created from the subclass's own Java
			// type, so that Java calls to overridden methods reach the subclass through the
			// connector delegates.
			if (GetType () != typeof (AldeRaCacheManager)) {
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V", new global::Android.Runtime.JValue [0]),
						global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				// Creation is split into Start and Finish calls; the handle has to be set between
				// them so the peer is bound before the Java constructor finishes.
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V", new global::Android.Runtime.JValue [0]);
				return;
			}

			// The constructor ID is looked up once and reused for every later instance of this
			// exact type.
			if (id_ctor == global::System.IntPtr.Zero)
				id_ctor = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			// TransferLocalRef gives the new local reference to this peer, which then owns the
			// Java object it refers to.
			SetHandle (
					global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor, new global::Android.Runtime.JValue [0]),
					global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor, new global::Android.Runtime.JValue [0]);
		}

		/// <summary>
		/// Caches the connector delegate, so every registration of the Java method gets the same
		/// delegate and it is created only once.
		/// </summary>
		static global::System.Delegate cb_hasDownloadingHandlers;
		static global::System.Delegate GetHasDownloadingHandlersHandler ()
		{
			if (cb_hasDownloadingHandlers == null)
				cb_hasDownloadingHandlers = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((global::System.Func<global::System.IntPtr, global::System.IntPtr, bool>) n_HasDownloadingHandlers);
			return cb_hasDownloadingHandlers;
		}

		/// <summary>
		/// Entry point from Java: resolves the managed peer for the Java this-reference without
		/// taking ownership, then reads the virtual property so a managed override supplies the
		/// boolean.
		/// </summary>
		static bool n_HasDownloadingHandlers (global::System.IntPtr jnienv, global::System.IntPtr native__this)
		{
			global::Com.Unity3d.Ads.Android.Cache.AldeRaCacheManager __this = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.Cache.AldeRaCacheManager> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.HasDownloadingHandlers;
		}

		static global::System.IntPtr id_hasDownloadingHandlers;
		/// <summary>
		/// The result comes from the Java hasDownloadingHandlers() method; this wrapper keeps no
		/// state of its own.
		/// </summary>
		public virtual bool HasDownloadingHandlers {
			[global::Android.Runtime.Register ("hasDownloadingHandlers", "()Z", "GetHasDownloadingHandlersHandler")]
			get {
				// The method ID is cached on first use and shared by every later call.
				if (id_hasDownloadingHandlers == global::System.IntPtr.Zero)
					id_hasDownloadingHandlers = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "hasDownloadingHandlers", "()Z");

				// For the exact type a normal virtual call is made; for a subclass the call is
				// nonvirtual on ThresholdClass, so Java runs its own implementation instead of
				// dispatching back into the managed override, which would call itself without end.
				if (GetType () == ThresholdType)
					return global::Android.Runtime.JNIEnv.CallBooleanMethod (Handle, id_hasDownloadingHandlers);
				else
					return global::Android.Runtime.JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, global::Android.Runtime.JNIEnv.GetMethodID (ThresholdClass, "hasDownloadingHandlers", "()Z"));
			}
		}

		/// <summary>
		/// Connector cache for cacheNextVideo, filled on the first request in the same way as the
		/// other cb_ fields.
		/// </summary>
		static global::System.Delegate cb_cacheNextVideo_Lcom_unity3d_ads_android_campaign_AldeRaCampaign_;
		static global::System.Delegate GetCacheNextVideo_Lcom_unity3d_ads_android_campaign_AldeRaCampaign_Handler ()
		{
			if (cb_cacheNextVideo_Lcom_unity3d_ads_android_campaign_AldeRaCampaign_ == null)
				cb_cacheNextVideo_Lcom_unity3d_ads_android_campaign_AldeRaCampaign_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((global::System.Action<global::System.IntPtr, global::System.IntPtr, global::System.IntPtr>) n_CacheNextVideo_Lcom_unity3d_ads_android_campaign_AldeRaCampaign_);
			return cb_cacheNextVideo_Lcom_unity3d_ads_android_campaign_AldeRaCampaign_;
		}

		/// <summary>
		/// Turns both JNI references into managed peers without taking ownership of them, then
		/// calls the virtual method so a subclass override handles the campaign.
		/// </summary>
		static void n_CacheNextVideo_Lcom_unity3d_ads_android_campaign_AldeRaCampaign_ (global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_campaign)
		{
			global::Com.Unity3d.Ads.Android.Cache.AldeRaCacheManager __this = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.Cache.AldeRaCacheManager> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Com.Unity3d.Ads.Android.Campaign.AldeRaCampaign campaign = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.Campaign.AldeRaCampaign> (native_campaign, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.CacheNextVideo (campaign);
		}

		static global::System.IntPtr id_cacheNextVideo_Lcom_unity3d_ads_android_campaign_AldeRaCampaign_;
		[global::Android.Runtime.Register ("cacheNextVideo", "(Lcom/unity3d/ads/android/campaign/AldeRaCampaign;)V", "GetCacheNextVideo_Lcom_unity3d_ads_android_campaign_AldeRaCampaign_Handler")]
		public virtual void CacheNextVideo (global::Com.Unity3d.Ads.Android.Campaign.AldeRaCampaign campaign)
		{
			// Lazily looks up and caches the ID of cacheNextVideo, which takes one campaign
			// argument and returns nothing.
			if (id_cacheNextVideo_Lcom_unity3d_ads_android_campaign_AldeRaCampaign_ == global::System.IntPtr.Zero)
				id_cacheNextVideo_Lcom_unity3d_ads_android_campaign_AldeRaCampaign_ = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "cacheNextVideo", "(Lcom/unity3d/ads/android/campaign/AldeRaCampaign;)V");

			// The campaign is wrapped in a JValue to be passed as a Java object argument; the
			// choice between virtual and nonvirtual dispatch follows the same rule as
			// HasDownloadingHandlers.
			if (GetType () == ThresholdType)
				global::Android.Runtime.JNIEnv.CallVoidMethod (Handle, id_cacheNextVideo_Lcom_unity3d_ads_android_campaign_AldeRaCampaign_, new global::Android.Runtime.JValue [] { new global::Android.Runtime.JValue (campaign) });
			else
				global::Android.Runtime.JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, global::Android.Runtime.JNIEnv.GetMethodID (ThresholdClass, "cacheNextVideo", "(Lcom/unity3d/ads/android/campaign/AldeRaCampaign;)V"), new global::Android.Runtime.JValue [] { new global::Android.Runtime.JValue (campaign) });
		}

		/// <summary>
		/// Adding a handler goes through the shared listener implementor; EventHelper creates one
		/// with __CreateIAldeRaCacheListenerImplementor and installs it with SetDownloadListener if
		/// none is alive yet.
		/// </summary>
		public event global::System.EventHandler AllCampaignsReady {
			add 	{
				// Only the all-campaigns-ready delegate of the implementor is changed; the other
				// two events keep their handlers on the same implementor.
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Unity3d.Ads.Android.Cache.IAldeRaCacheListener, IAldeRaCacheListenerImplementor>(ref weak_implementor_SetDownloadListener, __CreateIAldeRaCacheListenerImplementor, SetDownloadListener, __h => __h.OnAllCampaignsReadyHandler += value);
			}
			remove {
				// After removing the handler, EventHelper checks __IsEmpty and, when no event has
				// handlers left, clears the Java listener by calling SetDownloadListener with
				// null.
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Unity3d.Ads.Android.Cache.IAldeRaCacheListener, IAldeRaCacheListenerImplementor>(ref weak_implementor_SetDownloadListener, IAldeRaCacheListenerImplementor.__IsEmpty, __v => SetDownloadListener (null), __h => __h.OnAllCampaignsReadyHandler -= value);
			}
		}

		/// <summary>
		/// Connector cache for the no-argument clearData callback.
		/// </summary>
		static global::System.Delegate cb_clearData;
		static global::System.Delegate GetClearDataHandler ()
		{
			if (cb_clearData == null)
				cb_clearData = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((global::System.Action<global::System.IntPtr, global::System.IntPtr>) n_ClearData);
			return cb_clearData;
		}

		/// <summary>
		/// Resolves the managed peer and calls the virtual ClearData, so a managed override
		/// receives calls made from Java.
		/// </summary>
		static void n_ClearData (global::System.IntPtr jnienv, global::System.IntPtr native__this)
		{
			global::Com.Unity3d.Ads.Android.Cache.AldeRaCacheManager __this = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.Cache.AldeRaCacheManager> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.ClearData ();
		}

		static global::System.IntPtr id_clearData;
		[global::Android.Runtime.Register ("clearData", "()V", "GetClearDataHandler")]
		public virtual void ClearData ()
		{
			// The clearData ID is cached once; the call passes no arguments and returns nothing.
			if (id_clearData == global::System.IntPtr.Zero)
				id_clearData = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "clearData", "()V");

			// Same dispatch rule as the other wrappers: a nonvirtual call for subclasses, so a
			// subclass that calls the base method does not loop back into itself.
			if (GetType () == ThresholdType)
				global::Android.Runtime.JNIEnv.CallVoidMethod (Handle, id_clearData);
			else
				global::Android.Runtime.JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, global::Android.Runtime.JNIEnv.GetMethodID (ThresholdClass, "clearData", "()V"));
		}

		/// <summary>
		/// Connector cache for initCache, whose Java parameter type is java.util.ArrayList.
		/// </summary>
		static global::System.Delegate cb_initCache_Ljava_util_ArrayList_;
		static global::System.Delegate GetInitCache_Ljava_util_ArrayList_Handler ()
		{
			if (cb_initCache_Ljava_util_ArrayList_ == null)
				cb_initCache_Ljava_util_ArrayList_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((global::System.Action<global::System.IntPtr, global::System.IntPtr, global::System.IntPtr>) n_InitCache_Ljava_util_ArrayList_);
			return cb_initCache_Ljava_util_ArrayList_;
		}

		/// <summary>
		/// The incoming Java list is exposed as a managed IList through JavaList without taking
		/// ownership, so the Java caller keeps its reference.
		/// </summary>
		static void n_InitCache_Ljava_util_ArrayList_ (global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_campaigns)
		{
			global::Com.Unity3d.Ads.Android.Cache.AldeRaCacheManager __this = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.Cache.AldeRaCacheManager> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			System.Collections.IList campaigns = global::Android.Runtime.JavaList.FromJniHandle (native_campaigns, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.InitCache (campaigns);
		}

		static global::System.IntPtr id_initCache_Ljava_util_ArrayList_;
		[global::Android.Runtime.Register ("initCache", "(Ljava/util/ArrayList;)V", "GetInitCache_Ljava_util_ArrayList_Handler")]
		public virtual void InitCache (System.Collections.IList campaigns)
		{
			// Caches the ID of the Java initCache method, whose parameter is an ArrayList.
			if (id_initCache_Ljava_util_ArrayList_ == global::System.IntPtr.Zero)
				id_initCache_Ljava_util_ArrayList_ = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "initCache", "(Ljava/util/ArrayList;)V");
			// Converts the managed list into a local JNI reference to a Java list; this method
			// owns that reference and must free it.
			global::System.IntPtr native_campaigns = global::Android.Runtime.JavaList.ToLocalJniHandle (campaigns);

			// The list is passed by its raw handle; dispatch follows the virtual or nonvirtual
			// rule used throughout the class.
			if (GetType () == ThresholdType)
				global::Android.Runtime.JNIEnv.CallVoidMethod (Handle, id_initCache_Ljava_util_ArrayList_, new global::Android.Runtime.JValue [] { new global::Android.Runtime.JValue (native_campaigns) });
			else
				global::Android.Runtime.JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, global::Android.Runtime.JNIEnv.GetMethodID (ThresholdClass, "initCache", "(Ljava/util/ArrayList;)V"), new global::Android.Runtime.JValue [] { new global::Android.Runtime.JValue (native_campaigns) });
			// Deletes the local reference made above; without this, each call would leave one
			// local reference alive until the current native frame returns.
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_campaigns);
		}

		/// <summary>
		/// The only event with typed arguments; its handlers get CampaignReadyEventArgs from the
		/// shared implementor, and adding or removing them works as for AllCampaignsReady.
		/// </summary>
		public event global::System.EventHandler<global::Com.Unity3d.Ads.Android.Cache.CampaignReadyEventArgs> CampaignReady {
			add 	{
				// Attaches to the campaign-ready delegate of the shared implementor, creating and
				// installing the implementor first if none is alive.
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Unity3d.Ads.Android.Cache.IAldeRaCacheListener, IAldeRaCacheListenerImplementor>(ref weak_implementor_SetDownloadListener, __CreateIAldeRaCacheListenerImplementor, SetDownloadListener, __h => __h.OnCampaignReadyHandler += value);
			}
			remove {
				// When this removal leaves the implementor empty, the Java listener is cleared
				// with a null argument.
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Unity3d.Ads.Android.Cache.IAldeRaCacheListener, IAldeRaCacheListenerImplementor>(ref weak_implementor_SetDownloadListener, IAldeRaCacheListenerImplementor.__IsEmpty, __v => SetDownloadListener (null), __h => __h.OnCampaignReadyHandler -= value);
			}
		}

		/// <summary>
		/// Connector cache for isCampaignCached, which returns a boolean to Java.
		/// </summary>
		static global::System.Delegate cb_isCampaignCached_Lcom_unity3d_ads_android_campaign_AldeRaCampaign_;
		static global::System.Delegate GetIsCampaignCached_Lcom_unity3d_ads_android_campaign_AldeRaCampaign_Handler ()
		{
			if (cb_isCampaignCached_Lcom_unity3d_ads_android_campaign_AldeRaCampaign_ == null)
				cb_isCampaignCached_Lcom_unity3d_ads_android_campaign_AldeRaCampaign_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((global::System.Func<global::System.IntPtr, global::System.IntPtr, global::System.IntPtr, bool>) n_IsCampaignCached_Lcom_unity3d_ads_android_campaign_AldeRaCampaign_);
			return cb_isCampaignCached_Lcom_unity3d_ads_android_campaign_AldeRaCampaign_;
		}

		/// <summary>
		/// Marshals the campaign into a managed peer and returns the answer of the virtual
		/// IsCampaignCached, so a managed override decides what Java receives.
		/// </summary>
		static bool n_IsCampaignCached_Lcom_unity3d_ads_android_campaign_AldeRaCampaign_ (global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_campaign)
		{
			global::Com.Unity3d.Ads.Android.Cache.AldeRaCacheManager __this = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.Cache.AldeRaCacheManager> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Com.Unity3d.Ads.Android.Campaign.AldeRaCampaign campaign = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.Campaign.AldeRaCampaign> (native_campaign, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.IsCampaignCached (campaign);
			return __ret;
		}

		static global::System.IntPtr id_isCampaignCached_Lcom_unity3d_ads_android_campaign_AldeRaCampaign_;
		[global::Android.Runtime.Register ("isCampaignCached", "(Lcom/unity3d/ads/android/campaign/AldeRaCampaign;)Z", "GetIsCampaignCached_Lcom_unity3d_ads_android_campaign_AldeRaCampaign_Handler")]
		public virtual bool IsCampaignCached (global::Com.Unity3d.Ads.Android.Campaign.AldeRaCampaign campaign)
		{
			// Caches the ID of isCampaignCached, which takes a campaign and returns a boolean.
			if (id_isCampaignCached_Lcom_unity3d_ads_android_campaign_AldeRaCampaign_ == global::System.IntPtr.Zero)
				id_isCampaignCached_Lcom_unity3d_ads_android_campaign_AldeRaCampaign_ = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "isCampaignCached", "(Lcom/unity3d/ads/android/campaign/AldeRaCampaign;)Z");

			// The result is read from the Java method by either the virtual or the nonvirtual call
			// and returned unchanged.
			bool __ret;
			if (GetType () == ThresholdType)
				__ret = global::Android.Runtime.JNIEnv.CallBooleanMethod (Handle, id_isCampaignCached_Lcom_unity3d_ads_android_campaign_AldeRaCampaign_, new global::Android.Runtime.JValue [] { new global::Android.Runtime.JValue (campaign) });
			else
				__ret = global::Android.Runtime.JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, global::Android.Runtime.JNIEnv.GetMethodID (ThresholdClass, "isCampaignCached", "(Lcom/unity3d/ads/android/campaign/AldeRaCampaign;)Z"), new global::Android.Runtime.JValue [] { new global::Android.Runtime.JValue (campaign) });
			return __ret;
		}

		/// <summary>
		/// Connector cache for onCampaignHandled, the callback this class takes from the
		/// campaign-handler listener interface it implements.
		/// </summary>
		static global::System.Delegate cb_onCampaignHandled_Lcom_unity3d_ads_android_campaign_AldeRaCampaignHandler_;
		static global::System.Delegate GetOnCampaignHandled_Lcom_unity3d_ads_android_campaign_AldeRaCampaignHandler_Handler ()
		{
			if (cb_onCampaignHandled_Lcom_unity3d_ads_android_campaign_AldeRaCampaignHandler_ == null)
				cb_onCampaignHandled_Lcom_unity3d_ads_android_campaign_AldeRaCampaignHandler_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((global::System.Action<global::System.IntPtr, global::System.IntPtr, global::System.IntPtr>) n_OnCampaignHandled_Lcom_unity3d_ads_android_campaign_AldeRaCampaignHandler_);
			return cb_onCampaignHandled_Lcom_unity3d_ads_android_campaign_AldeRaCampaignHandler_;
		}

		/// <summary>
		/// Called from Java when a campaign handler reports back; it marshals the handler into a
		/// managed peer and forwards it to the virtual OnCampaignHandled.
		/// </summary>
		static void n_OnCampaignHandled_Lcom_unity3d_ads_android_campaign_AldeRaCampaignHandler_ (global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_handler)
		{
			global::Com.Unity3d.Ads.Android.Cache.AldeRaCacheManager __this = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.Cache.AldeRaCacheManager> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Com.Unity3d.Ads.Android.Campaign.AldeRaCampaignHandler handler = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.Campaign.AldeRaCampaignHandler> (native_handler, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.OnCampaignHandled (handler);
		}

		static global::System.IntPtr id_onCampaignHandled_Lcom_unity3d_ads_android_campaign_AldeRaCampaignHandler_;
		[global::Android.Runtime.Register ("onCampaignHandled", "(Lcom/unity3d/ads/android/campaign/AldeRaCampaignHandler;)V", "GetOnCampaignHandled_Lcom_unity3d_ads_android_campaign_AldeRaCampaignHandler_Handler")]
		public virtual void OnCampaignHandled (global::Com.Unity3d.Ads.Android.Campaign.AldeRaCampaignHandler handler)
		{
			// Caches the ID of onCampaignHandled, whose single argument is a campaign handler.
			if (id_onCampaignHandled_Lcom_unity3d_ads_android_campaign_AldeRaCampaignHandler_ == global::System.IntPtr.Zero)
				id_onCampaignHandled_Lcom_unity3d_ads_android_campaign_AldeRaCampaignHandler_ = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "onCampaignHandled", "(Lcom/unity3d/ads/android/campaign/AldeRaCampaignHandler;)V");

			// Passes the handler on to the Java implementation; subclasses get a nonvirtual call
			// so they can invoke the base behaviour.
			if (GetType () == ThresholdType)
				global::Android.Runtime.JNIEnv.CallVoidMethod (Handle, id_onCampaignHandled_Lcom_unity3d_ads_android_campaign_AldeRaCampaignHandler_, new global::Android.Runtime.JValue [] { new global::Android.Runtime.JValue (handler) });
			else
				global::Android.Runtime.JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, global::Android.Runtime.JNIEnv.GetMethodID (ThresholdClass, "onCampaignHandled", "(Lcom/unity3d/ads/android/campaign/AldeRaCampaignHandler;)V"), new global::Android.Runtime.JValue [] { new global::Android.Runtime.JValue (handler) });
		}

		/// <summary>
		/// Third event on the shared implementor; it has no typed arguments and follows the same
		/// add and remove steps.
		/// </summary>
		public event global::System.EventHandler CampaignUpdateStarted {
			add 	{
				// Adds to the update-started delegate of the implementor, installing the
				// implementor through SetDownloadListener if needed.
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Unity3d.Ads.Android.Cache.IAldeRaCacheListener, IAldeRaCacheListenerImplementor>(ref weak_implementor_SetDownloadListener, __CreateIAldeRaCacheListenerImplementor, SetDownloadListener, __h => __h.OnCampaignUpdateStartedHandler += value);
			}
			remove {
				// Removing the last handler across all three events leads EventHelper to call
				// SetDownloadListener with null.
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Unity3d.Ads.Android.Cache.IAldeRaCacheListener, IAldeRaCacheListenerImplementor>(ref weak_implementor_SetDownloadListener, IAldeRaCacheListenerImplementor.__IsEmpty, __v => SetDownloadListener (null), __h => __h.OnCampaignUpdateStartedHandler -= value);
			}
		}

		/// <summary>
		/// Shared by all three events; EventHelper reads it to reuse the implementor that is still
		/// alive instead of installing a second listener, and sets it when it creates one.
		/// </summary>
		global::System.WeakReference weak_implementor_SetDownloadListener;

		/// <summary>
		/// Factory passed to EventHelper; it ties the new implementor to this instance so its
		/// callbacks raise this object's events.
		/// </summary>
		IAldeRaCacheListenerImplementor __CreateIAldeRaCacheListenerImplementor ()
		{
			return new IAldeRaCacheListenerImplementor (this);
		}

		/// <summary>
		/// Connector cache for setDownloadListener, which Java can call on a managed subclass.
		/// </summary>
		static global::System.Delegate cb_setDownloadListener_Lcom_unity3d_ads_android_cache_IAldeRaCacheListener_;
		static global::System.Delegate GetSetDownloadListener_Lcom_unity3d_ads_android_cache_IAldeRaCacheListener_Handler ()
		{
			if (cb_setDownloadListener_Lcom_unity3d_ads_android_cache_IAldeRaCacheListener_ == null)
				cb_setDownloadListener_Lcom_unity3d_ads_android_cache_IAldeRaCacheListener_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((global::System.Action<global::System.IntPtr, global::System.IntPtr, global::System.IntPtr>) n_SetDownloadListener_Lcom_unity3d_ads_android_cache_IAldeRaCacheListener_);
			return cb_setDownloadListener_Lcom_unity3d_ads_android_cache_IAldeRaCacheListener_;
		}

		/// <summary>
		/// Marshals the listener reference into its managed interface form, then calls the virtual
		/// setter so an override sees the new listener.
		/// </summary>
		static void n_SetDownloadListener_Lcom_unity3d_ads_android_cache_IAldeRaCacheListener_ (global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_listener)
		{
			global::Com.Unity3d.Ads.Android.Cache.AldeRaCacheManager __this = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.Cache.AldeRaCacheManager> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Com.Unity3d.Ads.Android.Cache.IAldeRaCacheListener listener = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.Cache.IAldeRaCacheListener> (native_listener, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.SetDownloadListener (listener);
		}

		static global::System.IntPtr id_setDownloadListener_Lcom_unity3d_ads_android_cache_IAldeRaCacheListener_;
		/// <summary>
		/// The event accessors above also call this method, passing the implementor or null, so an
		/// override here affects event wiring too.
		/// </summary>
		[global::Android.Runtime.Register ("setDownloadListener", "(Lcom/unity3d/ads/android/cache/IAldeRaCacheListener;)V", "GetSetDownloadListener_Lcom_unity3d_ads_android_cache_IAldeRaCacheListener_Handler")]
		public virtual void SetDownloadListener (global::Com.Unity3d.Ads.Android.Cache.IAldeRaCacheListener listener)
		{
			// Caches the ID of setDownloadListener; its argument is the cache listener interface.
			if (id_setDownloadListener_Lcom_unity3d_ads_android_cache_IAldeRaCacheListener_ == global::System.IntPtr.Zero)
				id_setDownloadListener_Lcom_unity3d_ads_android_cache_IAldeRaCacheListener_ = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "setDownloadListener", "(Lcom/unity3d/ads/android/cache/IAldeRaCacheListener;)V");

			// The listener, which may be null when the events are unwired, is passed as a Java
			// object argument under the usual dispatch rule.
			if (GetType () == ThresholdType)
				global::Android.Runtime.JNIEnv.CallVoidMethod (Handle, id_setDownloadListener_Lcom_unity3d_ads_android_cache_IAldeRaCacheListener_, new global::Android.Runtime.JValue [] { new global::Android.Runtime.JValue (listener) });
			else
				global::Android.Runtime.JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, global::Android.Runtime.JNIEnv.GetMethodID (ThresholdClass, "setDownloadListener", "(Lcom/unity3d/ads/android/cache/IAldeRaCacheListener;)V"), new global::Android.Runtime.JValue [] { new global::Android.Runtime.JValue (listener) });
		}

		/// <summary>
		/// Connector cache for updateCache, which takes the same ArrayList argument type as
		/// initCache.
		/// </summary>
		static global::System.Delegate cb_updateCache_Ljava_util_ArrayList_;
		static global::System.Delegate GetUpdateCache_Ljava_util_ArrayList_Handler ()
		{
			if (cb_updateCache_Ljava_util_ArrayList_ == null)
				cb_updateCache_Ljava_util_ArrayList_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((global::System.Action<global::System.IntPtr, global::System.IntPtr, global::System.IntPtr>) n_UpdateCache_Ljava_util_ArrayList_);
			return cb_updateCache_Ljava_util_ArrayList_;
		}

		/// <summary>
		/// Exposes the Java list as a managed IList without taking ownership and forwards it to the
		/// virtual UpdateCache.
		/// </summary>
		static void n_UpdateCache_Ljava_util_ArrayList_ (global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_campaigns)
		{
			global::Com.Unity3d.Ads.Android.Cache.AldeRaCacheManager __this = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.Cache.AldeRaCacheManager> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			System.Collections.IList campaigns = global::Android.Runtime.JavaList.FromJniHandle (native_campaigns, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.UpdateCache (campaigns);
		}

		/// <summary>
		/// Caches the ID of updateCache; apart from the Java method name, the marshalling is the
		/// same as in InitCache.
		/// </summary>
		static global::System.IntPtr id_updateCache_Ljava_util_ArrayList_;
		[global::Android.Runtime.Register ("updateCache", "(Ljava/util/ArrayList;)V", "GetUpdateCache_Ljava_util_ArrayList_Handler")]
		public virtual void UpdateCache (System.Collections.IList campaigns)
		{
			if (id_updateCache_Ljava_util_ArrayList_ == global::System.IntPtr.Zero)
				id_updateCache_Ljava_util_ArrayList_ = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "updateCache", "(Ljava/util/ArrayList;)V");
			// Makes a local JNI reference to a Java copy or view of the list; this method owns it
			// until the call returns.
			global::System.IntPtr native_campaigns = global::Android.Runtime.JavaList.ToLocalJniHandle (campaigns);

			if (GetType () == ThresholdType)
				global::Android.Runtime.JNIEnv.CallVoidMethod (Handle, id_updateCache_Ljava_util_ArrayList_, new global::Android.Runtime.JValue [] { new global::Android.Runtime.JValue (native_campaigns) });
			else
				global::Android.Runtime.JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, global::Android.Runtime.JNIEnv.GetMethodID (ThresholdClass, "updateCache", "(Ljava/util/ArrayList;)V"), new global::Android.Runtime.JValue [] { new global::Android.Runtime.JValue (native_campaigns) });
			// Frees the local list reference after the Java call; every path through this method
			// reaches this line unless the call throws.
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_campaigns);
		}
	}
}
