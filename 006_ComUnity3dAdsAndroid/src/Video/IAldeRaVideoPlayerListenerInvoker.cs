/*
 * Lets managed code call into a Java object that implements the video player listener interface,
 * and lets Java calls reach a managed implementation of it. For outgoing calls, each public method
 * looks up its JNI method ID once against the cached class reference and then invokes it on
 * Handle. For incoming calls, the static n_ methods resolve the managed listener and its arguments
 * from raw JNI pointers and forward the call, and each Get...Handler method builds and caches a
 * delegate around one of them. The instance shares one global class reference, created by the
 * constructor and released in Dispose; every method ID lookup depends on it.
 */
using System;
using Android.Runtime;
using Com.Unity3d.Ads.Android.View;
using Android.Media;

namespace Com.Unity3d.Ads.Android.Video  {
	/// <summary>
	/// Binds this type to the Java interface name; DoNotGenerateAcw means no Java-side wrapper
	/// class is produced for it.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute("com/unity3d/ads/android/video/IAldeRaVideoPlayerListener", DoNotGenerateAcw=true)]
	internal class IAldeRaVideoPlayerListenerInvoker : Java.Lang.Object, IAldeRaVideoPlayerListener {
		/// <summary>
		/// Global reference to the runtime class of the wrapped Java object, not the interface, so
		/// method IDs resolve against the concrete class. It is zero after Dispose.
		/// </summary>
		IntPtr class_ref;

		public static new IAldeRaVideoPlayerListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<IAldeRaVideoPlayerListener> (handle, transfer);
		}

