using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Com.Ralvato.Soma {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.ralvato.soma']/interface[@name='BaseViewInterface']"
	[Register ("com/ralvato/soma/BaseViewInterface", "", "Com.Ralvato.Soma.IBaseViewInterfaceInvoker")]
	public partial interface IBaseViewInterface : IStandardPublisherMethods {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralvato.soma']/interface[@name='BaseViewInterface']/method[@name='setBackgroundColor' and count(parameter)=1 and parameter[1][@type='int']]"
		int BackgroundColor { [Register ("getBackgroundColor", "()I", "GetGetBackgroundColorHandler:Com.Ralvato.Soma.IBaseViewInterfaceInvoker, Ralvato.Binding.Android")] get; [Register ("setBackgroundColor", "(I)V", "GetSetBackgroundColor_IHandler:Com.Ralvato.Soma.IBaseViewInterfaceInvoker, Ralvato.Binding.Android")] set; }

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralvato.soma']/interface[@name='BaseViewInterface']/method[@name='setScalingEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
		bool ScalingEnabled { [Register ("isScalingEnabled", "()Z", "GetIsScalingEnabledHandler:Com.Ralvato.Soma.IBaseViewInterfaceInvoker, Ralvato.Binding.Android")] get; [Register ("setScalingEnabled", "(Z)V", "GetSetScalingEnabled_ZHandler:Com.Ralvato.Soma.IBaseViewInterfaceInvoker, Ralvato.Binding.Android")] set; }

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralvato.soma']/interface[@name='BaseViewInterface']/method[@name='setBannerStateListener' and count(parameter)=1 and parameter[1][@type='com.ralvato.soma.BannerStateListener']]"
		[Register ("setBannerStateListener", "(Lcom/ralvato/soma/BannerStateListener;)V", "GetSetBannerStateListener_Lcom_ralvato_soma_BannerStateListener_Handler:Com.Ralvato.Soma.IBaseViewInterfaceInvoker, Ralvato.Binding.Android")]
		void SetBannerStateListener (Com.Ralvato.Soma.IBannerStateListener p0);

	}
}
