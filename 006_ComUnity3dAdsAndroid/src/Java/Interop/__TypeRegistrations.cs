/*
 * Registers a lazy Java-to-managed type lookup for one Java package. RegisterPackages hands
 * TypeManager the package name together with a callback, and that callback resolves class names
 * through Lookup.
 */
using System;
using System.Linq;
using Android.Runtime;

namespace Java.Interop {
	class __TypeRegistrations {

		static string[] package_com_unity3d_ads_android_data_mappings;

		public static void RegisterPackages ()
		{
			string[] packages = {"com/unity3d/ads/android/data"};
			TypeManager.RegisterPackages (packages, new Converter<string, Type>[] {lookup_com_unity3d_ads_android_data_package});
		}

		static Type Lookup (string[] mappings, string javaType)
		{
			var managedType = TypeManager.LookupTypeMapping (mappings, javaType);
			// When no mapping exists the result is null, and Type.GetType is not called.
			return managedType == null ? null : Type.GetType (managedType);
		}

		static Type lookup_com_unity3d_ads_android_data_package (string klass)
		{
			// The mapping table is built on the first lookup only, and later lookups reuse it.
			if (package_com_unity3d_ads_android_data_mappings == null)
				package_com_unity3d_ads_android_data_mappings = new string[] {
					"com/unity3d/ads/android/data/AldeRaAdvertisingId$GoogleAdvertisingInfo$GoogleAdvertisingInfoBinder:Com.Unity3d.Ads.Android.Data.AldeRaAdvertisingId/GoogleAdvertisingInfoGoogleAdvertisingInfoBinder"};
			return Lookup (package_com_unity3d_ads_android_data_mappings, klass);
		}
	}
}
