/*
 * Registers the com/ralvato/soma Java package with TypeManager, paired with a lookup that turns a
 * Java class name into a managed Type.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;

namespace Java.Interop {
	class __TypeRegistrations
	{
		public static void RegisterPackages ()
		{
			var __packages = new string [] {
"com/ralvato/soma",
}
			;
			TypeManager.RegisterPackages (__packages, new Converter<string, Type> [] {
				lookup_com_ralvato_soma_package,
			});
		}

		static Type Lookup (string[] mappings, string javaType)
		{
			string type = TypeManager.LookupTypeMapping (mappings, javaType);
			return type == null ? null : Type.GetType (type);
		}

		static string[] package_com_ralvato_soma_mappings;

		static Type lookup_com_ralvato_soma_package (string klass)
		{
			// The table is built on the first lookup; each entry pairs a Java name with a managed
			// type name, and a name that has no mapping yields null.
			if (package_com_ralvato_soma_mappings == null) {
				package_com_ralvato_soma_mappings = new string[] {
					"com/ralvato/soma/VideoInterface$VideoState:Com.Ralvato.Soma.VideoInterfaceVideoState",
				};
			}
			return Lookup (package_com_ralvato_soma_mappings, klass);
		}
	}
}
