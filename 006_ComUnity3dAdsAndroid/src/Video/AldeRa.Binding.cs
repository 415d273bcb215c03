/*
 * Exposes a Java RelativeLayout subclass to managed code as a peer object whose Handle points to
 * the Java instance. Constructors create that Java instance through JNI. The members forward to
 * Java methods through method IDs that are looked up once and cached in static fields. Each member
 * also has a static n_ callback and a handler getter that builds and caches a delegate for it, so
 * Java calls reach a managed override when a subclass provides one. Calls go through virtual JNI
 * dispatch when the object is exactly this type, and non-virtually to this class's Java code when
 * it is a subclass.
 */
using System;
using Android.Runtime;

namespace Com.Unity3d.Ads.Android.Video {


	// Metadata.xml XPath class reference: path="/api/package[@name='com.unity3d.ads.android.video']/class[@name='AldeRaVideoPlayView']"
	[global::Android.Runtime.Register ("com/unity3d/ads/android/video/AldeRaVideoPlayView", DoNotGenerateAcw=true)]
	public class AldeRaVideoPlayView : global::Android.Widget.RelativeLayout {

		/// <summary>
		/// Holds the JNI reference to the Java class once class_ref has found it. It starts as zero
		/// and is shared by every instance.
		/// </summary>
		internal static new IntPtr java_class_handle;
		/// <summary>
		/// FindClass takes the cached field by reference, so the class is looked up on first use
		/// and the stored handle is returned afterwards.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/unity3d/ads/android/video/AldeRaVideoPlayView", ref java_class_handle);
			}
		}

		/// <summary>
		/// Names the Java class whose implementations the member wrappers call non-virtually when
		/// the object is a subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Every member compares this with GetType(). When they are equal, the object is exactly
		/// this class and a plain virtual JNI call is enough.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (AldeRaVideoPlayView); }
		}

		/// <summary>
		/// Wraps a Java instance that already exists. transfer says whether this peer takes over
		/// the given reference or leaves it with the caller.
		/// </summary>
		protected AldeRaVideoPlayView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{}

		/// <summary>
		/// Constructor method ID, cached after the first construction of this exact type.
		/// Subclasses never read it because they are created by signature.
		/// </summary>
		static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.unity3d.ads.android.video']/class[@name='AldeRaVideoPlayView']/constructor[@name='AldeRaVideoPlayView' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public unsafe AldeRaVideoPlayView (global::Android.Content.Context p0, global::Android.Util.IAttributeSet p1)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means this peer is already bound to a Java instance, so no second
			// Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			// For a managed subclass, the Java class to instantiate is the one registered for that
			// subclass. Creation therefore goes by the runtime type and the JNI signature instead
			// of this class's cached method ID.
			if (GetType () != typeof (AldeRaVideoPlayView)) {
				// Allocation and the constructor call are split. The handle is set on this peer
				// first, with TransferLocalRef handing it the new local reference, so Java code
				// run by the constructor can already reach this managed object.
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;Landroid/util/AttributeSet;)V", new JValue (p0), new JValue (p1)),
						JniHandleOwnership.TransferLocalRef);
				// Runs the subclass's Java constructor with the same two arguments on the instance
				// allocated above.
				JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Landroid/util/AttributeSet;)V", new JValue (p0), new JValue (p1));
				// Returning here stops the subclass path from falling through and building a
				// second object of this class.
				return;
			}

			// Fetched once for this exact class and reused by every later construction.
			if (id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_ == IntPtr.Zero)
				id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Landroid/util/AttributeSet;)V");
			// Same two-step creation as the subclass path, but by class reference and cached
			// method ID.
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_, new JValue (p0), new JValue (p1)),
					JniHandleOwnership.TransferLocalRef);
			// Runs the Java constructor on the instance whose handle was set just above; the
			// arguments must match those given to StartCreateInstance.
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_, new JValue (p0), new JValue (p1));
		}

		/// <summary>
		/// Cached ID of the constructor that takes a listener object as its second Java argument
		/// instead of an attribute set.
		/// </summary>
		static IntPtr id_ctor_Landroid_content_Context_Lcom_unity3d_ads_android_video_IAldeRaVideoPlayerListener_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.unity3d.ads.android.video']/class[@name='AldeRaVideoPlayView']/constructor[@name='AldeRaVideoPlayView' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.unity3d.ads.android.video.IAldeRaVideoPlayerListener']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Lcom/unity3d/ads/android/video/IAldeRaVideoPlayerListener;)V", "")]
		public unsafe AldeRaVideoPlayView (global::Android.Content.Context p0, global::Com.Unity3d.Ads.Android.Video.IAldeRaVideoPlayerListener p1)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when the peer already has a Java instance.
			if (Handle != IntPtr.Zero)
				return;

			// Subclasses are instantiated by runtime type and signature, as in the first
			// constructor.
			if (GetType () != typeof (AldeRaVideoPlayView)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;Lcom/unity3d/ads/android/video/IAldeRaVideoPlayerListener;)V", new JValue (p0), new JValue (p1)),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Lcom/unity3d/ads/android/video/IAldeRaVideoPlayerListener;)V", new JValue (p0), new JValue (p1));
				return;
			}

			// Looked up only on the first construction of this exact type.
			if (id_ctor_Landroid_content_Context_Lcom_unity3d_ads_android_video_IAldeRaVideoPlayerListener_ == IntPtr.Zero)
				id_ctor_Landroid_content_Context_Lcom_unity3d_ads_android_video_IAldeRaVideoPlayerListener_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Lcom/unity3d/ads/android/video/IAldeRaVideoPlayerListener;)V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Lcom_unity3d_ads_android_video_IAldeRaVideoPlayerListener_, new JValue (p0), new JValue (p1)),
					JniHandleOwnership.TransferLocalRef);
			// Completes construction with the context and the listener passed as the two JValue
			// arguments.
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Lcom_unity3d_ads_android_video_IAldeRaVideoPlayerListener_, new JValue (p0), new JValue (p1));
		}

		/// <summary>
		/// Cached ID of the three-argument constructor, whose last argument is passed to Java as an
		/// int.
		/// </summary>
		static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.unity3d.ads.android.video']/class[@name='AldeRaVideoPlayView']/constructor[@name='AldeRaVideoPlayView' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet'] and parameter[3][@type='int']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", "")]
		public unsafe AldeRaVideoPlayView (global::Android.Content.Context p0, global::Android.Util.IAttributeSet p1, int p2)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// The third argument travels as a JValue holding a Java int, both here and in the
			// exact-type path below.
			if (GetType () != typeof (AldeRaVideoPlayView)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", new JValue (p0), new JValue (p1), new JValue (p2)),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", new JValue (p0), new JValue (p1), new JValue (p2));
				return;
			}

			if (id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I == IntPtr.Zero)
				id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I, new JValue (p0), new JValue (p1), new JValue (p2)),
					JniHandleOwnership.TransferLocalRef);
			// Runs the constructor with all three arguments on the newly allocated instance.
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I, new JValue (p0), new JValue (p1), new JValue (p2));
		}

		/// <summary>
		/// Delegate the runtime uses for Java calls to getBufferingDuration on an object whose
		/// managed type overrides BufferingDuration. It is created on first request and reused
		/// afterwards.
		/// </summary>
		static Delegate cb_getBufferingDuration;
