using Android.Runtime;

namespace Com.Unity3d.Ads.Android.Webapp {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.unity3d.ads.android.webapp']/interface[@name='IAldeRaWebDataListener']"
	[Register ("com/unity3d/ads/android/webapp/IAldeRaWebDataListener", "", "Com.Unity3d.Ads.Android.Webapp.IAldeRaWebDataListenerInvoker")]
	public interface IAldeRaWebDataListener : IJavaObject {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.webapp']/interface[@name='IAldeRaWebDataListener']/method[@name='onWebDataCompleted' and count(parameter)=0]"
		[Register ("onWebDataCompleted", "()V", "GetOnWebDataCompletedHandler:Com.Unity3d.Ads.Android.Webapp.IAldeRaWebDataListenerInvoker, AldeRa.Binding.Android")]
		void OnWebDataCompleted ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.webapp']/interface[@name='IAldeRaWebDataListener']/method[@name='onWebDataFailed' and count(parameter)=0]"
		[Register ("onWebDataFailed", "()V", "GetOnWebDataFailedHandler:Com.Unity3d.Ads.Android.Webapp.IAldeRaWebDataListenerInvoker, AldeRa.Binding.Android")]
		void OnWebDataFailed ();
	}
}
