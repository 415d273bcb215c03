/*
 * Exposes a Java loading state machine class and its nested State enum to C# through JNI, so
 * managed code can read the current state, toggle logging, attach a LoadingStateDelegate and
 * trigger the transition methods. Each managed member resolves a JNI class, method or field ID on
 * first use, caches it in a static field, and then calls the Java object behind Handle. When the
 * instance is a managed subclass, calls go non-virtually to this Java class, so a C# override that
 * calls base does not loop back through Java dispatch into itself. The static n_ handlers run the
 * other way: Java reaches them through the connector names in the Register attributes, and each
 * one finds the managed peer and forwards to the virtual C# member. The nested State class reads
 * its constants and its valueOf and values methods from the Java enum in the same way.
 */
using System;
using Android.Runtime;

namespace Com.Ralvato.Soma.Internal.Statemachine {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.ralvato.soma.internal.statemachine']/class[@name='LoadingState']"
	[global::Android.Runtime.Register ("com/ralvato/soma/internal/statemachine/LoadingState", DoNotGenerateAcw=true)]
	public class LoadingState : global::Java.Lang.Object {
		/// <summary>
		/// Cached reference to the Java class, zero until class_ref is first read; FindClass fills
		/// it through the ref argument so later reads reuse it. The new modifier hides the field of
		/// the same name in Java.Lang.Object.
		/// </summary>
		internal static new IntPtr java_class_handle;
		/// <summary>
		/// Every method ID lookup in this class starts from this handle, so it is resolved before
		/// the first member call on any instance.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/ralvato/soma/internal/statemachine/LoadingState", ref java_class_handle);
			}
		}

		/// <summary>
		/// The member bodies below use this class as the target of their non-virtual calls when the
		/// instance is a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Each member compares this against GetType(): equal means the object is exactly
		/// LoadingState and a normal virtual JNI call is made; unequal means a managed subclass,
		/// which takes the non-virtual branch.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (LoadingState); }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer tells the runtime whether to take over
		/// the given reference or leave it with the caller. The runtime uses it when GetObject
		/// first surfaces a Java LoadingState in managed code.
		/// </summary>
		protected LoadingState (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Method ID of the Java no-argument constructor, resolved on the first construction of an
		/// exact LoadingState and reused for every later one.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.ralvato.soma.internal.statemachine']/class[@name='LoadingState']/constructor[@name='LoadingState' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe LoadingState () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java object is already bound to this managed instance, so
			// no second Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a managed subclass the Java object is created from the Java type registered
				// for that subclass rather than from LoadingState, so calls made on the Java side
				// can reach the subclass overrides through the n_ handlers.
				if (GetType () != typeof (LoadingState)) {
					// StartCreateInstance allocates the Java object, and SetHandle binds it while
					// taking ownership of the returned local reference.
					SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V"), JniHandleOwnership.TransferLocalRef);
					// The constructor runs only after SetHandle, so any callback made from the
					// Java constructor can already find this managed peer.
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}
				// Exact LoadingState path: the constructor ID is looked up once against class_ref
				// and then shared by all instances.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// Same allocate, bind, then construct order as the subclass branch, but against
				// the LoadingState class and its cached constructor ID.
				SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for the Java-to-managed getCurrentState path; it is built on the first request
		/// and reused after that.
		/// </summary>
		static Delegate cb_getCurrentState;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on CurrentState names this method as its connector, and the
		/// runtime calls it by that name when it binds Java's getCurrentState to managed code.
		/// </summary>
		static Delegate GetGetCurrentStateHandler ()
		{
			// CreateDelegate wraps n_GetCurrentState so that a managed exception is handed to Java
			// instead of unwinding across the native boundary.
			if (cb_getCurrentState == null)
				cb_getCurrentState = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCurrentState);
			return cb_getCurrentState;
		}

		/// <summary>
		/// Runs when Java calls getCurrentState on an object whose peer is managed; jnienv is the
		/// caller's JNI environment and native__this is the Java receiver.
		/// </summary>
		static IntPtr n_GetCurrentState (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the receiver reference belongs to the Java caller, so
			// the runtime must not release it.
			global::Com.Ralvato.Soma.Internal.Statemachine.LoadingState __this = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.Internal.Statemachine.LoadingState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the virtual CurrentState, so a managed override supplies the answer; the
			// result goes back to Java as a new local reference, and a null state becomes a zero
			// handle, which Java sees as null.
			return JNIEnv.ToLocalJniHandle (__this.CurrentState);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for getCurrentState, resolved against class_ref the first time the getter
		/// runs.
		/// </summary>
		static IntPtr id_getCurrentState;
		/// <summary>
		/// Each read makes a fresh JNI call, so the returned State reflects the Java object at that
		/// moment and nothing is cached on the managed side.
		/// </summary>
		public virtual unsafe global::Com.Ralvato.Soma.Internal.Statemachine.LoadingState.State CurrentState {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.ralvato.soma.internal.statemachine']/class[@name='LoadingState']/method[@name='getCurrentState' and count(parameter)=0]"
			[Register ("getCurrentState", "()Lcom/ralvato/soma/internal/statemachine/LoadingState$State;", "GetGetCurrentStateHandler")]
			get {
				if (id_getCurrentState == IntPtr.Zero)
					id_getCurrentState = JNIEnv.GetMethodID (class_ref, "getCurrentState", "()Lcom/ralvato/soma/internal/statemachine/LoadingState$State;");
				// The exact type uses a virtual call through the cached ID. A subclass uses a
				// non-virtual call on ThresholdClass with an ID looked up on every read, so
				// base.CurrentState in an override reaches the Java code. TransferLocalRef lets
				// the wrapper take and release the returned reference.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.Internal.Statemachine.LoadingState.State> (JNIEnv.CallObjectMethod  (Handle, id_getCurrentState), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.Internal.Statemachine.LoadingState.State> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCurrentState", "()Lcom/ralvato/soma/internal/statemachine/LoadingState$State;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate for the Java-to-managed isLoggingEnabled path, built on the first request.
		/// </summary>
		static Delegate cb_isLoggingEnabled;
#pragma warning disable 0169
		/// <summary>
		/// Connector named by the Register attribute on the LoggingEnabled getter.
		/// </summary>
		static Delegate GetIsLoggingEnabledHandler ()
		{
			if (cb_isLoggingEnabled == null)
				cb_isLoggingEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsLoggingEnabled);
			return cb_isLoggingEnabled;
		}

		/// <summary>
		/// Java-to-managed isLoggingEnabled: returns the virtual LoggingEnabled getter, so a
		/// subclass override decides the boolean Java receives.
		/// </summary>
		static bool n_IsLoggingEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ralvato.Soma.Internal.Statemachine.LoadingState __this = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.Internal.Statemachine.LoadingState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.LoggingEnabled;
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate for the Java-to-managed setLoggingEnabled path; the _Z suffix follows the
		/// single boolean parameter in the "(Z)V" signature.
		/// </summary>
		static Delegate cb_setLoggingEnabled_Z;
#pragma warning disable 0169
		static Delegate GetSetLoggingEnabled_ZHandler ()
		{
			if (cb_setLoggingEnabled_Z == null)
				cb_setLoggingEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetLoggingEnabled_Z);
			return cb_setLoggingEnabled_Z;
		}

		/// <summary>
		/// p0 carries the Java boolean argument, already marshalled to a C# bool.
		/// </summary>
		static void n_SetLoggingEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Ralvato.Soma.Internal.Statemachine.LoadingState __this = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.Internal.Statemachine.LoadingState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Assigns through the virtual setter, so a managed override sees the value passed from
			// Java.
			__this.LoggingEnabled = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// The getter and setter each cache their own method ID, because isLoggingEnabled and
		/// setLoggingEnabled are separate Java methods.
		/// </summary>
		static IntPtr id_isLoggingEnabled;
		static IntPtr id_setLoggingEnabled_Z;
		// Metadata.xml XPath property reference: path="/api/package[@name='com.ralvato.soma.internal.statemachine']/class[@name='LoadingState']/method[@name='isLoggingEnabled' and count(parameter)=0]"
		// Metadata.xml XPath property reference: path="/api/package[@name='com.ralvato.soma.internal.statemachine']/class[@name='LoadingState']/method[@name='setLoggingEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
		public virtual unsafe bool LoggingEnabled {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.ralvato.soma.internal.statemachine']/class[@name='LoadingState']/method[@name='isLoggingEnabled' and count(parameter)=0]"
			[Register ("isLoggingEnabled", "()Z", "GetIsLoggingEnabledHandler")]
			get {
				// The getter resolves only its own ID, so a first read does not resolve the
				// setter's ID.
				if (id_isLoggingEnabled == IntPtr.Zero)
					id_isLoggingEnabled = JNIEnv.GetMethodID (class_ref, "isLoggingEnabled", "()Z");
				// Same dispatch rule as CurrentState: a virtual call for the exact type, and a
				// non-virtual call with a fresh ID lookup for a subclass.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_isLoggingEnabled);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isLoggingEnabled", "()Z"));
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.ralvato.soma.internal.statemachine']/class[@name='LoadingState']/method[@name='setLoggingEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setLoggingEnabled", "(Z)V", "GetSetLoggingEnabled_ZHandler")]
			set {
				// The setter's ID is resolved on the first assignment, independently of the
				// getter.
				if (id_setLoggingEnabled_Z == IntPtr.Zero)
					id_setLoggingEnabled_Z = JNIEnv.GetMethodID (class_ref, "setLoggingEnabled", "(Z)V");
				// The value is wrapped in one JValue, which is the single boolean argument that
				// "(Z)V" expects.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setLoggingEnabled_Z, new JValue (value));
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setLoggingEnabled", "(Z)V"), new JValue (value));
			}
		}

		/// <summary>
		/// Delegate for the Java-to-managed setStatesDelegate path; the long suffix encodes the
		/// Java parameter type so overloads would not collide.
		/// </summary>
		static Delegate cb_setStatesDelegate_Lcom_ralvato_soma_internal_statemachine_LoadingStateDelegate_;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in the Register attribute on SetStatesDelegate.
		/// </summary>
		static Delegate GetSetStatesDelegate_Lcom_ralvato_soma_internal_statemachine_LoadingStateDelegate_Handler ()
		{
			if (cb_setStatesDelegate_Lcom_ralvato_soma_internal_statemachine_LoadingStateDelegate_ == null)
				cb_setStatesDelegate_Lcom_ralvato_soma_internal_statemachine_LoadingStateDelegate_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetStatesDelegate_Lcom_ralvato_soma_internal_statemachine_LoadingStateDelegate_);
			return cb_setStatesDelegate_Lcom_ralvato_soma_internal_statemachine_LoadingStateDelegate_;
		}

		/// <summary>
		/// native_p0 is the Java LoadingStateDelegate argument passed by the Java caller.
		/// </summary>
		static void n_SetStatesDelegate_Lcom_ralvato_soma_internal_statemachine_LoadingStateDelegate_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Ralvato.Soma.Internal.Statemachine.LoadingState __this = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.Internal.Statemachine.LoadingState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Gives a managed ILoadingStateDelegate view of the Java argument; DoNotTransfer
			// because that reference belongs to the Java call frame. A Java null arrives as a zero
			// handle and becomes null here.
			global::Com.Ralvato.Soma.Internal.Statemachine.ILoadingStateDelegate p0 = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.Internal.Statemachine.ILoadingStateDelegate> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Forwards through the virtual method, so a managed override receives the delegate.
			__this.SetStatesDelegate (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for setStatesDelegate, resolved on the first call.
		/// </summary>
		static IntPtr id_setStatesDelegate_Lcom_ralvato_soma_internal_statemachine_LoadingStateDelegate_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralvato.soma.internal.statemachine']/class[@name='LoadingState']/method[@name='setStatesDelegate' and count(parameter)=1 and parameter[1][@type='com.ralvato.soma.internal.statemachine.LoadingStateDelegate']]"
		[Register ("setStatesDelegate", "(Lcom/ralvato/soma/internal/statemachine/LoadingStateDelegate;)V", "GetSetStatesDelegate_Lcom_ralvato_soma_internal_statemachine_LoadingStateDelegate_Handler")]
		public virtual unsafe void SetStatesDelegate (global::Com.Ralvato.Soma.Internal.Statemachine.ILoadingStateDelegate p0)
		{
			// Passes p0 to the Java object's setStatesDelegate; new JValue(p0) supplies the Java
			// handle behind the managed delegate object.
			if (id_setStatesDelegate_Lcom_ralvato_soma_internal_statemachine_LoadingStateDelegate_ == IntPtr.Zero)
				id_setStatesDelegate_Lcom_ralvato_soma_internal_statemachine_LoadingStateDelegate_ = JNIEnv.GetMethodID (class_ref, "setStatesDelegate", "(Lcom/ralvato/soma/internal/statemachine/LoadingStateDelegate;)V");
			// As with the other members, a subclass calls non-virtually so that
			// base.SetStatesDelegate in an override does not re-enter the override.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setStatesDelegate_Lcom_ralvato_soma_internal_statemachine_LoadingStateDelegate_, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setStatesDelegate", "(Lcom/ralvato/soma/internal/statemachine/LoadingStateDelegate;)V"), new JValue (p0));
		}

		/// <summary>
		/// Delegate for the Java-to-managed transitionBlockLoading path, built on the first
		/// request.
		/// </summary>
		static Delegate cb_transitionBlockLoading;
#pragma warning disable 0169
		static Delegate GetTransitionBlockLoadingHandler ()
		{
			if (cb_transitionBlockLoading == null)
				cb_transitionBlockLoading = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_TransitionBlockLoading);
			return cb_transitionBlockLoading;
		}

		/// <summary>
		/// Java-to-managed transitionBlockLoading: the boolean returned by the virtual C# method,
		/// or by its override, is what Java receives.
		/// </summary>
		static bool n_TransitionBlockLoading (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ralvato.Soma.Internal.Statemachine.LoadingState __this = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.Internal.Statemachine.LoadingState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.TransitionBlockLoading ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for transitionBlockLoading, resolved on the first call.
		/// </summary>
		static IntPtr id_transitionBlockLoading;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralvato.soma.internal.statemachine']/class[@name='LoadingState']/method[@name='transitionBlockLoading' and count(parameter)=0]"
		[Register ("transitionBlockLoading", "()Z", "GetTransitionBlockLoadingHandler")]
		public virtual unsafe bool TransitionBlockLoading ()
		{
			// The return value is whatever boolean the Java transitionBlockLoading returns; no
			// meaning is attached to it on the managed side.
			if (id_transitionBlockLoading == IntPtr.Zero)
				id_transitionBlockLoading = JNIEnv.GetMethodID (class_ref, "transitionBlockLoading", "()Z");
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod  (Handle, id_transitionBlockLoading);
			else
				return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "transitionBlockLoading", "()Z"));
		}

		/// <summary>
		/// Delegate for the Java-to-managed transitionErrorLoading path.
		/// </summary>
		static Delegate cb_transitionErrorLoading;
