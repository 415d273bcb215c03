/*
 * Declares the read-only view of a received banner that Java code passes to listeners, exposing
 * each Java getter as a get-only C# property and openLandingPage as a method. Every accessor's
 * Register attribute gives three things: the Java method name, its JNI descriptor, and the
 * connector in IReceivedBannerInterfaceInvoker that links a managed implementation to Java calls.
 * No member declares a setter, so managed code can read these values but cannot change them
 * through this interface.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Com.Ralvato.Soma {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.ralvato.soma']/interface[@name='ReceivedBannerInterface']"
	[Register ("com/ralvato/soma/ReceivedBannerInterface", "", "Com.Ralvato.Soma.IReceivedBannerInterfaceInvoker")]
	public partial interface IReceivedBannerInterface : IJavaObject {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.ralvato.soma']/interface[@name='ReceivedBannerInterface']/field[@name='adText']"
		string AdText {
			// The descriptor ()Ljava/lang/String; means no arguments and a java.lang.String
			// result, which surfaces here as a C# string.
			[Register ("getAdText", "()Ljava/lang/String;", "GetGetAdTextHandler:Com.Ralvato.Soma.IReceivedBannerInterfaceInvoker, Ralvato.Binding.Android")] get;
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.ralvato.soma']/interface[@name='ReceivedBannerInterface']/field[@name='adType']"
		Com.Ralvato.Soma.AdType AdType {
			// Returns the binding's AdType wrapper for a com/ralvato/soma/AdType object.
			// IAdSettingsInterface declares the same getAdType getter, but that one points to its
			// own invoker's connector.
			[Register ("getAdType", "()Lcom/ralvato/soma/AdType;", "GetGetAdTypeHandler:Com.Ralvato.Soma.IReceivedBannerInterfaceInvoker, Ralvato.Binding.Android")] get;
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.ralvato.soma']/interface[@name='ReceivedBannerInterface']/field[@name='beacons']"
		IList<string> Beacons {
			// The descriptor returns a raw java.util.List with no element type, so the string
			// element type of IList<string> comes only from this managed declaration.
			[Register ("getBeacons", "()Ljava/util/List;", "GetGetBeaconsHandler:Com.Ralvato.Soma.IReceivedBannerInterfaceInvoker, Ralvato.Binding.Android")] get;
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.ralvato.soma']/interface[@name='ReceivedBannerInterface']/field[@name='clickUrl']"
		string ClickUrl {
			// Has the same no-argument String getter shape as getAdText, so the descriptor must
			// stay ()Ljava/lang/String; to match the Java method.
			[Register ("getClickUrl", "()Ljava/lang/String;", "GetGetClickUrlHandler:Com.Ralvato.Soma.IReceivedBannerInterfaceInvoker, Ralvato.Binding.Android")] get;
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.ralvato.soma']/interface[@name='ReceivedBannerInterface']/field[@name='errorCode']"
		Com.Ralvato.Soma.ErrorCode ErrorCode {
			// Returns a com/ralvato/soma/ErrorCode object as the binding's ErrorCode type; the
			// L...; part of the descriptor must spell that class path exactly.
			[Register ("getErrorCode", "()Lcom/ralvato/soma/ErrorCode;", "GetGetErrorCodeHandler:Com.Ralvato.Soma.IReceivedBannerInterfaceInvoker, Ralvato.Binding.Android")] get;
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.ralvato.soma']/interface[@name='ReceivedBannerInterface']/field[@name='errorMessage']"
		string ErrorMessage {
			[Register ("getErrorMessage", "()Ljava/lang/String;", "GetGetErrorMessageHandler:Com.Ralvato.Soma.IReceivedBannerInterfaceInvoker, Ralvato.Binding.Android")] get;
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.ralvato.soma']/interface[@name='ReceivedBannerInterface']/field[@name='imageUrl']"
		string ImageUrl {
			// ImageUrl, MediaFile and RichMediaData share the no-argument String descriptor; only
			// the Java method name and the connector differ.
			[Register ("getImageUrl", "()Ljava/lang/String;", "GetGetImageUrlHandler:Com.Ralvato.Soma.IReceivedBannerInterfaceInvoker, Ralvato.Binding.Android")] get;
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.ralvato.soma']/interface[@name='ReceivedBannerInterface']/field[@name='mediaFile']"
		string MediaFile {
			[Register ("getMediaFile", "()Ljava/lang/String;", "GetGetMediaFileHandler:Com.Ralvato.Soma.IReceivedBannerInterfaceInvoker, Ralvato.Binding.Android")] get;
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.ralvato.soma']/interface[@name='ReceivedBannerInterface']/field[@name='richMediaData']"
		string RichMediaData {
			[Register ("getRichMediaData", "()Ljava/lang/String;", "GetGetRichMediaDataHandler:Com.Ralvato.Soma.IReceivedBannerInterfaceInvoker, Ralvato.Binding.Android")] get;
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.ralvato.soma']/interface[@name='ReceivedBannerInterface']/field[@name='status']"
		Com.Ralvato.Soma.Bannerutilities.Constant.BannerStatus Status {
			// BannerStatus sits in the bannerutilities/constant subpackage, so both the descriptor
			// path and the managed namespace carry that deeper name.
			[Register ("getStatus", "()Lcom/ralvato/soma/bannerutilities/constant/BannerStatus;", "GetGetStatusHandler:Com.Ralvato.Soma.IReceivedBannerInterfaceInvoker, Ralvato.Binding.Android")] get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralvato.soma']/interface[@name='ReceivedBannerInterface']/method[@name='openLandingPage' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("openLandingPage", "(Landroid/content/Context;)V", "GetOpenLandingPage_Landroid_content_Context_Handler:Com.Ralvato.Soma.IReceivedBannerInterfaceInvoker, Ralvato.Binding.Android")]
		void OpenLandingPage (Android.Content.Context p0);

	}
}
