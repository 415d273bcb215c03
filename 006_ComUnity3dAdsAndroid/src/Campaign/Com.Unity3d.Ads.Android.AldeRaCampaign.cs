/*
 * Exposes a Java campaign object to managed code over JNI. Each property or method looks up a Java
 * method ID once, caches it, invokes it on the wrapped handle, and converts the result into a
 * managed string, wrapper or primitive. Calls are virtual when the instance is exactly this type
 * and non-virtual on the Java class otherwise, so a managed subclass that overrides a member is
 * not re-entered through Java. The n_ callbacks and their cached delegates work the other way,
 * letting Java reach managed overrides. A nested enum wrapper reads and writes the Java enum
 * constants and resolves them by name.
 */
using System;
using System.Text;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Java.Lang;
using Java.Nio;
using Org.Json;

namespace Com.Unity3d.Ads.Android.Campaign
{
	/// <summary>
	/// Wrapper to AldeRaCampaign Java class.
	/// </summary>
	[Register ("com/unity3d/ads/android/campaign/AldeRaCampaign", DoNotGenerateAcw = true)]
	public class AldeRaCampaign : Java.Lang.Object
	{
		/// <summary>
		/// Cache for the Java class reference. JNIEnv.FindClass fills it on the first read of
		/// class_ref and reuses it afterwards, so the class is looked up only once.
		/// </summary>
		internal static IntPtr java_class_handle;

		/// <summary>
		/// Every method-ID lookup in this class resolves against this reference. The ref argument
		/// lets FindClass store its result in java_class_handle.
		/// </summary>
		internal static IntPtr class_ref {
			get { return JNIEnv.FindClass ("com/unity3d/ads/android/campaign/AldeRaCampaign", ref java_class_handle); }
		}

		/// <summary>
		/// The Java class whose implementation non-virtual calls target when the managed object is
		/// a subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Every member compares this with GetType(). Equality means no managed subclass is
		/// involved, so the virtual call with the cached method ID is used.
		/// </summary>
		protected override System.Type ThresholdType {
			get { return typeof (AldeRaCampaign); }
		}

		/// <summary>
		/// Wraps an existing Java instance instead of creating one. The transfer value decides
		/// whether this wrapper takes over the passed reference and releases it later.
		/// </summary>
		protected AldeRaCampaign (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Constructor method ID. It is looked up on the first construction of an exact
		/// AldeRaCampaign and shared by all later ones.
		/// </summary>
		static IntPtr id_ctor;

		[Register (".ctor", "()V", "")]
		public AldeRaCampaign ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the Java side already created the object and is only
			// attaching this wrapper, so no second Java instance may be created.
			if (Handle != IntPtr.Zero)
				return;

			// For a managed subclass, the Java type to instantiate is found from GetType() and the
			// constructor signature, so the cached base-class constructor ID cannot be used.
			if (GetType () != typeof (AldeRaCampaign)) {
				SetHandle (
					JNIEnv.StartCreateInstance (GetType (), "()V", new JValue [0]),
					JniHandleOwnership.TransferLocalRef);
				// Allocation and the constructor call are split. StartCreateInstance sets the
				// handle before FinishCreateInstance runs the Java constructor, so calls from that
				// constructor back into managed code can find this object.
				JNIEnv.FinishCreateInstance (Handle, "()V", new JValue [0]);
				return;
			}

			// Exact type: reuse or fill the cached no-argument constructor ID, then allocate and
			// construct the base Java class.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (
				JNIEnv.StartCreateInstance (class_ref, id_ctor, new JValue [0]),
				JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor, new JValue [0]);
		}

		/// <summary>
		/// Method ID of the constructor that takes a JSONObject. It is cached apart from id_ctor
		/// because the two signatures differ.
		/// </summary>
		static IntPtr id_ctor_Lorg_json_JSONObject_;

