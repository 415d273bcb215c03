using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Com.Ralvato.Soma {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.ralvato.soma']/interface[@name='BannerViewInterface']"
	[Register ("com/ralvato/soma/BannerViewInterface", "", "Com.Ralvato.Soma.IBannerViewInterfaceInvoker")]
	public partial interface IBannerViewInterface : Com.Ralvato.Soma.IBaseViewInterface {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralvato.soma']/interface[@name='BannerViewInterface']/method[@name='setAutoReloadFrequency' and count(parameter)=1 and parameter[1][@type='int']]"
		int AutoReloadFrequency { [Register ("getAutoReloadFrequency", "()I", "GetGetAutoReloadFrequencyHandler:Com.Ralvato.Soma.IBannerViewInterfaceInvoker, Ralvato.Binding.Android")] get; [Register ("setAutoReloadFrequency", "(I)V", "GetSetAutoReloadFrequency_IHandler:Com.Ralvato.Soma.IBannerViewInterfaceInvoker, Ralvato.Binding.Android")] set; }

	}
}
