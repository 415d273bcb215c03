using Android.Runtime;

namespace Com.Unity3d.Ads.Android.View {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.unity3d.ads.android.view']/interface[@name='IAldeRaMainViewListener']"
	[Register ("com/unity3d/ads/android/view/IAldeRaMainViewListener", "", "Com.Unity3d.Ads.Android.View.IAldeRaMainViewListenerInvoker")]
	public interface IAldeRaMainViewListener : IJavaObject {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.view']/interface[@name='IAldeRaMainViewListener']/method[@name='onMainViewAction' and count(parameter)=1 and parameter[1][@type='com.unity3d.ads.android.view.AldeRaMainView.AldeRaMainViewAction']]"
		[Register ("onMainViewAction", "(Lcom/unity3d/ads/android/view/AldeRaMainView$AldeRaMainViewAction;)V", "GetOnMainViewAction_Lcom_unity3d_ads_android_view_AldeRaMainView_AldeRaMainViewAction_Handler:Com.Unity3d.Ads.Android.View.IAldeRaMainViewListenerInvoker, AldeRa.Binding.Android")]
		void OnMainViewAction (AldeRaMainView.AldeRaMainViewAction p0);
	}
}
