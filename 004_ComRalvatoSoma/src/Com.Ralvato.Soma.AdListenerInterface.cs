using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Com.Ralvato.Soma {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.ralvato.soma']/interface[@name='AdListenerInterface']"
	[Register ("com/ralvato/soma/AdListenerInterface", "", "Com.Ralvato.Soma.IAdListenerInterfaceInvoker")]
	public partial interface IAdListenerInterface : IJavaObject {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralvato.soma']/interface[@name='AdListenerInterface']/method[@name='onReceiveAd' and count(parameter)=2 and parameter[1][@type='com.ralvato.soma.AdDownloaderInterface'] and parameter[2][@type='com.ralvato.soma.ReceivedBannerInterface']]"
		[Register ("onReceiveAd", "(Lcom/ralvato/soma/AdDownloaderInterface;Lcom/ralvato/soma/ReceivedBannerInterface;)V", "GetOnReceiveAd_Lcom_ralvato_soma_AdDownloaderInterface_Lcom_ralvato_soma_ReceivedBannerInterface_Handler:Com.Ralvato.Soma.IAdListenerInterfaceInvoker, Ralvato.Binding.Android")]
		void OnReceiveAd (Com.Ralvato.Soma.IAdDownloaderInterface p0, Com.Ralvato.Soma.IReceivedBannerInterface p1);

	}
}
