/*
 * Tells the Android runtime's TypeManager how to map Java class names in two delegate packages to
 * managed type names, so that objects of those Java classes can be wrapped by their matching
 * managed types. RegisterPackages pairs each package prefix with a lookup function by position.
 * Each lookup function builds its name table the first time it is used and resolves the managed
 * type by name.
 */
using System;
using Android.Runtime;

namespace Java.Interop {
	class __TypeRegistrations {
		static string[] package_com_dalrelia_playads_delegate_mappings;
		static string[] package_com_dalrelia_playads_delegate_adapter_mappings;

		public static void RegisterPackages ()
		{
			// The package array and the converter array are matched by index, so an entry added to
			// one needs its partner at the same position in the other.
			TypeManager.RegisterPackages (
					new[] {
						"com/dalrelia/playads/delegate",
						"com/dalrelia/playads/delegate/adapter",
					},
					new Converter<string, Type>[] {
						lookup_com_dalrelia_playads_delegate_package,
						lookup_com_dalrelia_playads_delegate_adapter_package,
					}
			);
		}

		/// <summary>
		/// Returns null when the Java name has no entry, or when Type.GetType cannot find the
		/// mapped managed name.
		/// </summary>
		static Type Lookup (string[] mappings, string javaType)
		{
			var managedType = TypeManager.LookupTypeMapping (mappings, javaType);
			if (managedType == null)
				return null;
			return Type.GetType (managedType);
		}

		static Type lookup_com_dalrelia_playads_delegate_package (string klass)
		{
			// The table is built on the first lookup and reused afterwards; each entry is a Java
			// class name, a colon, then the managed type name.
			if (package_com_dalrelia_playads_delegate_mappings == null) {
				package_com_dalrelia_playads_delegate_mappings = new string [] {
					"com/dalrelia/playads/delegate/AbstractDelegate:Com.Dalrelia.Playads.PlayadsDelegate.AbstractDelegate",
					"com/dalrelia/playads/delegate/CoverFlowDelegate:Com.Dalrelia.Playads.PlayadsDelegate.CoverFlowDelegate",
					"com/dalrelia/playads/delegate/GameListDelegate:Com.Dalrelia.Playads.PlayadsDelegate.GameListDelegate",
					"com/dalrelia/playads/delegate/GiftScreenDelegate:Com.Dalrelia.Playads.PlayadsDelegate.GiftScreenDelegate",
					"com/dalrelia/playads/delegate/LightWeightDelegate:Com.Dalrelia.Playads.PlayadsDelegate.LightWeightDelegate",
					"com/dalrelia/playads/delegate/MemoryGameDelegate:Com.Dalrelia.Playads.PlayadsDelegate.MemoryGameDelegate",
					"com/dalrelia/playads/delegate/PlayAdsWorker:Com.Dalrelia.Playads.PlayadsDelegate.PlayAdsWorker",
					"com/dalrelia/playads/delegate/ScratchScreenDelegate:Com.Dalrelia.Playads.PlayadsDelegate.ScratchScreenDelegate",
					"com/dalrelia/playads/delegate/SlotMachineDelegate:Com.Dalrelia.Playads.PlayadsDelegate.SlotMachineDelegate",
				};
			}
			return Lookup (package_com_dalrelia_playads_delegate_mappings, klass);
		}

		static Type lookup_com_dalrelia_playads_delegate_adapter_package (string klass)
		{
			// Same lazy table for the adapter package; "$Model" is Java's binary name for the
			// nested class Model inside SlotWheelViewAdapter.
			if (package_com_dalrelia_playads_delegate_adapter_mappings == null) {
				package_com_dalrelia_playads_delegate_adapter_mappings = new string [] {
					"com/dalrelia/playads/delegate/adapter/SlotWheelViewAdapter:Com.Dalrelia.Playads.PlayadsDelegate.Adapter.SlotWheelViewAdapter",
					"com/dalrelia/playads/delegate/adapter/SlotWheelViewAdapter$Model:Com.Dalrelia.Playads.PlayadsDelegate.Adapter.SlotWheelViewAdapter/Model",
				};
			}
			return Lookup (package_com_dalrelia_playads_delegate_adapter_mappings, klass);
		}
	}
}
