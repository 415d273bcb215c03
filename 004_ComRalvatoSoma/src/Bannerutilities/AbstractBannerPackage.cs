/*
 * Lets managed code read and drive a Java banner package object, and lets managed subclasses
 * override its virtual members. Calls from managed code look up JNI field and method IDs once,
 * keep them in static fields, and invoke them on the Java object behind Handle. Calls from Java
 * come in through the static n_ methods, which find the managed instance and run its override.
 * Virtual members compare GetType() with ThresholdType to choose a virtual or a nonvirtual JNI
 * call. Every lookup resolves against the Java class cached by class_ref.
 */
using System;
using Android.Runtime;

namespace Com.Ralvato.Soma.Bannerutilities
{

	// Metadata.xml XPath class reference: path="/api/package[@name='com.ralvato.soma.bannerUtilities']/class[@name='AbstractBannerPackage']"
	[Register ("com/ralvato/soma/bannerutilities/AbstractBannerPackage", DoNotGenerateAcw=true)]
	public abstract class AbstractBannerPackage : Java.Lang.Object {

	// Metadata.xml XPath method reference: path="/api/package[@name='com.ralvato.soma.bannerUtilities']/class[@name='AbstractBannerPackage']/method[@name='createPage' and count(parameter)=4 and parameter[1][@type='com.ralvato.soma.ReceivedBannerInterface'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='boolean']]"
	[Register ("createPage", "(Lcom/ralvato/soma/ReceivedBannerInterface;IIZ)Ljava/lang/StringBuffer;", "GetCreatePage_Lcom_ralvato_soma_ReceivedBannerInterface_IIZHandler")]
	protected abstract Java.Lang.StringBuffer CreatePage (global::Com.Ralvato.Soma.IReceivedBannerInterface p0, int p1, int p2, bool p3);

	/// <summary>
	/// Cached JNI field ID for the Java field mBannerView; IntPtr.Zero means it has not been looked
	/// up yet. The getter and the setter share it.
	/// </summary>
	static IntPtr mBannerView_jfieldId;

	// Metadata.xml XPath field reference: path="/api/package[@name='com.ralvato.soma.bannerUtilities']/class[@name='AbstractBannerPackage']/field[@name='mBannerView']"
	[Register ("mBannerView")]
	protected global::Com.Ralvato.Soma.BaseView MBannerView {
		// Reads the Java field directly rather than through a Java getter, so any logic a Java
		// accessor might run is skipped.
		get {
			// Looks up the field ID on first use only; later reads and writes reuse the cached
			// value.
			if (mBannerView_jfieldId == IntPtr.Zero)
				mBannerView_jfieldId = JNIEnv.GetFieldID (class_ref, "mBannerView", "Lcom/ralvato/soma/BaseView;");
			// GetObjectField returns a new local reference to the field's current value.
			IntPtr __ret = JNIEnv.GetObjectField (Handle, mBannerView_jfieldId);
			// TransferLocalRef hands that local reference to the returned wrapper, which then
			// releases it, so the local reference does not leak on each read.
			return global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.BaseView> (__ret, JniHandleOwnership.TransferLocalRef);
		} set {
			// Same lazy lookup as in the getter, because either accessor may run first.
			if (mBannerView_jfieldId == IntPtr.Zero)
				mBannerView_jfieldId = JNIEnv.GetFieldID (class_ref, "mBannerView", "Lcom/ralvato/soma/BaseView;");
			// JNI needs a native handle for the value, so a temporary local reference is made for
			// the managed wrapper.
			IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
			// Stores the reference into the Java field; the field then holds its own reference to
			// the object.
			JNIEnv.SetField (Handle, mBannerView_jfieldId, native_value);
			// Frees the temporary local reference once SetField returns. Without this step,
			// repeated writes inside one native frame would pile up local references.
			JNIEnv.DeleteLocalRef (native_value);
		}
	}

	/// <summary>
	/// Cache slot that FindClass fills with the Java class reference; IntPtr.Zero until the first
	/// lookup.
	/// </summary>
	internal static IntPtr java_class_handle;
	/// <summary>
	/// Java class handle that all field and method ID lookups in this file, and in the invoker,
	/// resolve against.
	/// </summary>
	internal static IntPtr class_ref {
		get {
			// Passing java_class_handle by ref lets FindClass reuse the stored class after the
			// first call instead of looking it up by name each time.
			return JNIEnv.FindClass ("com/ralvato/soma/bannerutilities/AbstractBannerPackage", ref java_class_handle); }
	}

	/// <summary>
	/// Java class whose own implementation the nonvirtual calls below target when a managed
	/// subclass is the runtime type.
	/// </summary>
	protected override IntPtr ThresholdClass {
		get { return class_ref; }
	}

