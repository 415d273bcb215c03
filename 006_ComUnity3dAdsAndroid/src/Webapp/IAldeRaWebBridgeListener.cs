using Android.Runtime;

namespace Com.Unity3d.Ads.Android.Webapp {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.unity3d.ads.android.webapp']/interface[@name='IAldeRaWebBridgeListener']"
	[Register ("com/unity3d/ads/android/webapp/IAldeRaWebBridgeListener", "", "Com.Unity3d.Ads.Android.Webapp.IAldeRaWebBridgeListenerInvoker")]
	public interface IAldeRaWebBridgeListener : IJavaObject {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.webapp']/interface[@name='IAldeRaWebBridgeListener']/method[@name='onCloseAdsView' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
		[Register ("onCloseAdsView", "(Lorg/json/JSONObject;)V", "GetOnCloseAdsView_Lorg_json_JSONObject_Handler:Com.Unity3d.Ads.Android.Webapp.IAldeRaWebBridgeListenerInvoker, AldeRa.Binding.Android")]
		void OnCloseAdsView (global::Org.Json.JSONObject p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.webapp']/interface[@name='IAldeRaWebBridgeListener']/method[@name='onOpenPlayStore' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
		[Register ("onOpenPlayStore", "(Lorg/json/JSONObject;)V", "GetOnOpenPlayStore_Lorg_json_JSONObject_Handler:Com.Unity3d.Ads.Android.Webapp.IAldeRaWebBridgeListenerInvoker, AldeRa.Binding.Android")]
		void OnOpenPlayStore (global::Org.Json.JSONObject p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.webapp']/interface[@name='IAldeRaWebBridgeListener']/method[@name='onPauseVideo' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
		[Register ("onPauseVideo", "(Lorg/json/JSONObject;)V", "GetOnPauseVideo_Lorg_json_JSONObject_Handler:Com.Unity3d.Ads.Android.Webapp.IAldeRaWebBridgeListenerInvoker, AldeRa.Binding.Android")]
		void OnPauseVideo (global::Org.Json.JSONObject p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.webapp']/interface[@name='IAldeRaWebBridgeListener']/method[@name='onPlayVideo' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
		[Register ("onPlayVideo", "(Lorg/json/JSONObject;)V", "GetOnPlayVideo_Lorg_json_JSONObject_Handler:Com.Unity3d.Ads.Android.Webapp.IAldeRaWebBridgeListenerInvoker, AldeRa.Binding.Android")]
		void OnPlayVideo (global::Org.Json.JSONObject p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.webapp']/interface[@name='IAldeRaWebBridgeListener']/method[@name='onWebAppInitComplete' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
		[Register ("onWebAppInitComplete", "(Lorg/json/JSONObject;)V", "GetOnWebAppInitComplete_Lorg_json_JSONObject_Handler:Com.Unity3d.Ads.Android.Webapp.IAldeRaWebBridgeListenerInvoker, AldeRa.Binding.Android")]
		void OnWebAppInitComplete (global::Org.Json.JSONObject p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.webapp']/interface[@name='IAldeRaWebBridgeListener']/method[@name='onWebAppLoadComplete' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
		[Register ("onWebAppLoadComplete", "(Lorg/json/JSONObject;)V", "GetOnWebAppLoadComplete_Lorg_json_JSONObject_Handler:Com.Unity3d.Ads.Android.Webapp.IAldeRaWebBridgeListenerInvoker, AldeRa.Binding.Android")]
		void OnWebAppLoadComplete (global::Org.Json.JSONObject p0);
	}
}
