using System;
using Android.Runtime;

namespace Com.Unity3d.Ads.Android.Cache {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.unity3d.ads.android.cache']/interface[@name='IAldeRaDownloadListener']"
	[Register ("com/unity3d/ads/android/cache/IAldeRaDownloadListener", "", "Com.Unity3d.Ads.Android.Cache.IAldeRaDownloadListenerInvoker")]
	public interface IAldeRaDownloadListener : IJavaObject {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.cache']/interface[@name='IAldeRaDownloadListener']/method[@name='onFileDownloadCancelled' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("onFileDownloadCancelled", "(Ljava/lang/String;)V", "GetOnFileDownloadCancelled_Ljava_lang_String_Handler:Com.Unity3d.Ads.Android.Cache.IAldeRaDownloadListenerInvoker, AldeRa.Binding.Android")]
		void OnFileDownloadCancelled (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.cache']/interface[@name='IAldeRaDownloadListener']/method[@name='onFileDownloadCompleted' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("onFileDownloadCompleted", "(Ljava/lang/String;)V", "GetOnFileDownloadCompleted_Ljava_lang_String_Handler:Com.Unity3d.Ads.Android.Cache.IAldeRaDownloadListenerInvoker, AldeRa.Binding.Android")]
		void OnFileDownloadCompleted (string p0);
	}
}