	/// <summary>
	/// Virtual members compare GetType() with this type. An exact match calls Java virtually; any
	/// other runtime type means a managed subclass and takes the nonvirtual path.
	/// </summary>
	protected override global::System.Type ThresholdType {
		get { return typeof (AbstractBannerPackage); }
	}

	/// <summary>
	/// Wraps an existing Java object; transfer says whether this wrapper takes over the given
	/// reference or leaves it with the caller.
	/// </summary>
	protected AbstractBannerPackage (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
	{
	}

	/// <summary>
	/// Cached method ID of the Java no-argument constructor.
	/// </summary>
	static IntPtr id_ctor;
	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.ralvato.soma.bannerUtilities']/class[@name='AbstractBannerPackage']/constructor[@name='AbstractBannerPackage' and count(parameter)=0]"
	[Register (".ctor", "()V", "")]
	public AbstractBannerPackage ()
		: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// If a Java peer is already bound to this instance, it must not get a second Java object,
		// so construction stops here.
		if (Handle != IntPtr.Zero)
			return;

		try {
			// For a managed subclass, the Java object is created from that subclass's own Java
			// counterpart rather than from class_ref. Java then sees the subclass type, and its
			// calls to overridden members reach the managed overrides.
			if (GetType () != typeof (AbstractBannerPackage)) {
				// StartCreateInstance allocates the Java object and returns a local reference;
				// TransferLocalRef makes this instance own it as Handle.
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor on the object allocated just above; the two calls must
				// stay in this order.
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

	/// <summary>
	/// Cached method ID for the Java getBanner.
	/// </summary>
	static IntPtr id_getBanner;
	/// <summary>
	/// Cached method ID for the Java setBanner; it is separate from the getter's ID because the two
	/// signatures differ.
	/// </summary>
	static IntPtr id_setBanner_Lcom_ralvato_soma_ReceivedBannerInterface_;
	public global::Com.Ralvato.Soma.IReceivedBannerInterface Banner {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralvato.soma.bannerUtilities']/class[@name='AbstractBannerPackage']/method[@name='getBanner' and count(parameter)=0]"
		[Register ("getBanner", "()Lcom/ralvato/soma/ReceivedBannerInterface;", "GetGetBannerHandler")]
		get {
			// Banner is not virtual in C#, so it always makes a plain virtual JNI call and has no
			// nonvirtual branch.
			if (id_getBanner == IntPtr.Zero)
				id_getBanner = JNIEnv.GetMethodID (class_ref, "getBanner", "()Lcom/ralvato/soma/ReceivedBannerInterface;");
			// The returned local reference is owned by the wrapper from GetObject and released
			// there.
			return global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.IReceivedBannerInterface> (JNIEnv.CallObjectMethod (Handle, id_getBanner), JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralvato.soma.bannerUtilities']/class[@name='AbstractBannerPackage']/method[@name='setBanner' and count(parameter)=1 and parameter[1][@type='com.ralvato.soma.ReceivedBannerInterface']]"
		[Register ("setBanner", "(Lcom/ralvato/soma/ReceivedBannerInterface;)V", "GetSetBanner_Lcom_ralvato_soma_ReceivedBannerInterface_Handler")]
		set {
			// The setter's ID is looked up on its own first use, independently of the getter.
			if (id_setBanner_Lcom_ralvato_soma_ReceivedBannerInterface_ == IntPtr.Zero)
				id_setBanner_Lcom_ralvato_soma_ReceivedBannerInterface_ = JNIEnv.GetMethodID (class_ref, "setBanner", "(Lcom/ralvato/soma/ReceivedBannerInterface;)V");

			// JValue carries the value's Java handle as the single object argument of setBanner.
			JNIEnv.CallVoidMethod (Handle, id_setBanner_Lcom_ralvato_soma_ReceivedBannerInterface_, new JValue (value));
		}
	}

	/// <summary>
	/// Cached method ID for the Java getContext; there is no setter ID because writing goes through
	/// SetContext.
	/// </summary>
	static IntPtr id_getContext;
	protected global::Android.Content.Context Context {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralvato.soma.bannerUtilities']/class[@name='AbstractBannerPackage']/method[@name='getContext' and count(parameter)=0]"
		[Register ("getContext", "()Landroid/content/Context;", "GetGetContextHandler")]
		get {
			if (id_getContext == IntPtr.Zero)
				id_getContext = JNIEnv.GetMethodID (class_ref, "getContext", "()Landroid/content/Context;");
			// Wraps the Java Context that getContext returns, taking ownership of the local
			// reference.
			return global::Java.Lang.Object.GetObject<global::Android.Content.Context> (JNIEnv.CallObjectMethod (Handle, id_getContext), JniHandleOwnership.TransferLocalRef);
		}
	}

	/// <summary>
	/// Cached method ID for the Java isOrmma.
	/// </summary>
	static IntPtr id_isOrmma;
	/// <summary>
	/// Cached method ID for the Java setOrmma; the suffix Z is the JNI code for its boolean
	/// parameter.
	/// </summary>
	static IntPtr id_setOrmma_Z;
	public bool Ormma {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralvato.soma.bannerUtilities']/class[@name='AbstractBannerPackage']/method[@name='isOrmma' and count(parameter)=0]"
		[Register ("isOrmma", "()Z", "GetIsOrmmaHandler")]
		get {
			if (id_isOrmma == IntPtr.Zero)
				id_isOrmma = JNIEnv.GetMethodID (class_ref, "isOrmma", "()Z");
			// Returns the Java boolean from isOrmma unchanged; there is no managed-side state
			// behind this property.
			return JNIEnv.CallBooleanMethod (Handle, id_isOrmma);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralvato.soma.bannerUtilities']/class[@name='AbstractBannerPackage']/method[@name='setOrmma' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setOrmma", "(Z)V", "GetSetOrmma_ZHandler")]
		set {
			if (id_setOrmma_Z == IntPtr.Zero)
				id_setOrmma_Z = JNIEnv.GetMethodID (class_ref, "setOrmma", "(Z)V");

			// The bool travels to Java as a JNI boolean wrapped in JValue.
			JNIEnv.CallVoidMethod (Handle, id_setOrmma_Z, new JValue (value));
		}
	}

	/// <summary>
	/// Cached method ID for the Java getOrmmaBridge; writing goes through SetOrmmaBridge.
	/// </summary>
	static IntPtr id_getOrmmaBridge;
	public global::Com.Ralvato.Soma.Internal.Connector.OrmmaBridge OrmmaBridge {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralvato.soma.bannerUtilities']/class[@name='AbstractBannerPackage']/method[@name='getOrmmaBridge' and count(parameter)=0]"
		[Register ("getOrmmaBridge", "()Lcom/ralvato/soma/internal/connector/OrmmaBridge;", "GetGetOrmmaBridgeHandler")]
		get {
			if (id_getOrmmaBridge == IntPtr.Zero)
				id_getOrmmaBridge = JNIEnv.GetMethodID (class_ref, "getOrmmaBridge", "()Lcom/ralvato/soma/internal/connector/OrmmaBridge;");
			// Wraps the bridge object from Java; the wrapper owns the returned local reference.
			return global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.Internal.Connector.OrmmaBridge> (JNIEnv.CallObjectMethod (Handle, id_getOrmmaBridge), JniHandleOwnership.TransferLocalRef);
		}
	}

	/// <summary>
	/// Cached method ID for the Java getOrmmaConnector; writing goes through SetOrmmaConnector.
	/// </summary>
	static IntPtr id_getOrmmaConnector;
	public global::Com.Ralvato.Soma.Internal.Connector.OrmmaConnector OrmmaConnector {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralvato.soma.bannerUtilities']/class[@name='AbstractBannerPackage']/method[@name='getOrmmaConnector' and count(parameter)=0]"
		[Register ("getOrmmaConnector", "()Lcom/ralvato/soma/internal/connector/OrmmaConnector;", "GetGetOrmmaConnectorHandler")]
		get {
			if (id_getOrmmaConnector == IntPtr.Zero)
				id_getOrmmaConnector = JNIEnv.GetMethodID (class_ref, "getOrmmaConnector", "()Lcom/ralvato/soma/internal/connector/OrmmaConnector;");
			// Wraps the connector object from Java in the same way as OrmmaBridge.
			return global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.Internal.Connector.OrmmaConnector> (JNIEnv.CallObjectMethod (Handle, id_getOrmmaConnector), JniHandleOwnership.TransferLocalRef);
		}
	}

	/// <summary>
	/// Cached method ID for the virtual call to getScale.
	/// </summary>
	static IntPtr id_getScale;
#pragma warning disable 0169
	/// <summary>
	/// Lazily created delegate that Java calls into when getScale runs on a managed subclass; it is
	/// kept static so it is not collected while Java still holds it.
	/// </summary>
	static Delegate cb_getScale;
	/// <summary>
	/// Named in the Register attribute on Scale, so the runtime calls it to obtain the callback
	/// when it binds getScale for a managed subclass.
	/// </summary>
	static Delegate GetGetScaleHandler ()
	{
		if (cb_getScale == null)
			cb_getScale = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetScale);
		return cb_getScale;
	}

	/// <summary>
	/// Entry point for Java calls to getScale on a managed subclass.
	/// </summary>
	static float n_GetScale (IntPtr jnienv, IntPtr native__this)
	{
		// DoNotTransfer is used because the JNI caller owns native__this for the length of the
		// call.
		global::Com.Ralvato.Soma.Bannerutilities.AbstractBannerPackage __this = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.Bannerutilities.AbstractBannerPackage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// Reading Scale dispatches to the managed override, if any.
		return __this.Scale;
	}
#pragma warning restore 0169

	/// <summary>
	/// Protected virtual, so a managed subclass can override it and Java calls to getScale reach
	/// that override through n_GetScale.
	/// </summary>
	protected virtual float Scale {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralvato.soma.bannerUtilities']/class[@name='AbstractBannerPackage']/method[@name='getScale' and count(parameter)=0]"
		[Register ("getScale", "()F", "GetGetScaleHandler")]
		get {
			// The cached ID serves only the virtual path below; the nonvirtual path looks up its
			// own.
			if (id_getScale == IntPtr.Zero)
				id_getScale = JNIEnv.GetMethodID (class_ref, "getScale", "()F");
			// When the runtime type is exactly the threshold type, a virtual Java call is used.
			// Otherwise, for example when a managed override calls base.Scale, a virtual call
			// would route back through n_GetScale into that override and recurse. The nonvirtual
			// call on ThresholdClass runs the Java base implementation instead; its method ID is
			// looked up on every call and is not cached.
			if (GetType () == ThresholdType)
				return JNIEnv.CallFloatMethod  (Handle, id_getScale);
			else
				return JNIEnv.CallNonvirtualFloatMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getScale", "()F"));
		}
	}

	/// <summary>
	/// Cached method ID for the Java getView.
	/// </summary>
	static IntPtr id_getView;
	/// <summary>
	/// Cached method ID for the Java setView.
	/// </summary>
	static IntPtr id_setView_Landroid_webkit_WebView_;
	public global::Android.Webkit.WebView View {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralvato.soma.bannerUtilities']/class[@name='AbstractBannerPackage']/method[@name='getView' and count(parameter)=0]"
		[Register ("getView", "()Landroid/webkit/WebView;", "GetGetViewHandler")]
		get {
			if (id_getView == IntPtr.Zero)
				id_getView = JNIEnv.GetMethodID (class_ref, "getView", "()Landroid/webkit/WebView;");
			// Returns the Java WebView wrapped as a managed object; the wrapper owns the local
			// reference.
			return global::Java.Lang.Object.GetObject<global::Android.Webkit.WebView> (JNIEnv.CallObjectMethod (Handle, id_getView), JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralvato.soma.bannerUtilities']/class[@name='AbstractBannerPackage']/method[@name='setView' and count(parameter)=1 and parameter[1][@type='android.webkit.WebView']]"
		[Register ("setView", "(Landroid/webkit/WebView;)V", "GetSetView_Landroid_webkit_WebView_Handler")]
		set {
			if (id_setView_Landroid_webkit_WebView_ == IntPtr.Zero)
				id_setView_Landroid_webkit_WebView_ = JNIEnv.GetMethodID (class_ref, "setView", "(Landroid/webkit/WebView;)V");

			// Passes the WebView handle to Java; the property is not virtual, so there is no
			// nonvirtual branch.
			JNIEnv.CallVoidMethod (Handle, id_setView_Landroid_webkit_WebView_, new JValue (value));
		}
	}

	/// <summary>
	/// Cached method ID for the Java clear; it is a plain call with no managed override path, since
	/// its Register connector is empty.
	/// </summary>
	static IntPtr id_clear;
	// Metadata.xml XPath method reference: path="/api/package[@name='com.ralvato.soma.bannerUtilities']/class[@name='AbstractBannerPackage']/method[@name='clear' and count(parameter)=0]"
	[Register ("clear", "()V", "")]
	public void Clear ()
	{
		if (id_clear == IntPtr.Zero)
			id_clear = JNIEnv.GetMethodID (class_ref, "clear", "()V");

		try {
			// Always a virtual Java call, so a Java subclass's clear runs if one exists.
			JNIEnv.CallVoidMethod  (Handle, id_clear);
		} finally {
		}
	}

	/// <summary>
	/// Cached method ID for the Java close; like clear, it has no connector and cannot be
	/// overridden from managed code.
	/// </summary>
	static IntPtr id_close;
	// Metadata.xml XPath method reference: path="/api/package[@name='com.ralvato.soma.bannerUtilities']/class[@name='AbstractBannerPackage']/method[@name='close' and count(parameter)=0]"
	[Register ("close", "()V", "")]
	public void Close ()
	{
		if (id_close == IntPtr.Zero)
			id_close = JNIEnv.GetMethodID (class_ref, "close", "()V");

		try {
			// Runs the Java close on this object through a virtual call.
			JNIEnv.CallVoidMethod  (Handle, id_close);
		} finally {
		}
	}

	/// <summary>
	/// Cached method ID for the four-argument createBannerPage; it is separate from the
	/// six-argument overload's ID because the JNI signatures differ.
	/// </summary>
	static IntPtr id_createBannerPage_Landroid_content_Context_Lcom_ralvato_soma_BaseView_Lcom_ralvato_soma_internal_statemachine_LoadingState_Landroid_os_Handler_;
	// Metadata.xml XPath method reference: path="/api/package[@name='com.ralvato.soma.bannerUtilities']/class[@name='AbstractBannerPackage']/method[@name='createBannerPage' and count(parameter)=4 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.ralvato.soma.BaseView'] and parameter[3][@type='com.ralvato.soma.internal.statemachine.LoadingState'] and parameter[4][@type='android.os.Handler']]"
	[Register ("createBannerPage", "(Landroid/content/Context;Lcom/ralvato/soma/BaseView;Lcom/ralvato/soma/internal/statemachine/LoadingState;Landroid/os/Handler;)V", "")]
	public void CreateBannerPage (global::Android.Content.Context p0, global::Com.Ralvato.Soma.BaseView p1, global::Com.Ralvato.Soma.Internal.Statemachine.LoadingState p2, global::Android.OS.Handler p3)
	{
		if (id_createBannerPage_Landroid_content_Context_Lcom_ralvato_soma_BaseView_Lcom_ralvato_soma_internal_statemachine_LoadingState_Landroid_os_Handler_ == IntPtr.Zero)
			id_createBannerPage_Landroid_content_Context_Lcom_ralvato_soma_BaseView_Lcom_ralvato_soma_internal_statemachine_LoadingState_Landroid_os_Handler_ = JNIEnv.GetMethodID (class_ref, "createBannerPage", "(Landroid/content/Context;Lcom/ralvato/soma/BaseView;Lcom/ralvato/soma/internal/statemachine/LoadingState;Landroid/os/Handler;)V");

		try {
			// Each managed argument is passed as its Java handle in JValue, in declaration order
			// matching the JNI signature.
			JNIEnv.CallVoidMethod  (Handle, id_createBannerPage_Landroid_content_Context_Lcom_ralvato_soma_BaseView_Lcom_ralvato_soma_internal_statemachine_LoadingState_Landroid_os_Handler_, new JValue (p0), new JValue (p1), new JValue (p2), new JValue (p3));
		} finally {
		}
	}

	/// <summary>
	/// Cached method ID for the six-argument createBannerPage, which takes two extra ints after the
	/// Handler.
	/// </summary>
	static IntPtr id_createBannerPage_Landroid_content_Context_Lcom_ralvato_soma_BaseView_Lcom_ralvato_soma_internal_statemachine_LoadingState_Landroid_os_Handler_II;
#pragma warning disable 0169
	/// <summary>
	/// Callback delegate kept static so Java can call the managed override of the six-argument
	/// overload.
	/// </summary>
	static Delegate cb_createBannerPage_Landroid_content_Context_Lcom_ralvato_soma_BaseView_Lcom_ralvato_soma_internal_statemachine_LoadingState_Landroid_os_Handler_II;
#pragma warning restore 0169

	/// <summary>
	/// Named in that overload's Register attribute; it creates the delegate once and returns the
	/// same one afterwards.
	/// </summary>
	static Delegate GetCreateBannerPage_Landroid_content_Context_Lcom_ralvato_soma_BaseView_Lcom_ralvato_soma_internal_statemachine_LoadingState_Landroid_os_Handler_IIHandler ()
	{
		if (cb_createBannerPage_Landroid_content_Context_Lcom_ralvato_soma_BaseView_Lcom_ralvato_soma_internal_statemachine_LoadingState_Landroid_os_Handler_II == null)
			cb_createBannerPage_Landroid_content_Context_Lcom_ralvato_soma_BaseView_Lcom_ralvato_soma_internal_statemachine_LoadingState_Landroid_os_Handler_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, int, int>) n_CreateBannerPage_Landroid_content_Context_Lcom_ralvato_soma_BaseView_Lcom_ralvato_soma_internal_statemachine_LoadingState_Landroid_os_Handler_II);
		return cb_createBannerPage_Landroid_content_Context_Lcom_ralvato_soma_BaseView_Lcom_ralvato_soma_internal_statemachine_LoadingState_Landroid_os_Handler_II;
	}

	/// <summary>
	/// Entry point from Java: it turns each native reference into a managed wrapper and calls the
	/// virtual overload, which reaches any managed override.
	/// </summary>
	static void n_CreateBannerPage_Landroid_content_Context_Lcom_ralvato_soma_BaseView_Lcom_ralvato_soma_internal_statemachine_LoadingState_Landroid_os_Handler_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3, int p4, int p5)
	{
		// DoNotTransfer throughout, because these references belong to the JNI call frame and are
		// released by JNI when the call returns.
		global::Com.Ralvato.Soma.Bannerutilities.AbstractBannerPackage __this = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.Bannerutilities.AbstractBannerPackage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
		global::Com.Ralvato.Soma.BaseView p1 = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.BaseView> (native_p1, JniHandleOwnership.DoNotTransfer);
		global::Com.Ralvato.Soma.Internal.Statemachine.LoadingState p2 = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.Internal.Statemachine.LoadingState> (native_p2, JniHandleOwnership.DoNotTransfer);
		global::Android.OS.Handler p3 = global::Java.Lang.Object.GetObject<global::Android.OS.Handler> (native_p3, JniHandleOwnership.DoNotTransfer);
		// The two ints pass through unchanged; they need no conversion.
		__this.CreateBannerPage (p0, p1, p2, p3, p4, p5);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.ralvato.soma.bannerUtilities']/class[@name='AbstractBannerPackage']/method[@name='createBannerPage' and count(parameter)=6 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.ralvato.soma.BaseView'] and parameter[3][@type='com.ralvato.soma.internal.statemachine.LoadingState'] and parameter[4][@type='android.os.Handler'] and parameter[5][@type='int'] and parameter[6][@type='int']]"
	[Register ("createBannerPage", "(Landroid/content/Context;Lcom/ralvato/soma/BaseView;Lcom/ralvato/soma/internal/statemachine/LoadingState;Landroid/os/Handler;II)V", "GetCreateBannerPage_Landroid_content_Context_Lcom_ralvato_soma_BaseView_Lcom_ralvato_soma_internal_statemachine_LoadingState_Landroid_os_Handler_IIHandler")]
	public virtual void CreateBannerPage (global::Android.Content.Context p0, global::Com.Ralvato.Soma.BaseView p1, global::Com.Ralvato.Soma.Internal.Statemachine.LoadingState p2, global::Android.OS.Handler p3, int p4, int p5)
	{
		// The cached ID is used only on the virtual path below.
		if (id_createBannerPage_Landroid_content_Context_Lcom_ralvato_soma_BaseView_Lcom_ralvato_soma_internal_statemachine_LoadingState_Landroid_os_Handler_II == IntPtr.Zero)
			id_createBannerPage_Landroid_content_Context_Lcom_ralvato_soma_BaseView_Lcom_ralvato_soma_internal_statemachine_LoadingState_Landroid_os_Handler_II = JNIEnv.GetMethodID (class_ref, "createBannerPage", "(Landroid/content/Context;Lcom/ralvato/soma/BaseView;Lcom/ralvato/soma/internal/statemachine/LoadingState;Landroid/os/Handler;II)V");

		try {
			// Same threshold rule as Scale: an exact type match makes a virtual call, and a
			// managed subclass makes a nonvirtual call to the Java base method so base calls do
			// not loop back into the override.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_createBannerPage_Landroid_content_Context_Lcom_ralvato_soma_BaseView_Lcom_ralvato_soma_internal_statemachine_LoadingState_Landroid_os_Handler_II, new JValue (p0), new JValue (p1), new JValue (p2), new JValue (p3), new JValue (p4), new JValue (p5));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "createBannerPage", "(Landroid/content/Context;Lcom/ralvato/soma/BaseView;Lcom/ralvato/soma/internal/statemachine/LoadingState;Landroid/os/Handler;II)V"), new JValue (p0), new JValue (p1), new JValue (p2), new JValue (p3), new JValue (p4), new JValue (p5));
		} finally {
		}
	}

#pragma warning disable 0169
	/// <summary>
	/// Callback for Java calls to the abstract createPage; there is no managed method ID here
	/// because the invoker keeps its own.
	/// </summary>
	static Delegate cb_createPage_Lcom_ralvato_soma_ReceivedBannerInterface_IIZ;
#pragma warning restore 0169

	/// <summary>
	/// Named in the Register attribute on CreatePage; it builds the delegate once and caches it.
	/// </summary>
	static Delegate GetCreatePage_Lcom_ralvato_soma_ReceivedBannerInterface_IIZHandler ()
	{
		if (cb_createPage_Lcom_ralvato_soma_ReceivedBannerInterface_IIZ == null)
			cb_createPage_Lcom_ralvato_soma_ReceivedBannerInterface_IIZ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, bool, IntPtr>) n_CreatePage_Lcom_ralvato_soma_ReceivedBannerInterface_IIZ);
		return cb_createPage_Lcom_ralvato_soma_ReceivedBannerInterface_IIZ;
	}

	/// <summary>
	/// Java-to-managed path for createPage: it wraps the banner, runs the managed CreatePage, and
	/// returns a Java StringBuffer.
	/// </summary>
	static IntPtr n_CreatePage_Lcom_ralvato_soma_ReceivedBannerInterface_IIZ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2, bool p3)
	{
		// DoNotTransfer because Java owns native__this during the call.
		global::Com.Ralvato.Soma.Bannerutilities.AbstractBannerPackage __this = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.Bannerutilities.AbstractBannerPackage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// The banner argument is wrapped without ownership for the same reason.
		global::Com.Ralvato.Soma.IReceivedBannerInterface p0 = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.IReceivedBannerInterface> (native_p0, JniHandleOwnership.DoNotTransfer);
		// ToLocalJniHandle gives Java a new local reference to the returned buffer, which the JNI
		// caller takes over on return.
		IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CreatePage (p0, p1, p2, p3));
		return __ret;
	}