		[Register (".ctor", "(Lorg/json/JSONObject;)V", "")]
		public AldeRaCampaign (Org.Json.JSONObject p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same activation check as the parameterless constructor. The JSONObject argument is
			// then passed as a single JValue to both creation steps.
			if (Handle != IntPtr.Zero)
				return;

			// The subclass path builds the argument array twice, once for allocation and once for
			// the constructor call. Both arrays must carry the same p0.
			if (GetType () != typeof (AldeRaCampaign)) {
				SetHandle (
					JNIEnv.StartCreateInstance (GetType (), "(Lorg/json/JSONObject;)V", new JValue [] { new JValue (p0) }),
					JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Lorg/json/JSONObject;)V", new JValue [] { new JValue (p0) });
				return;
			}

			// The lookup uses the descriptor (Lorg/json/JSONObject;)V. A change to the Java
			// constructor's parameter type needs the same change here and in the other descriptor
			// strings of this constructor.
			if (id_ctor_Lorg_json_JSONObject_ == IntPtr.Zero)
				id_ctor_Lorg_json_JSONObject_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lorg/json/JSONObject;)V");
			SetHandle (
				JNIEnv.StartCreateInstance (class_ref, id_ctor_Lorg_json_JSONObject_, new JValue [] { new JValue (p0) }),
				JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lorg_json_JSONObject_, new JValue [] { new JValue (p0) });
		}

		/// <summary>
		/// Shared body of every String getter. methodId is the caller's own static cache, passed by
		/// ref so the first call writes the looked-up ID back into it. Example: the first
		/// CampaignId read fills id_getCampaignId, and later reads skip GetMethodID.
		/// </summary>
		static string CallStringGetter (AldeRaCampaign self, ref IntPtr methodId, string name)
		{
			if (methodId == IntPtr.Zero)
				methodId = JNIEnv.GetMethodID (class_ref, name, "()Ljava/lang/String;");

			// Exact type: virtual call through the cached ID. GetString turns the returned local
			// reference into a managed string and takes ownership of that reference.
			if (self.GetType () == self.ThresholdType)
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (self.Handle, methodId), JniHandleOwnership.TransferLocalRef);
			// Subclass: the ID is looked up on ThresholdClass on every call and invoked
			// non-virtually. This way a managed override that calls its base does not loop back
			// into itself through Java dispatch.
			return JNIEnv.GetString (
				JNIEnv.CallNonvirtualObjectMethod (self.Handle, self.ThresholdClass, JNIEnv.GetMethodID (self.ThresholdClass, name, "()Ljava/lang/String;")),
				JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Same pattern as CallStringGetter, but for methods declared to return java.lang.Boolean.
		/// The result stays a Java Boolean wrapper object rather than a C# bool.
		/// </summary>
		static Java.Lang.Boolean CallBooleanObjectGetter (AldeRaCampaign self, ref IntPtr methodId, string name)
		{
			if (methodId == IntPtr.Zero)
				methodId = JNIEnv.GetMethodID (class_ref, name, "()Ljava/lang/Boolean;");

			// TransferLocalRef hands the returned local reference to the new wrapper, which then
			// owns it.
			if (self.GetType () == self.ThresholdType)
				return Java.Lang.Object.GetObject<Java.Lang.Boolean> (JNIEnv.CallObjectMethod (self.Handle, methodId), JniHandleOwnership.TransferLocalRef);
			return Java.Lang.Object.GetObject<Java.Lang.Boolean> (
				JNIEnv.CallNonvirtualObjectMethod (self.Handle, self.ThresholdClass, JNIEnv.GetMethodID (self.ThresholdClass, name, "()Ljava/lang/Boolean;")),
				JniHandleOwnership.TransferLocalRef);
		}

		#region CampaignId

		/// <summary>
		/// The delegate is cached so it is built once and stays referenced. The Register attribute
		/// on the getter names GetGetCampaignIdHandler as the method that supplies it.
		/// </summary>
		static Delegate cb_getCampaignId;
		static IntPtr id_getCampaignId;

		/// <summary>
		/// Creates, on first use, the delegate through which Java reaches a managed override of
		/// CampaignId. JNINativeWrapper.CreateDelegate wraps n_GetCampaignId for the JNI boundary.
		/// </summary>
		static Delegate GetGetCampaignIdHandler ()
		{
			if (cb_getCampaignId == null)
				cb_getCampaignId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCampaignId);
			return cb_getCampaignId;
		}

		/// <summary>
		/// Entry point from Java: looks up the managed wrapper for the native this and reads the
		/// property, which may be overridden.
		/// </summary>
		static IntPtr n_GetCampaignId (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the reference belongs to the JNI caller and must not
			// be released by the wrapper.
			AldeRaCampaign __this = Java.Lang.Object.GetObject<AldeRaCampaign> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewString creates a fresh Java string as a local reference, and that reference is
			// the value returned to Java.
			return JNIEnv.NewString (__this.CampaignId);
		}

		/// <summary>
		/// Read-only: only the Java getter is bound for this value.
		/// </summary>
		public virtual string CampaignId {
			[Register ("getCampaignId", "()Ljava/lang/String;", "GetGetCampaignIdHandler")]
			get { return CallStringGetter (this, ref id_getCampaignId, "getCampaignId"); }
		}

		#endregion

		#region CampaignStatus

		static Delegate cb_getCampaignStatus;
		static IntPtr id_getCampaignStatus;
		/// <summary>
		/// Delegate and ID for the setter. Their long names repeat the JNI descriptor of the
		/// parameter type.
		/// </summary>
		static Delegate cb_setCampaignStatus_Lcom_unity3d_ads_android_campaign_AldeRaCampaign_AldeRaCampaignStatus_;
		static IntPtr id_setCampaignStatus_Lcom_unity3d_ads_android_campaign_AldeRaCampaign_AldeRaCampaignStatus_;

		static Delegate GetGetCampaignStatusHandler ()
		{
			if (cb_getCampaignStatus == null)
				cb_getCampaignStatus = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCampaignStatus);
			return cb_getCampaignStatus;
		}

		/// <summary>
		/// Java calls this when getCampaignStatus is invoked on an instance whose managed type
		/// overrides CampaignStatus.
		/// </summary>
		static IntPtr n_GetCampaignStatus (IntPtr jnienv, IntPtr native__this)
		{
			AldeRaCampaign __this = Java.Lang.Object.GetObject<AldeRaCampaign> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle returns a new local reference to the enum object, so Java receives
			// a reference of its own.
			return JNIEnv.ToLocalJniHandle (__this.CampaignStatus);
		}

		static Delegate GetSetCampaignStatus_Lcom_unity3d_ads_android_campaign_AldeRaCampaign_AldeRaCampaignStatus_Handler ()
		{
			if (cb_setCampaignStatus_Lcom_unity3d_ads_android_campaign_AldeRaCampaign_AldeRaCampaignStatus_ == null)
				cb_setCampaignStatus_Lcom_unity3d_ads_android_campaign_AldeRaCampaign_AldeRaCampaignStatus_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCampaignStatus_Lcom_unity3d_ads_android_campaign_AldeRaCampaign_AldeRaCampaignStatus_);
			return cb_setCampaignStatus_Lcom_unity3d_ads_android_campaign_AldeRaCampaign_AldeRaCampaignStatus_;
		}

		/// <summary>
		/// A Java call to setCampaignStatus on a subclass instance arrives here. Both the receiver
		/// and the argument are looked up without taking ownership of their references.
		/// </summary>
		static void n_SetCampaignStatus_Lcom_unity3d_ads_android_campaign_AldeRaCampaign_AldeRaCampaignStatus_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			AldeRaCampaign __this = Java.Lang.Object.GetObject<AldeRaCampaign> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The argument is wrapped as the nested enum type so the managed setter receives a
			// typed value.
			AldeRaCampaign.AldeRaCampaignStatus p0 = Java.Lang.Object.GetObject<AldeRaCampaign.AldeRaCampaignStatus> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.CampaignStatus = p0;
		}

		/// <summary>
		/// Reads and writes go to the Java getter and setter. The value is an enum wrapper whose
		/// constants come from AldeRaCampaignStatus below.
		/// </summary>
		public virtual AldeRaCampaign.AldeRaCampaignStatus CampaignStatus {
			[Register ("getCampaignStatus", "()Lcom/unity3d/ads/android/campaign/AldeRaCampaign$AldeRaCampaignStatus;", "GetGetCampaignStatusHandler")]
			get {
				if (id_getCampaignStatus == IntPtr.Zero)
					id_getCampaignStatus = JNIEnv.GetMethodID (class_ref, "getCampaignStatus", "()Lcom/unity3d/ads/android/campaign/AldeRaCampaign$AldeRaCampaignStatus;");

				// Same virtual versus non-virtual choice as in CallStringGetter, written out here
				// because the return type is the enum wrapper.
				if (GetType () == ThresholdType)
					return Java.Lang.Object.GetObject<AldeRaCampaign.AldeRaCampaignStatus> (JNIEnv.CallObjectMethod (Handle, id_getCampaignStatus), JniHandleOwnership.TransferLocalRef);
				return Java.Lang.Object.GetObject<AldeRaCampaign.AldeRaCampaignStatus> (
					JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCampaignStatus", "()Lcom/unity3d/ads/android/campaign/AldeRaCampaign$AldeRaCampaignStatus;")),
					JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setCampaignStatus", "(Lcom/unity3d/ads/android/campaign/AldeRaCampaign$AldeRaCampaignStatus;)V", "GetSetCampaignStatus_Lcom_unity3d_ads_android_campaign_AldeRaCampaign_AldeRaCampaignStatus_Handler")]
			set {
				if (id_setCampaignStatus_Lcom_unity3d_ads_android_campaign_AldeRaCampaign_AldeRaCampaignStatus_ == IntPtr.Zero)
					id_setCampaignStatus_Lcom_unity3d_ads_android_campaign_AldeRaCampaign_AldeRaCampaignStatus_ = JNIEnv.GetMethodID (class_ref, "setCampaignStatus", "(Lcom/unity3d/ads/android/campaign/AldeRaCampaign$AldeRaCampaignStatus;)V");

				// The value is packed into a JValue holding its JNI handle. The wrapper keeps
				// ownership, so no reference is released here.
				if (GetType () == ThresholdType) {
					JNIEnv.CallVoidMethod (Handle, id_setCampaignStatus_Lcom_unity3d_ads_android_campaign_AldeRaCampaign_AldeRaCampaignStatus_, new JValue [] { new JValue (value) });
					return;
				}
				// Non-virtual set on the Java class, so a managed override of this setter is not
				// re-entered.
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass,
					JNIEnv.GetMethodID (ThresholdClass, "setCampaignStatus", "(Lcom/unity3d/ads/android/campaign/AldeRaCampaign$AldeRaCampaignStatus;)V"),
					new JValue [] { new JValue (value) });
			}
		}

		#endregion

		#region ClickUrl

		static Delegate cb_getClickUrl;
		static IntPtr id_getClickUrl;

		static Delegate GetGetClickUrlHandler ()
		{
			if (cb_getClickUrl == null)
				cb_getClickUrl = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetClickUrl);
			return cb_getClickUrl;
		}

		static IntPtr n_GetClickUrl (IntPtr jnienv, IntPtr native__this)
		{
			AldeRaCampaign __this = Java.Lang.Object.GetObject<AldeRaCampaign> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.ClickUrl);
		}

		public virtual string ClickUrl {
			[Register ("getClickUrl", "()Ljava/lang/String;", "GetGetClickUrlHandler")]
			get { return CallStringGetter (this, ref id_getClickUrl, "getClickUrl"); }
		}

		#endregion

		#region EndScreenUrl

		static Delegate cb_getEndScreenUrl;
		static IntPtr id_getEndScreenUrl;

		static Delegate GetGetEndScreenUrlHandler ()
		{
			if (cb_getEndScreenUrl == null)
				cb_getEndScreenUrl = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetEndScreenUrl);
			return cb_getEndScreenUrl;
		}

		static IntPtr n_GetEndScreenUrl (IntPtr jnienv, IntPtr native__this)
		{
			AldeRaCampaign __this = Java.Lang.Object.GetObject<AldeRaCampaign> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.EndScreenUrl);
		}

		public virtual string EndScreenUrl {
			[Register ("getEndScreenUrl", "()Ljava/lang/String;", "GetGetEndScreenUrlHandler")]
			get { return CallStringGetter (this, ref id_getEndScreenUrl, "getEndScreenUrl"); }
		}

		#endregion

		#region GameId

		static Delegate cb_getGameId;
		static IntPtr id_getGameId;

		static Delegate GetGetGameIdHandler ()
		{
			if (cb_getGameId == null)
				cb_getGameId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetGameId);
			return cb_getGameId;
		}

		static IntPtr n_GetGameId (IntPtr jnienv, IntPtr native__this)
		{
			AldeRaCampaign __this = Java.Lang.Object.GetObject<AldeRaCampaign> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.GameId);
		}

		public virtual string GameId {
			[Register ("getGameId", "()Ljava/lang/String;", "GetGetGameIdHandler")]
			get { return CallStringGetter (this, ref id_getGameId, "getGameId"); }
		}

		#endregion

		#region GameName

		static Delegate cb_getGameName;
		static IntPtr id_getGameName;

		static Delegate GetGetGameNameHandler ()
		{
			if (cb_getGameName == null)
				cb_getGameName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetGameName);
			return cb_getGameName;
		}

		static IntPtr n_GetGameName (IntPtr jnienv, IntPtr native__this)
		{
			AldeRaCampaign __this = Java.Lang.Object.GetObject<AldeRaCampaign> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.GameName);
		}

		public virtual string GameName {
			[Register ("getGameName", "()Ljava/lang/String;", "GetGetGameNameHandler")]
			get { return CallStringGetter (this, ref id_getGameName, "getGameName"); }
		}

		#endregion

		#region HasValidData

		static Delegate cb_hasValidData;
		static IntPtr id_hasValidData;

		static Delegate GetHasValidDataHandler ()
		{
			if (cb_hasValidData == null)
				cb_hasValidData = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HasValidData);
			return cb_hasValidData;
		}

		/// <summary>
		/// Returns the primitive result directly. A Java boolean needs no reference conversion on
		/// its way back.
		/// </summary>
		static bool n_HasValidData (IntPtr jnienv, IntPtr native__this)
		{
			AldeRaCampaign __this = Java.Lang.Object.GetObject<AldeRaCampaign> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HasValidData;
		}

		/// <summary>
		/// Descriptor ()Z is a primitive boolean return. CallBooleanMethod is therefore used, with
		/// no wrapper and no reference cleanup.
		/// </summary>
		public virtual bool HasValidData {
			[Register ("hasValidData", "()Z", "GetHasValidDataHandler")]
			get {
				if (id_hasValidData == IntPtr.Zero)
					id_hasValidData = JNIEnv.GetMethodID (class_ref, "hasValidData", "()Z");

				// Unlike the string getters, this path is written out because the primitive call
				// differs from CallObjectMethod.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_hasValidData);
				return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "hasValidData", "()Z"));
			}
		}

		#endregion

		#region Picture

		static Delegate cb_getPicture;
		static IntPtr id_getPicture;

		static Delegate GetGetPictureHandler ()
		{
			if (cb_getPicture == null)
				cb_getPicture = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPicture);
			return cb_getPicture;
		}

		static IntPtr n_GetPicture (IntPtr jnienv, IntPtr native__this)
		{
			AldeRaCampaign __this = Java.Lang.Object.GetObject<AldeRaCampaign> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Picture);
		}

		public virtual string Picture {
			[Register ("getPicture", "()Ljava/lang/String;", "GetGetPictureHandler")]
			get { return CallStringGetter (this, ref id_getPicture, "getPicture"); }
		}

		#endregion

		#region StoreId

		static Delegate cb_getStoreId;
		static IntPtr id_getStoreId;

		static Delegate GetGetStoreIdHandler ()
		{
			if (cb_getStoreId == null)
				cb_getStoreId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetStoreId);
			return cb_getStoreId;
		}

		static IntPtr n_GetStoreId (IntPtr jnienv, IntPtr native__this)
		{
			AldeRaCampaign __this = Java.Lang.Object.GetObject<AldeRaCampaign> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.StoreId);
		}

		public virtual string StoreId {
			[Register ("getStoreId", "()Ljava/lang/String;", "GetGetStoreIdHandler")]
			get { return CallStringGetter (this, ref id_getStoreId, "getStoreId"); }
		}

		#endregion

		#region TagLine

		static Delegate cb_getTagLine;
		static IntPtr id_getTagLine;

		static Delegate GetGetTagLineHandler ()
		{
			if (cb_getTagLine == null)
				cb_getTagLine = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTagLine);
			return cb_getTagLine;
		}

		static IntPtr n_GetTagLine (IntPtr jnienv, IntPtr native__this)
		{
			AldeRaCampaign __this = Java.Lang.Object.GetObject<AldeRaCampaign> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.TagLine);
		}

		public virtual string TagLine {
			[Register ("getTagLine", "()Ljava/lang/String;", "GetGetTagLineHandler")]
			get { return CallStringGetter (this, ref id_getTagLine, "getTagLine"); }
		}

		#endregion

		#region VideoFileExpectedSize

		static Delegate cb_getVideoFileExpectedSize;
		static IntPtr id_getVideoFileExpectedSize;

		static Delegate GetGetVideoFileExpectedSizeHandler ()
		{
			if (cb_getVideoFileExpectedSize == null)
				cb_getVideoFileExpectedSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetVideoFileExpectedSize);
			return cb_getVideoFileExpectedSize;
		}

		static long n_GetVideoFileExpectedSize (IntPtr jnienv, IntPtr native__this)
		{
			AldeRaCampaign __this = Java.Lang.Object.GetObject<AldeRaCampaign> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.VideoFileExpectedSize;
		}

		/// <summary>
		/// Descriptor ()J is a Java long, which maps to a C# long without conversion.
		/// </summary>
		public virtual long VideoFileExpectedSize {
			[Register ("getVideoFileExpectedSize", "()J", "GetGetVideoFileExpectedSizeHandler")]
			get {
				if (id_getVideoFileExpectedSize == IntPtr.Zero)
					id_getVideoFileExpectedSize = JNIEnv.GetMethodID (class_ref, "getVideoFileExpectedSize", "()J");

				// Exact type: cached ID with a virtual call. Subclass: fresh lookup on
				// ThresholdClass with a non-virtual call.
				if (GetType () == ThresholdType)
					return JNIEnv.CallLongMethod (Handle, id_getVideoFileExpectedSize);
				return JNIEnv.CallNonvirtualLongMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getVideoFileExpectedSize", "()J"));
			}
		}

		#endregion

		#region VideoFilename

		static Delegate cb_getVideoFilename;
		static IntPtr id_getVideoFilename;

		static Delegate GetGetVideoFilenameHandler ()
		{
			if (cb_getVideoFilename == null)
				cb_getVideoFilename = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetVideoFilename);
			return cb_getVideoFilename;
		}

		static IntPtr n_GetVideoFilename (IntPtr jnienv, IntPtr native__this)
		{
			AldeRaCampaign __this = Java.Lang.Object.GetObject<AldeRaCampaign> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.VideoFilename);
		}

		public virtual string VideoFilename {
			[Register ("getVideoFilename", "()Ljava/lang/String;", "GetGetVideoFilenameHandler")]
			get { return CallStringGetter (this, ref id_getVideoFilename, "getVideoFilename"); }
		}

		#endregion

		#region VideoStreamUrl

		static Delegate cb_getVideoStreamUrl;
		static IntPtr id_getVideoStreamUrl;

		static Delegate GetGetVideoStreamUrlHandler ()
		{
			if (cb_getVideoStreamUrl == null)
				cb_getVideoStreamUrl = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetVideoStreamUrl);
			return cb_getVideoStreamUrl;
		}

		static IntPtr n_GetVideoStreamUrl (IntPtr jnienv, IntPtr native__this)
		{
			AldeRaCampaign __this = Java.Lang.Object.GetObject<AldeRaCampaign> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.VideoStreamUrl);
		}

		public virtual string VideoStreamUrl {
			[Register ("getVideoStreamUrl", "()Ljava/lang/String;", "GetGetVideoStreamUrlHandler")]
			get { return CallStringGetter (this, ref id_getVideoStreamUrl, "getVideoStreamUrl"); }
		}

		#endregion

		#region VideoUrl

		static Delegate cb_getVideoUrl;
		static IntPtr id_getVideoUrl;

		static Delegate GetGetVideoUrlHandler ()
		{
			if (cb_getVideoUrl == null)
				cb_getVideoUrl = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetVideoUrl);
			return cb_getVideoUrl;
		}

		static IntPtr n_GetVideoUrl (IntPtr jnienv, IntPtr native__this)
		{
			AldeRaCampaign __this = Java.Lang.Object.GetObject<AldeRaCampaign> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.VideoUrl);
		}

		public virtual string VideoUrl {
			[Register ("getVideoUrl", "()Ljava/lang/String;", "GetGetVideoUrlHandler")]
			get { return CallStringGetter (this, ref id_getVideoUrl, "getVideoUrl"); }
		}

		#endregion

		#region AllowCacheVideo

		static Delegate cb_allowCacheVideo;
		static IntPtr id_allowCacheVideo;

		static Delegate GetAllowCacheVideoHandler ()
		{
			if (cb_allowCacheVideo == null)
				cb_allowCacheVideo = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_AllowCacheVideo);
			return cb_allowCacheVideo;
		}

		static IntPtr n_AllowCacheVideo (IntPtr jnienv, IntPtr native__this)
		{
			AldeRaCampaign __this = Java.Lang.Object.GetObject<AldeRaCampaign> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.AllowCacheVideo ());
		}

		/// <summary>
		/// This and the next three members are methods returning java.lang.Boolean, not properties.
		/// They share CallBooleanObjectGetter, and each has its own cached method ID.
		/// </summary>
		[Register ("allowCacheVideo", "()Ljava/lang/Boolean;", "GetAllowCacheVideoHandler")]
		public virtual Java.Lang.Boolean AllowCacheVideo ()
		{
			return CallBooleanObjectGetter (this, ref id_allowCacheVideo, "allowCacheVideo");
		}

		#endregion

		#region ClearData

		static Delegate cb_clearData;
		static IntPtr id_clearData;

		static Delegate GetClearDataHandler ()
		{
			if (cb_clearData == null)
				cb_clearData = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ClearData);
			return cb_clearData;
		}

		static void n_ClearData (IntPtr jnienv, IntPtr native__this)
		{
			AldeRaCampaign __this = Java.Lang.Object.GetObject<AldeRaCampaign> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ClearData ();
		}

		/// <summary>
		/// Void call with no arguments. The same threshold check chooses between a virtual and a
		/// non-virtual call.
		/// </summary>
		[Register ("clearData", "()V", "GetClearDataHandler")]
		public virtual void ClearData ()
		{
			if (id_clearData == IntPtr.Zero)
				id_clearData = JNIEnv.GetMethodID (class_ref, "clearData", "()V");

			// Exact type: the cached ID is reused. The non-virtual branch below looks the ID up
			// again on ThresholdClass on every call.
			if (GetType () == ThresholdType) {
				JNIEnv.CallVoidMethod (Handle, id_clearData);
				return;
			}
			JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "clearData", "()V"));
		}

		#endregion

		#region IsViewed

		static Delegate cb_isViewed;
		static IntPtr id_isViewed;

		static Delegate GetIsViewedHandler ()
		{
			if (cb_isViewed == null)
				cb_isViewed = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_IsViewed);
			return cb_isViewed;
		}

		static IntPtr n_IsViewed (IntPtr jnienv, IntPtr native__this)
		{
			AldeRaCampaign __this = Java.Lang.Object.GetObject<AldeRaCampaign> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.IsViewed ());
		}

		[Register ("isViewed", "()Ljava/lang/Boolean;", "GetIsViewedHandler")]
		public virtual Java.Lang.Boolean IsViewed ()
		{
			return CallBooleanObjectGetter (this, ref id_isViewed, "isViewed");
		}

		#endregion

		#region ShouldBypassAppSheet

		static Delegate cb_shouldBypassAppSheet;
		static IntPtr id_shouldBypassAppSheet;

		static Delegate GetShouldBypassAppSheetHandler ()
		{
			if (cb_shouldBypassAppSheet == null)
				cb_shouldBypassAppSheet = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ShouldBypassAppSheet);
			return cb_shouldBypassAppSheet;
		}

		static IntPtr n_ShouldBypassAppSheet (IntPtr jnienv, IntPtr native__this)
		{
			AldeRaCampaign __this = Java.Lang.Object.GetObject<AldeRaCampaign> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ShouldBypassAppSheet ());
		}

		[Register ("shouldBypassAppSheet", "()Ljava/lang/Boolean;", "GetShouldBypassAppSheetHandler")]
		public virtual Java.Lang.Boolean ShouldBypassAppSheet ()
		{
			return CallBooleanObjectGetter (this, ref id_shouldBypassAppSheet, "shouldBypassAppSheet");
		}

		#endregion

		#region ShouldCacheVideo

		static Delegate cb_shouldCacheVideo;
		static IntPtr id_shouldCacheVideo;

		static Delegate GetShouldCacheVideoHandler ()
		{
			if (cb_shouldCacheVideo == null)
				cb_shouldCacheVideo = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ShouldCacheVideo);
			return cb_shouldCacheVideo;
		}

		static IntPtr n_ShouldCacheVideo (IntPtr jnienv, IntPtr native__this)
		{
			AldeRaCampaign __this = Java.Lang.Object.GetObject<AldeRaCampaign> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ShouldCacheVideo ());
		}

		[Register ("shouldCacheVideo", "()Ljava/lang/Boolean;", "GetShouldCacheVideoHandler")]
		public virtual Java.Lang.Boolean ShouldCacheVideo ()
		{
			return CallBooleanObjectGetter (this, ref id_shouldCacheVideo, "shouldCacheVideo");
		}

		#endregion

		#region ToJson

		static Delegate cb_toJson;
		static IntPtr id_toJson;

		static Delegate GetToJsonHandler ()
		{
			if (cb_toJson == null)
				cb_toJson = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ToJson);
			return cb_toJson;
		}

		static IntPtr n_ToJson (IntPtr jnienv, IntPtr native__this)
		{
			AldeRaCampaign __this = Java.Lang.Object.GetObject<AldeRaCampaign> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ToJson ());
		}

		/// <summary>
		/// Returns the Java JSONObject as a managed wrapper that owns the returned local reference.
		/// The object itself stays on the Java side.
		/// </summary>
		[Register ("toJson", "()Lorg/json/JSONObject;", "GetToJsonHandler")]
		public virtual Org.Json.JSONObject ToJson ()
		{
			if (id_toJson == IntPtr.Zero)
				id_toJson = JNIEnv.GetMethodID (class_ref, "toJson", "()Lorg/json/JSONObject;");

			// Same dispatch choice as the other getters. Both branches hand the local reference to
			// the wrapper.
			if (GetType () == ThresholdType)
				return Java.Lang.Object.GetObject<Org.Json.JSONObject> (JNIEnv.CallObjectMethod (Handle, id_toJson), JniHandleOwnership.TransferLocalRef);
			return Java.Lang.Object.GetObject<Org.Json.JSONObject> (
				JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "toJson", "()Lorg/json/JSONObject;")),
				JniHandleOwnership.TransferLocalRef);
		}

		#endregion

		/// <summary>
		/// Wrapper for the nested Java enum. DoNotGenerateAcw marks it as binding an existing Java
		/// type, so no Java-side wrapper class is produced for it.
		/// </summary>
		[Register ("com/unity3d/ads/android/campaign/AldeRaCampaign$AldeRaCampaignStatus", DoNotGenerateAcw = true)]
		public sealed class AldeRaCampaignStatus : Java.Lang.Enum
		{
			/// <summary>
			/// Type descriptor of the enum. It is reused for static field lookups and appended to
			/// build method descriptors. Example: "(Ljava/lang/String;)" + StatusSignature gives
			/// the descriptor passed for valueOf.
			/// </summary>
			const string StatusSignature = "Lcom/unity3d/ads/android/campaign/AldeRaCampaign$AldeRaCampaignStatus;";

			/// <summary>
			/// Static field IDs for the three enum constants. Each is filled on the first access to
			/// its property.
			/// </summary>
			static IntPtr PANIC_jfieldId;
			static IntPtr READY_jfieldId;
			static IntPtr VIEWED_jfieldId;

			/// <summary>
			/// Inside this nested class, class_ref resolves to the enum's own class below, not the
			/// outer campaign class, so the field is looked up on the enum type.
			/// </summary>
			static AldeRaCampaignStatus GetStaticStatus (ref IntPtr fieldId, string name)
			{
				if (fieldId == IntPtr.Zero)
					fieldId = JNIEnv.GetStaticFieldID (class_ref, name, StatusSignature);
				// The static field read yields a local reference, which the returned wrapper takes
				// over.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, fieldId);
				return Java.Lang.Object.GetObject<AldeRaCampaignStatus> (__ret, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Writes a Java static field. The value is converted to a new local reference that
			/// this method owns.
			/// </summary>
			static void SetStaticStatus (ref IntPtr fieldId, string name, AldeRaCampaignStatus value)
			{
				if (fieldId == IntPtr.Zero)
					fieldId = JNIEnv.GetStaticFieldID (class_ref, name, StatusSignature);
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				// The finally block deletes the local reference even if SetStaticField throws.
				try {
					JNIEnv.SetStaticField (class_ref, fieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}

			/// <summary>
			/// Each constant property pairs its own field-ID cache with the Java field name, and
			/// that name must match the Java constant exactly.
			/// </summary>
			[Register ("PANIC")]
			public static AldeRaCampaign.AldeRaCampaignStatus Panic {
				get { return GetStaticStatus (ref PANIC_jfieldId, "PANIC"); }
				set { SetStaticStatus (ref PANIC_jfieldId, "PANIC", value); }
			}

			[Register ("READY")]
			public static AldeRaCampaign.AldeRaCampaignStatus Ready {
				get { return GetStaticStatus (ref READY_jfieldId, "READY"); }
				set { SetStaticStatus (ref READY_jfieldId, "READY", value); }
			}

			[Register ("VIEWED")]
			public static AldeRaCampaign.AldeRaCampaignStatus Viewed {
				get { return GetStaticStatus (ref VIEWED_jfieldId, "VIEWED"); }
				set { SetStaticStatus (ref VIEWED_jfieldId, "VIEWED", value); }
			}

			/// <summary>
			/// Separate cache for the enum's class reference, independent of the outer class's
			/// java_class_handle.
			/// </summary>
			internal static IntPtr java_class_handle;

			internal static IntPtr class_ref {
				get { return JNIEnv.FindClass ("com/unity3d/ads/android/campaign/AldeRaCampaign$AldeRaCampaignStatus", ref java_class_handle); }
			}

			/// <summary>
			/// Used by the base type for the same threshold dispatch as in the outer class.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override System.Type ThresholdType {
				get { return typeof (AldeRaCampaign.AldeRaCampaignStatus); }
			}

			/// <summary>
			/// Internal: these wrappers are only made around existing Java enum objects and cannot
			/// be created from outside the assembly.
			/// </summary>
			internal AldeRaCampaignStatus (IntPtr javaReference, JniHandleOwnership transfer)
				: base (javaReference, transfer)
			{
			}

			static IntPtr id_getValueOf_Ljava_lang_String_;

			/// <summary>
			/// Static call on the enum class. The name is passed as a new Java string.
			/// </summary>
			[Register ("getValueOf", "(Ljava/lang/String;)Lcom/unity3d/ads/android/campaign/AldeRaCampaign$AldeRaCampaignStatus;", "")]
			public static AldeRaCampaign.AldeRaCampaignStatus GetValueOf (string p0)
			{
				if (id_getValueOf_Ljava_lang_String_ == IntPtr.Zero)
					id_getValueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "getValueOf", "(Ljava/lang/String;)" + StatusSignature);
				// native_p0 is a local reference owned here and deleted once the call returns.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				AldeRaCampaignStatus __ret = Java.Lang.Object.GetObject<AldeRaCampaignStatus> (
					JNIEnv.CallStaticObjectMethod (class_ref, id_getValueOf_Ljava_lang_String_, new JValue [] { new JValue (native_p0) }),
					JniHandleOwnership.TransferLocalRef);
				JNIEnv.DeleteLocalRef (native_p0);
				return __ret;
			}

			static IntPtr id_toString;

			/// <summary>
			/// Always called virtually because the class is sealed: no managed subclass can exist,
			/// so no threshold check is needed.
			/// </summary>
			[Register ("toString", "()Ljava/lang/String;", "")]
			public override sealed string ToString ()
			{
				if (id_toString == IntPtr.Zero)
					id_toString = JNIEnv.GetMethodID (class_ref, "toString", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_toString), JniHandleOwnership.TransferLocalRef);
			}

			static IntPtr id_valueOf_Ljava_lang_String_;

			/// <summary>
			/// Same steps as GetValueOf, but calling the Java method named valueOf. The descriptor
			/// differs only in the method name.
			/// </summary>
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/unity3d/ads/android/campaign/AldeRaCampaign$AldeRaCampaignStatus;", "")]
			public static AldeRaCampaign.AldeRaCampaignStatus ValueOf (string p0)
			{
				if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
					id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)" + StatusSignature);
				IntPtr native_p0 = JNIEnv.NewString (p0);
				AldeRaCampaignStatus __ret = Java.Lang.Object.GetObject<AldeRaCampaignStatus> (
					JNIEnv.CallStaticObjectMethod (class_ref, id_valueOf_Ljava_lang_String_, new JValue [] { new JValue (native_p0) }),
					JniHandleOwnership.TransferLocalRef);
				JNIEnv.DeleteLocalRef (native_p0);
				return __ret;
			}

			/// <summary>
			/// Method ID for the static values method, cached on first call.
			/// </summary>
			static IntPtr id_values;

			[Register ("values", "()[Lcom/unity3d/ads/android/campaign/AldeRaCampaign$AldeRaCampaignStatus;", "")]
			public static AldeRaCampaign.AldeRaCampaignStatus[] Values ()
			{
				if (id_values == IntPtr.Zero)
					id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[" + StatusSignature);
				// GetArray copies the Java array into a managed array with element type
				// AldeRaCampaignStatus and takes ownership of the returned local reference.
				return (AldeRaCampaignStatus[]) JNIEnv.GetArray (
					JNIEnv.CallStaticObjectMethod (class_ref, id_values),
					JniHandleOwnership.TransferLocalRef,
					typeof (AldeRaCampaignStatus));
			}
		}
	}
}
