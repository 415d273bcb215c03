/*
 * Wraps a Java object that implements the PlayAdsListener interface so managed code can call its
 * five callbacks through IPlayAdsListener. The constructor checks that the handle is an instance
 * of that interface, then keeps a global reference to the object's runtime class. Each outgoing
 * call looks up its Java method ID on that class once and then invokes it through JNI. The static
 * n_ methods work the other way: given raw JNI handles from Java, they find the managed
 * IPlayAdsListener and the wrapped argument, then forward the call. Dispose releases the class
 * reference.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Com.Dalrelia.Playads.Api {
	/// <summary>
	/// <para>Interface for clients to receive ad events. 
	/// </para>
	/// </summary>
	/// <java-name>
	/// com/dalrelia/playads/api/PlayAdsListener
	/// </java-name>
	[Register ("com/dalrelia/playads/api/PlayAdsListener", DoNotGenerateAcw=true)]
	internal class IPlayAdsListenerInvoker : global::Java.Lang.Object, IPlayAdsListener {
		/// <summary>
		/// Resolved once when the type is initialized. Validate uses it only for the instance-of
		/// check, while outgoing calls use the per-instance class_ref instead.
		/// </summary>
		static global::System.IntPtr java_class_ref = JNIEnv.FindClass ("com/dalrelia/playads/api/PlayAdsListener");
		/// <summary>
		/// Global reference to the wrapped object's actual runtime class. It is set in the
		/// constructor, released in Dispose, and every method ID below is looked up against it.
		/// </summary>
		System.IntPtr class_ref;

		/// <summary>
		/// Returns the managed IPlayAdsListener for a raw handle; the transfer value decides
		/// whether the wrapper takes over the JNI reference.
		/// </summary>
		public static new IPlayAdsListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IPlayAdsListener> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base-constructor argument, so a handle of the wrong type throws
		/// InvalidCastException before any wrapper state exists. The message names the object's
		/// actual Java class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.", 
						JNIEnv.GetClassNameFromInstance (handle), "com.dalrelia.playads.api.PlayAdsListener"));
			return handle;
		}

		/// <summary>
		/// Deletes the global class reference before base disposal and then zeroes it, so a second
		/// Dispose call finds zero and does not delete it again.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IPlayAdsListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is valid only in the current JNI
			// frame. Promoting it to a global reference lets class_ref outlive this call, and the
			// local one is freed at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Reports the object's runtime class rather than the interface class, so method lookups
		/// target the real implementation.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IPlayAdsListenerInvoker); }
		}

		/// <summary>
		/// Delegate for the Java-to-managed onCached path. It is created on the first request, and
		/// every later request gets the same instance.
		/// </summary>
		static Delegate cb_onCached_Lcom_dalrelia_playads_api_PlayAdsType_;
#pragma warning disable 0169
		static Delegate GetOnCached_Lcom_dalrelia_playads_api_PlayAdsType_Handler ()
		{
			if (cb_onCached_Lcom_dalrelia_playads_api_PlayAdsType_ == null)
				cb_onCached_Lcom_dalrelia_playads_api_PlayAdsType_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnCached_Lcom_dalrelia_playads_api_PlayAdsType_);
			return cb_onCached_Lcom_dalrelia_playads_api_PlayAdsType_;
		}

		/// <summary>
		/// Entry point for calls from Java. It resolves the managed listener and the PlayAdsType
		/// argument without taking ownership of either handle, since Java still owns them, then
		/// forwards to OnCached. The onClosed, onError, onShown and onTapped handlers below have
		/// the same shape.
		/// </summary>
		static void n_OnCached_Lcom_dalrelia_playads_api_PlayAdsType_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dalrelia.Playads.Api.IPlayAdsListener __this = global::Java.Lang.Object.GetObject<global::Com.Dalrelia.Playads.Api.IPlayAdsListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Dalrelia.Playads.Api.PlayAdsType p0 = global::Java.Lang.Object.GetObject<global::Com.Dalrelia.Playads.Api.PlayAdsType> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnCached (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cached per instance; zero means it has not been looked up yet. Each of the
		/// other outgoing methods keeps its own field the same way.
		/// </summary>
		IntPtr id_onCached_Lcom_dalrelia_playads_api_PlayAdsType_;
		public unsafe void OnCached (global::Com.Dalrelia.Playads.Api.PlayAdsType p0)
		{
			if (id_onCached_Lcom_dalrelia_playads_api_PlayAdsType_ == IntPtr.Zero)
				id_onCached_Lcom_dalrelia_playads_api_PlayAdsType_ = JNIEnv.GetMethodID (class_ref, "onCached", "(Lcom/dalrelia/playads/api/PlayAdsType;)V");
			// The argument is passed as an object JValue; the signature string fixes its Java type
			// as PlayAdsType.
			JNIEnv.CallVoidMethod (Handle, id_onCached_Lcom_dalrelia_playads_api_PlayAdsType_, new JValue (p0));
		}

		static Delegate cb_onClosed_Lcom_dalrelia_playads_api_PlayAdsType_;
#pragma warning disable 0169
		static Delegate GetOnClosed_Lcom_dalrelia_playads_api_PlayAdsType_Handler ()
		{
			if (cb_onClosed_Lcom_dalrelia_playads_api_PlayAdsType_ == null)
				cb_onClosed_Lcom_dalrelia_playads_api_PlayAdsType_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnClosed_Lcom_dalrelia_playads_api_PlayAdsType_);
			return cb_onClosed_Lcom_dalrelia_playads_api_PlayAdsType_;
		}

		static void n_OnClosed_Lcom_dalrelia_playads_api_PlayAdsType_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dalrelia.Playads.Api.IPlayAdsListener __this = global::Java.Lang.Object.GetObject<global::Com.Dalrelia.Playads.Api.IPlayAdsListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Dalrelia.Playads.Api.PlayAdsType p0 = global::Java.Lang.Object.GetObject<global::Com.Dalrelia.Playads.Api.PlayAdsType> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnClosed (p0);
		}
#pragma warning restore 0169

		IntPtr id_onClosed_Lcom_dalrelia_playads_api_PlayAdsType_;
		public unsafe void OnClosed (global::Com.Dalrelia.Playads.Api.PlayAdsType p0)
		{
			if (id_onClosed_Lcom_dalrelia_playads_api_PlayAdsType_ == IntPtr.Zero)
				id_onClosed_Lcom_dalrelia_playads_api_PlayAdsType_ = JNIEnv.GetMethodID (class_ref, "onClosed", "(Lcom/dalrelia/playads/api/PlayAdsType;)V");
			JNIEnv.CallVoidMethod (Handle, id_onClosed_Lcom_dalrelia_playads_api_PlayAdsType_, new JValue (p0));
		}

		static Delegate cb_onError_Ljava_lang_Exception_;
#pragma warning disable 0169
		static Delegate GetOnError_Ljava_lang_Exception_Handler ()
		{
			if (cb_onError_Ljava_lang_Exception_ == null)
				cb_onError_Ljava_lang_Exception_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnError_Ljava_lang_Exception_);
			return cb_onError_Ljava_lang_Exception_;
		}

		static void n_OnError_Ljava_lang_Exception_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dalrelia.Playads.Api.IPlayAdsListener __this = global::Java.Lang.Object.GetObject<global::Com.Dalrelia.Playads.Api.IPlayAdsListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Unlike the other callbacks, this argument is wrapped as a Java exception, matching
			// the (Ljava/lang/Exception;)V signature.
			global::Java.Lang.Exception p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Exception> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnError (p0);
		}
#pragma warning restore 0169

		IntPtr id_onError_Ljava_lang_Exception_;
		public unsafe void OnError (global::Java.Lang.Exception p0)
		{
			if (id_onError_Ljava_lang_Exception_ == IntPtr.Zero)
				id_onError_Ljava_lang_Exception_ = JNIEnv.GetMethodID (class_ref, "onError", "(Ljava/lang/Exception;)V");
			JNIEnv.CallVoidMethod (Handle, id_onError_Ljava_lang_Exception_, new JValue (p0));
		}

		static Delegate cb_onShown_Lcom_dalrelia_playads_api_PlayAdsType_;
#pragma warning disable 0169
		static Delegate GetOnShown_Lcom_dalrelia_playads_api_PlayAdsType_Handler ()
		{
			if (cb_onShown_Lcom_dalrelia_playads_api_PlayAdsType_ == null)
				cb_onShown_Lcom_dalrelia_playads_api_PlayAdsType_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnShown_Lcom_dalrelia_playads_api_PlayAdsType_);
			return cb_onShown_Lcom_dalrelia_playads_api_PlayAdsType_;
		}

		static void n_OnShown_Lcom_dalrelia_playads_api_PlayAdsType_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dalrelia.Playads.Api.IPlayAdsListener __this = global::Java.Lang.Object.GetObject<global::Com.Dalrelia.Playads.Api.IPlayAdsListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Dalrelia.Playads.Api.PlayAdsType p0 = global::Java.Lang.Object.GetObject<global::Com.Dalrelia.Playads.Api.PlayAdsType> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnShown (p0);
		}
#pragma warning restore 0169

		IntPtr id_onShown_Lcom_dalrelia_playads_api_PlayAdsType_;
		public unsafe void OnShown (global::Com.Dalrelia.Playads.Api.PlayAdsType p0)
		{
			if (id_onShown_Lcom_dalrelia_playads_api_PlayAdsType_ == IntPtr.Zero)
				id_onShown_Lcom_dalrelia_playads_api_PlayAdsType_ = JNIEnv.GetMethodID (class_ref, "onShown", "(Lcom/dalrelia/playads/api/PlayAdsType;)V");
			JNIEnv.CallVoidMethod (Handle, id_onShown_Lcom_dalrelia_playads_api_PlayAdsType_, new JValue (p0));
		}

		static Delegate cb_onTapped_Lcom_dalrelia_playads_api_PlayAdsPromo_;
#pragma warning disable 0169
		static Delegate GetOnTapped_Lcom_dalrelia_playads_api_PlayAdsPromo_Handler ()
		{
			if (cb_onTapped_Lcom_dalrelia_playads_api_PlayAdsPromo_ == null)
				cb_onTapped_Lcom_dalrelia_playads_api_PlayAdsPromo_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnTapped_Lcom_dalrelia_playads_api_PlayAdsPromo_);
			return cb_onTapped_Lcom_dalrelia_playads_api_PlayAdsPromo_;
		}

		static void n_OnTapped_Lcom_dalrelia_playads_api_PlayAdsPromo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dalrelia.Playads.Api.IPlayAdsListener __this = global::Java.Lang.Object.GetObject<global::Com.Dalrelia.Playads.Api.IPlayAdsListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// onTapped carries a PlayAdsPromo rather than a PlayAdsType, so the argument is
			// wrapped as that type.
			global::Com.Dalrelia.Playads.Api.PlayAdsPromo p0 = global::Java.Lang.Object.GetObject<global::Com.Dalrelia.Playads.Api.PlayAdsPromo> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnTapped (p0);
		}
#pragma warning restore 0169

		IntPtr id_onTapped_Lcom_dalrelia_playads_api_PlayAdsPromo_;
		public unsafe void OnTapped (global::Com.Dalrelia.Playads.Api.PlayAdsPromo p0)
		{
			// The signature string must match the Java declaration exactly. A mismatch makes
			// GetMethodID fail on the first call, not at construction.
			if (id_onTapped_Lcom_dalrelia_playads_api_PlayAdsPromo_ == IntPtr.Zero)
				id_onTapped_Lcom_dalrelia_playads_api_PlayAdsPromo_ = JNIEnv.GetMethodID (class_ref, "onTapped", "(Lcom/dalrelia/playads/api/PlayAdsPromo;)V");
			JNIEnv.CallVoidMethod (Handle, id_onTapped_Lcom_dalrelia_playads_api_PlayAdsPromo_, new JValue (p0));
		}

	}
}
