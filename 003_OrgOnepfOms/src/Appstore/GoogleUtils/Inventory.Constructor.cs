/*
 * Gives Inventory a parameterless constructor that creates a new Java object, or the Java peer of
 * a managed subclass, and binds this wrapper to it.
 */
using System;
using Android.Runtime;

namespace Org.Onepf.Oms.Appstore.GoogleUtils {
	// The following are fixups for constructors that were skipped
	public partial class Inventory {
		[Register (".ctor", "()V", "")]
		public Inventory () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass needs its own Java peer type instantiated, so it is created
				// from GetType instead of the cached Inventory constructor id.
				if (GetType () != typeof (Inventory)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

	}
}
