using Android.Runtime;

namespace Com.Unity3d.Ads.Android.Cache {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.unity3d.ads.android.cache']/interface[@name='IAldeRaCacheListener']"
	[Register ("com/unity3d/ads/android/cache/IAldeRaCacheListener", "", "Com.Unity3d.Ads.Android.Cache.IAldeRaCacheListenerInvoker")]
	public interface IAldeRaCacheListener : IJavaObject {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.cache']/interface[@name='IAldeRaCacheListener']/method[@name='onAllCampaignsReady' and count(parameter)=0]"
		[Register ("onAllCampaignsReady", "()V", "GetOnAllCampaignsReadyHandler:Com.Unity3d.Ads.Android.Cache.IAldeRaCacheListenerInvoker, AldeRa.Binding.Android")]
		void OnAllCampaignsReady ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.cache']/interface[@name='IAldeRaCacheListener']/method[@name='onCampaignReady' and count(parameter)=1 and parameter[1][@type='com.unity3d.ads.android.campaign.AldeRaCampaignHandler']]"
		[Register ("onCampaignReady", "(Lcom/unity3d/ads/android/campaign/AldeRaCampaignHandler;)V", "GetOnCampaignReady_Lcom_unity3d_ads_android_campaign_AldeRaCampaignHandler_Handler:Com.Unity3d.Ads.Android.Cache.IAldeRaCacheListenerInvoker, AldeRa.Binding.Android")]
		void OnCampaignReady (global::Com.Unity3d.Ads.Android.Campaign.AldeRaCampaignHandler p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.cache']/interface[@name='IAldeRaCacheListener']/method[@name='onCampaignUpdateStarted' and count(parameter)=0]"
		[Register ("onCampaignUpdateStarted", "()V", "GetOnCampaignUpdateStartedHandler:Com.Unity3d.Ads.Android.Cache.IAldeRaCacheListenerInvoker, AldeRa.Binding.Android")]
		void OnCampaignUpdateStarted ();
	}
}
