using Android.Runtime;

namespace Com.Unity3d.Ads.Android.View {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.unity3d.ads.android.view']/interface[@name='IAldeRaViewListener']"
	[Register ("com/unity3d/ads/android/view/IAldeRaViewListener", "", "Com.Unity3d.Ads.Android.View.IAldeRaViewListenerInvoker")]
	public interface IAldeRaViewListener : IJavaObject {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.view']/interface[@name='IAldeRaViewListener']/method[@name='onBackButtonClicked' and count(parameter)=1 and parameter[1][@type='android.view.View']]"
		[Register ("onBackButtonClicked", "(Landroid/view/View;)V", "GetOnBackButtonClicked_Landroid_view_View_Handler:Com.Unity3d.Ads.Android.View.IAldeRaViewListenerInvoker, AldeRa.Binding.Android")]
		void OnBackButtonClicked (global::Android.Views.View p0);
	}
}