#pragma warning disable 0169
		/// <summary>
		/// The getter's Register attribute names this method, which is how the runtime finds the
		/// callback. JNINativeWrapper wraps n_GetBufferingDuration so a managed exception thrown
		/// inside it is handled by the runtime instead of crossing JNI directly.
		/// </summary>
		static Delegate GetGetBufferingDurationHandler ()
		{
			if (cb_getBufferingDuration == null)
				cb_getBufferingDuration = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetBufferingDuration);
			return cb_getBufferingDuration;
		}

		/// <summary>
		/// Entry point from Java. It finds the managed peer without taking ownership of the
		/// reference, which still belongs to the JNI call, then reads the virtual property so an
		/// override supplies the value.
		/// </summary>
		static long n_GetBufferingDuration (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Unity3d.Ads.Android.Video.AldeRaVideoPlayView __this = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.Video.AldeRaVideoPlayView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.BufferingDuration;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for getBufferingDuration on this class, cached across all instances.
		/// </summary>
		static IntPtr id_getBufferingDuration;
		public unsafe virtual long BufferingDuration {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.video']/class[@name='AldeRaVideoPlayView']/method[@name='getBufferingDuration' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getBufferingDuration", "()J", "GetGetBufferingDurationHandler")]
			get {
				if (id_getBufferingDuration == IntPtr.Zero)
					id_getBufferingDuration = JNIEnv.GetMethodID (class_ref, "getBufferingDuration", "()J");
				// Exact type: a virtual call runs the Java implementation. Subclass: a non-virtual
				// call goes to this class's Java code, so an override that calls base does not
				// loop back into itself through Java. That path looks the method ID up on every
				// call.
				if (GetType () == ThresholdType)
					return JNIEnv.CallLongMethod (Handle, id_getBufferingDuration);
				else
					return JNIEnv.CallNonvirtualLongMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBufferingDuration", "()J"));
			}
		}

		/// <summary>
		/// Cached callback delegate for getSecondsUntilBackButtonAllowed, built on first request.
		/// </summary>
		static Delegate cb_getSecondsUntilBackButtonAllowed;
#pragma warning disable 0169
		static Delegate GetGetSecondsUntilBackButtonAllowedHandler ()
		{
			if (cb_getSecondsUntilBackButtonAllowed == null)
				cb_getSecondsUntilBackButtonAllowed = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetSecondsUntilBackButtonAllowed);
			return cb_getSecondsUntilBackButtonAllowed;
		}

		/// <summary>
		/// Same callback shape as n_GetBufferingDuration, returning the Java int read from the
		/// property.
		/// </summary>
		static int n_GetSecondsUntilBackButtonAllowed (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Unity3d.Ads.Android.Video.AldeRaVideoPlayView __this = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.Video.AldeRaVideoPlayView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SecondsUntilBackButtonAllowed;
		}