#pragma warning disable 0169
		static Delegate GetTransitionErrorLoadingHandler ()
		{
			if (cb_transitionErrorLoading == null)
				cb_transitionErrorLoading = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_TransitionErrorLoading);
			return cb_transitionErrorLoading;
		}

		/// <summary>
		/// Forwards a Java call of transitionErrorLoading to the virtual C# method and returns its
		/// boolean.
		/// </summary>
		static bool n_TransitionErrorLoading (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ralvato.Soma.Internal.Statemachine.LoadingState __this = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.Internal.Statemachine.LoadingState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.TransitionErrorLoading ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for transitionErrorLoading, cached after the first lookup.
		/// </summary>
		static IntPtr id_transitionErrorLoading;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralvato.soma.internal.statemachine']/class[@name='LoadingState']/method[@name='transitionErrorLoading' and count(parameter)=0]"
		[Register ("transitionErrorLoading", "()Z", "GetTransitionErrorLoadingHandler")]
		public virtual unsafe bool TransitionErrorLoading ()
		{
			if (id_transitionErrorLoading == IntPtr.Zero)
				id_transitionErrorLoading = JNIEnv.GetMethodID (class_ref, "transitionErrorLoading", "()Z");
			// Same dispatch rule as the other transitions: a virtual call for the exact type, and
			// a non-virtual call with a per-call ID lookup for a subclass.
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod  (Handle, id_transitionErrorLoading);
			else
				return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "transitionErrorLoading", "()Z"));
		}

		/// <summary>
		/// Delegate for the Java-to-managed transitionFinishLoading path.
		/// </summary>
		static Delegate cb_transitionFinishLoading;
