using System;
using Android.Runtime;

namespace Com.Ralvato.Soma.Bannerutilities
{

	[Register ("com/ralvato/soma/bannerutilities/AbstractBannerPackage", DoNotGenerateAcw=true)]
	internal class AbstractBannerPackageInvoker : AbstractBannerPackage {
	/// <summary>
	/// Cached method ID for createPage, resolved against the base class_ref.
	/// </summary>
	static IntPtr id_createPage_Lcom_ralvato_soma_ReceivedBannerInterface_IIZ;
	// Metadata.xml XPath method reference: path="/api/package[@name='com.ralvato.soma.bannerUtilities']/class[@name='AbstractBannerPackage']/method[@name='createPage' and count(parameter)=4 and parameter[1][@type='com.ralvato.soma.ReceivedBannerInterface'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='boolean']]"
	[Register ("createPage", "(Lcom/ralvato/soma/ReceivedBannerInterface;IIZ)Ljava/lang/StringBuffer;", "GetCreatePage_Lcom_ralvato_soma_ReceivedBannerInterface_IIZHandler")]
	protected override unsafe global::Java.Lang.StringBuffer CreatePage (global::Com.Ralvato.Soma.IReceivedBannerInterface p0, int p1, int p2, bool p3)
	{
		if (id_createPage_Lcom_ralvato_soma_ReceivedBannerInterface_IIZ == IntPtr.Zero)
			id_createPage_Lcom_ralvato_soma_ReceivedBannerInterface_IIZ = JNIEnv.GetMethodID (Com.Ralvato.Soma.Bannerutilities.AbstractBannerPackage.class_ref, "createPage", "(Lcom/ralvato/soma/ReceivedBannerInterface;IIZ)Ljava/lang/StringBuffer;");
		try {
			// A virtual call reaches the Java object's concrete createPage; the wrapper owns the
			// returned reference.
			global::Java.Lang.StringBuffer __ret = global::Java.Lang.Object.GetObject<global::Java.Lang.StringBuffer> (JNIEnv.CallObjectMethod (Handle, id_createPage_Lcom_ralvato_soma_ReceivedBannerInterface_IIZ, new JValue (p0), new JValue (p1), new JValue (p2), new JValue (p3)), JniHandleOwnership.TransferLocalRef);
			return __ret;
		} finally {
		}
	}
	/// <summary>
	/// Used when an existing Java object is wrapped as this abstract type.
	/// </summary>
	public AbstractBannerPackageInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
	{
	}
	/// <summary>
	/// Matching this type keeps base virtual members on the virtual path, so the Java object's own
	/// overrides run instead of the base implementation.
	/// </summary>
	protected override global::System.Type ThresholdType {
		get { return typeof (AbstractBannerPackageInvoker); }
	}

	}

}
