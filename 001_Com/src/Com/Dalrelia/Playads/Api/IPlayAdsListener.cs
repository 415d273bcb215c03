using System;
using Android.Runtime;
using Java.Lang;

namespace Com.Dalrelia.Playads.Api {
    /// <summary>
    /// The third argument names the invoker that wraps Java listener objects passed to managed
    /// code. Each Register attribute below ties a Java callback to its handler in the
    /// DalreLia.Binding.Android assembly, so renaming either side breaks dispatch.
    /// </summary>
    [global::Android.Runtime.Register ("com/dalrelia/playads/api/PlayAdsListener", "", "Com.Dalrelia.Playads.Api.IPlayAdsListenerInvoker")]
    public interface IPlayAdsListener : global::Android.Runtime.IJavaObject, global::System.IDisposable {


        // Metadata.xml XPath method reference: path="/package[@name='com.dalrelia.playads.api']/interface[@name='PlayAdsListener']/method[@name='onCached' and count(parameter)=1 and parameter[1][@type='com.dalrelia.playads.api.PlayAdsType']]"
        [Register ("onCached", "(Lcom/dalrelia/playads/api/PlayAdsType;)V", "GetOnCached_Lcom_dalrelia_playads_api_PlayAdsType_Handler:Com.Dalrelia.Playads.Api.IPlayAdsListenerInvoker, DalreLia.Binding.Android")]
        void OnCached (global::Com.Dalrelia.Playads.Api.PlayAdsType p0);

        // Metadata.xml XPath method reference: path="/package[@name='com.dalrelia.playads.api']/interface[@name='PlayAdsListener']/method[@name='onClosed' and count(parameter)=1 and parameter[1][@type='com.dalrelia.playads.api.PlayAdsType']]"
        [Register ("onClosed", "(Lcom/dalrelia/playads/api/PlayAdsType;)V", "GetOnClosed_Lcom_dalrelia_playads_api_PlayAdsType_Handler:Com.Dalrelia.Playads.Api.IPlayAdsListenerInvoker, DalreLia.Binding.Android")]
        void OnClosed (global::Com.Dalrelia.Playads.Api.PlayAdsType p0);

        // Metadata.xml XPath method reference: path="/package[@name='com.dalrelia.playads.api']/interface[@name='PlayAdsListener']/method[@name='onError' and count(parameter)=1 and parameter[1][@type='java.lang.Exception']]"
        [Register ("onError", "(Ljava/lang/Exception;)V", "GetOnError_Ljava_lang_Exception_Handler:Com.Dalrelia.Playads.Api.IPlayAdsListenerInvoker, DalreLia.Binding.Android")]
        void OnError (global::Java.Lang.Exception p0);

        // Metadata.xml XPath method reference: path="/package[@name='com.dalrelia.playads.api']/interface[@name='PlayAdsListener']/method[@name='onShown' and count(parameter)=1 and parameter[1][@type='com.dalrelia.playads.api.PlayAdsType']]"
        [Register ("onShown", "(Lcom/dalrelia/playads/api/PlayAdsType;)V", "GetOnShown_Lcom_dalrelia_playads_api_PlayAdsType_Handler:Com.Dalrelia.Playads.Api.IPlayAdsListenerInvoker, DalreLia.Binding.Android")]
        void OnShown (global::Com.Dalrelia.Playads.Api.PlayAdsType p0);

        // Metadata.xml XPath method reference: path="/package[@name='com.dalrelia.playads.api']/interface[@name='PlayAdsListener']/method[@name='onTapped' and count(parameter)=1 and parameter[1][@type='com.dalrelia.playads.api.PlayAdsPromo']]"
        [Register ("onTapped", "(Lcom/dalrelia/playads/api/PlayAdsPromo;)V", "GetOnTapped_Lcom_dalrelia_playads_api_PlayAdsPromo_Handler:Com.Dalrelia.Playads.Api.IPlayAdsListenerInvoker, DalreLia.Binding.Android")]
        void OnTapped (global::Com.Dalrelia.Playads.Api.PlayAdsPromo p0);

    }
}