#pragma warning restore 0169

		static IntPtr id_getSecondsUntilBackButtonAllowed;
		/// <summary>
		/// Reads the int from Java getSecondsUntilBackButtonAllowed, using the same exact-type test
		/// as BufferingDuration.
		/// </summary>
		public unsafe virtual int SecondsUntilBackButtonAllowed {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.video']/class[@name='AldeRaVideoPlayView']/method[@name='getSecondsUntilBackButtonAllowed' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getSecondsUntilBackButtonAllowed", "()I", "GetGetSecondsUntilBackButtonAllowedHandler")]
			get {
				// Cached on first use; the subclass branch below does its own lookup on
				// ThresholdClass.
				if (id_getSecondsUntilBackButtonAllowed == IntPtr.Zero)
					id_getSecondsUntilBackButtonAllowed = JNIEnv.GetMethodID (class_ref, "getSecondsUntilBackButtonAllowed", "()I");
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getSecondsUntilBackButtonAllowed);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSecondsUntilBackButtonAllowed", "()I"));
			}
		}

		/// <summary>
		/// Cached callback delegate for clearVideoPlayer, which takes no arguments.
		/// </summary>
		static Delegate cb_clearVideoPlayer;
#pragma warning disable 0169
		static Delegate GetClearVideoPlayerHandler ()
		{
			if (cb_clearVideoPlayer == null)
				cb_clearVideoPlayer = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ClearVideoPlayer);
			return cb_clearVideoPlayer;
		}

		/// <summary>
		/// Resolves the peer and invokes the virtual ClearVideoPlayer, so a managed override runs
		/// when Java calls clearVideoPlayer.
		/// </summary>
		static void n_ClearVideoPlayer (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Unity3d.Ads.Android.Video.AldeRaVideoPlayView __this = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.Video.AldeRaVideoPlayView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ClearVideoPlayer ();
		}
#pragma warning restore 0169

		static IntPtr id_clearVideoPlayer;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.video']/class[@name='AldeRaVideoPlayView']/method[@name='clearVideoPlayer' and count(parameter)=0]"
		[global::Android.Runtime.Register ("clearVideoPlayer", "()V", "GetClearVideoPlayerHandler")]
		public unsafe virtual void ClearVideoPlayer ()
		{
			if (id_clearVideoPlayer == IntPtr.Zero)
				id_clearVideoPlayer = JNIEnv.GetMethodID (class_ref, "clearVideoPlayer", "()V");
			// Void calls make the same dispatch choice as the getters and pass no arguments.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_clearVideoPlayer);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "clearVideoPlayer", "()V"));
		}

		static Delegate cb_hideVideo;