	/// <summary>
	/// Cached method ID for the Java notifyGooglePlayOpened.
	/// </summary>
	static IntPtr id_notifyGooglePlayOpened;
#pragma warning disable 0169
	/// <summary>
	/// Static callback so Java can reach a managed override of NotifyGooglePlayOpened.
	/// </summary>
	static Delegate cb_notifyGooglePlayOpened;
	/// <summary>
	/// Named in NotifyGooglePlayOpened's Register attribute; creates the delegate once.
	/// </summary>
	static Delegate GetNotifyGooglePlayOpenedHandler ()
	{
		if (cb_notifyGooglePlayOpened == null)
			cb_notifyGooglePlayOpened = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_NotifyGooglePlayOpened);
		return cb_notifyGooglePlayOpened;
	}

	/// <summary>
	/// Entry from Java that runs the managed NotifyGooglePlayOpened on the found instance.
	/// </summary>
	static void n_NotifyGooglePlayOpened (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Ralvato.Soma.Bannerutilities.AbstractBannerPackage __this = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.Bannerutilities.AbstractBannerPackage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		__this.NotifyGooglePlayOpened ();
	}
#pragma warning restore 0169

	/// <summary>
	/// Virtual with a connector, so a managed subclass can override it.
	/// </summary>
	[Register ("notifyGooglePlayOpened", "()V", "GetNotifyGooglePlayOpenedHandler")]
	public virtual unsafe void NotifyGooglePlayOpened ()
	{
		if (id_notifyGooglePlayOpened == IntPtr.Zero)
			id_notifyGooglePlayOpened = JNIEnv.GetMethodID (class_ref, "notifyGooglePlayOpened", "()V");
		try {
			// Same threshold rule as Scale; a managed subclass calls the Java base method
			// nonvirtually.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_notifyGooglePlayOpened);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "notifyGooglePlayOpened", "()V"));
		} finally {
		}
	}

	/// <summary>
	/// Cached method ID for the Java setContext; its Register connector is empty, so it cannot be
	/// overridden from managed code.
	/// </summary>
	static IntPtr id_setContext_Landroid_content_Context_;
	[Register ("setContext", "(Landroid/content/Context;)V", "")]
	public void SetContext (global::Android.Content.Context p0)
	{
		if (id_setContext_Landroid_content_Context_ == IntPtr.Zero)
			id_setContext_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "setContext", "(Landroid/content/Context;)V");

		try {
			// Sets the Java object's context through a virtual call; the Context getter above
			// reads it back through getContext.
			JNIEnv.CallVoidMethod (Handle, id_setContext_Landroid_content_Context_, new JValue (p0));
		} finally {
		}
	}

	/// <summary>
	/// Cached method ID for the Java setOrmmaBridge.
	/// </summary>
	static IntPtr id_setOrmmaBridge_Lcom_ralvato_soma_internal_connector_OrmmaBridge_;
