/*
 * Wraps an existing Java LoadingStateDelegate object so managed code can drive it through the
 * ILoadingStateDelegate interface, turning each of the fourteen void, no-argument interface calls
 * into a JNI call on that object. The constructor checks the handle's Java type, then keeps the
 * object's runtime class as a global reference, and every outgoing call uses that class to look up
 * and cache its method ID on first use. Calls in the other direction go through the static n_
 * methods, which resolve the managed object for a JNI handle and forward to its interface method,
 * each through a delegate built once and kept in a static field. Dispose releases the class
 * reference before the base object releases its own handle.
 */
using System;
using IntPtr = System.IntPtr;

using Android.Runtime;
using Java.Interop;

namespace Com.Ralvato.Soma.Internal.Statemachine {
	
	/// <summary>
	/// DoNotGenerateAcw=true means no Java-side wrapper class is produced for this type; it binds
	/// to the already existing Java class named here.
	/// </summary>
	[global::Android.Runtime.Register ("com/ralvato/soma/internal/statemachine/LoadingStateDelegate", DoNotGenerateAcw=true)]
	internal class ILoadingStateDelegateInvoker : global::Java.Lang.Object, global::Com.Ralvato.Soma.Internal.Statemachine.ILoadingStateDelegate {
		/// <summary>
		/// Resolved once, when the type is first initialized, and shared by all instances; only
		/// Validate uses it, while method lookups use the per-instance class_ref.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/ralvato/soma/internal/statemachine/LoadingStateDelegate");
		/// <summary>
		/// The transfer flag tells the runtime whether the caller's JNI reference is handed over or
		/// only borrowed; the result is typed as the interface rather than as this invoker.
		/// </summary>
		public static new ILoadingStateDelegate GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<ILoadingStateDelegate> (handle, transfer);
		}
		
		/// <summary>
		/// Called inside the base-constructor argument so the type check happens before the base
		/// class takes ownership of the handle; a mismatch throws with the actual Java class name
		/// in the message. The handle is returned unchanged so it can be used inline.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.ralvato.soma.internal.statemachine.LoadingStateDelegate"));
			return handle;
		}
		
		/// <summary>
		/// The zero check plus the reset to IntPtr.Zero make a second Dispose a no-op for the class
		/// reference, so the global ref is deleted at most once. The base call comes last and
		/// releases the object handle itself.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate has already run before this body executes. The class comes from the live
		/// instance, so it may be a subclass of LoadingStateDelegate; promoting it to a global ref
		/// lets it outlive the current JNI frame, and deleting the local ref frees that slot right
		/// away.
		/// </summary>
		public ILoadingStateDelegateInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}
		
		/// <summary>
		/// Owned by this instance from construction until Dispose; it is the class every
		/// GetMethodID call below searches.
		/// </summary>
		IntPtr class_ref;
		
		/// <summary>
		/// Each id_ field stays IntPtr.Zero until its method is first called, then holds the cached
		/// JNI method ID for the rest of the instance's life. Method IDs are not JNI references, so
		/// Dispose has nothing to free for them.
		/// </summary>
		IntPtr id_stateBannerLoadingEntered;
		
		IntPtr id_stateBannerLoadingExit;
		
		IntPtr id_stateBlockedEntered;
		
		IntPtr id_stateBlockedExit;
		
		IntPtr id_stateIdleEntered;
		
		IntPtr id_stateIdleExit;
		
		IntPtr id_stateXmlLoadingEntered;
		
		IntPtr id_stateXmlLoadingExit;
		
		IntPtr id_transitionBlockLoadingTriggered;
		
		IntPtr id_transitionErrorLoadingTriggered;
		
		IntPtr id_transitionFinishLoadingTriggered;
		
		IntPtr id_transitionLoadBannerTriggered;
		
		IntPtr id_transitionLoadXmlTriggered;
		
		IntPtr id_transitionUnblockLoadingTriggered;
		/// <summary>
		/// Reports this instance's own runtime class to the Java.Lang.Object base, not the shared
		/// java_class_ref.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ILoadingStateDelegateInvoker); }
		}
		
		
		/// <summary>
		/// Static, so one delegate serves every instance; it is null until its Get...Handler method
		/// first runs.
		/// </summary>
		static Delegate cb_stateBannerLoadingEntered;