		/// <summary>
		/// Rejects any handle whose object is not an instance of the interface class, naming both
		/// classes in the InvalidCastException message. It depends on java_class_ref already having
		/// been looked up.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
				JNIEnv.GetClassNameFromInstance (handle), "com.unity3d.ads.android.video.IAldeRaVideoPlayerListener"));
			return handle;
		}

		/// <summary>
		/// Deletes the global class reference only while it is non-zero and then zeroes it, so a
		/// second Dispose call does not delete it twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate runs as the base constructor argument, so a wrong-typed handle throws before
		/// the base object is built. The class reference is promoted to a global reference because
		/// local references last only for the current JNI frame, and the local one is freed right
		/// away.
		/// </summary>
		public IAldeRaVideoPlayerListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Gives the Java.Lang.Object base the class reference and managed type that this wrapper
		/// uses for its method lookups.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (IAldeRaVideoPlayerListenerInvoker); }
		}

		/// <summary>
		/// Cached delegate, built on first request and reused afterwards, for the Java-to-managed
		/// onEventPositionReached callback.
		/// </summary>
		static Delegate cb_onEventPositionReached_Lcom_unity3d_ads_android_webapp_AldeRaWebData_AldeRaVideoPosition_;
		/// <summary>
		/// JNINativeWrapper.CreateDelegate wraps the static handler so it can be registered as a
		/// native callback; the Action&lt;IntPtr, IntPtr, IntPtr&gt; shape is the JNI environment,
		/// the Java this pointer and one object argument.
		/// </summary>
		static Delegate GetOnEventPositionReached_Lcom_unity3d_ads_android_webapp_AldeRaWebData_AldeRaVideoPosition_Handler ()
		{
			if (cb_onEventPositionReached_Lcom_unity3d_ads_android_webapp_AldeRaWebData_AldeRaVideoPosition_ == null)
				cb_onEventPositionReached_Lcom_unity3d_ads_android_webapp_AldeRaWebData_AldeRaVideoPosition_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnEventPositionReached_Lcom_unity3d_ads_android_webapp_AldeRaWebData_AldeRaVideoPosition_);
			return cb_onEventPositionReached_Lcom_unity3d_ads_android_webapp_AldeRaWebData_AldeRaVideoPosition_;
		}

		/// <summary>
		/// Uses DoNotTransfer for both objects because the references only borrow what the Java
		/// caller owns and must not be released by the managed wrappers.
		/// </summary>
		static void n_OnEventPositionReached_Lcom_unity3d_ads_android_webapp_AldeRaWebData_AldeRaVideoPosition_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Com.Unity3d.Ads.Android.Video.IAldeRaVideoPlayerListener __this = global::Java.Lang.Object.GetObject<Com.Unity3d.Ads.Android.Video.IAldeRaVideoPlayerListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Unity3d.Ads.Android.Webapp.AldeRaWebData.AldeRaVideoPosition p0 = global::Java.Lang.Object.GetObject<global::Com.Unity3d.Ads.Android.Webapp.AldeRaWebData.AldeRaVideoPosition> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnEventPositionReached (p0);
		}

		/// <summary>
		/// Per-instance method ID cache; IntPtr.Zero means not yet looked up.
		/// </summary>
		IntPtr id_onEventPositionReached_Lcom_unity3d_ads_android_webapp_AldeRaWebData_AldeRaVideoPosition_;
		public void OnEventPositionReached (global::Com.Unity3d.Ads.Android.Webapp.AldeRaWebData.AldeRaVideoPosition p0)
		{
			// In the JNI signature, the $ marks AldeRaVideoPosition as nested inside
			// AldeRaWebData, and the trailing V is the void return type.
			if (id_onEventPositionReached_Lcom_unity3d_ads_android_webapp_AldeRaWebData_AldeRaVideoPosition_ == IntPtr.Zero)
				id_onEventPositionReached_Lcom_unity3d_ads_android_webapp_AldeRaWebData_AldeRaVideoPosition_ = JNIEnv.GetMethodID (class_ref, "onEventPositionReached", "(Lcom/unity3d/ads/android/webapp/AldeRaWebData$AldeRaVideoPosition;)V");
			// JValue carries the handle of p0's Java peer as the single object argument.
			JNIEnv.CallVoidMethod  (Handle, id_onEventPositionReached_Lcom_unity3d_ads_android_webapp_AldeRaWebData_AldeRaVideoPosition_, new JValue (p0));
		}

		/// <summary>
		/// Delegate cache for the no-argument callbacks; from here on the Action&lt;IntPtr,
		/// IntPtr&gt; shape holds only the JNI environment and the this pointer.
		/// </summary>
		static Delegate cb_onVideoHidden;
		static Delegate GetOnVideoHiddenHandler ()
		{
			if (cb_onVideoHidden == null)
				cb_onVideoHidden = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnVideoHidden);
			return cb_onVideoHidden;
		}

		/// <summary>
		/// Resolves the managed listener for the Java this pointer and forwards the call to its
		/// OnVideoHidden.
		/// </summary>
		static void n_OnVideoHidden (IntPtr jnienv, IntPtr native__this)
		{
			Com.Unity3d.Ads.Android.Video.IAldeRaVideoPlayerListener __this = global::Java.Lang.Object.GetObject<Com.Unity3d.Ads.Android.Video.IAldeRaVideoPlayerListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnVideoHidden ();
		}

		IntPtr id_onVideoHidden;
		public void OnVideoHidden ()
		{
			// The signature "()V" means no parameters and a void return; the ID is looked up once
			// and then reused.
			if (id_onVideoHidden == IntPtr.Zero)
				id_onVideoHidden = JNIEnv.GetMethodID (class_ref, "onVideoHidden", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_onVideoHidden);
		}

		static Delegate cb_onVideoPlaybackError;
		static Delegate GetOnVideoPlaybackErrorHandler ()
		{
			if (cb_onVideoPlaybackError == null)
				cb_onVideoPlaybackError = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnVideoPlaybackError);
			return cb_onVideoPlaybackError;
		}

		/// <summary>
		/// Works the same way as n_OnVideoHidden, but forwards to OnVideoPlaybackError.
		/// </summary>
		static void n_OnVideoPlaybackError (IntPtr jnienv, IntPtr native__this)
		{
			Com.Unity3d.Ads.Android.Video.IAldeRaVideoPlayerListener __this = global::Java.Lang.Object.GetObject<Com.Unity3d.Ads.Android.Video.IAldeRaVideoPlayerListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnVideoPlaybackError ();
		}

		IntPtr id_onVideoPlaybackError;
		public void OnVideoPlaybackError ()
		{
			// Looked up lazily like the others, so the first error report also pays the
			// GetMethodID cost.
			if (id_onVideoPlaybackError == IntPtr.Zero)
				id_onVideoPlaybackError = JNIEnv.GetMethodID (class_ref, "onVideoPlaybackError", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_onVideoPlaybackError);
		}

		static Delegate cb_onVideoPlaybackStarted;
		static Delegate GetOnVideoPlaybackStartedHandler ()
		{
			if (cb_onVideoPlaybackStarted == null)
				cb_onVideoPlaybackStarted = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnVideoPlaybackStarted);
			return cb_onVideoPlaybackStarted;
		}

		/// <summary>
		/// Works the same way as n_OnVideoHidden, but forwards to OnVideoPlaybackStarted.
		/// </summary>
		static void n_OnVideoPlaybackStarted (IntPtr jnienv, IntPtr native__this)
		{
			Com.Unity3d.Ads.Android.Video.IAldeRaVideoPlayerListener __this = global::Java.Lang.Object.GetObject<Com.Unity3d.Ads.Android.Video.IAldeRaVideoPlayerListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnVideoPlaybackStarted ();
		}

		IntPtr id_onVideoPlaybackStarted;
		public void OnVideoPlaybackStarted ()
		{
			if (id_onVideoPlaybackStarted == IntPtr.Zero)
				id_onVideoPlaybackStarted = JNIEnv.GetMethodID (class_ref, "onVideoPlaybackStarted", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_onVideoPlaybackStarted);
		}

		static Delegate cb_onVideoSkip;
		static Delegate GetOnVideoSkipHandler ()
		{
			if (cb_onVideoSkip == null)
				cb_onVideoSkip = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnVideoSkip);
			return cb_onVideoSkip;
		}

		/// <summary>
		/// Works the same way as n_OnVideoHidden, but forwards to OnVideoSkip.
		/// </summary>
		static void n_OnVideoSkip (IntPtr jnienv, IntPtr native__this)
		{
			Com.Unity3d.Ads.Android.Video.IAldeRaVideoPlayerListener __this = global::Java.Lang.Object.GetObject<Com.Unity3d.Ads.Android.Video.IAldeRaVideoPlayerListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnVideoSkip ();
		}

		IntPtr id_onVideoSkip;
		public void OnVideoSkip ()
		{
			if (id_onVideoSkip == IntPtr.Zero)
				id_onVideoSkip = JNIEnv.GetMethodID (class_ref, "onVideoSkip", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_onVideoSkip);
		}

		/// <summary>
		/// The onCompletion callback takes an android.media.MediaPlayer, which is wrapped as a
		/// managed MediaPlayer peer on the way in.
		/// </summary>
		static Delegate cb_onCompletion_Landroid_media_MediaPlayer_;
		static Delegate GetOnCompletion_Landroid_media_MediaPlayer_Handler ()
		{
			if (cb_onCompletion_Landroid_media_MediaPlayer_ == null)
				cb_onCompletion_Landroid_media_MediaPlayer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnCompletion_Landroid_media_MediaPlayer_);
			return cb_onCompletion_Landroid_media_MediaPlayer_;
		}

		static void n_OnCompletion_Landroid_media_MediaPlayer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_mp)
		{
			Com.Unity3d.Ads.Android.Video.IAldeRaVideoPlayerListener __this = global::Java.Lang.Object.GetObject<Com.Unity3d.Ads.Android.Video.IAldeRaVideoPlayerListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Media.MediaPlayer mp = global::Java.Lang.Object.GetObject<global::Android.Media.MediaPlayer> (native_mp, JniHandleOwnership.DoNotTransfer);
			__this.OnCompletion (mp);
		}

		IntPtr id_onCompletion_Landroid_media_MediaPlayer_;
		public void OnCompletion (global::Android.Media.MediaPlayer mp)
		{
			// The signature "(Landroid/media/MediaPlayer;)V" must match the Java method exactly,
			// or GetMethodID finds no method.
			if (id_onCompletion_Landroid_media_MediaPlayer_ == IntPtr.Zero)
				id_onCompletion_Landroid_media_MediaPlayer_ = JNIEnv.GetMethodID (class_ref, "onCompletion", "(Landroid/media/MediaPlayer;)V");
			JNIEnv.CallVoidMethod  (Handle, id_onCompletion_Landroid_media_MediaPlayer_, new JValue (mp));
		}

		static Delegate cb_onBackButtonClicked_Landroid_view_View_;
		static Delegate GetOnBackButtonClicked_Landroid_view_View_Handler ()
		{
			if (cb_onBackButtonClicked_Landroid_view_View_ == null)
				cb_onBackButtonClicked_Landroid_view_View_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnBackButtonClicked_Landroid_view_View_);
			return cb_onBackButtonClicked_Landroid_view_View_;
		}

		/// <summary>
		/// The View argument is wrapped as an Android.Views.View peer before it is forwarded to
		/// OnBackButtonClicked.
		/// </summary>
		static void n_OnBackButtonClicked_Landroid_view_View_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Com.Unity3d.Ads.Android.Video.IAldeRaVideoPlayerListener __this = global::Java.Lang.Object.GetObject<Com.Unity3d.Ads.Android.Video.IAldeRaVideoPlayerListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.View p0 = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnBackButtonClicked (p0);
		}

		IntPtr id_onBackButtonClicked_Landroid_view_View_;
		public void OnBackButtonClicked (global::Android.Views.View p0)
		{
			// The signature "(Landroid/view/View;)V" means one View parameter and a void return.
			if (id_onBackButtonClicked_Landroid_view_View_ == IntPtr.Zero)
				id_onBackButtonClicked_Landroid_view_View_ = JNIEnv.GetMethodID (class_ref, "onBackButtonClicked", "(Landroid/view/View;)V");
			JNIEnv.CallVoidMethod  (Handle, id_onBackButtonClicked_Landroid_view_View_, new JValue (p0));
		}

		/// <summary>
		/// Class reference for the interface, found once when the type is initialized; in this code
		/// only Validate reads it, for its instance check.
		/// </summary>
		private static IntPtr java_class_ref = JNIEnv.FindClass ("com/unity3d/ads/android/video/IAldeRaVideoPlayerListener");
	}
}