#pragma warning disable 0169
	/// <summary>
	/// Static callback that lets Java reach a managed override of SetOrmmaBridge.
	/// </summary>
	static Delegate cb_setOrmmaBridge_Lcom_ralvato_soma_internal_connector_OrmmaBridge_;
	/// <summary>
	/// Named in SetOrmmaBridge's Register attribute; it creates the delegate on first use.
	/// </summary>
	static Delegate GetSetOrmmaBridge_Lcom_ralvato_soma_internal_connector_OrmmaBridge_Handler ()
	{
		if (cb_setOrmmaBridge_Lcom_ralvato_soma_internal_connector_OrmmaBridge_ == null)
			cb_setOrmmaBridge_Lcom_ralvato_soma_internal_connector_OrmmaBridge_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOrmmaBridge_Lcom_ralvato_soma_internal_connector_OrmmaBridge_);
		return cb_setOrmmaBridge_Lcom_ralvato_soma_internal_connector_OrmmaBridge_;
	}

	/// <summary>
	/// Java entry point: it wraps the bridge argument without ownership and calls the managed
	/// method.
	/// </summary>
	static void n_SetOrmmaBridge_Lcom_ralvato_soma_internal_connector_OrmmaBridge_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		global::Com.Ralvato.Soma.Bannerutilities.AbstractBannerPackage __this = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.Bannerutilities.AbstractBannerPackage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		global::Com.Ralvato.Soma.Internal.Connector.OrmmaBridge p0 = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.Internal.Connector.OrmmaBridge> (native_p0, JniHandleOwnership.DoNotTransfer);
		__this.SetOrmmaBridge (p0);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.ralvato.soma.bannerUtilities']/class[@name='AbstractBannerPackage']/method[@name='setOrmmaBridge' and count(parameter)=1 and parameter[1][@type='com.ralvato.soma.internal.connector.OrmmaBridge']]"
	[Register ("setOrmmaBridge", "(Lcom/ralvato/soma/internal/connector/OrmmaBridge;)V", "GetSetOrmmaBridge_Lcom_ralvato_soma_internal_connector_OrmmaBridge_Handler")]
	protected virtual unsafe void SetOrmmaBridge (global::Com.Ralvato.Soma.Internal.Connector.OrmmaBridge p0)
	{
		if (id_setOrmmaBridge_Lcom_ralvato_soma_internal_connector_OrmmaBridge_ == IntPtr.Zero)
			id_setOrmmaBridge_Lcom_ralvato_soma_internal_connector_OrmmaBridge_ = JNIEnv.GetMethodID (class_ref, "setOrmmaBridge", "(Lcom/ralvato/soma/internal/connector/OrmmaBridge;)V");
		try {

			// Same threshold rule: a virtual call for the exact threshold type, a nonvirtual call
			// to the Java base for a managed subclass.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setOrmmaBridge_Lcom_ralvato_soma_internal_connector_OrmmaBridge_, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOrmmaBridge", "(Lcom/ralvato/soma/internal/connector/OrmmaBridge;)V"), new JValue (p0));
		} finally {
		}
	}

	/// <summary>
	/// Cached method ID for the Java setOrmmaConnector.
	/// </summary>
	static IntPtr id_setOrmmaConnector_Lcom_ralvato_soma_internal_connector_OrmmaConnector_;