#pragma warning disable 0169
		static Delegate GetTransitionFinishLoadingHandler ()
		{
			if (cb_transitionFinishLoading == null)
				cb_transitionFinishLoading = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_TransitionFinishLoading);
			return cb_transitionFinishLoading;
		}

		/// <summary>
		/// Forwards a Java call of transitionFinishLoading to the virtual C# method, so a subclass
		/// override decides the result.
		/// </summary>
		static bool n_TransitionFinishLoading (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ralvato.Soma.Internal.Statemachine.LoadingState __this = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.Internal.Statemachine.LoadingState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.TransitionFinishLoading ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for transitionFinishLoading, cached after the first lookup.
		/// </summary>
		static IntPtr id_transitionFinishLoading;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralvato.soma.internal.statemachine']/class[@name='LoadingState']/method[@name='transitionFinishLoading' and count(parameter)=0]"
		[Register ("transitionFinishLoading", "()Z", "GetTransitionFinishLoadingHandler")]
		public virtual unsafe bool TransitionFinishLoading ()
		{
			if (id_transitionFinishLoading == IntPtr.Zero)
				id_transitionFinishLoading = JNIEnv.GetMethodID (class_ref, "transitionFinishLoading", "()Z");
			// The boolean comes straight from the Java method; the wrapper adds no state check of
			// its own.
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod  (Handle, id_transitionFinishLoading);
			else
				return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "transitionFinishLoading", "()Z"));
		}

		/// <summary>
		/// Delegate for the Java-to-managed transitionLoadBanner path.
		/// </summary>
		static Delegate cb_transitionLoadBanner;
