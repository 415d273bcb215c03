/*
 * Exposes a Java banner state machine class and its nested state enum to C# through JNI, so C#
 * code can read the current state, toggle logging, attach a states delegate and request
 * transitions. Most members look up a JNI field or method ID the first time they are used, cache
 * it in a static field, then call into the Java object behind Handle and wrap any returned
 * reference as a managed object. Calls from Java come in through the static n_ methods. The
 * Get...Handler methods named in the Register attributes turn these into delegates once. Each n_
 * method finds the managed instance for the Java reference and calls the virtual C# member, so an
 * override in a C# subclass can answer calls made from Java.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Ralvato.Soma.Internal.Statemachine {
	/// <summary>
	/// Binds this managed class to the named Java class; DoNotGenerateAcw means no Java wrapper is
	/// produced for it, so that Java class must already exist at run time.
	/// </summary>
	[global::Android.Runtime.Register ("com/ralvato/soma/internal/statemachine/BannerState", DoNotGenerateAcw=true)]
	public class BannerState : global::Java.Lang.Object {


		/// <summary>
		/// Wraps the Java enum nested in BannerState; the dollar sign is how the JVM names a nested
		/// class, and the type descriptors below must use the same spelling.
		/// </summary>
		[global::Android.Runtime.Register ("com/ralvato/soma/internal/statemachine/BannerState$State", DoNotGenerateAcw=true)]
		public sealed class State : global::Java.Lang.Enum {

			/// <summary>
			/// Cached static field ID for the displayed-banner constant; zero means it has not been
			/// looked up yet, and both accessors fill it in on first use.
			/// </summary>
			static IntPtr STATE_BANNERDISPLAYED_jfieldId;

			[global::Android.Runtime.Register ("STATE_BANNERDISPLAYED")]
			public static global::Com.Ralvato.Soma.Internal.Statemachine.BannerState.State StateBannerdisplayed {
				// Reads the Java static field and wraps it; TransferLocalRef hands the local
				// reference to the wrapper, which releases it, so no local reference is left
				// behind across repeated reads.
				get {
					if (STATE_BANNERDISPLAYED_jfieldId == IntPtr.Zero)
						STATE_BANNERDISPLAYED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "STATE_BANNERDISPLAYED", "Lcom/ralvato/soma/internal/statemachine/BannerState$State;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, STATE_BANNERDISPLAYED_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.Internal.Statemachine.BannerState.State> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				// Converts the managed value to a temporary local handle, stores it in the Java
				// static field, then deletes the local reference, since the field keeps its own
				// reference once the store has completed.
				set {
					if (STATE_BANNERDISPLAYED_jfieldId == IntPtr.Zero)
						STATE_BANNERDISPLAYED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "STATE_BANNERDISPLAYED", "Lcom/ralvato/soma/internal/statemachine/BannerState$State;");
					IntPtr __value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetStaticField (class_ref, STATE_BANNERDISPLAYED_jfieldId, __value);
					JNIEnv.DeleteLocalRef (__value);
				}
			}
			
			/// <summary>
			/// Same lazy field-ID caching as the displayed-banner constant, here for the
			/// expanded-banner constant.
			/// </summary>
			static IntPtr STATE_BANNEREXPANDED_jfieldId;

			[global::Android.Runtime.Register ("STATE_BANNEREXPANDED")]
			public static global::Com.Ralvato.Soma.Internal.Statemachine.BannerState.State StateBannerexpanded {
				get {
					if (STATE_BANNEREXPANDED_jfieldId == IntPtr.Zero)
						STATE_BANNEREXPANDED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "STATE_BANNEREXPANDED", "Lcom/ralvato/soma/internal/statemachine/BannerState$State;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, STATE_BANNEREXPANDED_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.Internal.Statemachine.BannerState.State> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (STATE_BANNEREXPANDED_jfieldId == IntPtr.Zero)
						STATE_BANNEREXPANDED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "STATE_BANNEREXPANDED", "Lcom/ralvato/soma/internal/statemachine/BannerState$State;");
					IntPtr __value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetStaticField (class_ref, STATE_BANNEREXPANDED_jfieldId, __value);
					JNIEnv.DeleteLocalRef (__value);
				}
			}
			
			/// <summary>
			/// Cached field ID for the empty constant, filled in the same way on first access by
			/// either accessor.
			/// </summary>
			static IntPtr STATE_EMPTY_jfieldId;

			[global::Android.Runtime.Register ("STATE_EMPTY")]
			public static global::Com.Ralvato.Soma.Internal.Statemachine.BannerState.State StateEmpty {
				get {
					if (STATE_EMPTY_jfieldId == IntPtr.Zero)
						STATE_EMPTY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "STATE_EMPTY", "Lcom/ralvato/soma/internal/statemachine/BannerState$State;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, STATE_EMPTY_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.Internal.Statemachine.BannerState.State> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (STATE_EMPTY_jfieldId == IntPtr.Zero)
						STATE_EMPTY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "STATE_EMPTY", "Lcom/ralvato/soma/internal/statemachine/BannerState$State;");
					IntPtr __value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetStaticField (class_ref, STATE_EMPTY_jfieldId, __value);
					JNIEnv.DeleteLocalRef (__value);
				}
			}

			/// <summary>
			/// Passed by ref to FindClass, which stores the class reference here on the first
			/// lookup so later reads of class_ref reuse it instead of searching again.
			/// </summary>
			internal static IntPtr java_class_handle;
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/ralvato/soma/internal/statemachine/BannerState$State", ref java_class_handle);
				}
			}
			
			/// <summary>
			/// Tells the Java.Lang.Object base which Java class marks this binding; the outer class
			/// compares GetType() against the matching ThresholdType to choose between virtual and
			/// nonvirtual JNI calls.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (State); }
			}
			
			/// <summary>
			/// Used by the runtime to wrap an existing Java enum constant; transfer says whether
			/// the wrapper takes ownership of javaReference.
			/// </summary>
			internal State (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}


			/// <summary>
			/// Cached method ID for the static valueOf(String) of the Java enum.
			/// </summary>
			static IntPtr id_valueOf_Ljava_lang_String_;
			[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/ralvato/soma/internal/statemachine/BannerState$State;", "")]
			public static unsafe global::Com.Ralvato.Soma.Internal.Statemachine.BannerState.State ValueOf (string p0)
			{
				if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
					id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/ralvato/soma/internal/statemachine/BannerState$State;");
				// The Java string must stay alive until CallStaticObjectMethod returns, so its
				// local reference is deleted only after the result has been wrapped; a name that
				// matches no constant makes Java's enum valueOf throw.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				global::Com.Ralvato.Soma.Internal.Statemachine.BannerState.State __ret = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.Internal.Statemachine.BannerState.State> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
				JNIEnv.DeleteLocalRef (native_p0);
				return __ret;
			}
			
			static IntPtr id_values;
			[global::Android.Runtime.Register ("values", "()[Lcom/ralvato/soma/internal/statemachine/BannerState$State;", "")]
			public static unsafe global::Com.Ralvato.Soma.Internal.Statemachine.BannerState.State[] Values ()
			{
				if (id_values == IntPtr.Zero)
					id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/ralvato/soma/internal/statemachine/BannerState$State;");
				// Calls the Java static values() and copies the returned Java array into a new
				// managed array of State; TransferLocalRef lets GetArray free the array's local
				// reference.
				return (global::Com.Ralvato.Soma.Internal.Statemachine.BannerState.State[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Ralvato.Soma.Internal.Statemachine.BannerState.State));
			}

		}
		
		/// <summary>
		/// Separate cache for the outer Java class, independent of the nested enum's class_ref.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/ralvato/soma/internal/statemachine/BannerState", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (BannerState); }
		}

		/// <summary>
		/// Wraps an existing Java BannerState reference without running a Java constructor; the
		/// runtime uses it when a Java object is first seen from C#.
		/// </summary>
		protected BannerState (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Cached ID of the Java no-argument constructor, used only when the exact BannerState type
		/// is being created.
		/// </summary>
		static IntPtr id_ctor;
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public BannerState () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle here means a Java object already exists for this instance, for
			// example when Java created it first, so no second Java object is made.
			if (Handle != IntPtr.Zero)
				return;
			
			try {
				// A C# subclass needs an instance of the Java class registered for that subclass,
				// so that Java calls reach its overrides; that path creates it by type and skips
				// the cached constructor ID.
				if (GetType () != typeof (BannerState)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}
				
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// Exact BannerState: creates the Java object with the cached constructor ID, takes
				// ownership of the new local reference through SetHandle, then runs the
				// constructor with FinishCreateInstance.
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}
	
		/// <summary>
		/// Holds the delegate for Java-to-C# calls of getCurrentState; it is built once and reused
		/// for every registration.
		/// </summary>
		static Delegate cb_getCurrentState;
		static Delegate GetGetCurrentStateHandler ()
		{
			if (cb_getCurrentState == null)
				cb_getCurrentState = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCurrentState);
			return cb_getCurrentState;
		}

		/// <summary>
		/// Java owns native__this, so the wrapper is looked up with DoNotTransfer; the returned
		/// state becomes a new local reference that JNI hands back to the Java caller.
		/// </summary>
		static IntPtr n_GetCurrentState (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ralvato.Soma.Internal.Statemachine.BannerState __this = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.Internal.Statemachine.BannerState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CurrentState);
		}

		static IntPtr id_getCurrentState;
		/// <summary>
		/// Virtual so a C# subclass can override it; Java calls reach an override through the
		/// handler named in the Register attribute.
		/// </summary>
		public virtual global::Com.Ralvato.Soma.Internal.Statemachine.BannerState.State CurrentState {
			[global::Android.Runtime.Register ("getCurrentState", "()Lcom/ralvato/soma/internal/statemachine/BannerState$State;", "GetGetCurrentStateHandler")]
			get {
				if (id_getCurrentState == IntPtr.Zero)
					id_getCurrentState = JNIEnv.GetMethodID (class_ref, "getCurrentState", "()Lcom/ralvato/soma/internal/statemachine/BannerState$State;");
				// For the exact BannerState type a normal virtual call is made; for a subclass a
				// nonvirtual call runs the Java base implementation directly, so a base call from
				// an override does not route back into that override and recurse.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.Internal.Statemachine.BannerState.State> (JNIEnv.CallObjectMethod  (Handle, id_getCurrentState), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.Internal.Statemachine.BannerState.State> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCurrentState", "()Lcom/ralvato/soma/internal/statemachine/BannerState$State;")), JniHandleOwnership.TransferLocalRef);
			}
		}
	
		/// <summary>
		/// Delegate cache for Java calls to isLoggingEnabled, created on first request.
		/// </summary>
		static Delegate cb_isLoggingEnabled;
		static Delegate GetIsLoggingEnabledHandler ()
		{
			if (cb_isLoggingEnabled == null)
				cb_isLoggingEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsLoggingEnabled);
			return cb_isLoggingEnabled;
		}

		/// <summary>
		/// Returns the managed LoggingEnabled value to Java; for a C# subclass this is its
		/// override, otherwise the call goes back into Java.
		/// </summary>
		static bool n_IsLoggingEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ralvato.Soma.Internal.Statemachine.BannerState __this = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.Internal.Statemachine.BannerState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.LoggingEnabled;
		}

		/// <summary>
		/// Delegate cache for Java calls to setLoggingEnabled.
		/// </summary>
		static Delegate cb_setLoggingEnabled_Z;
		static Delegate GetSetLoggingEnabled_ZHandler ()
		{
			if (cb_setLoggingEnabled_Z == null)
				cb_setLoggingEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetLoggingEnabled_Z);
			return cb_setLoggingEnabled_Z;
		}

		/// <summary>
		/// Forwards the boolean from Java to the managed setter without taking ownership of
		/// native__this.
		/// </summary>
		static void n_SetLoggingEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Ralvato.Soma.Internal.Statemachine.BannerState __this = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.Internal.Statemachine.BannerState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LoggingEnabled = p0;
		}

		/// <summary>
		/// Getter and setter each cache their own method ID, because they bind two separate Java
		/// methods.
		/// </summary>
		static IntPtr id_isLoggingEnabled;
		static IntPtr id_setLoggingEnabled_Z;
		/// <summary>
		/// Backed by the Java isLoggingEnabled and setLoggingEnabled pair, not by a managed field,
		/// so the value lives only in the Java object.
		/// </summary>
		public virtual bool LoggingEnabled {
			[global::Android.Runtime.Register ("isLoggingEnabled", "()Z", "GetIsLoggingEnabledHandler")]
			get {
				if (id_isLoggingEnabled == IntPtr.Zero)
					id_isLoggingEnabled = JNIEnv.GetMethodID (class_ref, "isLoggingEnabled", "()Z");
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_isLoggingEnabled);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isLoggingEnabled", "()Z"));
			}
			[global::Android.Runtime.Register ("setLoggingEnabled", "(Z)V", "GetSetLoggingEnabled_ZHandler")]
			set {
				if (id_setLoggingEnabled_Z == IntPtr.Zero)
					id_setLoggingEnabled_Z = JNIEnv.GetMethodID (class_ref, "setLoggingEnabled", "(Z)V");
				// Same exact-type test as the getter; the boolean is passed as a single JValue
				// argument.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setLoggingEnabled_Z, new JValue (value));
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setLoggingEnabled", "(Z)V"), new JValue (value));
			}
		}

		/// <summary>
		/// Delegate cache for Java calls to setStatesDelegate.
		/// </summary>
		static Delegate cb_setStatesDelegate_Lcom_ralvato_soma_internal_statemachine_BannerStateDelegate_;
		static Delegate GetSetStatesDelegate_Lcom_ralvato_soma_internal_statemachine_BannerStateDelegate_Handler ()
		{
			if (cb_setStatesDelegate_Lcom_ralvato_soma_internal_statemachine_BannerStateDelegate_ == null)
				cb_setStatesDelegate_Lcom_ralvato_soma_internal_statemachine_BannerStateDelegate_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetStatesDelegate_Lcom_ralvato_soma_internal_statemachine_BannerStateDelegate_);
			return cb_setStatesDelegate_Lcom_ralvato_soma_internal_statemachine_BannerStateDelegate_;
		}

		static void n_SetStatesDelegate_Lcom_ralvato_soma_internal_statemachine_BannerStateDelegate_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Ralvato.Soma.Internal.Statemachine.BannerState __this = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.Internal.Statemachine.BannerState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The argument is wrapped as the IBannerStateDelegate interface with DoNotTransfer,
			// since the Java caller still owns that reference.
			global::Com.Ralvato.Soma.Internal.Statemachine.IBannerStateDelegate p0 = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.Internal.Statemachine.IBannerStateDelegate> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetStatesDelegate (p0);
		}

		static IntPtr id_setStatesDelegate_Lcom_ralvato_soma_internal_statemachine_BannerStateDelegate_;
		[global::Android.Runtime.Register ("setStatesDelegate", "(Lcom/ralvato/soma/internal/statemachine/BannerStateDelegate;)V", "GetSetStatesDelegate_Lcom_ralvato_soma_internal_statemachine_BannerStateDelegate_Handler")]
		public virtual void SetStatesDelegate (global::Com.Ralvato.Soma.Internal.Statemachine.IBannerStateDelegate p0)
		{
			if (id_setStatesDelegate_Lcom_ralvato_soma_internal_statemachine_BannerStateDelegate_ == IntPtr.Zero)
				id_setStatesDelegate_Lcom_ralvato_soma_internal_statemachine_BannerStateDelegate_ = JNIEnv.GetMethodID (class_ref, "setStatesDelegate", "(Lcom/ralvato/soma/internal/statemachine/BannerStateDelegate;)V");
			// Exact BannerState makes a virtual call; a subclass makes a nonvirtual call on
			// ThresholdClass, whose method ID is looked up on every such call rather than cached.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setStatesDelegate_Lcom_ralvato_soma_internal_statemachine_BannerStateDelegate_, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setStatesDelegate", "(Lcom/ralvato/soma/internal/statemachine/BannerStateDelegate;)V"), new JValue (p0));
		}

		/// <summary>
		/// Delegate cache for Java calls to transitionCloseNoOrmma.
		/// </summary>
		static Delegate cb_transitionCloseNoOrmma;
		static Delegate GetTransitionCloseNoOrmmaHandler ()
		{
			if (cb_transitionCloseNoOrmma == null)
				cb_transitionCloseNoOrmma = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_TransitionCloseNoOrmma);
			return cb_transitionCloseNoOrmma;
		}

		/// <summary>
		/// Returns the managed method's boolean result directly to Java.
		/// </summary>
		static bool n_TransitionCloseNoOrmma (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ralvato.Soma.Internal.Statemachine.BannerState __this = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.Internal.Statemachine.BannerState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.TransitionCloseNoOrmma ();
		}

		static IntPtr id_transitionCloseNoOrmma;
		[global::Android.Runtime.Register ("transitionCloseNoOrmma", "()Z", "GetTransitionCloseNoOrmmaHandler")]
		public virtual bool TransitionCloseNoOrmma ()
		{
			if (id_transitionCloseNoOrmma == IntPtr.Zero)
				id_transitionCloseNoOrmma = JNIEnv.GetMethodID (class_ref, "transitionCloseNoOrmma", "()Z");
			// Same virtual versus nonvirtual choice as the other members, keyed on whether the
			// runtime type is exactly BannerState.
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod  (Handle, id_transitionCloseNoOrmma);
			else
				return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "transitionCloseNoOrmma", "()Z"));
		}

		/// <summary>
		/// Delegate cache for Java calls to transitionCloseOrmma.
		/// </summary>
		static Delegate cb_transitionCloseOrmma;
		static Delegate GetTransitionCloseOrmmaHandler ()
		{
			if (cb_transitionCloseOrmma == null)
				cb_transitionCloseOrmma = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_TransitionCloseOrmma);
			return cb_transitionCloseOrmma;
		}

		/// <summary>
		/// Java-side entry point; finds the managed instance without taking ownership and calls its
		/// virtual TransitionCloseOrmma.
		/// </summary>
		static bool n_TransitionCloseOrmma (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ralvato.Soma.Internal.Statemachine.BannerState __this = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.Internal.Statemachine.BannerState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.TransitionCloseOrmma ();
		}

		static IntPtr id_transitionCloseOrmma;
		[global::Android.Runtime.Register ("transitionCloseOrmma", "()Z", "GetTransitionCloseOrmmaHandler")]
		public virtual bool TransitionCloseOrmma ()
		{
			if (id_transitionCloseOrmma == IntPtr.Zero)
				id_transitionCloseOrmma = JNIEnv.GetMethodID (class_ref, "transitionCloseOrmma", "()Z");
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod  (Handle, id_transitionCloseOrmma);
			else
				return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "transitionCloseOrmma", "()Z"));
		}

		/// <summary>
		/// Delegate cache for Java calls to transitionDisplayBanner.
		/// </summary>
		static Delegate cb_transitionDisplayBanner;
		static Delegate GetTransitionDisplayBannerHandler ()
		{
			if (cb_transitionDisplayBanner == null)
				cb_transitionDisplayBanner = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_TransitionDisplayBanner);
			return cb_transitionDisplayBanner;
		}

		/// <summary>
		/// Java-side entry point for transitionDisplayBanner, forwarding to the virtual managed
		/// method.
		/// </summary>
		static bool n_TransitionDisplayBanner (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ralvato.Soma.Internal.Statemachine.BannerState __this = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.Internal.Statemachine.BannerState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.TransitionDisplayBanner ();
		}

		static IntPtr id_transitionDisplayBanner;
		[global::Android.Runtime.Register ("transitionDisplayBanner", "()Z", "GetTransitionDisplayBannerHandler")]
		public virtual bool TransitionDisplayBanner ()
		{
			if (id_transitionDisplayBanner == IntPtr.Zero)
				id_transitionDisplayBanner = JNIEnv.GetMethodID (class_ref, "transitionDisplayBanner", "()Z");
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod  (Handle, id_transitionDisplayBanner);
			else
				return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "transitionDisplayBanner", "()Z"));
		}

		/// <summary>
		/// Delegate cache for Java calls to transitionExpandBanner.
		/// </summary>
		static Delegate cb_transitionExpandBanner;
		static Delegate GetTransitionExpandBannerHandler ()
		{
			if (cb_transitionExpandBanner == null)
				cb_transitionExpandBanner = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_TransitionExpandBanner);
			return cb_transitionExpandBanner;
		}

		/// <summary>
		/// Java-side entry point for transitionExpandBanner, forwarding to the virtual managed
		/// method.
		/// </summary>
		static bool n_TransitionExpandBanner (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ralvato.Soma.Internal.Statemachine.BannerState __this = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.Internal.Statemachine.BannerState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.TransitionExpandBanner ();
		}

		static IntPtr id_transitionExpandBanner;
		[global::Android.Runtime.Register ("transitionExpandBanner", "()Z", "GetTransitionExpandBannerHandler")]
		public virtual bool TransitionExpandBanner ()
		{
			if (id_transitionExpandBanner == IntPtr.Zero)
				id_transitionExpandBanner = JNIEnv.GetMethodID (class_ref, "transitionExpandBanner", "()Z");
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod  (Handle, id_transitionExpandBanner);
			else
				return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "transitionExpandBanner", "()Z"));
		}

	}
}
