#pragma warning disable 1591

namespace Com.Garnerio {

	/// <summary>
	/// Java Documentation for com.garnerio.MATResponse.
	/// </summary>
	/// <java-name>
	/// com.garnerio.MATResponse
	/// </java-name>
	[global::Android.Runtime.Register ("com/garnerio/MATResponse", "", "Com.Garnerio.IMATResponseInvoker")]
	public interface IMATResponse : global::Android.Runtime.IJavaObject, global::System.IDisposable
		{
		/// <summary>
		/// <para><para></para><para>Method to execute if the attribution was successful.</para></para>
		/// </summary>
		/// <java-name>
		/// didSucceedWithData
		/// </java-name>
		[global::Android.Runtime.Register ("didSucceedWithData", "(Lorg/json/JSONObject;)V", "GetDidSucceedWithData_Lorg_json_JSONObject_Handler:Com.Garnerio.IMATResponseInvoker, GarneRio.Binding.Android")]
		void DidSucceedWithData(global::Org.Json.JSONObject p0);
		}
}