#pragma warning disable 0169
		static Delegate GetHideVideoHandler ()
		{
			if (cb_hideVideo == null)
				cb_hideVideo = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_HideVideo);
			return cb_hideVideo;
		}

		/// <summary>
		/// Java-to-managed path for hideVideo, dispatching to a managed override when one exists.
		/// </summary>
		static void n_HideVideo (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Unity3d.Ads.Android.Video.AldeRaVideoPlayView __this = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.Video.AldeRaVideoPlayView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.HideVideo ();
		}
#pragma warning restore 0169

		static IntPtr id_hideVideo;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.video']/class[@name='AldeRaVideoPlayView']/method[@name='hideVideo' and count(parameter)=0]"
		[global::Android.Runtime.Register ("hideVideo", "()V", "GetHideVideoHandler")]
		public unsafe virtual void HideVideo ()
		{
			if (id_hideVideo == IntPtr.Zero)
				id_hideVideo = JNIEnv.GetMethodID (class_ref, "hideVideo", "()V");
			// A subclass reaches this class's hideVideo directly, so a base call from an override
			// does not recurse.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_hideVideo);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "hideVideo", "()V"));
		}

		static Delegate cb_pauseVideo;
#pragma warning disable 0169
		static Delegate GetPauseVideoHandler ()
		{
			if (cb_pauseVideo == null)
				cb_pauseVideo = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_PauseVideo);
			return cb_pauseVideo;
		}

		/// <summary>
		/// Java-to-managed path for pauseVideo.
		/// </summary>
		static void n_PauseVideo (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Unity3d.Ads.Android.Video.AldeRaVideoPlayView __this = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.Video.AldeRaVideoPlayView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.PauseVideo ();
		}
#pragma warning restore 0169

		static IntPtr id_pauseVideo;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.video']/class[@name='AldeRaVideoPlayView']/method[@name='pauseVideo' and count(parameter)=0]"
		[global::Android.Runtime.Register ("pauseVideo", "()V", "GetPauseVideoHandler")]
		public unsafe virtual void PauseVideo ()
		{
			if (id_pauseVideo == IntPtr.Zero)
				id_pauseVideo = JNIEnv.GetMethodID (class_ref, "pauseVideo", "()V");
			// Same virtual or non-virtual choice as the other void members.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_pauseVideo);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "pauseVideo", "()V"));
		}

		/// <summary>
		/// The handler delegate for playVideo takes three pointers: the JNI environment, the Java
		/// object and the Java string argument.
		/// </summary>
		static Delegate cb_playVideo_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetPlayVideo_Ljava_lang_String_Handler ()
		{
			if (cb_playVideo_Ljava_lang_String_ == null)
				cb_playVideo_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_PlayVideo_Ljava_lang_String_);
			return cb_playVideo_Ljava_lang_String_;
		}

		static void n_PlayVideo_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Unity3d.Ads.Android.Video.AldeRaVideoPlayView __this = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.Video.AldeRaVideoPlayView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the Java string to a managed string without releasing the reference, since
			// the JNI call still owns it.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.PlayVideo (p0);
		}
#pragma warning restore 0169

		static IntPtr id_playVideo_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.video']/class[@name='AldeRaVideoPlayView']/method[@name='playVideo' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("playVideo", "(Ljava/lang/String;)V", "GetPlayVideo_Ljava_lang_String_Handler")]
		public unsafe virtual void PlayVideo (string p0)
		{
			if (id_playVideo_Ljava_lang_String_ == IntPtr.Zero)
				id_playVideo_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "playVideo", "(Ljava/lang/String;)V");
			// Creates a Java string as a local reference for the argument; it lives only until the
			// deletion after the call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// The same native string is passed on both dispatch paths.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_playVideo_Ljava_lang_String_, new JValue (native_p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "playVideo", "(Ljava/lang/String;)V"), new JValue (native_p0));
			// Frees the local string reference made above, so repeated calls do not fill the local
			// reference table of the current JNI frame.
			JNIEnv.DeleteLocalRef (native_p0);
		}

	}
}