#pragma warning disable 0169
		static Delegate GetTransitionLoadBannerHandler ()
		{
			if (cb_transitionLoadBanner == null)
				cb_transitionLoadBanner = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_TransitionLoadBanner);
			return cb_transitionLoadBanner;
		}

		/// <summary>
		/// Forwards a Java call of transitionLoadBanner to the virtual C# method and returns its
		/// boolean.
		/// </summary>
		static bool n_TransitionLoadBanner (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ralvato.Soma.Internal.Statemachine.LoadingState __this = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.Internal.Statemachine.LoadingState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.TransitionLoadBanner ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for transitionLoadBanner, cached after the first lookup.
		/// </summary>
		static IntPtr id_transitionLoadBanner;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralvato.soma.internal.statemachine']/class[@name='LoadingState']/method[@name='transitionLoadBanner' and count(parameter)=0]"
		[Register ("transitionLoadBanner", "()Z", "GetTransitionLoadBannerHandler")]
		public virtual unsafe bool TransitionLoadBanner ()
		{
			if (id_transitionLoadBanner == IntPtr.Zero)
				id_transitionLoadBanner = JNIEnv.GetMethodID (class_ref, "transitionLoadBanner", "()Z");
			// Only the subclass branch repeats the GetMethodID lookup on every call, because it
			// targets ThresholdClass rather than using the cached ID.
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod  (Handle, id_transitionLoadBanner);
			else
				return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "transitionLoadBanner", "()Z"));
		}

		/// <summary>
		/// Delegate for the Java-to-managed transitionLoadXml path.
		/// </summary>
		static Delegate cb_transitionLoadXml;