#pragma warning disable 0169
		/// <summary>
		/// The Action&lt;IntPtr, IntPtr&gt; shape matches a JNI native with no parameters of its
		/// own: the JNI environment pointer and the Java this. After the first call, the same
		/// cached delegate is returned.
		/// </summary>
		static Delegate GetStateBannerLoadingEnteredHandler ()
		{
			if (cb_stateBannerLoadingEntered == null)
				cb_stateBannerLoadingEntered = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_StateBannerLoadingEntered);
			return cb_stateBannerLoadingEntered;
		}

		/// <summary>
		/// DoNotTransfer is used because native__this belongs to the Java caller only for the
		/// duration of the call, so the managed wrapper must not delete it. The forwarded call goes
		/// to whatever object GetObject resolves, which need not be an invoker.
		/// </summary>
		static void n_StateBannerLoadingEntered (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ralvato.Soma.Internal.Statemachine.ILoadingStateDelegate __this = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.Internal.Statemachine.ILoadingStateDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StateBannerLoadingEntered ();
		}
#pragma warning restore 0169
		
		/// <summary>
		/// The "()V" signature means no arguments and a void result. For example, the first call
		/// finds id_stateBannerLoadingEntered at zero, looks it up once through class_ref, then
		/// calls; later calls skip straight to CallVoidMethod, which dispatches virtually, so a
		/// Java override runs.
		/// </summary>
		public void StateBannerLoadingEntered ()
		{
			if (id_stateBannerLoadingEntered == IntPtr.Zero)
				id_stateBannerLoadingEntered = JNIEnv.GetMethodID (class_ref, "stateBannerLoadingEntered", "()V");
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_stateBannerLoadingEntered);
		}
		
		static Delegate cb_stateBannerLoadingExit;
#pragma warning disable 0169
		static Delegate GetStateBannerLoadingExitHandler ()
		{
			if (cb_stateBannerLoadingExit == null)
				cb_stateBannerLoadingExit = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_StateBannerLoadingExit);
			return cb_stateBannerLoadingExit;
		}

		/// <summary>
		/// Same forwarding pattern as n_StateBannerLoadingEntered; only the interface method called
		/// differs.
		/// </summary>
		static void n_StateBannerLoadingExit (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ralvato.Soma.Internal.Statemachine.ILoadingStateDelegate __this = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.Internal.Statemachine.ILoadingStateDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StateBannerLoadingExit ();
		}
#pragma warning restore 0169
		
		/// <summary>
		/// The lookup uses class_ref, so a method inherited from LoadingStateDelegate is found even
		/// when the instance is a subclass.
		/// </summary>
		public void StateBannerLoadingExit ()
		{
			if (id_stateBannerLoadingExit == IntPtr.Zero)
				id_stateBannerLoadingExit = JNIEnv.GetMethodID (class_ref, "stateBannerLoadingExit", "()V");
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_stateBannerLoadingExit);
		}
		
		static Delegate cb_stateBlockedEntered;
#pragma warning disable 0169
		/// <summary>
		/// The delegate is created lazily, the first time this getter runs, and then reused.
		/// </summary>
		static Delegate GetStateBlockedEnteredHandler ()
		{
			if (cb_stateBlockedEntered == null)
				cb_stateBlockedEntered = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_StateBlockedEntered);
			return cb_stateBlockedEntered;
		}

		static void n_StateBlockedEntered (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ralvato.Soma.Internal.Statemachine.ILoadingStateDelegate __this = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.Internal.Statemachine.ILoadingStateDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StateBlockedEntered ();
		}
#pragma warning restore 0169
		
		/// <summary>
		/// Lazy ID lookup on first call, then a virtual void call on the wrapped Java object's
		/// handle.
		/// </summary>
		public void StateBlockedEntered ()
		{
			if (id_stateBlockedEntered == IntPtr.Zero)
				id_stateBlockedEntered = JNIEnv.GetMethodID (class_ref, "stateBlockedEntered", "()V");
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_stateBlockedEntered);
		}
		
		static Delegate cb_stateBlockedExit;
