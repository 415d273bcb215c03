using System;
using Android.Runtime;

namespace Com.Ralvato.Soma {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.ralvato.soma']/class[@name='BaseView']"
	[global::Android.Runtime.Register ("com/ralvato/soma/BaseView", DoNotGenerateAcw=true)]
	public class BaseView : global::Android.Widget.RelativeLayout, global::Com.Ralvato.Soma.IBaseViewInterface {

		/// <summary>
		/// Cached JNI class reference, filled on the first read of class_ref.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/ralvato/soma/BaseView", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (BaseView); }
		}

		/// <summary>
		/// Wraps an existing Java view. 'transfer' decides whether this wrapper owns the reference.
		/// </summary>
		protected BaseView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_Landroid_content_Context_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.ralvato.soma']/class[@name='BaseView']/constructor[@name='BaseView' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe BaseView (global::Android.Content.Context p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java peer already exists, so none is created here.
			if (Handle != IntPtr.Zero)
				return;

			// A managed subclass is created through its own Java peer type, not through BaseView's
			// constructor ID.
			if (GetType () != typeof (BaseView)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;)V", new JValue (p0)),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;)V", new JValue (p0));
				return;
			}

			// The constructor ID is cached after the first lookup.
			if (id_ctor_Landroid_content_Context_ == IntPtr.Zero)
				id_ctor_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;)V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_, new JValue (p0)),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_, new JValue (p0));
		}

		static IntPtr id_getAdSettings;
		static IntPtr id_setAdSettings_Lcom_ralvato_soma_AdSettings_;
		/// <summary>
		/// These accessors are not virtual in C# and always call through the Java object virtually.
		/// There is no ThresholdType branch, so a Java-side override is the one that runs.
		/// </summary>
		public global::Com.Ralvato.Soma.AdSettings AdSettings {
			[Register ("getAdSettings", "()Lcom/ralvato/soma/AdSettings;", "")]
			get {
				if (id_getAdSettings == IntPtr.Zero)
					id_getAdSettings = JNIEnv.GetMethodID (class_ref, "getAdSettings", "()Lcom/ralvato/soma/AdSettings;");
				// The returned local reference is handed to the wrapper, which releases it.
				return global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.AdSettings> (JNIEnv.CallObjectMethod (Handle, id_getAdSettings), JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setAdSettings", "(Lcom/ralvato/soma/AdSettings;)V", "")]
			set {
				if (id_setAdSettings_Lcom_ralvato_soma_AdSettings_ == IntPtr.Zero)
					id_setAdSettings_Lcom_ralvato_soma_AdSettings_ = JNIEnv.GetMethodID (class_ref, "setAdSettings", "(Lcom/ralvato/soma/AdSettings;)V");
				// Passes the wrapper's Java handle. The Java view keeps its own reference to the
				// settings object.
				JNIEnv.CallVoidMethod (Handle, id_setAdSettings_Lcom_ralvato_soma_AdSettings_, new JValue (value));
			}
		}

		static IntPtr id_getBackgroundColor;
		static IntPtr id_setBackgroundColor_I;
		public int BackgroundColor {
			[Register ("getBackgroundColor", "()I", "")]
			get {
				if (id_getBackgroundColor == IntPtr.Zero)
					id_getBackgroundColor = JNIEnv.GetMethodID (class_ref, "getBackgroundColor", "()I");
				// Reads the int from the Java getter as is, with no conversion on the managed
				// side.
				return JNIEnv.CallIntMethod (Handle, id_getBackgroundColor);
			}
			[Register ("setBackgroundColor", "(I)V", "")]
			set {
				if (id_setBackgroundColor_I == IntPtr.Zero)
					id_setBackgroundColor_I = JNIEnv.GetMethodID (class_ref, "setBackgroundColor", "(I)V");
				JNIEnv.CallVoidMethod (Handle, id_setBackgroundColor_I, new JValue (value));
			}
		}

		static IntPtr id_isLocationUpdateEnabled;
		static IntPtr id_setLocationUpdateEnabled_Z;
		public bool LocationUpdateEnabled {
			[Register ("isLocationUpdateEnabled", "()Z", "")]
			get {
				if (id_isLocationUpdateEnabled == IntPtr.Zero)
					id_isLocationUpdateEnabled = JNIEnv.GetMethodID (class_ref, "isLocationUpdateEnabled", "()Z");
				// Calls the Java getter every time. No value is cached on the managed side.
				return JNIEnv.CallBooleanMethod (Handle, id_isLocationUpdateEnabled);
			}
			[Register ("setLocationUpdateEnabled", "(Z)V", "")]
			set {
				if (id_setLocationUpdateEnabled_Z == IntPtr.Zero)
					id_setLocationUpdateEnabled_Z = JNIEnv.GetMethodID (class_ref, "setLocationUpdateEnabled", "(Z)V");
				JNIEnv.CallVoidMethod (Handle, id_setLocationUpdateEnabled_Z, new JValue (value));
			}
		}

		static IntPtr id_isScalingEnabled;
		static IntPtr id_setScalingEnabled_Z;
		public bool ScalingEnabled {
			[Register ("isScalingEnabled", "()Z", "")]
			get {
				if (id_isScalingEnabled == IntPtr.Zero)
					id_isScalingEnabled = JNIEnv.GetMethodID (class_ref, "isScalingEnabled", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_isScalingEnabled);
			}
			[Register ("setScalingEnabled", "(Z)V", "")]
			set {
				if (id_setScalingEnabled_Z == IntPtr.Zero)
					id_setScalingEnabled_Z = JNIEnv.GetMethodID (class_ref, "setScalingEnabled", "(Z)V");
				JNIEnv.CallVoidMethod (Handle, id_setScalingEnabled_Z, new JValue (value));
			}
		}

		static IntPtr id_getUserSettings;
		static IntPtr id_setUserSettings_Lcom_ralvato_soma_internal_requests_settings_UserSettings_;
		public global::Com.Ralvato.Soma.Internal.Requests.Settings.UserSettings UserSettings {
			[Register ("getUserSettings", "()Lcom/ralvato/soma/internal/requests/settings/UserSettings;", "")]
			get {
				if (id_getUserSettings == IntPtr.Zero)
					id_getUserSettings = JNIEnv.GetMethodID (class_ref, "getUserSettings", "()Lcom/ralvato/soma/internal/requests/settings/UserSettings;");
				// The returned local reference is transferred to the UserSettings wrapper.
				return global::Java.Lang.Object.GetObject<global::Com.Ralvato.Soma.Internal.Requests.Settings.UserSettings> (JNIEnv.CallObjectMethod (Handle, id_getUserSettings), JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setUserSettings", "(Lcom/ralvato/soma/internal/requests/settings/UserSettings;)V", "")]
			set {
				if (id_setUserSettings_Lcom_ralvato_soma_internal_requests_settings_UserSettings_ == IntPtr.Zero)
					id_setUserSettings_Lcom_ralvato_soma_internal_requests_settings_UserSettings_ = JNIEnv.GetMethodID (class_ref, "setUserSettings", "(Lcom/ralvato/soma/internal/requests/settings/UserSettings;)V");
				JNIEnv.CallVoidMethod (Handle, id_setUserSettings_Lcom_ralvato_soma_internal_requests_settings_UserSettings_, new JValue (value));
			}
		}

		static IntPtr id_addAdListener_Lcom_ralvato_soma_AdListenerInterface_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralvato.soma']/class[@name='BaseView']/method[@name='addAdListener' and count(parameter)=1 and parameter[1][@type='com.ralvato.soma.AdListenerInterface']]"
		[Register ("addAdListener", "(Lcom/ralvato/soma/AdListenerInterface;)V", "")]
		public void AddAdListener (global::Com.Ralvato.Soma.IAdListenerInterface p0)
		{
			if (id_addAdListener_Lcom_ralvato_soma_AdListenerInterface_ == IntPtr.Zero)
				id_addAdListener_Lcom_ralvato_soma_AdListenerInterface_ = JNIEnv.GetMethodID (class_ref, "addAdListener", "(Lcom/ralvato/soma/AdListenerInterface;)V");
			// The Java side holds the listener, so the managed listener has to stay reachable as
			// long as it is registered.
			JNIEnv.CallVoidMethod (Handle, id_addAdListener_Lcom_ralvato_soma_AdListenerInterface_, new JValue (p0));
		}

		static IntPtr id_asyncLoadNewBanner;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralvato.soma']/class[@name='BaseView']/method[@name='asyncLoadNewBanner' and count(parameter)=0]"
		[Register ("asyncLoadNewBanner", "()V", "")]
		public void AsyncLoadNewBanner ()
		{
			if (id_asyncLoadNewBanner == IntPtr.Zero)
				id_asyncLoadNewBanner = JNIEnv.GetMethodID (class_ref, "asyncLoadNewBanner", "()V");
			// Only starts the Java method. Nothing is returned to managed code.
			JNIEnv.CallVoidMethod (Handle, id_asyncLoadNewBanner);
		}

		static IntPtr id_removeAdListener_Lcom_ralvato_soma_AdListenerInterface_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralvato.soma']/class[@name='BaseView']/method[@name='removeAdListener' and count(parameter)=1 and parameter[1][@type='com.ralvato.soma.AdListenerInterface']]"
		[Register ("removeAdListener", "(Lcom/ralvato/soma/AdListenerInterface;)Z", "")]
		public bool RemoveAdListener (global::Com.Ralvato.Soma.IAdListenerInterface p0)
		{
			if (id_removeAdListener_Lcom_ralvato_soma_AdListenerInterface_ == IntPtr.Zero)
				id_removeAdListener_Lcom_ralvato_soma_AdListenerInterface_ = JNIEnv.GetMethodID (class_ref, "removeAdListener", "(Lcom/ralvato/soma/AdListenerInterface;)Z");
			// Returns the Java method's boolean result unchanged.
			return JNIEnv.CallBooleanMethod (Handle, id_removeAdListener_Lcom_ralvato_soma_AdListenerInterface_, new JValue (p0));
		}

		static IntPtr id_setBannerStateListener_Lcom_ralvato_soma_BannerStateListener_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralvato.soma']/class[@name='BaseView']/method[@name='setBannerStateListener' and count(parameter)=1 and parameter[1][@type='com.ralvato.soma.BannerStateListener']]"
		[Register ("setBannerStateListener", "(Lcom/ralvato/soma/BannerStateListener;)V", "")]
		public void SetBannerStateListener (global::Com.Ralvato.Soma.IBannerStateListener p0)
		{
			if (id_setBannerStateListener_Lcom_ralvato_soma_BannerStateListener_ == IntPtr.Zero)
				id_setBannerStateListener_Lcom_ralvato_soma_BannerStateListener_ = JNIEnv.GetMethodID (class_ref, "setBannerStateListener", "(Lcom/ralvato/soma/BannerStateListener;)V");
			// Forwards the listener to Java's setBannerStateListener.
			JNIEnv.CallVoidMethod (Handle, id_setBannerStateListener_Lcom_ralvato_soma_BannerStateListener_, new JValue (p0));
		}
	}
}
