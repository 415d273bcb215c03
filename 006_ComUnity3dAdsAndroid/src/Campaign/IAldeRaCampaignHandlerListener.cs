using Android.Runtime;

namespace Com.Unity3d.Ads.Android.Campaign {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.unity3d.ads.android.campaign']/interface[@name='IAldeRaCampaignHandlerListener']"
	[Register ("com/unity3d/ads/android/campaign/IAldeRaCampaignHandlerListener", "", "Com.Unity3d.Ads.Android.Campaign.IAldeRaCampaignHandlerListenerInvoker")]
	public interface IAldeRaCampaignHandlerListener : IJavaObject {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.campaign']/interface[@name='IAldeRaCampaignHandlerListener']/method[@name='onCampaignHandled' and count(parameter)=1 and parameter[1][@type='com.unity3d.ads.android.campaign.AldeRaCampaignHandler']]"
		[Register ("onCampaignHandled", "(Lcom/unity3d/ads/android/campaign/AldeRaCampaignHandler;)V", "GetOnCampaignHandled_Lcom_unity3d_ads_android_campaign_AldeRaCampaignHandler_Handler:Com.Unity3d.Ads.Android.Campaign.IAldeRaCampaignHandlerListenerInvoker, AldeRa.Binding.Android")]
		void OnCampaignHandled (AldeRaCampaignHandler p0);
	}
}