#pragma warning disable 0169
		static Delegate GetStateBlockedExitHandler ()
		{
			if (cb_stateBlockedExit == null)
				cb_stateBlockedExit = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_StateBlockedExit);
			return cb_stateBlockedExit;
		}

		/// <summary>
		/// Resolves the managed object for the Java caller's handle without taking ownership, then
		/// forwards the exit notification.
		/// </summary>
		static void n_StateBlockedExit (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ralvato.Soma.Internal.Statemachine.ILoadingStateDelegate __this = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.Internal.Statemachine.ILoadingStateDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StateBlockedExit ();
		}
#pragma warning restore 0169
		
		/// <summary>
		/// The ID cached here belongs to this instance, because class_ref is per instance.
		/// </summary>
		public void StateBlockedExit ()
		{
			if (id_stateBlockedExit == IntPtr.Zero)
				id_stateBlockedExit = JNIEnv.GetMethodID (class_ref, "stateBlockedExit", "()V");
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_stateBlockedExit);
		}
		
		static Delegate cb_stateIdleEntered;
#pragma warning disable 0169
		static Delegate GetStateIdleEnteredHandler ()
		{
			if (cb_stateIdleEntered == null)
				cb_stateIdleEntered = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_StateIdleEntered);
			return cb_stateIdleEntered;
		}

		/// <summary>
		/// Forwards to the resolved object's StateIdleEntered without taking over the caller's
		/// reference.
		/// </summary>
		static void n_StateIdleEntered (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ralvato.Soma.Internal.Statemachine.ILoadingStateDelegate __this = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.Internal.Statemachine.ILoadingStateDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StateIdleEntered ();
		}
#pragma warning restore 0169
		
		/// <summary>
		/// The first call pays for GetMethodID; later calls reuse id_stateIdleEntered.
		/// </summary>
		public void StateIdleEntered ()
		{
			if (id_stateIdleEntered == IntPtr.Zero)
				id_stateIdleEntered = JNIEnv.GetMethodID (class_ref, "stateIdleEntered", "()V");
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_stateIdleEntered);
		}
		
		static Delegate cb_stateIdleExit;
#pragma warning disable 0169
		static Delegate GetStateIdleExitHandler ()
		{
			if (cb_stateIdleExit == null)
				cb_stateIdleExit = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_StateIdleExit);
			return cb_stateIdleExit;
		}

		/// <summary>
		/// Same borrow-and-forward pattern as the other n_ methods.
		/// </summary>
		static void n_StateIdleExit (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ralvato.Soma.Internal.Statemachine.ILoadingStateDelegate __this = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.Internal.Statemachine.ILoadingStateDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StateIdleExit ();
		}
#pragma warning restore 0169
		
		/// <summary>
		/// Calls into Java on the current thread's JNI environment through the wrapped handle.
		/// </summary>
		public void StateIdleExit ()
		{
			if (id_stateIdleExit == IntPtr.Zero)
				id_stateIdleExit = JNIEnv.GetMethodID (class_ref, "stateIdleExit", "()V");
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_stateIdleExit);
		}
		
		static Delegate cb_stateXmlLoadingEntered;
#pragma warning disable 0169
		static Delegate GetStateXmlLoadingEnteredHandler ()
		{
			if (cb_stateXmlLoadingEntered == null)
				cb_stateXmlLoadingEntered = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_StateXmlLoadingEntered);
			return cb_stateXmlLoadingEntered;
		}

		/// <summary>
		/// Forwards the XML-loading entry notification to the resolved interface object.
		/// </summary>
		static void n_StateXmlLoadingEntered (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ralvato.Soma.Internal.Statemachine.ILoadingStateDelegate __this = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.Internal.Statemachine.ILoadingStateDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StateXmlLoadingEntered ();
		}
#pragma warning restore 0169
		
		/// <summary>
		/// The cached ID stays zero until this method is first called on this instance.
		/// </summary>
		public void StateXmlLoadingEntered ()
		{
			if (id_stateXmlLoadingEntered == IntPtr.Zero)
				id_stateXmlLoadingEntered = JNIEnv.GetMethodID (class_ref, "stateXmlLoadingEntered", "()V");
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_stateXmlLoadingEntered);
		}
		
		static Delegate cb_stateXmlLoadingExit;