#pragma warning disable 0169
		static Delegate GetTransitionLoadXmlHandler ()
		{
			if (cb_transitionLoadXml == null)
				cb_transitionLoadXml = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_TransitionLoadXml);
			return cb_transitionLoadXml;
		}

		/// <summary>
		/// Forwards a Java call of transitionLoadXml to the virtual C# method and returns its
		/// boolean.
		/// </summary>
		static bool n_TransitionLoadXml (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ralvato.Soma.Internal.Statemachine.LoadingState __this = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.Internal.Statemachine.LoadingState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.TransitionLoadXml ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for transitionLoadXml, cached after the first lookup.
		/// </summary>
		static IntPtr id_transitionLoadXml;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralvato.soma.internal.statemachine']/class[@name='LoadingState']/method[@name='transitionLoadXml' and count(parameter)=0]"
		[Register ("transitionLoadXml", "()Z", "GetTransitionLoadXmlHandler")]
		public virtual unsafe bool TransitionLoadXml ()
		{
			// The wrapper keeps no state, so the Java object alone decides what the boolean result
			// is.
			if (id_transitionLoadXml == IntPtr.Zero)
				id_transitionLoadXml = JNIEnv.GetMethodID (class_ref, "transitionLoadXml", "()Z");
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod  (Handle, id_transitionLoadXml);
			else
				return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "transitionLoadXml", "()Z"));
		}

		/// <summary>
		/// Delegate for the Java-to-managed transitionUnblockLoading path.
		/// </summary>
		static Delegate cb_transitionUnblockLoading;
