/*
 * Registers empty package and converter lists with TypeManager; Lookup maps a Java type name to a
 * .NET Type through a mapping table.
 */
#pragma warning disable 1591

namespace Java.Interop {

	internal class __TypeRegistrations {
		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages (
				new string[]{
				},
				new System.Converter<string, System.Type>[]{
				});
		}

		private static System.Type Lookup (string[] mappings, string javaType)
		{
			string t = TypeManager.LookupTypeMapping (mappings, javaType);
			// An unmapped Java type returns null here, because Type.GetType would throw on a null
			// name.
			if (t == null)
				return null;
			return System.Type.GetType (t);
		}
	}
}