#pragma warning disable 0169
		static Delegate GetStateXmlLoadingExitHandler ()
		{
			if (cb_stateXmlLoadingExit == null)
				cb_stateXmlLoadingExit = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_StateXmlLoadingExit);
			return cb_stateXmlLoadingExit;
		}

		/// <summary>
		/// The caller keeps ownership of native__this, hence DoNotTransfer.
		/// </summary>
		static void n_StateXmlLoadingExit (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ralvato.Soma.Internal.Statemachine.ILoadingStateDelegate __this = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.Internal.Statemachine.ILoadingStateDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StateXmlLoadingExit ();
		}
#pragma warning restore 0169
		
		/// <summary>
		/// Same lazy lookup followed by a void call as the other outgoing methods.
		/// </summary>
		public void StateXmlLoadingExit ()
		{
			if (id_stateXmlLoadingExit == IntPtr.Zero)
				id_stateXmlLoadingExit = JNIEnv.GetMethodID (class_ref, "stateXmlLoadingExit", "()V");
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_stateXmlLoadingExit);
		}
		
		static Delegate cb_transitionBlockLoadingTriggered;
#pragma warning disable 0169
		static Delegate GetTransitionBlockLoadingTriggeredHandler ()
		{
			if (cb_transitionBlockLoadingTriggered == null)
				cb_transitionBlockLoadingTriggered = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_TransitionBlockLoadingTriggered);
			return cb_transitionBlockLoadingTriggered;
		}

		/// <summary>
		/// Forwards the block transition to whatever object the handle resolves to.
		/// </summary>
		static void n_TransitionBlockLoadingTriggered (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ralvato.Soma.Internal.Statemachine.ILoadingStateDelegate __this = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.Internal.Statemachine.ILoadingStateDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.TransitionBlockLoadingTriggered ();
		}
#pragma warning restore 0169
		
		/// <summary>
		/// No arguments are marshalled, matching the "()V" signature.
		/// </summary>
		public void TransitionBlockLoadingTriggered ()
		{
			if (id_transitionBlockLoadingTriggered == IntPtr.Zero)
				id_transitionBlockLoadingTriggered = JNIEnv.GetMethodID (class_ref, "transitionBlockLoadingTriggered", "()V");
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_transitionBlockLoadingTriggered);
		}
		
		static Delegate cb_transitionErrorLoadingTriggered;
#pragma warning disable 0169
		static Delegate GetTransitionErrorLoadingTriggeredHandler ()
		{
			if (cb_transitionErrorLoadingTriggered == null)
				cb_transitionErrorLoadingTriggered = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_TransitionErrorLoadingTriggered);
			return cb_transitionErrorLoadingTriggered;
		}

		/// <summary>
		/// Borrowed handle, forwarded call; nothing is released here.
		/// </summary>
		static void n_TransitionErrorLoadingTriggered (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ralvato.Soma.Internal.Statemachine.ILoadingStateDelegate __this = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.Internal.Statemachine.ILoadingStateDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.TransitionErrorLoadingTriggered ();
		}
#pragma warning restore 0169
		
		/// <summary>
		/// The method ID is cached per instance and reused on every later call.
		/// </summary>
		public void TransitionErrorLoadingTriggered ()
		{
			if (id_transitionErrorLoadingTriggered == IntPtr.Zero)
				id_transitionErrorLoadingTriggered = JNIEnv.GetMethodID (class_ref, "transitionErrorLoadingTriggered", "()V");
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_transitionErrorLoadingTriggered);
		}
		
		static Delegate cb_transitionFinishLoadingTriggered;
#pragma warning disable 0169
		static Delegate GetTransitionFinishLoadingTriggeredHandler ()
		{
			if (cb_transitionFinishLoadingTriggered == null)
				cb_transitionFinishLoadingTriggered = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_TransitionFinishLoadingTriggered);
			return cb_transitionFinishLoadingTriggered;
		}

		/// <summary>
		/// Forwards the finish transition to the resolved interface object.
		/// </summary>
		static void n_TransitionFinishLoadingTriggered (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ralvato.Soma.Internal.Statemachine.ILoadingStateDelegate __this = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.Internal.Statemachine.ILoadingStateDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.TransitionFinishLoadingTriggered ();
		}
