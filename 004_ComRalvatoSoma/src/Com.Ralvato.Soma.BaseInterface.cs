using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Com.Ralvato.Soma {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.ralvato.soma']/interface[@name='BaseInterface']"
	[Register ("com/ralvato/soma/BaseInterface", "", "Com.Ralvato.Soma.IBaseInterfaceInvoker")]
	public partial interface IBaseInterface : IJavaObject {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.ralvato.soma']/interface[@name='BaseInterface']/field[@name='adSettings']"
		Com.Ralvato.Soma.AdSettings AdSettings { [Register ("getAdSettings", "()Lcom/ralvato/soma/AdSettings;", "GetGetAdSettingsHandler:Com.Ralvato.Soma.IBaseInterfaceInvoker, Ralvato.Binding.Android")] get; [Register ("setAdSettings", "(Lcom/ralvato/soma/AdSettings;)V", "GetSetAdSettings_Lcom_ralvato_soma_AdSettings_Handler:Com.Ralvato.Soma.IBaseInterfaceInvoker, Ralvato.Binding.Android")] set; }

		// Metadata.xml XPath field reference: path="/api/package[@name='com.ralvato.soma']/interface[@name='BaseInterface']/field[@name='locationUpdateEnabled']"
		bool LocationUpdateEnabled { [Register ("isLocationUpdateEnabled", "()Z", "GetIsLocationUpdateEnabledHandler:Com.Ralvato.Soma.IBaseInterfaceInvoker, Ralvato.Binding.Android")] get; [Register ("setLocationUpdateEnabled", "(Z)V", "GetSetLocationUpdateEnabled_ZHandler:Com.Ralvato.Soma.IBaseInterfaceInvoker, Ralvato.Binding.Android")] set; }

		// Metadata.xml XPath field reference: path="/api/package[@name='com.ralvato.soma']/interface[@name='BaseInterface']/field[@name='userSettings']"
		Com.Ralvato.Soma.Internal.Requests.Settings.UserSettings UserSettings { [Register ("getUserSettings", "()Lcom/ralvato/soma/internal/requests/settings/UserSettings;", "GetGetUserSettingsHandler:Com.Ralvato.Soma.IBaseInterfaceInvoker, Ralvato.Binding.Android")] get; [Register ("setUserSettings", "(Lcom/ralvato/soma/internal/requests/settings/UserSettings;)V", "GetSetUserSettings_Lcom_ralvato_soma_internal_requests_settings_UserSettings_Handler:Com.Ralvato.Soma.IBaseInterfaceInvoker, Ralvato.Binding.Android")] set; }

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralvato.soma']/interface[@name='BaseInterface']/method[@name='asyncLoadNewBanner' and count(parameter)=0]"
		[Register ("asyncLoadNewBanner", "()V", "GetAsyncLoadNewBannerHandler:Com.Ralvato.Soma.IBaseInterfaceInvoker, Ralvato.Binding.Android")]
		void AsyncLoadNewBanner ();

	}
}
