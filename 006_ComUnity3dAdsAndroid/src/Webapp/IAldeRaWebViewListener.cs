using Android.Runtime;

namespace Com.Unity3d.Ads.Android.Webapp {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.unity3d.ads.android.webapp']/interface[@name='IAldeRaWebViewListener']"
	[Register ("com/unity3d/ads/android/webapp/IAldeRaWebViewListener", "", "Com.Unity3d.Ads.Android.Webapp.IAldeRaWebViewListenerInvoker")]
	public interface IAldeRaWebViewListener : Com.Unity3d.Ads.Android.View.IAldeRaViewListener {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.webapp']/interface[@name='IAldeRaWebViewListener']/method[@name='onWebAppLoaded' and count(parameter)=0]"
		[Register ("onWebAppLoaded", "()V", "GetOnWebAppLoadedHandler:Com.Unity3d.Ads.Android.Webapp.IAldeRaWebViewListenerInvoker, AldeRa.Binding.Android")]
		void OnWebAppLoaded ();
	}
}
