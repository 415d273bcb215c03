using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Com.Ralvato.Soma {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.ralvato.soma']/interface[@name='AdSettingsInterface']"
	[Register ("com/ralvato/soma/AdSettingsInterface", "", "Com.Ralvato.Soma.IAdSettingsInterfaceInvoker")]
	public partial interface IAdSettingsInterface : IJavaObject {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralvato.soma']/interface[@name='AdSettingsInterface']/method[@name='setAdDimension' and count(parameter)=1 and parameter[1][@type='com.ralvato.soma.AdDimension']]"
		Com.Ralvato.Soma.AdDimension AdDimension { [Register ("getAdDimension", "()Lcom/ralvato/soma/AdDimension;", "GetGetAdDimensionHandler:Com.Ralvato.Soma.IAdSettingsInterfaceInvoker, Ralvato.Binding.Android")] get; [Register ("setAdDimension", "(Lcom/ralvato/soma/AdDimension;)V", "GetSetAdDimension_Lcom_ralvato_soma_AdDimension_Handler:Com.Ralvato.Soma.IAdSettingsInterfaceInvoker, Ralvato.Binding.Android")] set; }

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralvato.soma']/interface[@name='AdSettingsInterface']/method[@name='setAdType' and count(parameter)=1 and parameter[1][@type='com.ralvato.soma.AdType']]"
		Com.Ralvato.Soma.AdType AdType { [Register ("getAdType", "()Lcom/ralvato/soma/AdType;", "GetGetAdTypeHandler:Com.Ralvato.Soma.IAdSettingsInterfaceInvoker, Ralvato.Binding.Android")] get; [Register ("setAdType", "(Lcom/ralvato/soma/AdType;)V", "GetSetAdType_Lcom_ralvato_soma_AdType_Handler:Com.Ralvato.Soma.IAdSettingsInterfaceInvoker, Ralvato.Binding.Android")] set; }

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralvato.soma']/interface[@name='AdSettingsInterface']/method[@name='setAdspaceId' and count(parameter)=1 and parameter[1][@type='int']]"
		int AdspaceId { [Register ("getAdspaceId", "()I", "GetGetAdspaceIdHandler:Com.Ralvato.Soma.IAdSettingsInterfaceInvoker, Ralvato.Binding.Android")] get; [Register ("setAdspaceId", "(I)V", "GetSetAdspaceId_IHandler:Com.Ralvato.Soma.IAdSettingsInterfaceInvoker, Ralvato.Binding.Android")] set; }

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralvato.soma']/interface[@name='AdSettingsInterface']/method[@name='setBannerHeight' and count(parameter)=1 and parameter[1][@type='int']]"
		int BannerHeight { [Register ("getBannerHeight", "()I", "GetGetBannerHeightHandler:Com.Ralvato.Soma.IAdSettingsInterfaceInvoker, Ralvato.Binding.Android")] get; [Register ("setBannerHeight", "(I)V", "GetSetBannerHeight_IHandler:Com.Ralvato.Soma.IAdSettingsInterfaceInvoker, Ralvato.Binding.Android")] set; }

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralvato.soma']/interface[@name='AdSettingsInterface']/method[@name='setBannerWidth' and count(parameter)=1 and parameter[1][@type='int']]"
		int BannerWidth { [Register ("getBannerWidth", "()I", "GetGetBannerWidthHandler:Com.Ralvato.Soma.IAdSettingsInterfaceInvoker, Ralvato.Binding.Android")] get; [Register ("setBannerWidth", "(I)V", "GetSetBannerWidth_IHandler:Com.Ralvato.Soma.IAdSettingsInterfaceInvoker, Ralvato.Binding.Android")] set; }

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralvato.soma']/interface[@name='AdSettingsInterface']/method[@name='setPublisherId' and count(parameter)=1 and parameter[1][@type='int']]"
		int PublisherId { [Register ("getPublisherId", "()I", "GetGetPublisherIdHandler:Com.Ralvato.Soma.IAdSettingsInterfaceInvoker, Ralvato.Binding.Android")] get; [Register ("setPublisherId", "(I)V", "GetSetPublisherId_IHandler:Com.Ralvato.Soma.IAdSettingsInterfaceInvoker, Ralvato.Binding.Android")] set; }

	}
}
