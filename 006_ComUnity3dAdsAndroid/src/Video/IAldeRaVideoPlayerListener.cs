using Android.Runtime;

namespace Com.Unity3d.Ads.Android.Video {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.unity3d.ads.android.video']/interface[@name='IAldeRaVideoPlayerListener']"
	[Register ("com/unity3d/ads/android/video/IAldeRaVideoPlayerListener", "", "Com.Unity3d.Ads.Android.Video.IAldeRaVideoPlayerListenerInvoker")]
	public interface IAldeRaVideoPlayerListener : global::Android.Media.MediaPlayer.IOnCompletionListener, Com.Unity3d.Ads.Android.View.IAldeRaViewListener {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.video']/interface[@name='IAldeRaVideoPlayerListener']/method[@name='onEventPositionReached' and count(parameter)=1 and parameter[1][@type='com.unity3d.ads.android.webapp.AldeRaWebData.AldeRaVideoPosition']]"
		[Register ("onEventPositionReached", "(Lcom/unity3d/ads/android/webapp/AldeRaWebData$AldeRaVideoPosition;)V", "GetOnEventPositionReached_Lcom_unity3d_ads_android_webapp_AldeRaWebData_AldeRaVideoPosition_Handler:Com.Unity3d.Ads.Android.Video.IAldeRaVideoPlayerListenerInvoker, AldeRa.Binding.Android")]
		void OnEventPositionReached (global::Com.Unity3d.Ads.Android.Webapp.AldeRaWebData.AldeRaVideoPosition p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.video']/interface[@name='IAldeRaVideoPlayerListener']/method[@name='onVideoHidden' and count(parameter)=0]"
		[Register ("onVideoHidden", "()V", "GetOnVideoHiddenHandler:Com.Unity3d.Ads.Android.Video.IAldeRaVideoPlayerListenerInvoker, AldeRa.Binding.Android")]
		void OnVideoHidden ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.video']/interface[@name='IAldeRaVideoPlayerListener']/method[@name='onVideoPlaybackError' and count(parameter)=0]"
		[Register ("onVideoPlaybackError", "()V", "GetOnVideoPlaybackErrorHandler:Com.Unity3d.Ads.Android.Video.IAldeRaVideoPlayerListenerInvoker, AldeRa.Binding.Android")]
		void OnVideoPlaybackError ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.video']/interface[@name='IAldeRaVideoPlayerListener']/method[@name='onVideoPlaybackStarted' and count(parameter)=0]"
		[Register ("onVideoPlaybackStarted", "()V", "GetOnVideoPlaybackStartedHandler:Com.Unity3d.Ads.Android.Video.IAldeRaVideoPlayerListenerInvoker, AldeRa.Binding.Android")]
		void OnVideoPlaybackStarted ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.video']/interface[@name='IAldeRaVideoPlayerListener']/method[@name='onVideoSkip' and count(parameter)=0]"
		[Register ("onVideoSkip", "()V", "GetOnVideoSkipHandler:Com.Unity3d.Ads.Android.Video.IAldeRaVideoPlayerListenerInvoker, AldeRa.Binding.Android")]
		void OnVideoSkip ();
	}
}
