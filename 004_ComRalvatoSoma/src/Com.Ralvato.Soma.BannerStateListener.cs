using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Com.Ralvato.Soma {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.ralvato.soma']/interface[@name='BannerStateListener']"
	[Register ("com/ralvato/soma/BannerStateListener", "", "Com.Ralvato.Soma.IBannerStateListenerInvoker")]
	public partial interface IBannerStateListener : IJavaObject {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralvato.soma']/interface[@name='BannerStateListener']/method[@name='onWillCloseLandingPage' and count(parameter)=1 and parameter[1][@type='com.ralvato.soma.BaseView']]"
		[Register ("onWillCloseLandingPage", "(Lcom/ralvato/soma/BaseView;)V", "GetOnWillCloseLandingPage_Lcom_ralvato_soma_BaseView_Handler:Com.Ralvato.Soma.IBannerStateListenerInvoker, Ralvato.Binding.Android")]
		void OnWillCloseLandingPage (Com.Ralvato.Soma.BaseView p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralvato.soma']/interface[@name='BannerStateListener']/method[@name='onWillOpenLandingPage' and count(parameter)=1 and parameter[1][@type='com.ralvato.soma.BaseView']]"
		[Register ("onWillOpenLandingPage", "(Lcom/ralvato/soma/BaseView;)V", "GetOnWillOpenLandingPage_Lcom_ralvato_soma_BaseView_Handler:Com.Ralvato.Soma.IBannerStateListenerInvoker, Ralvato.Binding.Android")]
		void OnWillOpenLandingPage (Com.Ralvato.Soma.BaseView p0);

	}
}