#pragma warning disable 0169
		static Delegate GetTransitionUnblockLoadingHandler ()
		{
			if (cb_transitionUnblockLoading == null)
				cb_transitionUnblockLoading = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_TransitionUnblockLoading);
			return cb_transitionUnblockLoading;
		}

		/// <summary>
		/// Forwards a Java call of transitionUnblockLoading to the virtual C# method and returns
		/// its boolean.
		/// </summary>
		static bool n_TransitionUnblockLoading (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ralvato.Soma.Internal.Statemachine.LoadingState __this = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.Internal.Statemachine.LoadingState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.TransitionUnblockLoading ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for transitionUnblockLoading, cached after the first lookup.
		/// </summary>
		static IntPtr id_transitionUnblockLoading;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralvato.soma.internal.statemachine']/class[@name='LoadingState']/method[@name='transitionUnblockLoading' and count(parameter)=0]"
		[Register ("transitionUnblockLoading", "()Z", "GetTransitionUnblockLoadingHandler")]
		public virtual unsafe bool TransitionUnblockLoading ()
		{
			// Same pattern as the other transitions: resolve the ID once, then call virtually or
			// non-virtually depending on the runtime type.
			if (id_transitionUnblockLoading == IntPtr.Zero)
				id_transitionUnblockLoading = JNIEnv.GetMethodID (class_ref, "transitionUnblockLoading", "()Z");
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod  (Handle, id_transitionUnblockLoading);
			else
				return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "transitionUnblockLoading", "()Z"));
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.ralvato.soma.internal.statemachine']/class[@name='LoadingState']/class[@name='State']"
		[global::Android.Runtime.Register ("com/ralvato/soma/internal/statemachine/LoadingState$State", DoNotGenerateAcw=true)]
		public sealed class State : global::Java.Lang.Enum {
			/// <summary>
			/// Cached reference to the nested Java enum class; it is kept apart from the outer
			/// class's handle, and the $ in the Java name marks a nested class.
			/// </summary>
			internal new static IntPtr java_class_handle;
			internal new static IntPtr class_ref {
				get {
					// Every State ID lookup below resolves against this enum class, not against
					// LoadingState.
					return JNIEnv.FindClass ("com/ralvato/soma/internal/statemachine/LoadingState$State", ref java_class_handle);
				}
			}

			/// <summary>
			/// Because State is sealed, GetType() always equals ThresholdType here, and none of
			/// State's own members below dispatch on it.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (State); }
			}

			/// <summary>
			/// Wraps an existing Java enum constant. The constructor is internal, so code outside
			/// this assembly obtains State instances only from CurrentState, ValueOf, Values or the
			/// static properties.
			/// </summary>
			internal State (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Static method ID for the enum's valueOf, resolved on the first call.
			/// </summary>
			static IntPtr id_valueOf_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.ralvato.soma.internal.statemachine']/class[@name='LoadingState']/class[@name='State']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/ralvato/soma/internal/statemachine/LoadingState$State;", "")]
			public static unsafe global::Com.Ralvato.Soma.Internal.Statemachine.LoadingState.State ValueOf (string p0)
			{
				if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
					id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/ralvato/soma/internal/statemachine/LoadingState$State;");
				// Creates a Java string local reference holding p0 for the call.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				// A static call on the enum class; a Java enum's valueOf throws when no constant
				// has the given name, and that Java exception surfaces in managed code.
				global::Com.Ralvato.Soma.Internal.Statemachine.LoadingState.State __ret = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.Internal.Statemachine.LoadingState.State> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
				// Releases the temporary string reference, so repeated lookups do not build up
				// local references.
				JNIEnv.DeleteLocalRef (native_p0);
				return __ret;
			}

			/// <summary>
			/// Static method ID for the enum's values, resolved on the first call.
			/// </summary>
			static IntPtr id_values;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.ralvato.soma.internal.statemachine']/class[@name='LoadingState']/class[@name='State']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/ralvato/soma/internal/statemachine/LoadingState$State;", "")]
			public static unsafe global::Com.Ralvato.Soma.Internal.Statemachine.LoadingState.State[] Values ()
			{
				if (id_values == IntPtr.Zero)
					id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/ralvato/soma/internal/statemachine/LoadingState$State;");
				// values returns a new Java array; GetArray turns it into a managed State[] of the
				// constants, and TransferLocalRef releases the array reference afterwards.
				return (global::Com.Ralvato.Soma.Internal.Statemachine.LoadingState.State[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Ralvato.Soma.Internal.Statemachine.LoadingState.State));
			}

			/// <summary>
			/// Field ID for the STATE_IDLE constant; the four constant properties in this class all
			/// follow the same pattern.
			/// </summary>
			static IntPtr STATE_IDLE_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.ralvato.soma.internal.statemachine']/class[@name='LoadingState']/class[@name='State']/field[@name='STATE_IDLE']"
			[Register ("STATE_IDLE")]
			public static global::Com.Ralvato.Soma.Internal.Statemachine.LoadingState.State StateIdle {
				get {
					if (STATE_IDLE_jfieldId == IntPtr.Zero)
						STATE_IDLE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "STATE_IDLE", "Lcom/ralvato/soma/internal/statemachine/LoadingState$State;");
					// Each read fetches the current value of the Java static field as a local
					// reference.
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, STATE_IDLE_jfieldId);
					// TransferLocalRef lets the wrapper take over that reference, so the getter
					// leaves no local reference behind.
					return global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.Internal.Statemachine.LoadingState.State> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (STATE_IDLE_jfieldId == IntPtr.Zero)
						STATE_IDLE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "STATE_IDLE", "Lcom/ralvato/soma/internal/statemachine/LoadingState$State;");
					// The setter converts the managed value to a local handle, writes it into the
					// static field, and then deletes the handle.
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetStaticField (class_ref, STATE_IDLE_jfieldId, native_value);
					JNIEnv.DeleteLocalRef (native_value);
				}
			}

			/// <summary>
			/// Field ID for the STATE_XMLLOADING constant, resolved on the first get or set.
			/// </summary>
			static IntPtr STATE_XMLLOADING_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.ralvato.soma.internal.statemachine']/class[@name='LoadingState']/class[@name='State']/field[@name='STATE_XMLLOADING']"
			[Register ("STATE_XMLLOADING")]
			public static global::Com.Ralvato.Soma.Internal.Statemachine.LoadingState.State StateXmlloading {
				get {
					if (STATE_XMLLOADING_jfieldId == IntPtr.Zero)
						STATE_XMLLOADING_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "STATE_XMLLOADING", "Lcom/ralvato/soma/internal/statemachine/LoadingState$State;");
					// Same read path as StateIdle: fetch the field, then wrap it with
					// TransferLocalRef.
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, STATE_XMLLOADING_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.Internal.Statemachine.LoadingState.State> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (STATE_XMLLOADING_jfieldId == IntPtr.Zero)
						STATE_XMLLOADING_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "STATE_XMLLOADING", "Lcom/ralvato/soma/internal/statemachine/LoadingState$State;");
					// Same write path as StateIdle: local handle, SetStaticField, then release.
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetStaticField (class_ref, STATE_XMLLOADING_jfieldId, native_value);
					JNIEnv.DeleteLocalRef (native_value);
				}
			}

			/// <summary>
			/// Field ID for the STATE_BANNERLOADING constant, resolved on the first get or set.
			/// </summary>
			static IntPtr STATE_BANNERLOADING_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.ralvato.soma.internal.statemachine']/class[@name='LoadingState']/class[@name='State']/field[@name='STATE_BANNERLOADING']"
			[Register ("STATE_BANNERLOADING")]
			public static global::Com.Ralvato.Soma.Internal.Statemachine.LoadingState.State StateBannerloading {
				get {
					if (STATE_BANNERLOADING_jfieldId == IntPtr.Zero)
						STATE_BANNERLOADING_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "STATE_BANNERLOADING", "Lcom/ralvato/soma/internal/statemachine/LoadingState$State;");
					// Reads the constant fresh from the Java class on every access.
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, STATE_BANNERLOADING_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.Internal.Statemachine.LoadingState.State> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (STATE_BANNERLOADING_jfieldId == IntPtr.Zero)
						STATE_BANNERLOADING_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "STATE_BANNERLOADING", "Lcom/ralvato/soma/internal/statemachine/LoadingState$State;");
					// Converts the assigned value to a local handle that is released after the
					// write.
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetStaticField (class_ref, STATE_BANNERLOADING_jfieldId, native_value);
					JNIEnv.DeleteLocalRef (native_value);
				}
			}

			/// <summary>
			/// Field ID for the STATE_BLOCKED constant, resolved on the first get or set.
			/// </summary>
			static IntPtr STATE_BLOCKED_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.ralvato.soma.internal.statemachine']/class[@name='LoadingState']/class[@name='State']/field[@name='STATE_BLOCKED']"
			[Register ("STATE_BLOCKED")]
			public static global::Com.Ralvato.Soma.Internal.Statemachine.LoadingState.State StateBlocked {
				get {
					if (STATE_BLOCKED_jfieldId == IntPtr.Zero)
						STATE_BLOCKED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "STATE_BLOCKED", "Lcom/ralvato/soma/internal/statemachine/LoadingState$State;");
					// Reads the constant fresh from the Java class on every access.
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, STATE_BLOCKED_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.Internal.Statemachine.LoadingState.State> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (STATE_BLOCKED_jfieldId == IntPtr.Zero)
						STATE_BLOCKED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "STATE_BLOCKED", "Lcom/ralvato/soma/internal/statemachine/LoadingState$State;");
					// Converts the assigned value to a local handle that is released after the
					// write.
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetStaticField (class_ref, STATE_BLOCKED_jfieldId, native_value);
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
	}
}
