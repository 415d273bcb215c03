/*
 * Lets managed code call, through JNI, a Java object that implements the banner state delegate
 * interface, and routes Java calls on managed implementations back to the managed interface.
 * Outgoing calls use the instance's Handle and a per-instance global class reference taken in the
 * constructor. Each method ID is looked up on first use and cached in a per-instance field.
 * Incoming calls enter through static n_ methods, which the Get...Handler methods wrap once and
 * cache in static fields; each n_ method resolves the managed object behind the Java reference and
 * forwards the call. The handle is validated before the base constructor runs, and Dispose
 * releases the class reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Ralvato.Soma.Internal.Statemachine
{
	/// <summary>
	/// Binds this type to the Java interface name; DoNotGenerateAcw=true stops Xamarin.Android from
	/// emitting a Java callable wrapper for it.
	/// </summary>
	[global::Android.Runtime.Register ("com/ralvato/soma/internal/statemachine/BannerStateDelegate", DoNotGenerateAcw=true)]
	internal class IBannerStateDelegateInvoker : global::Java.Lang.Object, global::Com.Ralvato.Soma.Internal.Statemachine.IBannerStateDelegate
	{

		/// <summary>
		/// Resolved once, when the type is initialized, and used only by Validate to check incoming
		/// handles against the interface.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/ralvato/soma/internal/statemachine/BannerStateDelegate");

		/// <summary>
		/// Global reference to the runtime class of the wrapped object, not the interface, so
		/// method lookups resolve on the concrete class. This instance owns it until Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the managed peer for a Java handle. transfer decides whether the peer takes over
		/// ownership of the handle's reference.
		/// </summary>
		public static global::Com.Ralvato.Soma.Internal.Statemachine.IBannerStateDelegate GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.Internal.Statemachine.IBannerStateDelegate> (handle, transfer);
		}

		/// <summary>
		/// Runs as the base constructor argument, so a handle whose object does not implement the
		/// interface throws InvalidCastException naming its actual Java class before any wrapper
		/// exists.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.", 
						JNIEnv.GetClassNameFromInstance (handle), "com.ralvato.soma.internal.statemachine.BannerStateDelegate"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The zero check and the reset below make a second Dispose call harmless rather than
			// deleting the same global reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			// The class reference is released first, while the base object and its Handle still
			// exist.
			base.Dispose (disposing);
		}

		/// <summary>
		/// Takes the handle already checked by Validate; transfer decides whether this wrapper owns
		/// that reference.
		/// </summary>
		public IBannerStateDelegateInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is only valid in the current JNI
			// frame.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			// It is promoted to a global reference so it stays valid for every later method
			// lookup, then the local one is freed to avoid filling the local reference table.
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Gives the Java.Lang.Object base the concrete class held in class_ref.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		/// <summary>
		/// Reports this invoker as the managed type for the base class.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (IBannerStateDelegateInvoker); }
		}


		/// <summary>
		/// Null until GetStateBannerDisplayedEnteredHandler first runs; afterwards every caller
		/// shares this one delegate.
		/// </summary>
		static Delegate cb_stateBannerDisplayedEntered;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate lazily, wrapping n_StateBannerDisplayedEntered with
		/// JNINativeWrapper.CreateDelegate. With no lock, two threads calling at once could each
		/// build one, and the last write wins.
		/// </summary>
		static Delegate GetStateBannerDisplayedEnteredHandler ()
		{
			if (cb_stateBannerDisplayedEntered == null)
				cb_stateBannerDisplayedEntered = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_StateBannerDisplayedEntered);
			return cb_stateBannerDisplayedEntered;
		}

		/// <summary>
		/// Entry point when Java invokes stateBannerDisplayedEntered on a managed implementation.
		/// DoNotTransfer is used because the JNI caller still owns native__this.
		/// </summary>
		static void n_StateBannerDisplayedEntered (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ralvato.Soma.Internal.Statemachine.IBannerStateDelegate __this = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.Internal.Statemachine.IBannerStateDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StateBannerDisplayedEntered ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Zero means the ID has not been looked up yet. Because it is per instance, each wrapper
		/// performs its own first lookup.
		/// </summary>
		IntPtr id_stateBannerDisplayedEntered;
		/// <summary>
		/// "()V" is the JNI signature for no arguments and a void return. The lookup uses
		/// class_ref, so it must come after the constructor has set that field.
		/// </summary>
		public void StateBannerDisplayedEntered ()
		{
			if (id_stateBannerDisplayedEntered == IntPtr.Zero)
				id_stateBannerDisplayedEntered = JNIEnv.GetMethodID (class_ref, "stateBannerDisplayedEntered", "()V");
			JNIEnv.CallVoidMethod (Handle, id_stateBannerDisplayedEntered);
		}

		/// <summary>
		/// Same lazy delegate cache as above, for stateBannerDisplayedExit.
		/// </summary>
		static Delegate cb_stateBannerDisplayedExit;
#pragma warning disable 0169
		static Delegate GetStateBannerDisplayedExitHandler ()
		{
			if (cb_stateBannerDisplayedExit == null)
				cb_stateBannerDisplayedExit = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_StateBannerDisplayedExit);
			return cb_stateBannerDisplayedExit;
		}

		/// <summary>
		/// Forwards Java's stateBannerDisplayedExit call to the managed implementation behind
		/// native__this.
		/// </summary>
		static void n_StateBannerDisplayedExit (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ralvato.Soma.Internal.Statemachine.IBannerStateDelegate __this = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.Internal.Statemachine.IBannerStateDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StateBannerDisplayedExit ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for stateBannerDisplayedExit; it stays zero until the first call.
		/// </summary>
		IntPtr id_stateBannerDisplayedExit;
		public void StateBannerDisplayedExit ()
		{
			if (id_stateBannerDisplayedExit == IntPtr.Zero)
				id_stateBannerDisplayedExit = JNIEnv.GetMethodID (class_ref, "stateBannerDisplayedExit", "()V");
			JNIEnv.CallVoidMethod (Handle, id_stateBannerDisplayedExit);
		}

		/// <summary>
		/// Cached delegate for the expanded-entered callback.
		/// </summary>
		static Delegate cb_stateBannerExpandedEntered;
#pragma warning disable 0169
		static Delegate GetStateBannerExpandedEnteredHandler ()
		{
			if (cb_stateBannerExpandedEntered == null)
				cb_stateBannerExpandedEntered = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_StateBannerExpandedEntered);
			return cb_stateBannerExpandedEntered;
		}

		/// <summary>
		/// Resolves the managed peer without taking ownership, then forwards the call.
		/// </summary>
		static void n_StateBannerExpandedEntered (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ralvato.Soma.Internal.Statemachine.IBannerStateDelegate __this = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.Internal.Statemachine.IBannerStateDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StateBannerExpandedEntered ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for stateBannerExpandedEntered, filled on first call.
		/// </summary>
		IntPtr id_stateBannerExpandedEntered;
		public void StateBannerExpandedEntered ()
		{
			if (id_stateBannerExpandedEntered == IntPtr.Zero)
				id_stateBannerExpandedEntered = JNIEnv.GetMethodID (class_ref, "stateBannerExpandedEntered", "()V");
			JNIEnv.CallVoidMethod (Handle, id_stateBannerExpandedEntered);
		}

		/// <summary>
		/// Cached delegate for the expanded-exit callback.
		/// </summary>
		static Delegate cb_stateBannerExpandedExit;
#pragma warning disable 0169
		static Delegate GetStateBannerExpandedExitHandler ()
		{
			if (cb_stateBannerExpandedExit == null)
				cb_stateBannerExpandedExit = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_StateBannerExpandedExit);
			return cb_stateBannerExpandedExit;
		}

		static void n_StateBannerExpandedExit (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ralvato.Soma.Internal.Statemachine.IBannerStateDelegate __this = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.Internal.Statemachine.IBannerStateDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StateBannerExpandedExit ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for stateBannerExpandedExit; a name or signature mismatch with the Java class
		/// would make GetMethodID fail on the first call.
		/// </summary>
		IntPtr id_stateBannerExpandedExit;
		public void StateBannerExpandedExit ()
		{
			if (id_stateBannerExpandedExit == IntPtr.Zero)
				id_stateBannerExpandedExit = JNIEnv.GetMethodID (class_ref, "stateBannerExpandedExit", "()V");
			JNIEnv.CallVoidMethod (Handle, id_stateBannerExpandedExit);
		}

		/// <summary>
		/// Cached delegate for the empty-state entered callback.
		/// </summary>
		static Delegate cb_stateEmptyEntered;
#pragma warning disable 0169
		static Delegate GetStateEmptyEnteredHandler ()
		{
			if (cb_stateEmptyEntered == null)
				cb_stateEmptyEntered = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_StateEmptyEntered);
			return cb_stateEmptyEntered;
		}

		static void n_StateEmptyEntered (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ralvato.Soma.Internal.Statemachine.IBannerStateDelegate __this = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.Internal.Statemachine.IBannerStateDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StateEmptyEntered ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for stateEmptyEntered, looked up against the concrete class.
		/// </summary>
		IntPtr id_stateEmptyEntered;
		public void StateEmptyEntered ()
		{
			if (id_stateEmptyEntered == IntPtr.Zero)
				id_stateEmptyEntered = JNIEnv.GetMethodID (class_ref, "stateEmptyEntered", "()V");
			JNIEnv.CallVoidMethod (Handle, id_stateEmptyEntered);
		}

		/// <summary>
		/// Cached delegate for the empty-state exit callback.
		/// </summary>
		static Delegate cb_stateEmptyExit;
#pragma warning disable 0169
		static Delegate GetStateEmptyExitHandler ()
		{
			if (cb_stateEmptyExit == null)
				cb_stateEmptyExit = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_StateEmptyExit);
			return cb_stateEmptyExit;
		}

		static void n_StateEmptyExit (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ralvato.Soma.Internal.Statemachine.IBannerStateDelegate __this = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.Internal.Statemachine.IBannerStateDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StateEmptyExit ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for stateEmptyExit.
		/// </summary>
		IntPtr id_stateEmptyExit;
		public void StateEmptyExit ()
		{
			if (id_stateEmptyExit == IntPtr.Zero)
				id_stateEmptyExit = JNIEnv.GetMethodID (class_ref, "stateEmptyExit", "()V");
			JNIEnv.CallVoidMethod (Handle, id_stateEmptyExit);
		}

		/// <summary>
		/// Cached delegate for transitionCloseNoOrmmaTriggered.
		/// </summary>
		static Delegate cb_transitionCloseNoOrmmaTriggered;
#pragma warning disable 0169
		static Delegate GetTransitionCloseNoOrmmaTriggeredHandler ()
		{
			if (cb_transitionCloseNoOrmmaTriggered == null)
				cb_transitionCloseNoOrmmaTriggered = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_TransitionCloseNoOrmmaTriggered);
			return cb_transitionCloseNoOrmmaTriggered;
		}

		static void n_TransitionCloseNoOrmmaTriggered (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ralvato.Soma.Internal.Statemachine.IBannerStateDelegate __this = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.Internal.Statemachine.IBannerStateDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.TransitionCloseNoOrmmaTriggered ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for transitionCloseNoOrmmaTriggered; like the others it takes no arguments and
		/// returns void.
		/// </summary>
		IntPtr id_transitionCloseNoOrmmaTriggered;
		public void TransitionCloseNoOrmmaTriggered ()
		{
			if (id_transitionCloseNoOrmmaTriggered == IntPtr.Zero)
				id_transitionCloseNoOrmmaTriggered = JNIEnv.GetMethodID (class_ref, "transitionCloseNoOrmmaTriggered", "()V");
			JNIEnv.CallVoidMethod (Handle, id_transitionCloseNoOrmmaTriggered);
		}

		/// <summary>
		/// Cached delegate for transitionCloseOrmmaTriggered.
		/// </summary>
		static Delegate cb_transitionCloseOrmmaTriggered;
#pragma warning disable 0169
		static Delegate GetTransitionCloseOrmmaTriggeredHandler ()
		{
			if (cb_transitionCloseOrmmaTriggered == null)
				cb_transitionCloseOrmmaTriggered = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_TransitionCloseOrmmaTriggered);
			return cb_transitionCloseOrmmaTriggered;
		}

		static void n_TransitionCloseOrmmaTriggered (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ralvato.Soma.Internal.Statemachine.IBannerStateDelegate __this = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.Internal.Statemachine.IBannerStateDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.TransitionCloseOrmmaTriggered ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for transitionCloseOrmmaTriggered.
		/// </summary>
		IntPtr id_transitionCloseOrmmaTriggered;
		public void TransitionCloseOrmmaTriggered ()
		{
			if (id_transitionCloseOrmmaTriggered == IntPtr.Zero)
				id_transitionCloseOrmmaTriggered = JNIEnv.GetMethodID (class_ref, "transitionCloseOrmmaTriggered", "()V");
			JNIEnv.CallVoidMethod (Handle, id_transitionCloseOrmmaTriggered);
		}

		/// <summary>
		/// Cached delegate for transitionDisplayBannerTriggered.
		/// </summary>
		static Delegate cb_transitionDisplayBannerTriggered;
#pragma warning disable 0169
		static Delegate GetTransitionDisplayBannerTriggeredHandler ()
		{
			if (cb_transitionDisplayBannerTriggered == null)
				cb_transitionDisplayBannerTriggered = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_TransitionDisplayBannerTriggered);
			return cb_transitionDisplayBannerTriggered;
		}

		static void n_TransitionDisplayBannerTriggered (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ralvato.Soma.Internal.Statemachine.IBannerStateDelegate __this = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.Internal.Statemachine.IBannerStateDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.TransitionDisplayBannerTriggered ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for transitionDisplayBannerTriggered.
		/// </summary>
		IntPtr id_transitionDisplayBannerTriggered;
		public void TransitionDisplayBannerTriggered ()
		{
			if (id_transitionDisplayBannerTriggered == IntPtr.Zero)
				id_transitionDisplayBannerTriggered = JNIEnv.GetMethodID (class_ref, "transitionDisplayBannerTriggered", "()V");
			JNIEnv.CallVoidMethod (Handle, id_transitionDisplayBannerTriggered);
		}

		/// <summary>
		/// Cached delegate for transitionExpandBannerTriggered, the last of the ten callbacks.
		/// </summary>
		static Delegate cb_transitionExpandBannerTriggered;
#pragma warning disable 0169
		static Delegate GetTransitionExpandBannerTriggeredHandler ()
		{
			if (cb_transitionExpandBannerTriggered == null)
				cb_transitionExpandBannerTriggered = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_TransitionExpandBannerTriggered);
			return cb_transitionExpandBannerTriggered;
		}

		static void n_TransitionExpandBannerTriggered (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ralvato.Soma.Internal.Statemachine.IBannerStateDelegate __this = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.Internal.Statemachine.IBannerStateDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.TransitionExpandBannerTriggered ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for transitionExpandBannerTriggered. It follows the same lazy lookup and
		/// CallVoidMethod on Handle as every other outgoing call.
		/// </summary>
		IntPtr id_transitionExpandBannerTriggered;
		public void TransitionExpandBannerTriggered ()
		{
			if (id_transitionExpandBannerTriggered == IntPtr.Zero)
				id_transitionExpandBannerTriggered = JNIEnv.GetMethodID (class_ref, "transitionExpandBannerTriggered", "()V");
			JNIEnv.CallVoidMethod (Handle, id_transitionExpandBannerTriggered);
		}
	}
}