#pragma warning restore 0169
		
		/// <summary>
		/// The first call looks up the ID through class_ref; later calls go straight to
		/// CallVoidMethod.
		/// </summary>
		public void TransitionFinishLoadingTriggered ()
		{
			if (id_transitionFinishLoadingTriggered == IntPtr.Zero)
				id_transitionFinishLoadingTriggered = JNIEnv.GetMethodID (class_ref, "transitionFinishLoadingTriggered", "()V");
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_transitionFinishLoadingTriggered);
		}
		
		static Delegate cb_transitionLoadBannerTriggered;
#pragma warning disable 0169
		static Delegate GetTransitionLoadBannerTriggeredHandler ()
		{
			if (cb_transitionLoadBannerTriggered == null)
				cb_transitionLoadBannerTriggered = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_TransitionLoadBannerTriggered);
			return cb_transitionLoadBannerTriggered;
		}

		/// <summary>
		/// Same borrow-and-forward pattern; only the target interface method differs.
		/// </summary>
		static void n_TransitionLoadBannerTriggered (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ralvato.Soma.Internal.Statemachine.ILoadingStateDelegate __this = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.Internal.Statemachine.ILoadingStateDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.TransitionLoadBannerTriggered ();
		}
#pragma warning restore 0169
		
		/// <summary>
		/// Virtual dispatch through the wrapped object's handle, so a Java override of this method
		/// runs.
		/// </summary>
		public void TransitionLoadBannerTriggered ()
		{
			if (id_transitionLoadBannerTriggered == IntPtr.Zero)
				id_transitionLoadBannerTriggered = JNIEnv.GetMethodID (class_ref, "transitionLoadBannerTriggered", "()V");
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_transitionLoadBannerTriggered);
		}
		
		static Delegate cb_transitionLoadXmlTriggered;
#pragma warning disable 0169
		static Delegate GetTransitionLoadXmlTriggeredHandler ()
		{
			if (cb_transitionLoadXmlTriggered == null)
				cb_transitionLoadXmlTriggered = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_TransitionLoadXmlTriggered);
			return cb_transitionLoadXmlTriggered;
		}

		/// <summary>
		/// Forwards the XML-load transition without taking ownership of the JNI reference.
		/// </summary>
		static void n_TransitionLoadXmlTriggered (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ralvato.Soma.Internal.Statemachine.ILoadingStateDelegate __this = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.Internal.Statemachine.ILoadingStateDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.TransitionLoadXmlTriggered ();
		}
#pragma warning restore 0169
		
		/// <summary>
		/// Lazy method-ID lookup, then a void call with no arguments.
		/// </summary>
		public void TransitionLoadXmlTriggered ()
		{
			if (id_transitionLoadXmlTriggered == IntPtr.Zero)
				id_transitionLoadXmlTriggered = JNIEnv.GetMethodID (class_ref, "transitionLoadXmlTriggered", "()V");
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_transitionLoadXmlTriggered);
		}
		
		static Delegate cb_transitionUnblockLoadingTriggered;
#pragma warning disable 0169
		/// <summary>
		/// Last of the cached native delegates; it follows the same create-once pattern as the
		/// others.
		/// </summary>
		static Delegate GetTransitionUnblockLoadingTriggeredHandler ()
		{
			if (cb_transitionUnblockLoadingTriggered == null)
				cb_transitionUnblockLoadingTriggered = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_TransitionUnblockLoadingTriggered);
			return cb_transitionUnblockLoadingTriggered;
		}

		/// <summary>
		/// Forwards the unblock transition to the resolved interface object.
		/// </summary>
		static void n_TransitionUnblockLoadingTriggered (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ralvato.Soma.Internal.Statemachine.ILoadingStateDelegate __this = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.Internal.Statemachine.ILoadingStateDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.TransitionUnblockLoadingTriggered ();
		}
#pragma warning restore 0169
		
		/// <summary>
		/// Like every outgoing call here, it depends on class_ref set by the constructor for its
		/// first method-ID lookup.
		/// </summary>
		public void TransitionUnblockLoadingTriggered ()
		{
			if (id_transitionUnblockLoadingTriggered == IntPtr.Zero)
				id_transitionUnblockLoadingTriggered = JNIEnv.GetMethodID (class_ref, "transitionUnblockLoadingTriggered", "()V");
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_transitionUnblockLoadingTriggered);
		}
		
	}
}
