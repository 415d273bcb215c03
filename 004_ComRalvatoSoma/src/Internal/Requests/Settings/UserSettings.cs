/*
 * Describes user targeting settings (age, location, keywords, gender, COPPA and profile flags) as
 * a JNI-bound interface, plus thin C# wrappers for the Java UserSettings class and its nested
 * Gender enum. Each interface property pairs a Java getter and setter through Register attributes
 * whose second argument is the JNI signature, so a name or type here must match the Java method
 * exactly or it cannot be resolved at run time. Each wrapper class caches its Java class handle in
 * a static field and hands it to Java.Lang.Object through ThresholdClass.
 */
using System;
using Android.Runtime;

namespace Com.Ralvato.Soma.Internal.Requests.Settings
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.ralvato.soma.internal.requests.settings']/interface[@name='UserSettingsInterface']"
	[Register ("com/ralvato/soma/internal/requests/settings/UserSettingsInterface", "", "Com.Ralvato.Soma.Internal.Requests.Settings.IUserSettingsInterfaceInvoker")]
	public interface IUserSettingsInterface : IJavaObject, IDisposable
	{
		int Age {
			[Register ("getAge", "()I", "GetGetAgeHandler:Com.Ralvato.Soma.Internal.Requests.Settings.IUserSettingsInterfaceInvoker, Ralvato.Binding.Android")] get;
			[Register ("setAge", "(I)V", "GetSetAge_IHandler:Com.Ralvato.Soma.Internal.Requests.Settings.IUserSettingsInterfaceInvoker, Ralvato.Binding.Android")] set;
		}

		/// <summary>
		/// City, Country, Region, Zip, KeywordList and SearchQuery share one shape: the getter is
		/// ()Ljava/lang/String; and the setter is (Ljava/lang/String;)V.
		/// </summary>
		string City {
			[Register ("getCity", "()Ljava/lang/String;", "GetGetCityHandler:Com.Ralvato.Soma.Internal.Requests.Settings.IUserSettingsInterfaceInvoker, Ralvato.Binding.Android")] get;
			[Register ("setCity", "(Ljava/lang/String;)V", "GetSetCity_Ljava_lang_String_Handler:Com.Ralvato.Soma.Internal.Requests.Settings.IUserSettingsInterfaceInvoker, Ralvato.Binding.Android")] set;
		}

		string Country {
			[Register ("getCountry", "()Ljava/lang/String;", "GetGetCountryHandler:Com.Ralvato.Soma.Internal.Requests.Settings.IUserSettingsInterfaceInvoker, Ralvato.Binding.Android")] get;
			[Register ("setCountry", "(Ljava/lang/String;)V", "GetSetCountry_Ljava_lang_String_Handler:Com.Ralvato.Soma.Internal.Requests.Settings.IUserSettingsInterfaceInvoker, Ralvato.Binding.Android")] set;
		}

		string KeywordList {
			[Register ("getKeywordList", "()Ljava/lang/String;", "GetGetKeywordListHandler:Com.Ralvato.Soma.Internal.Requests.Settings.IUserSettingsInterfaceInvoker, Ralvato.Binding.Android")] get;
			[Register ("setKeywordList", "(Ljava/lang/String;)V", "GetSetKeywordList_Ljava_lang_String_Handler:Com.Ralvato.Soma.Internal.Requests.Settings.IUserSettingsInterfaceInvoker, Ralvato.Binding.Android")] set;
		}

		/// <summary>
		/// Latitude and Longitude are Java doubles (D); this interface holds no code that checks
		/// them as coordinates.
		/// </summary>
		double Latitude {
			[Register ("getLatitude", "()D", "GetGetLatitudeHandler:Com.Ralvato.Soma.Internal.Requests.Settings.IUserSettingsInterfaceInvoker, Ralvato.Binding.Android")] get;
			[Register ("setLatitude", "(D)V", "GetSetLatitude_DHandler:Com.Ralvato.Soma.Internal.Requests.Settings.IUserSettingsInterfaceInvoker, Ralvato.Binding.Android")] set;
		}

		double Longitude {
			[Register ("getLongitude", "()D", "GetGetLongitudeHandler:Com.Ralvato.Soma.Internal.Requests.Settings.IUserSettingsInterfaceInvoker, Ralvato.Binding.Android")] get;
			[Register ("setLongitude", "(D)V", "GetSetLongitude_DHandler:Com.Ralvato.Soma.Internal.Requests.Settings.IUserSettingsInterfaceInvoker, Ralvato.Binding.Android")] set;
		}

		string Region {
			[Register ("getRegion", "()Ljava/lang/String;", "GetGetRegionHandler:Com.Ralvato.Soma.Internal.Requests.Settings.IUserSettingsInterfaceInvoker, Ralvato.Binding.Android")] get;
			[Register ("setRegion", "(Ljava/lang/String;)V", "GetSetRegion_Ljava_lang_String_Handler:Com.Ralvato.Soma.Internal.Requests.Settings.IUserSettingsInterfaceInvoker, Ralvato.Binding.Android")] set;
		}

		string SearchQuery {
			[Register ("getSearchQuery", "()Ljava/lang/String;", "GetGetSearchQueryHandler:Com.Ralvato.Soma.Internal.Requests.Settings.IUserSettingsInterfaceInvoker, Ralvato.Binding.Android")] get;
			[Register ("setSearchQuery", "(Ljava/lang/String;)V", "GetSetSearchQuery_Ljava_lang_String_Handler:Com.Ralvato.Soma.Internal.Requests.Settings.IUserSettingsInterfaceInvoker, Ralvato.Binding.Android")] set;
		}

		/// <summary>
		/// UserGender is typed as the nested Gender wrapper, so its values are references to Java
		/// enum constants, not a C# enum or an integer.
		/// </summary>
		global::Com.Ralvato.Soma.Internal.Requests.Settings.UserSettings.Gender UserGender {
			[Register ("getUserGender", "()Lcom/ralvato/soma/internal/requests/settings/UserSettings$Gender;", "GetGetUserGenderHandler:Com.Ralvato.Soma.Internal.Requests.Settings.IUserSettingsInterfaceInvoker, Ralvato.Binding.Android")] get;
			[Register ("setUserGender", "(Lcom/ralvato/soma/internal/requests/settings/UserSettings$Gender;)V", "GetSetUserGender_Lcom_ralvato_soma_internal_requests_settings_UserSettings_Gender_Handler:Com.Ralvato.Soma.Internal.Requests.Settings.IUserSettingsInterfaceInvoker, Ralvato.Binding.Android")] set;
		}

		string Zip {
			[Register ("getZip", "()Ljava/lang/String;", "GetGetZipHandler:Com.Ralvato.Soma.Internal.Requests.Settings.IUserSettingsInterfaceInvoker, Ralvato.Binding.Android")] get;
			[Register ("setZip", "(Ljava/lang/String;)V", "GetSetZip_Ljava_lang_String_Handler:Com.Ralvato.Soma.Internal.Requests.Settings.IUserSettingsInterfaceInvoker, Ralvato.Binding.Android")] set;
		}

		/// <summary>
		/// The Java names getuserProfileEnabled and setuserProfileEnabled keep their lowercase u,
		/// and the C# names follow them; the flag is exposed as two plain methods rather than as a
		/// bool property.
		/// </summary>
		[Register ("getuserProfileEnabled", "()Z", "GetGetuserProfileEnabledHandler:Com.Ralvato.Soma.Internal.Requests.Settings.IUserSettingsInterfaceInvoker, Ralvato.Binding.Android")]
		bool GetuserProfileEnabled ();

		/// <summary>
		/// IsCOPPA returns a Java int (()I), while SetCOPPA takes a boolean (Z), so the value read
		/// back is not the same type as the flag written; what particular int values mean is not
		/// stated here.
		/// </summary>
		[Register ("isCOPPA", "()I", "GetIsCOPPAHandler:Com.Ralvato.Soma.Internal.Requests.Settings.IUserSettingsInterfaceInvoker, Ralvato.Binding.Android")]
		int IsCOPPA ();

		[Register ("setCOPPA", "(Z)V", "GetSetCOPPA_ZHandler:Com.Ralvato.Soma.Internal.Requests.Settings.IUserSettingsInterfaceInvoker, Ralvato.Binding.Android")]
		void SetCOPPA (bool p0);

		/// <summary>
		/// Takes a Java boolean (Z) and returns nothing; read the flag back with
		/// GetuserProfileEnabled.
		/// </summary>
		[Register ("setuserProfileEnabled", "(Z)V", "GetSetuserProfileEnabled_ZHandler:Com.Ralvato.Soma.Internal.Requests.Settings.IUserSettingsInterfaceInvoker, Ralvato.Binding.Android")]
		void SetuserProfileEnabled (bool p0);

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.ralvato.soma.internal.requests.settings']/class[@name='UserSettings']"
	[global::Android.Runtime.Register ("com/ralvato/soma/internal/requests/settings/UserSettings", DoNotGenerateAcw=true)]
	public class UserSettings : global::Java.Lang.Object
	{
		// Metadata.xml XPath class reference: path="/api/package[@name='com.ralvato.soma.internal.requests.settings']/class[@name='UserSettings.Gender']"
		[global::Android.Runtime.Register ("com/ralvato/soma/internal/requests/settings/UserSettings$Gender", DoNotGenerateAcw=true)]
		public sealed class Gender : global::Java.Lang.Enum
		{
			/// <summary>
			/// Cached JNI class reference for UserSettings$Gender; it stays IntPtr.Zero until the
			/// first FindClass call stores the handle, and later calls reuse it.
			/// </summary>
			internal static IntPtr java_class_handle;
			internal static IntPtr class_ref {
				get {
					// The dollar sign is JNI's form for a nested Java class, here Gender inside
					// UserSettings; a change to the Java nesting or package must be mirrored in
					// this string.
					return JNIEnv.FindClass ("com/ralvato/soma/internal/requests/settings/UserSettings$Gender", ref java_class_handle);
				}
			}

			/// <summary>
			/// Supplies the Java class to Java.Lang.Object; generated calls use ThresholdClass for
			/// non-virtual dispatch when an instance's runtime type differs from ThresholdType.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (Gender); }
			}

			/// <summary>
			/// Being internal, this constructor cannot be called from outside this assembly, so
			/// Gender values only wrap existing Java enum references; transfer says how ownership
			/// of the incoming handle is handled.
			/// </summary>
			internal Gender (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}

		/// <summary>
		/// This cache is separate from the one in Gender because each wrapper needs the handle of
		/// its own Java class.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/ralvato/soma/internal/requests/settings/UserSettings", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (UserSettings); }
		}

		/// <summary>
		/// Protected constructor that the runtime and subclasses use to wrap an existing Java
		/// UserSettings reference. Because the class sets DoNotGenerateAcw, no Java callable
		/// wrapper is generated, so the Java class itself must exist in the bound library.
		/// </summary>
		protected UserSettings (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