#pragma warning disable 0169
	/// <summary>
	/// Static callback that lets Java reach a managed override of SetOrmmaConnector.
	/// </summary>
	static Delegate cb_setOrmmaConnector_Lcom_ralvato_soma_internal_connector_OrmmaConnector_;
	/// <summary>
	/// Named in SetOrmmaConnector's Register attribute; it creates the delegate on first use.
	/// </summary>
	static Delegate GetSetOrmmaConnector_Lcom_ralvato_soma_internal_connector_OrmmaConnector_Handler ()
	{
		if (cb_setOrmmaConnector_Lcom_ralvato_soma_internal_connector_OrmmaConnector_ == null)
			cb_setOrmmaConnector_Lcom_ralvato_soma_internal_connector_OrmmaConnector_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOrmmaConnector_Lcom_ralvato_soma_internal_connector_OrmmaConnector_);
		return cb_setOrmmaConnector_Lcom_ralvato_soma_internal_connector_OrmmaConnector_;
	}

	/// <summary>
	/// Java entry point: it wraps the connector argument without ownership and calls the managed
	/// method.
	/// </summary>
	static void n_SetOrmmaConnector_Lcom_ralvato_soma_internal_connector_OrmmaConnector_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		global::Com.Ralvato.Soma.Bannerutilities.AbstractBannerPackage __this = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.Bannerutilities.AbstractBannerPackage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		global::Com.Ralvato.Soma.Internal.Connector.OrmmaConnector p0 = global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.Internal.Connector.OrmmaConnector> (native_p0, JniHandleOwnership.DoNotTransfer);
		__this.SetOrmmaConnector (p0);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.ralvato.soma.bannerUtilities']/class[@name='AbstractBannerPackage']/method[@name='setOrmmaConnector' and count(parameter)=1 and parameter[1][@type='com.ralvato.soma.internal.connector.OrmmaConnector']]"
	[Register ("setOrmmaConnector", "(Lcom/ralvato/soma/internal/connector/OrmmaConnector;)V", "GetSetOrmmaConnector_Lcom_ralvato_soma_internal_connector_OrmmaConnector_Handler")]
	protected virtual unsafe void SetOrmmaConnector (global::Com.Ralvato.Soma.Internal.Connector.OrmmaConnector p0)
	{
		if (id_setOrmmaConnector_Lcom_ralvato_soma_internal_connector_OrmmaConnector_ == IntPtr.Zero)
			id_setOrmmaConnector_Lcom_ralvato_soma_internal_connector_OrmmaConnector_ = JNIEnv.GetMethodID (class_ref, "setOrmmaConnector", "(Lcom/ralvato/soma/internal/connector/OrmmaConnector;)V");
		try {

			// Same threshold rule: a nonvirtual call to the Java base keeps a managed override's
			// base call from recursing.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setOrmmaConnector_Lcom_ralvato_soma_internal_connector_OrmmaConnector_, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOrmmaConnector", "(Lcom/ralvato/soma/internal/connector/OrmmaConnector;)V"), new JValue (p0));
		} finally {
		}
	}

	}

}
