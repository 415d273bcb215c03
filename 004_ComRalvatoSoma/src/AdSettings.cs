/*
 * Wraps a Java settings object so C# code can create it and read or write its properties through
 * JNI. The class reference and method IDs are looked up on first use and cached in static fields.
 * AdDimension, AdType, AdspaceId and PublisherId are non-virtual and always make a plain virtual
 * JNI call. BannerHeight, BannerWidth, DimensionStrict and FormatStrict are virtual, and each
 * comes with handler factories and n_* callbacks named in its Register attributes, so Java can
 * call into a C# override. When the instance is a C# subclass, those virtual properties call the
 * Java implementation non-virtually, so calls from an override do not loop back into it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Ralvato.Soma
{
	[Register ("com/ralvato/soma/AdSettings", DoNotGenerateAcw=true)]
	public class AdSettings : Java.Lang.Object, IAdSettingsInterface
	{
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/ralvato/soma/AdSettings", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (AdSettings); }
		}

		/// <summary>
		/// Wraps an existing Java object instead of creating one; the transfer argument decides who
		/// owns the incoming reference.
		/// </summary>
		protected AdSettings (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor;

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.ralvato.soma']/class[@name='AdSettings']/constructor[@name='AdSettings' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public AdSettings () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java object is already bound to this wrapper, return instead of creating and
			// binding a second one.
			if (Handle != IntPtr.Zero)
				return;

			// For a C# subclass, the instance is created from the subclass's own registered Java
			// type. That gives its Java side the native hooks that route overridden methods back
			// into C#. "()V" selects the no-argument constructor.
			if (GetType () != typeof (AdSettings)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				// The handle is bound by SetHandle before FinishCreateInstance runs the Java
				// constructor. Any call back into C# during construction can then find this
				// wrapper.
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			// Only the plain AdSettings path needs the cached constructor ID; the subclass path
			// above works from the C# type.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		static IntPtr id_getAdDimension;
		static IntPtr id_setAdDimension_Lcom_ralvato_soma_AdDimension_;
		public AdDimension AdDimension {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.ralvato.soma']/class[@name='AdSettings']/method[@name='getAdDimension' and count(parameter)=0]"
			[Register ("getAdDimension", "()Lcom/ralvato/soma/AdDimension;", "GetGetAdDimensionHandler")]
			get {
				if (id_getAdDimension == IntPtr.Zero)
					id_getAdDimension = JNIEnv.GetMethodID (class_ref, "getAdDimension", "()Lcom/ralvato/soma/AdDimension;");
					// The getter returns a local reference, which the wrapper takes over through
					// TransferLocalRef.
					return Java.Lang.Object.GetObject<AdDimension> (JNIEnv.CallObjectMethod  (Handle, id_getAdDimension), JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.ralvato.soma']/class[@name='AdSettings']/method[@name='setAdDimension' and count(parameter)=1 and parameter[1][@type='com.ralvato.soma.AdDimension']]"
			[Register ("setAdDimension", "(Lcom/ralvato/soma/AdDimension;)V", "GetSetAdDimension_Lcom_ralvato_soma_AdDimension_Handler")]
			set {
				if (id_setAdDimension_Lcom_ralvato_soma_AdDimension_ == IntPtr.Zero)
					id_setAdDimension_Lcom_ralvato_soma_AdDimension_ = JNIEnv.GetMethodID (class_ref, "setAdDimension", "(Lcom/ralvato/soma/AdDimension;)V");
				// new JValue(value) passes the wrapper's Java handle to setAdDimension.
				JNIEnv.CallVoidMethod (Handle, id_setAdDimension_Lcom_ralvato_soma_AdDimension_, new JValue (value));
			}
		}

		static IntPtr id_getAdType;
		static IntPtr id_setAdType_Lcom_ralvato_soma_AdType_;
		public AdType AdType {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.ralvato.soma']/class[@name='AdSettings']/method[@name='getAdType' and count(parameter)=0]"
			[Register ("getAdType", "()Lcom/ralvato/soma/AdType;", "GetGetAdTypeHandler")]
			get {
				if (id_getAdType == IntPtr.Zero)
					id_getAdType = JNIEnv.GetMethodID (class_ref, "getAdType", "()Lcom/ralvato/soma/AdType;");
					// Same ownership handling as the AdDimension getter: the wrapper takes over
					// the local reference.
					return Java.Lang.Object.GetObject<AdType> (JNIEnv.CallObjectMethod  (Handle, id_getAdType), JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.ralvato.soma']/class[@name='AdSettings']/method[@name='setAdType' and count(parameter)=1 and parameter[1][@type='com.ralvato.soma.AdType']]"
			[Register ("setAdType", "(Lcom/ralvato/soma/AdType;)V", "GetSetAdType_Lcom_ralvato_soma_AdType_Handler")]
			set {
				if (id_setAdType_Lcom_ralvato_soma_AdType_ == IntPtr.Zero)
					id_setAdType_Lcom_ralvato_soma_AdType_ = JNIEnv.GetMethodID (class_ref, "setAdType", "(Lcom/ralvato/soma/AdType;)V");
				JNIEnv.CallVoidMethod (Handle, id_setAdType_Lcom_ralvato_soma_AdType_, new JValue (value));
			}
		}

		static IntPtr id_getAdspaceId;
		static IntPtr id_setAdspaceId_I;
		public int AdspaceId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.ralvato.soma']/class[@name='AdSettings']/method[@name='getAdspaceId' and count(parameter)=0]"
			[Register ("getAdspaceId", "()I", "GetGetAdspaceIdHandler")]
			get {
				if (id_getAdspaceId == IntPtr.Zero)
					id_getAdspaceId = JNIEnv.GetMethodID (class_ref, "getAdspaceId", "()I");
				// Primitive int results need no reference handling.
				return JNIEnv.CallIntMethod  (Handle, id_getAdspaceId);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.ralvato.soma']/class[@name='AdSettings']/method[@name='setAdspaceId' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setAdspaceId", "(I)V", "GetSetAdspaceId_IHandler")]
			set {
				if (id_setAdspaceId_I == IntPtr.Zero)
					id_setAdspaceId_I = JNIEnv.GetMethodID (class_ref, "setAdspaceId", "(I)V");
				JNIEnv.CallVoidMethod (Handle, id_setAdspaceId_I, new JValue (value));
			}
		}

		/// <summary>
		/// Holds the delegate once it is created, so every request gets the same instance and it
		/// stays referenced for as long as Java may call it.
		/// </summary>
		static Delegate cb_getBannerHeight;
#pragma warning disable 0169
		/// <summary>
		/// Named in the getter's Register attribute. When a C# subclass's Java type is registered,
		/// this delegate is bound as the native implementation of getBannerHeight.
		/// </summary>
		static Delegate GetGetBannerHeightHandler ()
		{
			if (cb_getBannerHeight == null)
				cb_getBannerHeight = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetBannerHeight);
			return cb_getBannerHeight;
		}

		/// <summary>
		/// Entry point when Java calls getBannerHeight on a subclass instance. DoNotTransfer is
		/// used because the reference belongs to the JNI caller.
		/// </summary>
		static int n_GetBannerHeight (IntPtr jnienv, IntPtr native__this)
		{
			AdSettings __this = Java.Lang.Object.GetObject<AdSettings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Going through the virtual property makes a C# override run.
			return __this.BannerHeight;
		}
#pragma warning restore 0169

		static Delegate cb_setBannerHeight_I;
#pragma warning disable 0169
		static Delegate GetSetBannerHeight_IHandler ()
		{
			if (cb_setBannerHeight_I == null)
				cb_setBannerHeight_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetBannerHeight_I);
			return cb_setBannerHeight_I;
		}

		/// <summary>
		/// Entry point for Java calls to setBannerHeight on a subclass instance; p0 is the int Java
		/// passed.
		/// </summary>
		static void n_SetBannerHeight_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			AdSettings __this = Java.Lang.Object.GetObject<AdSettings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.BannerHeight = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getBannerHeight;
		static IntPtr id_setBannerHeight_I;
		public virtual int BannerHeight {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.ralvato.soma']/class[@name='AdSettings']/method[@name='getBannerHeight' and count(parameter)=0]"
			[Register ("getBannerHeight", "()I", "GetGetBannerHeightHandler")]
			get {
				if (id_getBannerHeight == IntPtr.Zero)
					id_getBannerHeight = JNIEnv.GetMethodID (class_ref, "getBannerHeight", "()I");
				// For a plain AdSettings a virtual call is enough. For a subclass, a virtual call
				// would reach the native hook and then n_GetBannerHeight, which re-enters the
				// override. The non-virtual call on ThresholdClass runs Java's own method instead.
				// Example: an override returns base.BannerHeight + 10; the base call returns
				// Java's 50 and the override yields 60, without recursing.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getBannerHeight);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBannerHeight", "()I"));
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.ralvato.soma']/class[@name='AdSettings']/method[@name='setBannerHeight' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setBannerHeight", "(I)V", "GetSetBannerHeight_IHandler")]
			set {
				if (id_setBannerHeight_I == IntPtr.Zero)
					id_setBannerHeight_I = JNIEnv.GetMethodID (class_ref, "setBannerHeight", "(I)V");
				// Same split as the getter. In the non-virtual branch, the method ID is looked up
				// again on every call rather than taken from the cache.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setBannerHeight_I, new JValue (value));
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setBannerHeight", "(I)V"), new JValue (value));
			}
		}

		/// <summary>
		/// Cached delegate for the getBannerWidth callback, created once by the factory below.
		/// </summary>
		static Delegate cb_getBannerWidth;
#pragma warning disable 0169
		static Delegate GetGetBannerWidthHandler ()
		{
			if (cb_getBannerWidth == null)
				cb_getBannerWidth = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetBannerWidth);
			return cb_getBannerWidth;
		}

		/// <summary>
		/// Called from Java for subclass instances; it forwards to the virtual BannerWidth so an
		/// override runs.
		/// </summary>
		static int n_GetBannerWidth (IntPtr jnienv, IntPtr native__this)
		{
			AdSettings __this = Java.Lang.Object.GetObject<AdSettings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.BannerWidth;
		}
#pragma warning restore 0169

		static Delegate cb_setBannerWidth_I;
#pragma warning disable 0169
		static Delegate GetSetBannerWidth_IHandler ()
		{
			if (cb_setBannerWidth_I == null)
				cb_setBannerWidth_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetBannerWidth_I);
			return cb_setBannerWidth_I;
		}

		/// <summary>
		/// Called from Java's setBannerWidth on a subclass instance; it forwards p0 to the virtual
		/// setter.
		/// </summary>
		static void n_SetBannerWidth_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			AdSettings __this = Java.Lang.Object.GetObject<AdSettings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.BannerWidth = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getBannerWidth;
		static IntPtr id_setBannerWidth_I;
		public virtual int BannerWidth {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.ralvato.soma']/class[@name='AdSettings']/method[@name='getBannerWidth' and count(parameter)=0]"
			[Register ("getBannerWidth", "()I", "GetGetBannerWidthHandler")]
			get {
				if (id_getBannerWidth == IntPtr.Zero)
					id_getBannerWidth = JNIEnv.GetMethodID (class_ref, "getBannerWidth", "()I");
				// A subclass takes the non-virtual path so that base calls from an override reach
				// Java's getBannerWidth instead of re-entering C#.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getBannerWidth);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBannerWidth", "()I"));
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.ralvato.soma']/class[@name='AdSettings']/method[@name='setBannerWidth' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setBannerWidth", "(I)V", "GetSetBannerWidth_IHandler")]
			set {
				if (id_setBannerWidth_I == IntPtr.Zero)
					id_setBannerWidth_I = JNIEnv.GetMethodID (class_ref, "setBannerWidth", "(I)V");
				// The same virtual or non-virtual choice as in the getter, applied to
				// setBannerWidth.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setBannerWidth_I, new JValue (value));
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setBannerWidth", "(I)V"), new JValue (value));
			}
		}

		/// <summary>
		/// Cached delegate for the isDimensionStrict callback; the "Z" in the Java signatures is
		/// JNI's boolean.
		/// </summary>
		static Delegate cb_isDimensionStrict;
#pragma warning disable 0169
		static Delegate GetIsDimensionStrictHandler ()
		{
			if (cb_isDimensionStrict == null)
				cb_isDimensionStrict = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsDimensionStrict);
			return cb_isDimensionStrict;
		}

		/// <summary>
		/// Java booleans arrive here as C# bool and are returned from the virtual property.
		/// </summary>
		static bool n_IsDimensionStrict (IntPtr jnienv, IntPtr native__this)
		{
			AdSettings __this = Java.Lang.Object.GetObject<AdSettings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DimensionStrict;
		}
#pragma warning restore 0169

		static Delegate cb_setDimensionStrict_Z;
#pragma warning disable 0169
		static Delegate GetSetDimensionStrict_ZHandler ()
		{
			if (cb_setDimensionStrict_Z == null)
				cb_setDimensionStrict_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetDimensionStrict_Z);
			return cb_setDimensionStrict_Z;
		}

		/// <summary>
		/// Forwards Java's setDimensionStrict argument to the virtual setter, so an override sees
		/// it.
		/// </summary>
		static void n_SetDimensionStrict_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			AdSettings __this = Java.Lang.Object.GetObject<AdSettings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DimensionStrict = p0;
		}
#pragma warning restore 0169

		static IntPtr id_isDimensionStrict;
		static IntPtr id_setDimensionStrict_Z;
		public virtual bool DimensionStrict {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.ralvato.soma']/class[@name='AdSettings']/method[@name='isDimensionStrict' and count(parameter)=0]"
			[Register ("isDimensionStrict", "()Z", "GetIsDimensionStrictHandler")]
			get {
				if (id_isDimensionStrict == IntPtr.Zero)
					id_isDimensionStrict = JNIEnv.GetMethodID (class_ref, "isDimensionStrict", "()Z");
				// Plain instances use the cached ID; subclasses call Java's own isDimensionStrict
				// non-virtually to avoid recursion.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_isDimensionStrict);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isDimensionStrict", "()Z"));
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.ralvato.soma']/class[@name='AdSettings']/method[@name='setDimensionStrict' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setDimensionStrict", "(Z)V", "GetSetDimensionStrict_ZHandler")]
			set {
				if (id_setDimensionStrict_Z == IntPtr.Zero)
					id_setDimensionStrict_Z = JNIEnv.GetMethodID (class_ref, "setDimensionStrict", "(Z)V");
				// Same recursion guard for setDimensionStrict.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setDimensionStrict_Z, new JValue (value));
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDimensionStrict", "(Z)V"), new JValue (value));
			}
		}

		/// <summary>
		/// Cached delegate for the isFormatStrict callback, built once on the first request.
		/// </summary>
		static Delegate cb_isFormatStrict;
#pragma warning disable 0169
		static Delegate GetIsFormatStrictHandler ()
		{
			if (cb_isFormatStrict == null)
				cb_isFormatStrict = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsFormatStrict);
			return cb_isFormatStrict;
		}

		/// <summary>
		/// Called from Java on subclass instances; it returns whatever the C# FormatStrict
		/// property, or its override, yields.
		/// </summary>
		static bool n_IsFormatStrict (IntPtr jnienv, IntPtr native__this)
		{
			AdSettings __this = Java.Lang.Object.GetObject<AdSettings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.FormatStrict;
		}
#pragma warning restore 0169

		static Delegate cb_setFormatStrict_Z;
#pragma warning disable 0169
		static Delegate GetSetFormatStrict_ZHandler ()
		{
			if (cb_setFormatStrict_Z == null)
				cb_setFormatStrict_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetFormatStrict_Z);
			return cb_setFormatStrict_Z;
		}

		/// <summary>
		/// Forwards Java's setFormatStrict argument to the virtual setter.
		/// </summary>
		static void n_SetFormatStrict_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			AdSettings __this = Java.Lang.Object.GetObject<AdSettings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.FormatStrict = p0;
		}
#pragma warning restore 0169

		static IntPtr id_isFormatStrict;
		static IntPtr id_setFormatStrict_Z;
		public virtual bool FormatStrict {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.ralvato.soma']/class[@name='AdSettings']/method[@name='isFormatStrict' and count(parameter)=0]"
			[Register ("isFormatStrict", "()Z", "GetIsFormatStrictHandler")]
			get {
				if (id_isFormatStrict == IntPtr.Zero)
					id_isFormatStrict = JNIEnv.GetMethodID (class_ref, "isFormatStrict", "()Z");
				// A subclass takes the non-virtual call on ThresholdClass, so its override can
				// reach Java's value without looping.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_isFormatStrict);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isFormatStrict", "()Z"));
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.ralvato.soma']/class[@name='AdSettings']/method[@name='setFormatStrict' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setFormatStrict", "(Z)V", "GetSetFormatStrict_ZHandler")]
			set {
				if (id_setFormatStrict_Z == IntPtr.Zero)
					id_setFormatStrict_Z = JNIEnv.GetMethodID (class_ref, "setFormatStrict", "(Z)V");
				// The same guard applied to setFormatStrict.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setFormatStrict_Z, new JValue (value));
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setFormatStrict", "(Z)V"), new JValue (value));
			}
		}

		static IntPtr id_getPublisherId;
		static IntPtr id_setPublisherId_I;
		/// <summary>
		/// Non-virtual, like AdspaceId: both accessors always make a plain virtual JNI call on
		/// Handle and offer no C# override point.
		/// </summary>
		public int PublisherId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.ralvato.soma']/class[@name='AdSettings']/method[@name='getPublisherId' and count(parameter)=0]"
			[Register ("getPublisherId", "()I", "GetGetPublisherIdHandler")]
			get {
				if (id_getPublisherId == IntPtr.Zero)
					id_getPublisherId = JNIEnv.GetMethodID (class_ref, "getPublisherId", "()I");
				return JNIEnv.CallIntMethod  (Handle, id_getPublisherId);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.ralvato.soma']/class[@name='AdSettings']/method[@name='setPublisherId' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setPublisherId", "(I)V", "GetSetPublisherId_IHandler")]
			set {
				if (id_setPublisherId_I == IntPtr.Zero)
					id_setPublisherId_I = JNIEnv.GetMethodID (class_ref, "setPublisherId", "(I)V");
				// The int is passed by value through JValue; no reference cleanup is needed.
				JNIEnv.CallVoidMethod (Handle, id_setPublisherId_I, new JValue (value));
			}
		}
	}
}
