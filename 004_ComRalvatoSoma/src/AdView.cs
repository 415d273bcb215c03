/*
 * Exposes a Java publisher interface to C# so that ad listeners can be attached to and detached
 * from a Java-side object through JNI, with each method routed by its Register attribute.
 */
using System;
using Android.Runtime;

namespace Com.Ralvato.Soma
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.ralvato.soma']/interface[@name='StandardPublisherMethods']"
	[Register ("com/ralvato/soma/StandardPublisherMethods", "", "Com.Ralvato.Soma.IStandardPublisherMethodsInvoker")]
	public interface IStandardPublisherMethods : global::Com.Ralvato.Soma.IBaseInterface, IJavaObject, IDisposable
	{

		/// <summary>
		/// Binds to the Java addAdListener, which takes an AdListenerInterface and returns void;
		/// the third Register argument names the connector Java uses to reach a managed
		/// implementation.
		/// </summary>
		[Register ("addAdListener", "(Lcom/ralvato/soma/AdListenerInterface;)V", "GetAddAdListener_Lcom_ralvato_soma_AdListenerInterface_Handler:Com.Ralvato.Soma.IStandardPublisherMethodsInvoker, Ralvato.Binding.Android")]
		void AddAdListener (global::Com.Ralvato.Soma.IAdListenerInterface p0);

		/// <summary>
		/// Maps removeAdListener, whose Java boolean result (Z) surfaces here as bool; the
		/// signature alone does not say what true or false means.
		/// </summary>
		[Register ("removeAdListener", "(Lcom/ralvato/soma/AdListenerInterface;)Z", "GetRemoveAdListener_Lcom_ralvato_soma_AdListenerInterface_Handler:Com.Ralvato.Soma.IStandardPublisherMethodsInvoker, Ralvato.Binding.Android")]
		bool RemoveAdListener (global::Com.Ralvato.Soma.IAdListenerInterface p0);

	}
}
