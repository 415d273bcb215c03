using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Com.Ralvato.Soma {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.ralvato.soma']/interface[@name='AdDownloaderInterface']"
	[Register ("com/ralvato/soma/AdDownloaderInterface", "", "Com.Ralvato.Soma.IAdDownloaderInterfaceInvoker")]
	public partial interface IAdDownloaderInterface : Com.Ralvato.Soma.IStandardPublisherMethods {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralvato.soma']/interface[@name='AdDownloaderInterface']/method[@name='asyncLoadBeacons' and count(parameter)=0]"
		[Register ("asyncLoadBeacons", "()V", "GetAsyncLoadBeaconsHandler:Com.Ralvato.Soma.IAdDownloaderInterfaceInvoker, Ralvato.Binding.Android")]
		void AsyncLoadBeacons ();

	}
}
