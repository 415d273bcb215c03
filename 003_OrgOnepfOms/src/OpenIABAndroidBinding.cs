/*
 * Makes a Java class (org/onepf/oms/OpenIabHelper) and its nested Options class usable from C#
 * through JNI. Each C# member looks up its Java field or method ID once, keeps it in a static
 * IntPtr, turns managed arguments into JNI handles, runs the Java member on the peer held in
 * Handle, and turns the result back into a managed value. Members that name a handler in their
 * Register attribute can also be entered from Java: the runtime asks the Get…Handler method for a
 * delegate, and its n_ function wraps the raw handles and calls the C# virtual, so an override in
 * a managed subclass runs. Calls made from C# compare GetType() with ThresholdType to pick virtual
 * or nonvirtual JNI dispatch, so a base call from a subclass does not loop back into its own
 * override. Local references made for arguments are freed after the Java call, and results are
 * wrapped with TransferLocalRef so the wrapper owns the returned reference.
 */
using System;
using Android.Runtime;

namespace Org.Onepf.Oms {

	// Metadata.xml XPath class reference: path="/api/package[@name='org.onepf.oms']/class[@name='OpenIabHelper']"
	[global::Android.Runtime.Register ("org/onepf/oms/OpenIabHelper", DoNotGenerateAcw=true)]
	public class OpenIabHelper : global::Java.Lang.Object {

		/// <summary>
		/// Holds the JNI class reference that JNIEnv.FindClass fills on first use. class_ref passes
		/// it by ref, so the class lookup happens once and later reads reuse the stored handle.
		/// </summary>
		internal	static IntPtr java_class_handle;
		/// <summary>
		/// The field ID, method ID and static-call lookups of OpenIabHelper resolve against this
		/// reference, so the class name must match the Java class exactly. A wrong name would make
		/// each member fail at its first lookup. Options declares its own class_ref, which hides
		/// this one inside the nested class.
		/// </summary>
		internal	static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("org/onepf/oms/OpenIabHelper", ref java_class_handle);
			}
		}

		/// <summary>
		/// Instance methods use this as the class for nonvirtual calls whenever the running object
		/// is a managed subclass, so the Java implementation declared on this class runs instead of
		/// a Java-side override.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Returns the exact bound type. A managed subclass inherits this value unchanged, so for
		/// such an object GetType() differs from ThresholdType and each instance method takes its
		/// nonvirtual branch.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (OpenIabHelper); }
		}

		/// <summary>
		/// Cached static field ID for NAME_AMAZON. Zero means it has not been looked up yet, and
		/// the getter fills it on the first read.
		/// </summary>
		static IntPtr NAME_AMAZON_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.onepf.oms']/class[@name='OpenIabHelper']/field[@name='NAME_AMAZON']"
		[Register ("NAME_AMAZON")]
		public static string NameAmazon {
			// Reads the Java static field again on every access instead of caching the string, so
			// the result always matches the Java field at the time of the call.
			get {
				// The signature Ljava/lang/String; must match the Java field's declared type, or
				// GetStaticFieldID fails on this first lookup.
				if (NAME_AMAZON_jfieldId == IntPtr.Zero)
					NAME_AMAZON_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NAME_AMAZON", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, NAME_AMAZON_jfieldId);
				// TransferLocalRef gives the local reference from GetStaticObjectField to
				// GetString, which frees it after copying the characters, so no DeleteLocalRef
				// follows.
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached static field ID for NAME_GOOGLE, filled on the first read of NameGoogle and
		/// reused after that.
		/// </summary>
		static IntPtr NAME_GOOGLE_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.onepf.oms']/class[@name='OpenIabHelper']/field[@name='NAME_GOOGLE']"
		[Register ("NAME_GOOGLE")]
		public static string NameGoogle {
			// Works like NameAmazon, reading NAME_GOOGLE: the ID is looked up once, the field is
			// read fresh each time, and the local reference is freed by GetString.
			get {
				if (NAME_GOOGLE_jfieldId == IntPtr.Zero)
					NAME_GOOGLE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NAME_GOOGLE", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, NAME_GOOGLE_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached static field ID for NAME_SAMSUNG. It stays zero until NameSamsung is first read.
		/// </summary>
		static IntPtr NAME_SAMSUNG_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.onepf.oms']/class[@name='OpenIabHelper']/field[@name='NAME_SAMSUNG']"
		[Register ("NAME_SAMSUNG")]
		public static string NameSamsung {
			// Returns the current Java value of NAME_SAMSUNG as a C# string. The lookup, read and
			// reference release follow the same three steps as the other name constants.
			get {
				if (NAME_SAMSUNG_jfieldId == IntPtr.Zero)
					NAME_SAMSUNG_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NAME_SAMSUNG", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, NAME_SAMSUNG_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached static field ID for NAME_YANDEX, filled lazily by the NameYandex getter.
		/// </summary>
		static IntPtr NAME_YANDEX_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.onepf.oms']/class[@name='OpenIabHelper']/field[@name='NAME_YANDEX']"
		[Register ("NAME_YANDEX")]
		public static string NameYandex {
			// The last of the static string constants. Each read costs one JNI field read plus a
			// string copy, so callers that use it in a loop can keep the result in a local.
			get {
				if (NAME_YANDEX_jfieldId == IntPtr.Zero)
					NAME_YANDEX_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NAME_YANDEX", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, NAME_YANDEX_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Wraps an existing Java object handle and creates no new Java object. The runtime uses
		/// this when a Java reference has to appear as a managed OpenIabHelper, and transfer says
		/// whether the wrapper takes over javaReference or leaves it with the caller.
		/// </summary>
		protected OpenIabHelper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Cached ID of the Java constructor that takes a Context and an Options object. It is used
		/// only when the exact type OpenIabHelper is built, not a subclass.
		/// </summary>
		static IntPtr id_ctor_Landroid_content_Context_Lorg_onepf_oms_OpenIabHelper_Options_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.onepf.oms']/class[@name='OpenIabHelper']/constructor[@name='OpenIabHelper' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='org.onepf.oms.OpenIabHelper.Options']]"
		[Register (".ctor", "(Landroid/content/Context;Lorg/onepf/oms/OpenIabHelper$Options;)V", "")]
		public unsafe OpenIabHelper (global::Android.Content.Context p0, global::Org.Onepf.Oms.OpenIabHelper.Options p1)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Chaining to base with IntPtr.Zero leaves Handle empty. A non-zero Handle here means
			// a Java peer was already attached to this instance, so a second Java object must not
			// be created.
			if (Handle != IntPtr.Zero)
				return;

			// A managed subclass needs its own Java peer class, so the object is built from
			// GetType() and the JNI signature instead of class_ref. For a subclass MyHelper,
			// GetType() is MyHelper and this branch runs; new OpenIabHelper(ctx, opts) skips it
			// and uses the cached constructor ID below.
			if (GetType () != typeof (OpenIabHelper)) {
				// StartCreateInstance allocates the Java object, and SetHandle binds it to this
				// instance before the Java constructor runs. That way callbacks made from inside
				// the Java constructor can already find this managed object.
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;Lorg/onepf/oms/OpenIabHelper$Options;)V", new JValue (p0), new JValue (p1)),
						JniHandleOwnership.TransferLocalRef);
				// FinishCreateInstance runs the Java constructor with the same signature and the
				// same two arguments. The signature text must be identical in both calls, or the
				// second step would look for a different constructor.
				JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Lorg/onepf/oms/OpenIabHelper$Options;)V", new JValue (p0), new JValue (p1));
				// The peer is complete, so the exact-type path below must not run as well.
				return;
			}

			// Exact type: the <init> method ID is looked up once and reused by each later
			// construction through this overload.
			if (id_ctor_Landroid_content_Context_Lorg_onepf_oms_OpenIabHelper_Options_ == IntPtr.Zero)
				id_ctor_Landroid_content_Context_Lorg_onepf_oms_OpenIabHelper_Options_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Lorg/onepf/oms/OpenIabHelper$Options;)V");
			// The same two-step creation as the subclass branch, but it goes through the class
			// reference and the cached constructor ID instead of a type and signature.
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Lorg_onepf_oms_OpenIabHelper_Options_, new JValue (p0), new JValue (p1)),
					JniHandleOwnership.TransferLocalRef);
			// The Context and Options wrappers go straight into JValue as their Java objects, so
			// this overload creates no local references and has nothing to free afterwards.
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Lorg_onepf_oms_OpenIabHelper_Options_, new JValue (p0), new JValue (p1));
		}

		/// <summary>
		/// Cached ID of the four-argument Java constructor that takes a Context, a Map, a String[]
		/// and an Appstore[].
		/// </summary>
		static IntPtr id_ctor_Landroid_content_Context_Ljava_util_Map_arrayLjava_lang_String_arrayLorg_onepf_oms_Appstore_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.onepf.oms']/class[@name='OpenIabHelper']/constructor[@name='OpenIabHelper' and count(parameter)=4 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.util.Map&lt;java.lang.String, java.lang.String&gt;'] and parameter[3][@type='java.lang.String[]'] and parameter[4][@type='org.onepf.oms.Appstore[]']]"
		[Register (".ctor", "(Landroid/content/Context;Ljava/util/Map;[Ljava/lang/String;[Lorg/onepf/oms/Appstore;)V", "")]
		public unsafe OpenIabHelper (global::Android.Content.Context p0, global::System.Collections.Generic.IDictionary<string, string> p1, string[] p2, global::Org.Onepf.Oms.BaseAppstore[] p3)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a peer is already attached, return before any argument is converted, so no local
			// references are created that would then need freeing.
			if (Handle != IntPtr.Zero)
				return;

			// Turns the managed dictionary into a Java Map local reference. Both creation branches
			// use it, and each branch deletes it once the Java constructor has returned.
			IntPtr native_p1 = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (p1);
			// NewArray builds a Java String[] holding the same elements. For example, a 3-element
			// string[] becomes a 3-element Java array, and its elements are copied back into p2
			// after construction.
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			// The BaseAppstore[] becomes a Java array passed where the constructor signature names
			// an Appstore array. It is converted before the branch so both paths share one handle.
			IntPtr native_p3 = JNIEnv.NewArray (p3);
			// All three conversions above have already run, so the subclass branch and the
			// exact-type branch pass the same handles and must clean them up the same way.
			if (GetType () != typeof (OpenIabHelper)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;Ljava/util/Map;[Ljava/lang/String;[Lorg/onepf/oms/Appstore;)V", new JValue (p0), new JValue (native_p1), new JValue (native_p2), new JValue (native_p3)),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Ljava/util/Map;[Ljava/lang/String;[Lorg/onepf/oms/Appstore;)V", new JValue (p0), new JValue (native_p1), new JValue (native_p2), new JValue (native_p3));
						// The map reference is needed only while the Java constructor runs, and it
						// is released right after FinishCreateInstance.
						JNIEnv.DeleteLocalRef (native_p1);
							// CopyArray writes the Java array's elements back into the managed
							// array, so changes made by the Java constructor reach the caller.
							// When p2 is null there is no managed array to update, and the block
							// is skipped.
							if (p2 != null) {
								JNIEnv.CopyArray (native_p2, p2);
								JNIEnv.DeleteLocalRef (native_p2);
							}
							// The same copy-back for the store array: the elements return to p3
							// first, then its local reference is freed.
							if (p3 != null) {
								JNIEnv.CopyArray (native_p3, p3);
								JNIEnv.DeleteLocalRef (native_p3);
							}
				// Cleanup is done; returning here keeps the exact-type path from building a second
				// Java object.
				return;
			}

			// Exact type: the four-argument constructor ID is looked up once and kept for later
			// constructions.
			if (id_ctor_Landroid_content_Context_Ljava_util_Map_arrayLjava_lang_String_arrayLorg_onepf_oms_Appstore_ == IntPtr.Zero)
				id_ctor_Landroid_content_Context_Ljava_util_Map_arrayLjava_lang_String_arrayLorg_onepf_oms_Appstore_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Ljava/util/Map;[Ljava/lang/String;[Lorg/onepf/oms/Appstore;)V");
			// Creates the Java object with the cached ID and the handles converted above, binding
			// it to this instance before the constructor body runs.
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Ljava_util_Map_arrayLjava_lang_String_arrayLorg_onepf_oms_Appstore_, new JValue (p0), new JValue (native_p1), new JValue (native_p2), new JValue (native_p3)),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Ljava_util_Map_arrayLjava_lang_String_arrayLorg_onepf_oms_Appstore_, new JValue (p0), new JValue (native_p1), new JValue (native_p2), new JValue (native_p3));
					// Cleanup mirrors the subclass branch: the map reference is freed, then each
					// non-null array is copied back and its reference freed, in that order.
					JNIEnv.DeleteLocalRef (native_p1);
						if (p2 != null) {
							JNIEnv.CopyArray (native_p2, p2);
							JNIEnv.DeleteLocalRef (native_p2);
						}
						if (p3 != null) {
							JNIEnv.CopyArray (native_p3, p3);
							JNIEnv.DeleteLocalRef (native_p3);
						}
		}

		/// <summary>
		/// Cached ID of the Java constructor that takes a Context and a Map.
		/// </summary>
		static IntPtr id_ctor_Landroid_content_Context_Ljava_util_Map_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.onepf.oms']/class[@name='OpenIabHelper']/constructor[@name='OpenIabHelper' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.util.Map&lt;java.lang.String, java.lang.String&gt;']]"
		[Register (".ctor", "(Landroid/content/Context;Ljava/util/Map;)V", "")]
		public unsafe OpenIabHelper (global::Android.Content.Context p0, global::System.Collections.Generic.IDictionary<string, string> p1)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If the Java peer already exists, return before converting the dictionary, so no Map
			// reference is created and left behind.
			if (Handle != IntPtr.Zero)
				return;

			// Turns the managed dictionary into a Java Map local reference, shared by both
			// branches below.
			IntPtr native_p1 = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (p1);
			// Subclass path: the Java object is created from the managed subclass's own type and
			// the two-argument signature.
			if (GetType () != typeof (OpenIabHelper)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;Ljava/util/Map;)V", new JValue (p0), new JValue (native_p1)),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Ljava/util/Map;)V", new JValue (p0), new JValue (native_p1));
				// Freed only after FinishCreateInstance, because the Java constructor reads the
				// map during that call.
				JNIEnv.DeleteLocalRef (native_p1);
				return;
			}

			// Exact type: the (Context, Map) constructor ID is looked up once and cached.
			if (id_ctor_Landroid_content_Context_Ljava_util_Map_ == IntPtr.Zero)
				id_ctor_Landroid_content_Context_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Ljava/util/Map;)V");
			// Allocates the Java object through class_ref and binds it to this instance before the
			// constructor runs.
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Ljava_util_Map_, new JValue (p0), new JValue (native_p1)),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Ljava_util_Map_, new JValue (p0), new JValue (native_p1));
			// With the constructor finished, the Java object keeps whatever it needs from the map,
			// and the local reference can be released.
			JNIEnv.DeleteLocalRef (native_p1);
		}

		/// <summary>
		/// Cached ID of the three-argument Java constructor taking a Context, a Map and a String[].
		/// </summary>
		static IntPtr id_ctor_Landroid_content_Context_Ljava_util_Map_arrayLjava_lang_String_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.onepf.oms']/class[@name='OpenIabHelper']/constructor[@name='OpenIabHelper' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.util.Map&lt;java.lang.String, java.lang.String&gt;'] and parameter[3][@type='java.lang.String[]']]"
		[Register (".ctor", "(Landroid/content/Context;Ljava/util/Map;[Ljava/lang/String;)V", "")]
		public unsafe OpenIabHelper (global::Android.Content.Context p0, global::System.Collections.Generic.IDictionary<string, string> p1, string[] p2)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A peer is already attached, so no Java object is created and none of the arguments
			// are converted.
			if (Handle != IntPtr.Zero)
				return;

			// The map is converted to a local reference that lives until the Java constructor
			// returns.
			IntPtr native_p1 = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (p1);
			// The string array is copied into a new Java String[]. After construction its elements
			// are copied back into p2, so the managed array ends up matching the Java one.
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			// Subclass path: build the managed subclass's Java peer by signature so its Java class
			// is the one created.
			if (GetType () != typeof (OpenIabHelper)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;Ljava/util/Map;[Ljava/lang/String;)V", new JValue (p0), new JValue (native_p1), new JValue (native_p2)),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Ljava/util/Map;[Ljava/lang/String;)V", new JValue (p0), new JValue (native_p1), new JValue (native_p2));
						// Releases the map, then copies the Java array back into p2 and frees it.
						// The copy has to come before the delete, because CopyArray reads through
						// native_p2.
						JNIEnv.DeleteLocalRef (native_p1);
							if (p2 != null) {
								JNIEnv.CopyArray (native_p2, p2);
								JNIEnv.DeleteLocalRef (native_p2);
							}
				return;
			}

			// Exact type: the three-argument constructor ID is looked up once.
			if (id_ctor_Landroid_content_Context_Ljava_util_Map_arrayLjava_lang_String_ == IntPtr.Zero)
				id_ctor_Landroid_content_Context_Ljava_util_Map_arrayLjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Ljava/util/Map;[Ljava/lang/String;)V");
			// Creates and binds the Java object with the cached ID and the converted map and array
			// handles.
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Ljava_util_Map_arrayLjava_lang_String_, new JValue (p0), new JValue (native_p1), new JValue (native_p2)),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Ljava_util_Map_arrayLjava_lang_String_, new JValue (p0), new JValue (native_p1), new JValue (native_p2));
					// The same cleanup order as the subclass branch: map reference first, then
					// copy-back and release of the non-null string array.
					JNIEnv.DeleteLocalRef (native_p1);
						if (p2 != null) {
							JNIEnv.CopyArray (native_p2, p2);
							JNIEnv.DeleteLocalRef (native_p2);
						}
		}

		/// <summary>
		/// Cached static method ID for isDebugLog, filled on the first read of IsDebugLog.
		/// </summary>
		static IntPtr id_isDebugLog;
		/// <summary>
		/// A static property backed by a Java static method, not a field, so each read makes one
		/// JNI call and returns the Java boolean as it stands at that moment.
		/// </summary>
		public static bool IsDebugLog {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.onepf.oms']/class[@name='OpenIabHelper']/method[@name='isDebugLog' and count(parameter)=0]"
			[Register ("isDebugLog", "()Z", "GetIsDebugLogHandler")]
			get {
				// Looks up the static method with signature ()Z, which takes no arguments and
				// returns a boolean, once.
				if (id_isDebugLog == IntPtr.Zero)
					id_isDebugLog = JNIEnv.GetStaticMethodID (class_ref, "isDebugLog", "()Z");
				return JNIEnv.CallStaticBooleanMethod  (class_ref, id_isDebugLog);
			}
		}

		/// <summary>
		/// Cached callback delegate for checkInventory. The handler method creates it once and
		/// returns the same delegate on each later request.
		/// </summary>
		static Delegate cb_checkInventory_Ljava_util_List_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on CheckInventory. The runtime calls it by that name
		/// when it registers native methods for a managed subclass, which is how a C# override
		/// becomes reachable from Java.
		/// </summary>
		static Delegate GetCheckInventory_Ljava_util_List_Handler ()
		{
			// JNINativeWrapper.CreateDelegate wraps n_CheckInventory so that exceptions thrown in
			// managed code are handled at the JNI boundary instead of unwinding into Java frames.
			// The Func type matches the JNI shape: env, this, one object argument, object result.
			if (cb_checkInventory_Ljava_util_List_ == null)
				cb_checkInventory_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_CheckInventory_Ljava_util_List_);
			return cb_checkInventory_Ljava_util_List_;
		}

		/// <summary>
		/// Entry point from Java. The JNI env and this-pointer arrive raw, and the object is looked
		/// up with DoNotTransfer because Java still owns that reference. The virtual CheckInventory
		/// is then called, so a managed override runs.
		/// </summary>
		static IntPtr n_CheckInventory_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Onepf.Oms.OpenIabHelper __this = global::Java.Lang.Object.GetObject<global::Org.Onepf.Oms.OpenIabHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming Java List without taking ownership, giving the override an
			// IList<BaseAppstore> that reads the same Java list.
			global::System.Collections.Generic.IList<global::Org.Onepf.Oms.BaseAppstore> p0 = global::Android.Runtime.JavaList<global::Org.Onepf.Oms.BaseAppstore>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			// The managed list returned by the override becomes a new local reference, which Java
			// receives as the native method's return value.
			IntPtr __ret = global::Android.Runtime.JavaList<global::Org.Onepf.Oms.BaseAppstore>.ToLocalJniHandle (__this.CheckInventory (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached instance method ID for checkInventory, used only on the exact-type dispatch path.
		/// </summary>
		static IntPtr id_checkInventory_Ljava_util_List_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.onepf.oms']/class[@name='OpenIabHelper']/method[@name='checkInventory' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;org.onepf.oms.Appstore&gt;']]"
		[Register ("checkInventory", "(Ljava/util/List;)Ljava/util/List;", "GetCheckInventory_Ljava_util_List_Handler")]
		protected virtual unsafe global::System.Collections.Generic.IList<global::Org.Onepf.Oms.BaseAppstore> CheckInventory (global::System.Collections.Generic.IList<global::Org.Onepf.Oms.BaseAppstore> p0)
		{
			// Resolved against class_ref once. The nonvirtual branch does not use this cache and
			// looks the ID up against ThresholdClass on each call.
			if (id_checkInventory_Ljava_util_List_ == IntPtr.Zero)
				id_checkInventory_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "checkInventory", "(Ljava/util/List;)Ljava/util/List;");
			// The argument list becomes a Java List local reference that both dispatch branches
			// use and that is freed at the end.
			IntPtr native_p0 = global::Android.Runtime.JavaList<global::Org.Onepf.Oms.BaseAppstore>.ToLocalJniHandle (p0);
			global::System.Collections.Generic.IList<global::Org.Onepf.Oms.BaseAppstore> __ret;
			// For the exact type this is an ordinary virtual JNI call. For a subclass (for example
			// base.CheckInventory(list) inside an override) the call is made nonvirtual on
			// ThresholdClass, so the Java base code runs instead of going back through the Java
			// wrapper into the override and recursing.
			if (GetType () == ThresholdType)
				__ret = global::Android.Runtime.JavaList<global::Org.Onepf.Oms.BaseAppstore>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_checkInventory_Ljava_util_List_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Android.Runtime.JavaList<global::Org.Onepf.Oms.BaseAppstore>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "checkInventory", "(Ljava/util/List;)Ljava/util/List;"), new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			// Freed only after the call, because Java used it during the call. The result was
			// already wrapped with TransferLocalRef and owns its own reference.
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		/// <summary>
		/// Cached static method ID for checkOptions.
		/// </summary>
		static IntPtr id_checkOptions_Lorg_onepf_oms_OpenIabHelper_Options_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.onepf.oms']/class[@name='OpenIabHelper']/method[@name='checkOptions' and count(parameter)=1 and parameter[1][@type='org.onepf.oms.OpenIabHelper.Options']]"
		[Register ("checkOptions", "(Lorg/onepf/oms/OpenIabHelper$Options;)V", "")]
		public static unsafe void CheckOptions (global::Org.Onepf.Oms.OpenIabHelper.Options p0)
		{
			// Static methods have no handler name and no dispatch choice: they always call the
			// Java static method through class_ref.
			if (id_checkOptions_Lorg_onepf_oms_OpenIabHelper_Options_ == IntPtr.Zero)
				id_checkOptions_Lorg_onepf_oms_OpenIabHelper_Options_ = JNIEnv.GetStaticMethodID (class_ref, "checkOptions", "(Lorg/onepf/oms/OpenIabHelper$Options;)V");
			// The Options wrapper goes into JValue as its Java object. No local reference is
			// created here, so nothing has to be deleted after the call.
			JNIEnv.CallStaticVoidMethod (class_ref, id_checkOptions_Lorg_onepf_oms_OpenIabHelper_Options_, new JValue (p0));
		}

		/// <summary>
		/// Cached delegate for Java-to-managed calls of consume. It stays null until the runtime
		/// first asks for the handler.
		/// </summary>
		static Delegate cb_consume_Lorg_onepf_oms_appstore_googleUtils_Purchase_;
#pragma warning disable 0169
		/// <summary>
		/// Called by name from the Register attribute on Consume. It builds the delegate once and
		/// hands back the same instance afterwards.
		/// </summary>
		static Delegate GetConsume_Lorg_onepf_oms_appstore_googleUtils_Purchase_Handler ()
		{
			if (cb_consume_Lorg_onepf_oms_appstore_googleUtils_Purchase_ == null)
				cb_consume_Lorg_onepf_oms_appstore_googleUtils_Purchase_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Consume_Lorg_onepf_oms_appstore_googleUtils_Purchase_);
			return cb_consume_Lorg_onepf_oms_appstore_googleUtils_Purchase_;
		}

		/// <summary>
		/// Java enters here when it calls consume on a peer whose managed class overrides Consume.
		/// The Java object and the Purchase argument are looked up without taking ownership, then
		/// the managed virtual runs.
		/// </summary>
		static void n_Consume_Lorg_onepf_oms_appstore_googleUtils_Purchase_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Onepf.Oms.OpenIabHelper __this = global::Java.Lang.Object.GetObject<global::Org.Onepf.Oms.OpenIabHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Onepf.Oms.Appstore.GoogleUtils.Purchase p0 = global::Java.Lang.Object.GetObject<global::Org.Onepf.Oms.Appstore.GoogleUtils.Purchase> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Consume (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached instance method ID for consume, filled on the first call through the exact-type
		/// path.
		/// </summary>
		static IntPtr id_consume_Lorg_onepf_oms_appstore_googleUtils_Purchase_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.onepf.oms']/class[@name='OpenIabHelper']/method[@name='consume' and count(parameter)=1 and parameter[1][@type='org.onepf.oms.appstore.googleUtils.Purchase']]"
		[Register ("consume", "(Lorg/onepf/oms/appstore/googleUtils/Purchase;)V", "GetConsume_Lorg_onepf_oms_appstore_googleUtils_Purchase_Handler")]
		public virtual unsafe void Consume (global::Org.Onepf.Oms.Appstore.GoogleUtils.Purchase p0)
		{
			// The signature takes one Purchase object and returns void. It must match the Java
			// method, or GetMethodID fails.
			if (id_consume_Lorg_onepf_oms_appstore_googleUtils_Purchase_ == IntPtr.Zero)
				id_consume_Lorg_onepf_oms_appstore_googleUtils_Purchase_ = JNIEnv.GetMethodID (class_ref, "consume", "(Lorg/onepf/oms/appstore/googleUtils/Purchase;)V");
			// Exact type: the call dispatches virtually in Java. A subclass reaching here from an
			// override calls the Java base method nonvirtually, so the call does not loop back
			// into that override.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_consume_Lorg_onepf_oms_appstore_googleUtils_Purchase_, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "consume", "(Lorg/onepf/oms/appstore/googleUtils/Purchase;)V"), new JValue (p0));
		}

		/// <summary>
		/// Cached delegate for the list overload of consumeAsync. The handler name in its Register
		/// attribute keeps it separate from the single-purchase overload.
		/// </summary>
		static Delegate cb_consumeAsync_Ljava_util_List_Lorg_onepf_oms_appstore_googleUtils_IabHelper_OnConsumeMultiFinishedListener_;
#pragma warning disable 0169
		/// <summary>
		/// Returns the delegate the runtime binds to the Java native method for the list overload
		/// of consumeAsync, creating it the first time.
		/// </summary>
		static Delegate GetConsumeAsync_Ljava_util_List_Lorg_onepf_oms_appstore_googleUtils_IabHelper_OnConsumeMultiFinishedListener_Handler ()
		{
			if (cb_consumeAsync_Ljava_util_List_Lorg_onepf_oms_appstore_googleUtils_IabHelper_OnConsumeMultiFinishedListener_ == null)
				cb_consumeAsync_Ljava_util_List_Lorg_onepf_oms_appstore_googleUtils_IabHelper_OnConsumeMultiFinishedListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_ConsumeAsync_Ljava_util_List_Lorg_onepf_oms_appstore_googleUtils_IabHelper_OnConsumeMultiFinishedListener_);
			return cb_consumeAsync_Ljava_util_List_Lorg_onepf_oms_appstore_googleUtils_IabHelper_OnConsumeMultiFinishedListener_;
		}

		static void n_ConsumeAsync_Ljava_util_List_Lorg_onepf_oms_appstore_googleUtils_IabHelper_OnConsumeMultiFinishedListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Org.Onepf.Oms.OpenIabHelper __this = global::Java.Lang.Object.GetObject<global::Org.Onepf.Oms.OpenIabHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Java's list of purchases is wrapped as an IList<Purchase> over the same Java list
			// without taking ownership, so the override reads what Java passed.
			global::System.Collections.Generic.IList<global::Org.Onepf.Oms.Appstore.GoogleUtils.Purchase> p0 = global::Android.Runtime.JavaList<global::Org.Onepf.Oms.Appstore.GoogleUtils.Purchase>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			// The listener handle is turned into the managed listener interface. DoNotTransfer
			// leaves the reference owned by the Java caller.
			global::Org.Onepf.Oms.Appstore.GoogleUtils.IabHelper.IOnConsumeMultiFinishedListener p1 = global::Java.Lang.Object.GetObject<global::Org.Onepf.Oms.Appstore.GoogleUtils.IabHelper.IOnConsumeMultiFinishedListener> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.ConsumeAsync (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for the consumeAsync overload whose first parameter is a
		/// java.util.List.
		/// </summary>
		static IntPtr id_consumeAsync_Ljava_util_List_Lorg_onepf_oms_appstore_googleUtils_IabHelper_OnConsumeMultiFinishedListener_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.onepf.oms']/class[@name='OpenIabHelper']/method[@name='consumeAsync' and count(parameter)=2 and parameter[1][@type='java.util.List&lt;org.onepf.oms.appstore.googleUtils.Purchase&gt;'] and parameter[2][@type='org.onepf.oms.appstore.googleUtils.IabHelper.OnConsumeMultiFinishedListener']]"
		[Register ("consumeAsync", "(Ljava/util/List;Lorg/onepf/oms/appstore/googleUtils/IabHelper$OnConsumeMultiFinishedListener;)V", "GetConsumeAsync_Ljava_util_List_Lorg_onepf_oms_appstore_googleUtils_IabHelper_OnConsumeMultiFinishedListener_Handler")]
		public virtual unsafe void ConsumeAsync (global::System.Collections.Generic.IList<global::Org.Onepf.Oms.Appstore.GoogleUtils.Purchase> p0, global::Org.Onepf.Oms.Appstore.GoogleUtils.IabHelper.IOnConsumeMultiFinishedListener p1)
		{
			// Resolved once against class_ref with the list-and-listener signature, which tells it
			// apart from the single-purchase overload.
			if (id_consumeAsync_Ljava_util_List_Lorg_onepf_oms_appstore_googleUtils_IabHelper_OnConsumeMultiFinishedListener_ == IntPtr.Zero)
				id_consumeAsync_Ljava_util_List_Lorg_onepf_oms_appstore_googleUtils_IabHelper_OnConsumeMultiFinishedListener_ = JNIEnv.GetMethodID (class_ref, "consumeAsync", "(Ljava/util/List;Lorg/onepf/oms/appstore/googleUtils/IabHelper$OnConsumeMultiFinishedListener;)V");
			// The managed purchase list is turned into a Java List local reference. The listener
			// needs no conversion because it is already a Java-backed object.
			IntPtr native_p0 = global::Android.Runtime.JavaList<global::Org.Onepf.Oms.Appstore.GoogleUtils.Purchase>.ToLocalJniHandle (p0);
			// Exact type: virtual Java call. Subclass: nonvirtual call to the Java base method on
			// ThresholdClass, with the ID looked up fresh on each such call.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_consumeAsync_Ljava_util_List_Lorg_onepf_oms_appstore_googleUtils_IabHelper_OnConsumeMultiFinishedListener_, new JValue (native_p0), new JValue (p1));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "consumeAsync", "(Ljava/util/List;Lorg/onepf/oms/appstore/googleUtils/IabHelper$OnConsumeMultiFinishedListener;)V"), new JValue (native_p0), new JValue (p1));
			// Freed after the call. If the Java method stores the list for later, it must hold its
			// own reference, since this local reference ends here.
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Cached delegate for the consumeAsync overload that takes one purchase and a
		/// single-finish listener.
		/// </summary>
		static Delegate cb_consumeAsync_Lorg_onepf_oms_appstore_googleUtils_Purchase_Lorg_onepf_oms_appstore_googleUtils_IabHelper_OnConsumeFinishedListener_;
#pragma warning disable 0169
		/// <summary>
		/// The runtime calls this by the name in the Register attribute to get the native callback
		/// for this overload.
		/// </summary>
		static Delegate GetConsumeAsync_Lorg_onepf_oms_appstore_googleUtils_Purchase_Lorg_onepf_oms_appstore_googleUtils_IabHelper_OnConsumeFinishedListener_Handler ()
		{
			if (cb_consumeAsync_Lorg_onepf_oms_appstore_googleUtils_Purchase_Lorg_onepf_oms_appstore_googleUtils_IabHelper_OnConsumeFinishedListener_ == null)
				cb_consumeAsync_Lorg_onepf_oms_appstore_googleUtils_Purchase_Lorg_onepf_oms_appstore_googleUtils_IabHelper_OnConsumeFinishedListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_ConsumeAsync_Lorg_onepf_oms_appstore_googleUtils_Purchase_Lorg_onepf_oms_appstore_googleUtils_IabHelper_OnConsumeFinishedListener_);
			return cb_consumeAsync_Lorg_onepf_oms_appstore_googleUtils_Purchase_Lorg_onepf_oms_appstore_googleUtils_IabHelper_OnConsumeFinishedListener_;
		}

		/// <summary>
		/// Java enters here for the single-purchase overload. Both object arguments are wrapped
		/// without ownership before the managed virtual is called.
		/// </summary>
		static void n_ConsumeAsync_Lorg_onepf_oms_appstore_googleUtils_Purchase_Lorg_onepf_oms_appstore_googleUtils_IabHelper_OnConsumeFinishedListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Org.Onepf.Oms.OpenIabHelper __this = global::Java.Lang.Object.GetObject<global::Org.Onepf.Oms.OpenIabHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Onepf.Oms.Appstore.GoogleUtils.Purchase p0 = global::Java.Lang.Object.GetObject<global::Org.Onepf.Oms.Appstore.GoogleUtils.Purchase> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Org.Onepf.Oms.Appstore.GoogleUtils.IabHelper.IOnConsumeFinishedListener p1 = global::Java.Lang.Object.GetObject<global::Org.Onepf.Oms.Appstore.GoogleUtils.IabHelper.IOnConsumeFinishedListener> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.ConsumeAsync (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for the single-purchase consumeAsync overload.
		/// </summary>
		static IntPtr id_consumeAsync_Lorg_onepf_oms_appstore_googleUtils_Purchase_Lorg_onepf_oms_appstore_googleUtils_IabHelper_OnConsumeFinishedListener_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.onepf.oms']/class[@name='OpenIabHelper']/method[@name='consumeAsync' and count(parameter)=2 and parameter[1][@type='org.onepf.oms.appstore.googleUtils.Purchase'] and parameter[2][@type='org.onepf.oms.appstore.googleUtils.IabHelper.OnConsumeFinishedListener']]"
		[Register ("consumeAsync", "(Lorg/onepf/oms/appstore/googleUtils/Purchase;Lorg/onepf/oms/appstore/googleUtils/IabHelper$OnConsumeFinishedListener;)V", "GetConsumeAsync_Lorg_onepf_oms_appstore_googleUtils_Purchase_Lorg_onepf_oms_appstore_googleUtils_IabHelper_OnConsumeFinishedListener_Handler")]
		public virtual unsafe void ConsumeAsync (global::Org.Onepf.Oms.Appstore.GoogleUtils.Purchase p0, global::Org.Onepf.Oms.Appstore.GoogleUtils.IabHelper.IOnConsumeFinishedListener p1)
		{
			// Looked up once with the signature that names Purchase and the single-finish listener
			// type.
			if (id_consumeAsync_Lorg_onepf_oms_appstore_googleUtils_Purchase_Lorg_onepf_oms_appstore_googleUtils_IabHelper_OnConsumeFinishedListener_ == IntPtr.Zero)
				id_consumeAsync_Lorg_onepf_oms_appstore_googleUtils_Purchase_Lorg_onepf_oms_appstore_googleUtils_IabHelper_OnConsumeFinishedListener_ = JNIEnv.GetMethodID (class_ref, "consumeAsync", "(Lorg/onepf/oms/appstore/googleUtils/Purchase;Lorg/onepf/oms/appstore/googleUtils/IabHelper$OnConsumeFinishedListener;)V");
			// Both arguments are already Java-backed wrappers and go into JValue directly, so this
			// overload creates and frees no local references.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_consumeAsync_Lorg_onepf_oms_appstore_googleUtils_Purchase_Lorg_onepf_oms_appstore_googleUtils_IabHelper_OnConsumeFinishedListener_, new JValue (p0), new JValue (p1));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "consumeAsync", "(Lorg/onepf/oms/appstore/googleUtils/Purchase;Lorg/onepf/oms/appstore/googleUtils/IabHelper$OnConsumeFinishedListener;)V"), new JValue (p0), new JValue (p1));
		}

		/// <summary>
		/// Cached static method ID for discoverOpenStores.
		/// </summary>
		static IntPtr id_discoverOpenStores_Landroid_content_Context_Ljava_util_List_Lorg_onepf_oms_OpenIabHelper_Options_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.onepf.oms']/class[@name='OpenIabHelper']/method[@name='discoverOpenStores' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.util.List&lt;org.onepf.oms.Appstore&gt;'] and parameter[3][@type='org.onepf.oms.OpenIabHelper.Options']]"
		[Register ("discoverOpenStores", "(Landroid/content/Context;Ljava/util/List;Lorg/onepf/oms/OpenIabHelper$Options;)Ljava/util/List;", "")]
		public static unsafe global::System.Collections.Generic.IList<global::Org.Onepf.Oms.BaseAppstore> DiscoverOpenStores (global::Android.Content.Context p0, global::System.Collections.Generic.IList<global::Org.Onepf.Oms.BaseAppstore> p1, global::Org.Onepf.Oms.OpenIabHelper.Options p2)
		{
			// Signature: Context, List, Options in, List out. A static ID lookup is used because
			// the Java method is static.
			if (id_discoverOpenStores_Landroid_content_Context_Ljava_util_List_Lorg_onepf_oms_OpenIabHelper_Options_ == IntPtr.Zero)
				id_discoverOpenStores_Landroid_content_Context_Ljava_util_List_Lorg_onepf_oms_OpenIabHelper_Options_ = JNIEnv.GetStaticMethodID (class_ref, "discoverOpenStores", "(Landroid/content/Context;Ljava/util/List;Lorg/onepf/oms/OpenIabHelper$Options;)Ljava/util/List;");
			// Only the store list needs converting. The Context and Options wrappers are passed as
			// their Java objects.
			IntPtr native_p1 = global::Android.Runtime.JavaList<global::Org.Onepf.Oms.BaseAppstore>.ToLocalJniHandle (p1);
			// The Java List result is wrapped as an IList<BaseAppstore> that owns the returned
			// local reference, so there is no separate delete for it.
			global::System.Collections.Generic.IList<global::Org.Onepf.Oms.BaseAppstore> __ret = global::Android.Runtime.JavaList<global::Org.Onepf.Oms.BaseAppstore>.FromJniHandle (JNIEnv.CallStaticObjectMethod  (class_ref, id_discoverOpenStores_Landroid_content_Context_Ljava_util_List_Lorg_onepf_oms_OpenIabHelper_Options_, new JValue (p0), new JValue (native_p1), new JValue (p2)), JniHandleOwnership.TransferLocalRef);
			// The argument list reference is released once the static call has returned.
			JNIEnv.DeleteLocalRef (native_p1);
			return __ret;
		}

		/// <summary>
		/// Cached delegate for Java-to-managed calls of dispose.
		/// </summary>
		static Delegate cb_dispose;
#pragma warning disable 0169
		/// <summary>
		/// Gives the runtime the native callback for dispose, creating it the first time it is
		/// asked.
		/// </summary>
		static Delegate GetDisposeHandler ()
		{
			if (cb_dispose == null)
				cb_dispose = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Dispose);
			return cb_dispose;
		}

		/// <summary>
		/// Java enters here when it calls dispose on a peer with a managed override. It only looks
		/// up this object and calls the managed Dispose.
		/// </summary>
		static void n_Dispose (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Onepf.Oms.OpenIabHelper __this = global::Java.Lang.Object.GetObject<global::Org.Onepf.Oms.OpenIabHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Dispose ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for the Java dispose method taking no arguments.
		/// </summary>
		static IntPtr id_dispose;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.onepf.oms']/class[@name='OpenIabHelper']/method[@name='dispose' and count(parameter)=0]"
		[Register ("dispose", "()V", "GetDisposeHandler")]
		public virtual unsafe void Dispose ()
		{
			// Looked up once with signature ()V.
			if (id_dispose == IntPtr.Zero)
				id_dispose = JNIEnv.GetMethodID (class_ref, "dispose", "()V");
			// Calls the Java dispose on this peer: virtually for the exact type, nonvirtually on
			// ThresholdClass for a subclass. The C# wrapper and its Handle stay in place after the
			// call.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_dispose);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "dispose", "()V"));
		}

		/// <summary>
		/// Cached static method ID for the one-argument enableDebugLogging.
		/// </summary>
		static IntPtr id_enableDebugLogging_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.onepf.oms']/class[@name='OpenIabHelper']/method[@name='enableDebugLogging' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("enableDebugLogging", "(Z)V", "")]
		public static unsafe void EnableDebugLogging (bool p0)
		{
			// The signature (Z)V selects the overload with only a boolean. The two-argument
			// overload has a separate cache.
			if (id_enableDebugLogging_Z == IntPtr.Zero)
				id_enableDebugLogging_Z = JNIEnv.GetStaticMethodID (class_ref, "enableDebugLogging", "(Z)V");
			// The bool is passed as a JNI boolean in JValue, and no reference is created, so there
			// is nothing to free.
			JNIEnv.CallStaticVoidMethod (class_ref, id_enableDebugLogging_Z, new JValue (p0));
		}

		/// <summary>
		/// Cached static method ID for enableDebugLogging taking a boolean and a String.
		/// </summary>
		static IntPtr id_enableDebugLogging_ZLjava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.onepf.oms']/class[@name='OpenIabHelper']/method[@name='enableDebugLogging' and count(parameter)=2 and parameter[1][@type='boolean'] and parameter[2][@type='java.lang.String']]"
		[Register ("enableDebugLogging", "(ZLjava/lang/String;)V", "")]
		public static unsafe void EnableDebugLogging (bool p0, string p1)
		{
			// The signature (ZLjava/lang/String;)V tells this overload apart from the boolean-only
			// one.
			if (id_enableDebugLogging_ZLjava_lang_String_ == IntPtr.Zero)
				id_enableDebugLogging_ZLjava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "enableDebugLogging", "(ZLjava/lang/String;)V");
			// NewString makes a Java String local reference from the managed string, used only for
			// this call.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JNIEnv.CallStaticVoidMethod (class_ref, id_enableDebugLogging_ZLjava_lang_String_, new JValue (p0), new JValue (native_p1));
			// Released after the call, which keeps one-off logging calls from piling up local
			// references in the current JNI frame.
			JNIEnv.DeleteLocalRef (native_p1);
		}

		/// <summary>
		/// Cached delegate for Java-to-managed calls of fireSetupFinished, a protected method meant
		/// to be overridden.
		/// </summary>
		static Delegate cb_fireSetupFinished_Lorg_onepf_oms_appstore_googleUtils_IabHelper_OnIabSetupFinishedListener_Lorg_onepf_oms_appstore_googleUtils_IabResult_;
#pragma warning disable 0169
		/// <summary>
		/// Called by the runtime through the name in the Register attribute on FireSetupFinished to
		/// get this overload's native callback.
		/// </summary>
		static Delegate GetFireSetupFinished_Lorg_onepf_oms_appstore_googleUtils_IabHelper_OnIabSetupFinishedListener_Lorg_onepf_oms_appstore_googleUtils_IabResult_Handler ()
		{
			if (cb_fireSetupFinished_Lorg_onepf_oms_appstore_googleUtils_IabHelper_OnIabSetupFinishedListener_Lorg_onepf_oms_appstore_googleUtils_IabResult_ == null)
				cb_fireSetupFinished_Lorg_onepf_oms_appstore_googleUtils_IabHelper_OnIabSetupFinishedListener_Lorg_onepf_oms_appstore_googleUtils_IabResult_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_FireSetupFinished_Lorg_onepf_oms_appstore_googleUtils_IabHelper_OnIabSetupFinishedListener_Lorg_onepf_oms_appstore_googleUtils_IabResult_);
			return cb_fireSetupFinished_Lorg_onepf_oms_appstore_googleUtils_IabHelper_OnIabSetupFinishedListener_Lorg_onepf_oms_appstore_googleUtils_IabResult_;
		}

		/// <summary>
		/// Java enters here when it calls fireSetupFinished on a peer whose managed class overrides
		/// it. Listener and result are wrapped without ownership and passed on.
		/// </summary>
		static void n_FireSetupFinished_Lorg_onepf_oms_appstore_googleUtils_IabHelper_OnIabSetupFinishedListener_Lorg_onepf_oms_appstore_googleUtils_IabResult_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Org.Onepf.Oms.OpenIabHelper __this = global::Java.Lang.Object.GetObject<global::Org.Onepf.Oms.OpenIabHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The listener reference becomes the managed setup-finished listener interface without
			// taking over the Java reference.
			global::Org.Onepf.Oms.Appstore.GoogleUtils.IabHelper.IOnIabSetupFinishedListener p0 = global::Java.Lang.Object.GetObject<global::Org.Onepf.Oms.Appstore.GoogleUtils.IabHelper.IOnIabSetupFinishedListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The result object is wrapped the same way. Its lifetime stays with the Java caller.
			global::Org.Onepf.Oms.Appstore.GoogleUtils.IabResult p1 = global::Java.Lang.Object.GetObject<global::Org.Onepf.Oms.Appstore.GoogleUtils.IabResult> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.FireSetupFinished (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for fireSetupFinished.
		/// </summary>
		static IntPtr id_fireSetupFinished_Lorg_onepf_oms_appstore_googleUtils_IabHelper_OnIabSetupFinishedListener_Lorg_onepf_oms_appstore_googleUtils_IabResult_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.onepf.oms']/class[@name='OpenIabHelper']/method[@name='fireSetupFinished' and count(parameter)=2 and parameter[1][@type='org.onepf.oms.appstore.googleUtils.IabHelper.OnIabSetupFinishedListener'] and parameter[2][@type='org.onepf.oms.appstore.googleUtils.IabResult']]"
		[Register ("fireSetupFinished", "(Lorg/onepf/oms/appstore/googleUtils/IabHelper$OnIabSetupFinishedListener;Lorg/onepf/oms/appstore/googleUtils/IabResult;)V", "GetFireSetupFinished_Lorg_onepf_oms_appstore_googleUtils_IabHelper_OnIabSetupFinishedListener_Lorg_onepf_oms_appstore_googleUtils_IabResult_Handler")]
		protected virtual unsafe void FireSetupFinished (global::Org.Onepf.Oms.Appstore.GoogleUtils.IabHelper.IOnIabSetupFinishedListener p0, global::Org.Onepf.Oms.Appstore.GoogleUtils.IabResult p1)
		{
			// Resolved once with the listener-and-result signature against class_ref.
			if (id_fireSetupFinished_Lorg_onepf_oms_appstore_googleUtils_IabHelper_OnIabSetupFinishedListener_Lorg_onepf_oms_appstore_googleUtils_IabResult_ == IntPtr.Zero)
				id_fireSetupFinished_Lorg_onepf_oms_appstore_googleUtils_IabHelper_OnIabSetupFinishedListener_Lorg_onepf_oms_appstore_googleUtils_IabResult_ = JNIEnv.GetMethodID (class_ref, "fireSetupFinished", "(Lorg/onepf/oms/appstore/googleUtils/IabHelper$OnIabSetupFinishedListener;Lorg/onepf/oms/appstore/googleUtils/IabResult;)V");
			// Exact type: virtual call. From a subclass override calling base, the nonvirtual
			// branch runs the Java base implementation.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_fireSetupFinished_Lorg_onepf_oms_appstore_googleUtils_IabHelper_OnIabSetupFinishedListener_Lorg_onepf_oms_appstore_googleUtils_IabResult_, new JValue (p0), new JValue (p1));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "fireSetupFinished", "(Lorg/onepf/oms/appstore/googleUtils/IabHelper$OnIabSetupFinishedListener;Lorg/onepf/oms/appstore/googleUtils/IabResult;)V"), new JValue (p0), new JValue (p1));
		}

		/// <summary>
		/// Cached static method ID for getAllStoreSkus.
		/// </summary>
		static IntPtr id_getAllStoreSkus_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.onepf.oms']/class[@name='OpenIabHelper']/method[@name='getAllStoreSkus' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getAllStoreSkus", "(Ljava/lang/String;)Ljava/util/List;", "")]
		public static unsafe global::System.Collections.Generic.IList<string> GetAllStoreSkus (string p0)
		{
			// The signature takes one String and returns a java.util.List.
			if (id_getAllStoreSkus_Ljava_lang_String_ == IntPtr.Zero)
				id_getAllStoreSkus_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "getAllStoreSkus", "(Ljava/lang/String;)Ljava/util/List;");
			// The managed string becomes a Java String local reference for the duration of the
			// call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// The returned Java List is wrapped as an IList<string> that takes ownership of its
			// local reference and reads the Java list.
			global::System.Collections.Generic.IList<string> __ret = global::Android.Runtime.JavaList<string>.FromJniHandle (JNIEnv.CallStaticObjectMethod  (class_ref, id_getAllStoreSkus_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			// Only the argument reference is deleted here. The result's reference belongs to the
			// wrapper just built.
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		/// <summary>
		/// Cached static method ID for getSku.
		/// </summary>
		static IntPtr id_getSku_Ljava_lang_String_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.onepf.oms']/class[@name='OpenIabHelper']/method[@name='getSku' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("getSku", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string GetSku (string p0, string p1)
		{
			// The signature takes two Strings and returns a String.
			if (id_getSku_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_getSku_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "getSku", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;");
			// Both managed strings are turned into Java String local references before the call.
			// Both are freed after it, in creation order.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			// GetString copies the returned Java String into a managed string and, through
			// TransferLocalRef, frees the returned reference.
			string __ret = JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_getSku_Ljava_lang_String_Ljava_lang_String_, new JValue (native_p0), new JValue (native_p1)), JniHandleOwnership.TransferLocalRef);
			// The two argument references are deleted only after GetString has finished with the
			// result.
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
			return __ret;
		}

		/// <summary>
		/// Cached static method ID for getStoreSku.
		/// </summary>
		static IntPtr id_getStoreSku_Ljava_lang_String_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.onepf.oms']/class[@name='OpenIabHelper']/method[@name='getStoreSku' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("getStoreSku", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string GetStoreSku (string p0, string p1)
		{
			// Same shape as getSku, two Strings in and one String out, but with its own method
			// name and cache.
			if (id_getStoreSku_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_getStoreSku_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "getStoreSku", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;");
			// Each argument string gets its own local reference. The order here does not affect
			// the call, since both are passed together.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			// The returned reference is converted and released in one step by GetString with
			// TransferLocalRef.
			string __ret = JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_getStoreSku_Ljava_lang_String_Ljava_lang_String_, new JValue (native_p0), new JValue (native_p1)), JniHandleOwnership.TransferLocalRef);
			// Both argument references are freed once the result has been copied out.
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
			return __ret;
		}

		/// <summary>
		/// Cached delegate for Java-to-managed calls of handleActivityResult.
		/// </summary>
		static Delegate cb_handleActivityResult_IILandroid_content_Intent_;
#pragma warning disable 0169
		/// <summary>
		/// Gives the runtime this overload's native callback, creating it on first request.
		/// </summary>
		static Delegate GetHandleActivityResult_IILandroid_content_Intent_Handler ()
		{
			if (cb_handleActivityResult_IILandroid_content_Intent_ == null)
				cb_handleActivityResult_IILandroid_content_Intent_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, IntPtr, bool>) n_HandleActivityResult_IILandroid_content_Intent_);
			return cb_handleActivityResult_IILandroid_content_Intent_;
		}

		/// <summary>
		/// Java enters here for handleActivityResult. The ints need no conversion, and the Intent
		/// is wrapped without ownership.
		/// </summary>
		static bool n_HandleActivityResult_IILandroid_content_Intent_ (IntPtr jnienv, IntPtr native__this, int p0, int p1, IntPtr native_p2)
		{
			global::Org.Onepf.Oms.OpenIabHelper __this = global::Java.Lang.Object.GetObject<global::Org.Onepf.Oms.OpenIabHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Intent p2 = global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (native_p2, JniHandleOwnership.DoNotTransfer);
			// Returns the managed override's boolean to Java unchanged.
			bool __ret = __this.HandleActivityResult (p0, p1, p2);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for handleActivityResult.
		/// </summary>
		static IntPtr id_handleActivityResult_IILandroid_content_Intent_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.onepf.oms']/class[@name='OpenIabHelper']/method[@name='handleActivityResult' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='android.content.Intent']]"
		[Register ("handleActivityResult", "(IILandroid/content/Intent;)Z", "GetHandleActivityResult_IILandroid_content_Intent_Handler")]
		public virtual unsafe bool HandleActivityResult (int p0, int p1, global::Android.Content.Intent p2)
		{
			// Looked up once with signature (IILandroid/content/Intent;)Z.
			if (id_handleActivityResult_IILandroid_content_Intent_ == IntPtr.Zero)
				id_handleActivityResult_IILandroid_content_Intent_ = JNIEnv.GetMethodID (class_ref, "handleActivityResult", "(IILandroid/content/Intent;)Z");
			// The two ints go into JValue unchanged, so values such as 7 and 3 reach Java as
			// exactly 7 and 3. No references are created, and the boolean is returned directly
			// from either dispatch branch.
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod  (Handle, id_handleActivityResult_IILandroid_content_Intent_, new JValue (p0), new JValue (p1), new JValue (p2));
			else
				return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "handleActivityResult", "(IILandroid/content/Intent;)Z"), new JValue (p0), new JValue (p1), new JValue (p2));
		}

		/// <summary>
		/// Cached static method ID for isPackageInstaller.
		/// </summary>
		static IntPtr id_isPackageInstaller_Landroid_content_Context_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.onepf.oms']/class[@name='OpenIabHelper']/method[@name='isPackageInstaller' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
		[Register ("isPackageInstaller", "(Landroid/content/Context;Ljava/lang/String;)Z", "")]
		public static unsafe bool IsPackageInstaller (global::Android.Content.Context p0, string p1)
		{
			// The signature takes a Context and a String and returns a boolean.
			if (id_isPackageInstaller_Landroid_content_Context_Ljava_lang_String_ == IntPtr.Zero)
				id_isPackageInstaller_Landroid_content_Context_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "isPackageInstaller", "(Landroid/content/Context;Ljava/lang/String;)Z");
			// The string argument becomes a local reference. The Context passes as its Java
			// object.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			// The boolean is stored in a local first, so the string reference can be freed before
			// returning.
			bool __ret = JNIEnv.CallStaticBooleanMethod  (class_ref, id_isPackageInstaller_Landroid_content_Context_Ljava_lang_String_, new JValue (p0), new JValue (native_p1));
			// Deleted after the call has produced its result, never before, because Java reads the
			// string during the call.
			JNIEnv.DeleteLocalRef (native_p1);
			return __ret;
		}

		/// <summary>
		/// Cached delegate for the four-argument launchPurchaseFlow overload.
		/// </summary>
		static Delegate cb_launchPurchaseFlow_Landroid_app_Activity_Ljava_lang_String_ILorg_onepf_oms_appstore_googleUtils_IabHelper_OnIabPurchaseFinishedListener_;
#pragma warning disable 0169
		/// <summary>
		/// The runtime gets this overload's native callback through the name given in its Register
		/// attribute.
		/// </summary>
		static Delegate GetLaunchPurchaseFlow_Landroid_app_Activity_Ljava_lang_String_ILorg_onepf_oms_appstore_googleUtils_IabHelper_OnIabPurchaseFinishedListener_Handler ()
		{
			if (cb_launchPurchaseFlow_Landroid_app_Activity_Ljava_lang_String_ILorg_onepf_oms_appstore_googleUtils_IabHelper_OnIabPurchaseFinishedListener_ == null)
				cb_launchPurchaseFlow_Landroid_app_Activity_Ljava_lang_String_ILorg_onepf_oms_appstore_googleUtils_IabHelper_OnIabPurchaseFinishedListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, int, IntPtr>) n_LaunchPurchaseFlow_Landroid_app_Activity_Ljava_lang_String_ILorg_onepf_oms_appstore_googleUtils_IabHelper_OnIabPurchaseFinishedListener_);
			return cb_launchPurchaseFlow_Landroid_app_Activity_Ljava_lang_String_ILorg_onepf_oms_appstore_googleUtils_IabHelper_OnIabPurchaseFinishedListener_;
		}

		/// <summary>
		/// Java enters here for the four-argument launchPurchaseFlow. Each reference argument is
		/// converted without ownership, and the int passes through.
		/// </summary>
		static void n_LaunchPurchaseFlow_Landroid_app_Activity_Ljava_lang_String_ILorg_onepf_oms_appstore_googleUtils_IabHelper_OnIabPurchaseFinishedListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, int p2, IntPtr native_p3)
		{
			global::Org.Onepf.Oms.OpenIabHelper __this = global::Java.Lang.Object.GetObject<global::Org.Onepf.Oms.OpenIabHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.App.Activity p0 = global::Java.Lang.Object.GetObject<global::Android.App.Activity> (native_p0, JniHandleOwnership.DoNotTransfer);
			// GetString with DoNotTransfer copies the Java string and leaves its reference to the
			// Java caller.
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Org.Onepf.Oms.Appstore.GoogleUtils.IabHelper.IOnIabPurchaseFinishedListener p3 = global::Java.Lang.Object.GetObject<global::Org.Onepf.Oms.Appstore.GoogleUtils.IabHelper.IOnIabPurchaseFinishedListener> (native_p3, JniHandleOwnership.DoNotTransfer);
			__this.LaunchPurchaseFlow (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for the four-argument launchPurchaseFlow.
		/// </summary>
		static IntPtr id_launchPurchaseFlow_Landroid_app_Activity_Ljava_lang_String_ILorg_onepf_oms_appstore_googleUtils_IabHelper_OnIabPurchaseFinishedListener_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.onepf.oms']/class[@name='OpenIabHelper']/method[@name='launchPurchaseFlow' and count(parameter)=4 and parameter[1][@type='android.app.Activity'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int'] and parameter[4][@type='org.onepf.oms.appstore.googleUtils.IabHelper.OnIabPurchaseFinishedListener']]"
		[Register ("launchPurchaseFlow", "(Landroid/app/Activity;Ljava/lang/String;ILorg/onepf/oms/appstore/googleUtils/IabHelper$OnIabPurchaseFinishedListener;)V", "GetLaunchPurchaseFlow_Landroid_app_Activity_Ljava_lang_String_ILorg_onepf_oms_appstore_googleUtils_IabHelper_OnIabPurchaseFinishedListener_Handler")]
		public virtual unsafe void LaunchPurchaseFlow (global::Android.App.Activity p0, string p1, int p2, global::Org.Onepf.Oms.Appstore.GoogleUtils.IabHelper.IOnIabPurchaseFinishedListener p3)
		{
			// This overload has its own signature and cache, separate from the five- and
			// six-argument overloads.
			if (id_launchPurchaseFlow_Landroid_app_Activity_Ljava_lang_String_ILorg_onepf_oms_appstore_googleUtils_IabHelper_OnIabPurchaseFinishedListener_ == IntPtr.Zero)
				id_launchPurchaseFlow_Landroid_app_Activity_Ljava_lang_String_ILorg_onepf_oms_appstore_googleUtils_IabHelper_OnIabPurchaseFinishedListener_ = JNIEnv.GetMethodID (class_ref, "launchPurchaseFlow", "(Landroid/app/Activity;Ljava/lang/String;ILorg/onepf/oms/appstore/googleUtils/IabHelper$OnIabPurchaseFinishedListener;)V");
			// Only the string needs a new local reference. The Activity and listener are already
			// Java-backed, and the int is a primitive.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			// Exact type: virtual dispatch. Subclass: nonvirtual call on ThresholdClass, so
			// base.LaunchPurchaseFlow from an override reaches the Java base code.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_launchPurchaseFlow_Landroid_app_Activity_Ljava_lang_String_ILorg_onepf_oms_appstore_googleUtils_IabHelper_OnIabPurchaseFinishedListener_, new JValue (p0), new JValue (native_p1), new JValue (p2), new JValue (p3));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "launchPurchaseFlow", "(Landroid/app/Activity;Ljava/lang/String;ILorg/onepf/oms/appstore/googleUtils/IabHelper$OnIabPurchaseFinishedListener;)V"), new JValue (p0), new JValue (native_p1), new JValue (p2), new JValue (p3));
			// The string reference is released once the call returns, whichever branch ran.
			JNIEnv.DeleteLocalRef (native_p1);
		}

		/// <summary>
		/// Cached delegate for the five-argument launchPurchaseFlow, whose last parameter is a
		/// String.
		/// </summary>
		static Delegate cb_launchPurchaseFlow_Landroid_app_Activity_Ljava_lang_String_ILorg_onepf_oms_appstore_googleUtils_IabHelper_OnIabPurchaseFinishedListener_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Returns the native callback for the five-argument overload, creating it once.
		/// </summary>
		static Delegate GetLaunchPurchaseFlow_Landroid_app_Activity_Ljava_lang_String_ILorg_onepf_oms_appstore_googleUtils_IabHelper_OnIabPurchaseFinishedListener_Ljava_lang_String_Handler ()
		{
			if (cb_launchPurchaseFlow_Landroid_app_Activity_Ljava_lang_String_ILorg_onepf_oms_appstore_googleUtils_IabHelper_OnIabPurchaseFinishedListener_Ljava_lang_String_ == null)
				cb_launchPurchaseFlow_Landroid_app_Activity_Ljava_lang_String_ILorg_onepf_oms_appstore_googleUtils_IabHelper_OnIabPurchaseFinishedListener_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, int, IntPtr, IntPtr>) n_LaunchPurchaseFlow_Landroid_app_Activity_Ljava_lang_String_ILorg_onepf_oms_appstore_googleUtils_IabHelper_OnIabPurchaseFinishedListener_Ljava_lang_String_);
			return cb_launchPurchaseFlow_Landroid_app_Activity_Ljava_lang_String_ILorg_onepf_oms_appstore_googleUtils_IabHelper_OnIabPurchaseFinishedListener_Ljava_lang_String_;
		}

		/// <summary>
		/// Java enters here for the five-argument overload. Both strings are copied to managed
		/// strings, and the objects are wrapped without ownership.
		/// </summary>
		static void n_LaunchPurchaseFlow_Landroid_app_Activity_Ljava_lang_String_ILorg_onepf_oms_appstore_googleUtils_IabHelper_OnIabPurchaseFinishedListener_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, int p2, IntPtr native_p3, IntPtr native_p4)
		{
			global::Org.Onepf.Oms.OpenIabHelper __this = global::Java.Lang.Object.GetObject<global::Org.Onepf.Oms.OpenIabHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.App.Activity p0 = global::Java.Lang.Object.GetObject<global::Android.App.Activity> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Org.Onepf.Oms.Appstore.GoogleUtils.IabHelper.IOnIabPurchaseFinishedListener p3 = global::Java.Lang.Object.GetObject<global::Org.Onepf.Oms.Appstore.GoogleUtils.IabHelper.IOnIabPurchaseFinishedListener> (native_p3, JniHandleOwnership.DoNotTransfer);
			// The trailing String argument is copied the same way as the second one, leaving its
			// reference with Java.
			string p4 = JNIEnv.GetString (native_p4, JniHandleOwnership.DoNotTransfer);
			__this.LaunchPurchaseFlow (p0, p1, p2, p3, p4);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for the five-argument launchPurchaseFlow.
		/// </summary>
		static IntPtr id_launchPurchaseFlow_Landroid_app_Activity_Ljava_lang_String_ILorg_onepf_oms_appstore_googleUtils_IabHelper_OnIabPurchaseFinishedListener_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.onepf.oms']/class[@name='OpenIabHelper']/method[@name='launchPurchaseFlow' and count(parameter)=5 and parameter[1][@type='android.app.Activity'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int'] and parameter[4][@type='org.onepf.oms.appstore.googleUtils.IabHelper.OnIabPurchaseFinishedListener'] and parameter[5][@type='java.lang.String']]"
		[Register ("launchPurchaseFlow", "(Landroid/app/Activity;Ljava/lang/String;ILorg/onepf/oms/appstore/googleUtils/IabHelper$OnIabPurchaseFinishedListener;Ljava/lang/String;)V", "GetLaunchPurchaseFlow_Landroid_app_Activity_Ljava_lang_String_ILorg_onepf_oms_appstore_googleUtils_IabHelper_OnIabPurchaseFinishedListener_Ljava_lang_String_Handler")]
		public virtual unsafe void LaunchPurchaseFlow (global::Android.App.Activity p0, string p1, int p2, global::Org.Onepf.Oms.Appstore.GoogleUtils.IabHelper.IOnIabPurchaseFinishedListener p3, string p4)
		{
			// Looked up once with the signature that ends in a String parameter.
			if (id_launchPurchaseFlow_Landroid_app_Activity_Ljava_lang_String_ILorg_onepf_oms_appstore_googleUtils_IabHelper_OnIabPurchaseFinishedListener_Ljava_lang_String_ == IntPtr.Zero)
				id_launchPurchaseFlow_Landroid_app_Activity_Ljava_lang_String_ILorg_onepf_oms_appstore_googleUtils_IabHelper_OnIabPurchaseFinishedListener_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "launchPurchaseFlow", "(Landroid/app/Activity;Ljava/lang/String;ILorg/onepf/oms/appstore/googleUtils/IabHelper$OnIabPurchaseFinishedListener;Ljava/lang/String;)V");
			// Two strings, so two local references are created. Both must stay valid across the
			// Java call and are freed together after it.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p4 = JNIEnv.NewString (p4);
			// Argument order in JValue must follow the Java signature: Activity, String, int,
			// listener, String.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_launchPurchaseFlow_Landroid_app_Activity_Ljava_lang_String_ILorg_onepf_oms_appstore_googleUtils_IabHelper_OnIabPurchaseFinishedListener_Ljava_lang_String_, new JValue (p0), new JValue (native_p1), new JValue (p2), new JValue (p3), new JValue (native_p4));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "launchPurchaseFlow", "(Landroid/app/Activity;Ljava/lang/String;ILorg/onepf/oms/appstore/googleUtils/IabHelper$OnIabPurchaseFinishedListener;Ljava/lang/String;)V"), new JValue (p0), new JValue (native_p1), new JValue (p2), new JValue (p3), new JValue (native_p4));
			// Both string references are released after the call, in creation order.
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p4);
		}

		/// <summary>
		/// Cached delegate for the six-argument launchPurchaseFlow overload.
		/// </summary>
		static Delegate cb_launchPurchaseFlow_Landroid_app_Activity_Ljava_lang_String_Ljava_lang_String_ILorg_onepf_oms_appstore_googleUtils_IabHelper_OnIabPurchaseFinishedListener_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Returns the native callback for the six-argument overload, creating it on first request.
		/// </summary>
		static Delegate GetLaunchPurchaseFlow_Landroid_app_Activity_Ljava_lang_String_Ljava_lang_String_ILorg_onepf_oms_appstore_googleUtils_IabHelper_OnIabPurchaseFinishedListener_Ljava_lang_String_Handler ()
		{
			if (cb_launchPurchaseFlow_Landroid_app_Activity_Ljava_lang_String_Ljava_lang_String_ILorg_onepf_oms_appstore_googleUtils_IabHelper_OnIabPurchaseFinishedListener_Ljava_lang_String_ == null)
				cb_launchPurchaseFlow_Landroid_app_Activity_Ljava_lang_String_Ljava_lang_String_ILorg_onepf_oms_appstore_googleUtils_IabHelper_OnIabPurchaseFinishedListener_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, int, IntPtr, IntPtr>) n_LaunchPurchaseFlow_Landroid_app_Activity_Ljava_lang_String_Ljava_lang_String_ILorg_onepf_oms_appstore_googleUtils_IabHelper_OnIabPurchaseFinishedListener_Ljava_lang_String_);
			return cb_launchPurchaseFlow_Landroid_app_Activity_Ljava_lang_String_Ljava_lang_String_ILorg_onepf_oms_appstore_googleUtils_IabHelper_OnIabPurchaseFinishedListener_Ljava_lang_String_;
		}

		/// <summary>
		/// Java enters here for the six-argument overload. Three strings are copied, and the
		/// Activity and listener are wrapped, all without taking ownership.
		/// </summary>
		static void n_LaunchPurchaseFlow_Landroid_app_Activity_Ljava_lang_String_Ljava_lang_String_ILorg_onepf_oms_appstore_googleUtils_IabHelper_OnIabPurchaseFinishedListener_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, int p3, IntPtr native_p4, IntPtr native_p5)
		{
			global::Org.Onepf.Oms.OpenIabHelper __this = global::Java.Lang.Object.GetObject<global::Org.Onepf.Oms.OpenIabHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.App.Activity p0 = global::Java.Lang.Object.GetObject<global::Android.App.Activity> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The two leading strings are converted one after the other. Neither reference is
			// freed here, because Java owns them.
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			global::Org.Onepf.Oms.Appstore.GoogleUtils.IabHelper.IOnIabPurchaseFinishedListener p4 = global::Java.Lang.Object.GetObject<global::Org.Onepf.Oms.Appstore.GoogleUtils.IabHelper.IOnIabPurchaseFinishedListener> (native_p4, JniHandleOwnership.DoNotTransfer);
			// The last string is copied like the others before the managed virtual is called.
			string p5 = JNIEnv.GetString (native_p5, JniHandleOwnership.DoNotTransfer);
			__this.LaunchPurchaseFlow (p0, p1, p2, p3, p4, p5);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for the six-argument launchPurchaseFlow.
		/// </summary>
		static IntPtr id_launchPurchaseFlow_Landroid_app_Activity_Ljava_lang_String_Ljava_lang_String_ILorg_onepf_oms_appstore_googleUtils_IabHelper_OnIabPurchaseFinishedListener_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.onepf.oms']/class[@name='OpenIabHelper']/method[@name='launchPurchaseFlow' and count(parameter)=6 and parameter[1][@type='android.app.Activity'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='int'] and parameter[5][@type='org.onepf.oms.appstore.googleUtils.IabHelper.OnIabPurchaseFinishedListener'] and parameter[6][@type='java.lang.String']]"
		[Register ("launchPurchaseFlow", "(Landroid/app/Activity;Ljava/lang/String;Ljava/lang/String;ILorg/onepf/oms/appstore/googleUtils/IabHelper$OnIabPurchaseFinishedListener;Ljava/lang/String;)V", "GetLaunchPurchaseFlow_Landroid_app_Activity_Ljava_lang_String_Ljava_lang_String_ILorg_onepf_oms_appstore_googleUtils_IabHelper_OnIabPurchaseFinishedListener_Ljava_lang_String_Handler")]
		public virtual unsafe void LaunchPurchaseFlow (global::Android.App.Activity p0, string p1, string p2, int p3, global::Org.Onepf.Oms.Appstore.GoogleUtils.IabHelper.IOnIabPurchaseFinishedListener p4, string p5)
		{
			// This overload's signature has two Strings before the int, which sets it apart from
			// the four- and five-argument ones.
			if (id_launchPurchaseFlow_Landroid_app_Activity_Ljava_lang_String_Ljava_lang_String_ILorg_onepf_oms_appstore_googleUtils_IabHelper_OnIabPurchaseFinishedListener_Ljava_lang_String_ == IntPtr.Zero)
				id_launchPurchaseFlow_Landroid_app_Activity_Ljava_lang_String_Ljava_lang_String_ILorg_onepf_oms_appstore_googleUtils_IabHelper_OnIabPurchaseFinishedListener_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "launchPurchaseFlow", "(Landroid/app/Activity;Ljava/lang/String;Ljava/lang/String;ILorg/onepf/oms/appstore/googleUtils/IabHelper$OnIabPurchaseFinishedListener;Ljava/lang/String;)V");
			// Three strings need three local references. All are created before the call and held
			// until it returns.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			IntPtr native_p5 = JNIEnv.NewString (p5);
			// JValue order is Activity, String, String, int, listener, String. Swapping any two
			// would pass values to the wrong Java parameters.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_launchPurchaseFlow_Landroid_app_Activity_Ljava_lang_String_Ljava_lang_String_ILorg_onepf_oms_appstore_googleUtils_IabHelper_OnIabPurchaseFinishedListener_Ljava_lang_String_, new JValue (p0), new JValue (native_p1), new JValue (native_p2), new JValue (p3), new JValue (p4), new JValue (native_p5));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "launchPurchaseFlow", "(Landroid/app/Activity;Ljava/lang/String;Ljava/lang/String;ILorg/onepf/oms/appstore/googleUtils/IabHelper$OnIabPurchaseFinishedListener;Ljava/lang/String;)V"), new JValue (p0), new JValue (native_p1), new JValue (native_p2), new JValue (p3), new JValue (p4), new JValue (native_p5));
			// Each of the three string references is freed after the call.
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p2);
			JNIEnv.DeleteLocalRef (native_p5);
		}

		/// <summary>
		/// Cached delegate for the four-argument launchSubscriptionPurchaseFlow.
		/// </summary>
		static Delegate cb_launchSubscriptionPurchaseFlow_Landroid_app_Activity_Ljava_lang_String_ILorg_onepf_oms_appstore_googleUtils_IabHelper_OnIabPurchaseFinishedListener_;
#pragma warning disable 0169
		/// <summary>
		/// Returns this overload's native callback, built once.
		/// </summary>
		static Delegate GetLaunchSubscriptionPurchaseFlow_Landroid_app_Activity_Ljava_lang_String_ILorg_onepf_oms_appstore_googleUtils_IabHelper_OnIabPurchaseFinishedListener_Handler ()
		{
			if (cb_launchSubscriptionPurchaseFlow_Landroid_app_Activity_Ljava_lang_String_ILorg_onepf_oms_appstore_googleUtils_IabHelper_OnIabPurchaseFinishedListener_ == null)
				cb_launchSubscriptionPurchaseFlow_Landroid_app_Activity_Ljava_lang_String_ILorg_onepf_oms_appstore_googleUtils_IabHelper_OnIabPurchaseFinishedListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, int, IntPtr>) n_LaunchSubscriptionPurchaseFlow_Landroid_app_Activity_Ljava_lang_String_ILorg_onepf_oms_appstore_googleUtils_IabHelper_OnIabPurchaseFinishedListener_);
			return cb_launchSubscriptionPurchaseFlow_Landroid_app_Activity_Ljava_lang_String_ILorg_onepf_oms_appstore_googleUtils_IabHelper_OnIabPurchaseFinishedListener_;
		}

		/// <summary>
		/// Java enters here when it calls launchSubscriptionPurchaseFlow on a peer with a managed
		/// override. The arguments are converted as in the four-argument launchPurchaseFlow.
		/// </summary>
		static void n_LaunchSubscriptionPurchaseFlow_Landroid_app_Activity_Ljava_lang_String_ILorg_onepf_oms_appstore_googleUtils_IabHelper_OnIabPurchaseFinishedListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, int p2, IntPtr native_p3)
		{
			global::Org.Onepf.Oms.OpenIabHelper __this = global::Java.Lang.Object.GetObject<global::Org.Onepf.Oms.OpenIabHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.App.Activity p0 = global::Java.Lang.Object.GetObject<global::Android.App.Activity> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Org.Onepf.Oms.Appstore.GoogleUtils.IabHelper.IOnIabPurchaseFinishedListener p3 = global::Java.Lang.Object.GetObject<global::Org.Onepf.Oms.Appstore.GoogleUtils.IabHelper.IOnIabPurchaseFinishedListener> (native_p3, JniHandleOwnership.DoNotTransfer);
			__this.LaunchSubscriptionPurchaseFlow (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for the four-argument launchSubscriptionPurchaseFlow.
		/// </summary>
		static IntPtr id_launchSubscriptionPurchaseFlow_Landroid_app_Activity_Ljava_lang_String_ILorg_onepf_oms_appstore_googleUtils_IabHelper_OnIabPurchaseFinishedListener_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.onepf.oms']/class[@name='OpenIabHelper']/method[@name='launchSubscriptionPurchaseFlow' and count(parameter)=4 and parameter[1][@type='android.app.Activity'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int'] and parameter[4][@type='org.onepf.oms.appstore.googleUtils.IabHelper.OnIabPurchaseFinishedListener']]"
		[Register ("launchSubscriptionPurchaseFlow", "(Landroid/app/Activity;Ljava/lang/String;ILorg/onepf/oms/appstore/googleUtils/IabHelper$OnIabPurchaseFinishedListener;)V", "GetLaunchSubscriptionPurchaseFlow_Landroid_app_Activity_Ljava_lang_String_ILorg_onepf_oms_appstore_googleUtils_IabHelper_OnIabPurchaseFinishedListener_Handler")]
		public virtual unsafe void LaunchSubscriptionPurchaseFlow (global::Android.App.Activity p0, string p1, int p2, global::Org.Onepf.Oms.Appstore.GoogleUtils.IabHelper.IOnIabPurchaseFinishedListener p3)
		{
			// Looked up once against class_ref with the Activity, String, int, listener signature.
			if (id_launchSubscriptionPurchaseFlow_Landroid_app_Activity_Ljava_lang_String_ILorg_onepf_oms_appstore_googleUtils_IabHelper_OnIabPurchaseFinishedListener_ == IntPtr.Zero)
				id_launchSubscriptionPurchaseFlow_Landroid_app_Activity_Ljava_lang_String_ILorg_onepf_oms_appstore_googleUtils_IabHelper_OnIabPurchaseFinishedListener_ = JNIEnv.GetMethodID (class_ref, "launchSubscriptionPurchaseFlow", "(Landroid/app/Activity;Ljava/lang/String;ILorg/onepf/oms/appstore/googleUtils/IabHelper$OnIabPurchaseFinishedListener;)V");
			// Only the string argument needs a local reference.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			// Exact type: virtual call. A subclass gets the Java base implementation through the
			// nonvirtual call on ThresholdClass.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_launchSubscriptionPurchaseFlow_Landroid_app_Activity_Ljava_lang_String_ILorg_onepf_oms_appstore_googleUtils_IabHelper_OnIabPurchaseFinishedListener_, new JValue (p0), new JValue (native_p1), new JValue (p2), new JValue (p3));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "launchSubscriptionPurchaseFlow", "(Landroid/app/Activity;Ljava/lang/String;ILorg/onepf/oms/appstore/googleUtils/IabHelper$OnIabPurchaseFinishedListener;)V"), new JValue (p0), new JValue (native_p1), new JValue (p2), new JValue (p3));
			// The string reference is freed after either branch has returned.
			JNIEnv.DeleteLocalRef (native_p1);
		}

		/// <summary>
		/// Cached delegate for the five-argument launchSubscriptionPurchaseFlow.
		/// </summary>
		static Delegate cb_launchSubscriptionPurchaseFlow_Landroid_app_Activity_Ljava_lang_String_ILorg_onepf_oms_appstore_googleUtils_IabHelper_OnIabPurchaseFinishedListener_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the native callback for this overload once and returns it afterwards.
		/// </summary>
		static Delegate GetLaunchSubscriptionPurchaseFlow_Landroid_app_Activity_Ljava_lang_String_ILorg_onepf_oms_appstore_googleUtils_IabHelper_OnIabPurchaseFinishedListener_Ljava_lang_String_Handler ()
		{
			if (cb_launchSubscriptionPurchaseFlow_Landroid_app_Activity_Ljava_lang_String_ILorg_onepf_oms_appstore_googleUtils_IabHelper_OnIabPurchaseFinishedListener_Ljava_lang_String_ == null)
				cb_launchSubscriptionPurchaseFlow_Landroid_app_Activity_Ljava_lang_String_ILorg_onepf_oms_appstore_googleUtils_IabHelper_OnIabPurchaseFinishedListener_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, int, IntPtr, IntPtr>) n_LaunchSubscriptionPurchaseFlow_Landroid_app_Activity_Ljava_lang_String_ILorg_onepf_oms_appstore_googleUtils_IabHelper_OnIabPurchaseFinishedListener_Ljava_lang_String_);
			return cb_launchSubscriptionPurchaseFlow_Landroid_app_Activity_Ljava_lang_String_ILorg_onepf_oms_appstore_googleUtils_IabHelper_OnIabPurchaseFinishedListener_Ljava_lang_String_;
		}

		/// <summary>
		/// Java enters here for the five-argument subscription overload. Both strings are copied
		/// and the objects wrapped, without ownership.
		/// </summary>
		static void n_LaunchSubscriptionPurchaseFlow_Landroid_app_Activity_Ljava_lang_String_ILorg_onepf_oms_appstore_googleUtils_IabHelper_OnIabPurchaseFinishedListener_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, int p2, IntPtr native_p3, IntPtr native_p4)
		{
			global::Org.Onepf.Oms.OpenIabHelper __this = global::Java.Lang.Object.GetObject<global::Org.Onepf.Oms.OpenIabHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.App.Activity p0 = global::Java.Lang.Object.GetObject<global::Android.App.Activity> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Org.Onepf.Oms.Appstore.GoogleUtils.IabHelper.IOnIabPurchaseFinishedListener p3 = global::Java.Lang.Object.GetObject<global::Org.Onepf.Oms.Appstore.GoogleUtils.IabHelper.IOnIabPurchaseFinishedListener> (native_p3, JniHandleOwnership.DoNotTransfer);
			string p4 = JNIEnv.GetString (native_p4, JniHandleOwnership.DoNotTransfer);
			__this.LaunchSubscriptionPurchaseFlow (p0, p1, p2, p3, p4);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for the five-argument launchSubscriptionPurchaseFlow.
		/// </summary>
		static IntPtr id_launchSubscriptionPurchaseFlow_Landroid_app_Activity_Ljava_lang_String_ILorg_onepf_oms_appstore_googleUtils_IabHelper_OnIabPurchaseFinishedListener_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.onepf.oms']/class[@name='OpenIabHelper']/method[@name='launchSubscriptionPurchaseFlow' and count(parameter)=5 and parameter[1][@type='android.app.Activity'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int'] and parameter[4][@type='org.onepf.oms.appstore.googleUtils.IabHelper.OnIabPurchaseFinishedListener'] and parameter[5][@type='java.lang.String']]"
		[Register ("launchSubscriptionPurchaseFlow", "(Landroid/app/Activity;Ljava/lang/String;ILorg/onepf/oms/appstore/googleUtils/IabHelper$OnIabPurchaseFinishedListener;Ljava/lang/String;)V", "GetLaunchSubscriptionPurchaseFlow_Landroid_app_Activity_Ljava_lang_String_ILorg_onepf_oms_appstore_googleUtils_IabHelper_OnIabPurchaseFinishedListener_Ljava_lang_String_Handler")]
		public virtual unsafe void LaunchSubscriptionPurchaseFlow (global::Android.App.Activity p0, string p1, int p2, global::Org.Onepf.Oms.Appstore.GoogleUtils.IabHelper.IOnIabPurchaseFinishedListener p3, string p4)
		{
			// Signature ends with a String parameter after the listener.
			if (id_launchSubscriptionPurchaseFlow_Landroid_app_Activity_Ljava_lang_String_ILorg_onepf_oms_appstore_googleUtils_IabHelper_OnIabPurchaseFinishedListener_Ljava_lang_String_ == IntPtr.Zero)
				id_launchSubscriptionPurchaseFlow_Landroid_app_Activity_Ljava_lang_String_ILorg_onepf_oms_appstore_googleUtils_IabHelper_OnIabPurchaseFinishedListener_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "launchSubscriptionPurchaseFlow", "(Landroid/app/Activity;Ljava/lang/String;ILorg/onepf/oms/appstore/googleUtils/IabHelper$OnIabPurchaseFinishedListener;Ljava/lang/String;)V");
			// Two string arguments each get a local reference that lasts until the call returns.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p4 = JNIEnv.NewString (p4);
			// Argument order follows the Java signature exactly, the same as the five-argument
			// launchPurchaseFlow.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_launchSubscriptionPurchaseFlow_Landroid_app_Activity_Ljava_lang_String_ILorg_onepf_oms_appstore_googleUtils_IabHelper_OnIabPurchaseFinishedListener_Ljava_lang_String_, new JValue (p0), new JValue (native_p1), new JValue (p2), new JValue (p3), new JValue (native_p4));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "launchSubscriptionPurchaseFlow", "(Landroid/app/Activity;Ljava/lang/String;ILorg/onepf/oms/appstore/googleUtils/IabHelper$OnIabPurchaseFinishedListener;Ljava/lang/String;)V"), new JValue (p0), new JValue (native_p1), new JValue (p2), new JValue (p3), new JValue (native_p4));
			// Both string references are released after the Java method returns.
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p4);
		}

		/// <summary>
		/// Cached static method ID for mapSku.
		/// </summary>
		static IntPtr id_mapSku_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.onepf.oms']/class[@name='OpenIabHelper']/method[@name='mapSku' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[Register ("mapSku", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public static unsafe void MapSku (string p0, string p1, string p2)
		{
			// The signature takes three Strings and returns void.
			if (id_mapSku_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_mapSku_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "mapSku", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V");
			// Each of the three strings gets its own local reference, created before the call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			// A static call through class_ref with no result to convert.
			JNIEnv.CallStaticVoidMethod (class_ref, id_mapSku_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_, new JValue (native_p0), new JValue (native_p1), new JValue (native_p2));
			// All three argument references are deleted after the call, in creation order.
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p2);
		}

		/// <summary>
		/// Cached delegate for the two-argument queryInventory.
		/// </summary>
		static Delegate cb_queryInventory_ZLjava_util_List_;
#pragma warning disable 0169
		/// <summary>
		/// Returns the native callback for queryInventory(boolean, List), creating it once.
		/// </summary>
		static Delegate GetQueryInventory_ZLjava_util_List_Handler ()
		{
			// The Func type carries the boolean as bool and returns an IntPtr for the Inventory
			// object handed back to Java.
			if (cb_queryInventory_ZLjava_util_List_ == null)
				cb_queryInventory_ZLjava_util_List_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr, IntPtr>) n_QueryInventory_ZLjava_util_List_);
			return cb_queryInventory_ZLjava_util_List_;
		}

		/// <summary>
		/// Java enters here for queryInventory. The boolean passes through, and the list is wrapped
		/// as an IList&lt;string&gt; without ownership.
		/// </summary>
		static IntPtr n_QueryInventory_ZLjava_util_List_ (IntPtr jnienv, IntPtr native__this, bool p0, IntPtr native_p1)
		{
			global::Org.Onepf.Oms.OpenIabHelper __this = global::Java.Lang.Object.GetObject<global::Org.Onepf.Oms.OpenIabHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IList<string> p1 = global::Android.Runtime.JavaList<string>.FromJniHandle (native_p1, JniHandleOwnership.DoNotTransfer);
			// JNIEnv.ToLocalJniHandle turns the returned Inventory wrapper into a new local
			// reference for Java to receive as the result.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.QueryInventory (p0, p1));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for queryInventory(boolean, List).
		/// </summary>
		static IntPtr id_queryInventory_ZLjava_util_List_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.onepf.oms']/class[@name='OpenIabHelper']/method[@name='queryInventory' and count(parameter)=2 and parameter[1][@type='boolean'] and parameter[2][@type='java.util.List&lt;java.lang.String&gt;']]"
		[Register ("queryInventory", "(ZLjava/util/List;)Lorg/onepf/oms/appstore/googleUtils/Inventory;", "GetQueryInventory_ZLjava_util_List_Handler")]
		public virtual unsafe global::Org.Onepf.Oms.Appstore.GoogleUtils.Inventory QueryInventory (bool p0, global::System.Collections.Generic.IList<string> p1)
		{
			// Looked up once with a signature whose return type is the Inventory class.
			if (id_queryInventory_ZLjava_util_List_ == IntPtr.Zero)
				id_queryInventory_ZLjava_util_List_ = JNIEnv.GetMethodID (class_ref, "queryInventory", "(ZLjava/util/List;)Lorg/onepf/oms/appstore/googleUtils/Inventory;");
			// The string list becomes a Java List local reference. The boolean is passed as a
			// primitive.
			IntPtr native_p1 = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (p1);
			global::Org.Onepf.Oms.Appstore.GoogleUtils.Inventory __ret;
			// The result is wrapped as an Inventory with TransferLocalRef, so the wrapper owns the
			// returned reference on either dispatch branch.
			if (GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<global::Org.Onepf.Oms.Appstore.GoogleUtils.Inventory> (JNIEnv.CallObjectMethod  (Handle, id_queryInventory_ZLjava_util_List_, new JValue (p0), new JValue (native_p1)), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<global::Org.Onepf.Oms.Appstore.GoogleUtils.Inventory> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "queryInventory", "(ZLjava/util/List;)Lorg/onepf/oms/appstore/googleUtils/Inventory;"), new JValue (p0), new JValue (native_p1)), JniHandleOwnership.TransferLocalRef);
			// Only the argument list is freed here. The Inventory keeps its own reference.
			JNIEnv.DeleteLocalRef (native_p1);
			return __ret;
		}

		/// <summary>
		/// Cached delegate for the three-argument queryInventory, which takes two string lists.
		/// </summary>
		static Delegate cb_queryInventory_ZLjava_util_List_Ljava_util_List_;
#pragma warning disable 0169
		/// <summary>
		/// Gives the runtime the native callback for the two-list queryInventory.
		/// </summary>
		static Delegate GetQueryInventory_ZLjava_util_List_Ljava_util_List_Handler ()
		{
			if (cb_queryInventory_ZLjava_util_List_Ljava_util_List_ == null)
				cb_queryInventory_ZLjava_util_List_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr, IntPtr, IntPtr>) n_QueryInventory_ZLjava_util_List_Ljava_util_List_);
			return cb_queryInventory_ZLjava_util_List_Ljava_util_List_;
		}

		/// <summary>
		/// Java enters here for the two-list overload. Both lists are wrapped without ownership,
		/// and the boolean passes through.
		/// </summary>
		static IntPtr n_QueryInventory_ZLjava_util_List_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, bool p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Org.Onepf.Oms.OpenIabHelper __this = global::Java.Lang.Object.GetObject<global::Org.Onepf.Oms.OpenIabHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IList<string> p1 = global::Android.Runtime.JavaList<string>.FromJniHandle (native_p1, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IList<string> p2 = global::Android.Runtime.JavaList<string>.FromJniHandle (native_p2, JniHandleOwnership.DoNotTransfer);
			// The managed result becomes a local reference returned to Java.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.QueryInventory (p0, p1, p2));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for queryInventory(boolean, List, List).
		/// </summary>
		static IntPtr id_queryInventory_ZLjava_util_List_Ljava_util_List_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.onepf.oms']/class[@name='OpenIabHelper']/method[@name='queryInventory' and count(parameter)=3 and parameter[1][@type='boolean'] and parameter[2][@type='java.util.List&lt;java.lang.String&gt;'] and parameter[3][@type='java.util.List&lt;java.lang.String&gt;']]"
		[Register ("queryInventory", "(ZLjava/util/List;Ljava/util/List;)Lorg/onepf/oms/appstore/googleUtils/Inventory;", "GetQueryInventory_ZLjava_util_List_Ljava_util_List_Handler")]
		public virtual unsafe global::Org.Onepf.Oms.Appstore.GoogleUtils.Inventory QueryInventory (bool p0, global::System.Collections.Generic.IList<string> p1, global::System.Collections.Generic.IList<string> p2)
		{
			// This signature has two List parameters, which sets it apart from the one-list
			// overload.
			if (id_queryInventory_ZLjava_util_List_Ljava_util_List_ == IntPtr.Zero)
				id_queryInventory_ZLjava_util_List_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "queryInventory", "(ZLjava/util/List;Ljava/util/List;)Lorg/onepf/oms/appstore/googleUtils/Inventory;");
			// Both string lists become Java List local references, kept until the call returns.
			IntPtr native_p1 = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (p1);
			IntPtr native_p2 = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (p2);
			global::Org.Onepf.Oms.Appstore.GoogleUtils.Inventory __ret;
			// The boolean comes first, then the two lists in order. The result is wrapped as an
			// Inventory that owns its reference.
			if (GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<global::Org.Onepf.Oms.Appstore.GoogleUtils.Inventory> (JNIEnv.CallObjectMethod  (Handle, id_queryInventory_ZLjava_util_List_Ljava_util_List_, new JValue (p0), new JValue (native_p1), new JValue (native_p2)), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<global::Org.Onepf.Oms.Appstore.GoogleUtils.Inventory> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "queryInventory", "(ZLjava/util/List;Ljava/util/List;)Lorg/onepf/oms/appstore/googleUtils/Inventory;"), new JValue (p0), new JValue (native_p1), new JValue (native_p2)), JniHandleOwnership.TransferLocalRef);
			// Both list references are deleted after the call. The Inventory result is unaffected.
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p2);
			return __ret;
		}

		/// <summary>
		/// Cached delegate for the four-argument queryInventoryAsync.
		/// </summary>
		static Delegate cb_queryInventoryAsync_ZLjava_util_List_Ljava_util_List_Lorg_onepf_oms_appstore_googleUtils_IabHelper_QueryInventoryFinishedListener_;
#pragma warning disable 0169
		/// <summary>
		/// Returns the native callback for queryInventoryAsync with two lists and a listener.
		/// </summary>
		static Delegate GetQueryInventoryAsync_ZLjava_util_List_Ljava_util_List_Lorg_onepf_oms_appstore_googleUtils_IabHelper_QueryInventoryFinishedListener_Handler ()
		{
			if (cb_queryInventoryAsync_ZLjava_util_List_Ljava_util_List_Lorg_onepf_oms_appstore_googleUtils_IabHelper_QueryInventoryFinishedListener_ == null)
				cb_queryInventoryAsync_ZLjava_util_List_Ljava_util_List_Lorg_onepf_oms_appstore_googleUtils_IabHelper_QueryInventoryFinishedListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool, IntPtr, IntPtr, IntPtr>) n_QueryInventoryAsync_ZLjava_util_List_Ljava_util_List_Lorg_onepf_oms_appstore_googleUtils_IabHelper_QueryInventoryFinishedListener_);
			return cb_queryInventoryAsync_ZLjava_util_List_Ljava_util_List_Lorg_onepf_oms_appstore_googleUtils_IabHelper_QueryInventoryFinishedListener_;
		}

		/// <summary>
		/// Java enters here for the four-argument queryInventoryAsync. Two lists and a listener are
		/// wrapped without ownership before the managed virtual runs.
		/// </summary>
		static void n_QueryInventoryAsync_ZLjava_util_List_Ljava_util_List_Lorg_onepf_oms_appstore_googleUtils_IabHelper_QueryInventoryFinishedListener_ (IntPtr jnienv, IntPtr native__this, bool p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
		{
			global::Org.Onepf.Oms.OpenIabHelper __this = global::Java.Lang.Object.GetObject<global::Org.Onepf.Oms.OpenIabHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IList<string> p1 = global::Android.Runtime.JavaList<string>.FromJniHandle (native_p1, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IList<string> p2 = global::Android.Runtime.JavaList<string>.FromJniHandle (native_p2, JniHandleOwnership.DoNotTransfer);
			global::Org.Onepf.Oms.Appstore.GoogleUtils.IabHelper.IQueryInventoryFinishedListener p3 = global::Java.Lang.Object.GetObject<global::Org.Onepf.Oms.Appstore.GoogleUtils.IabHelper.IQueryInventoryFinishedListener> (native_p3, JniHandleOwnership.DoNotTransfer);
			__this.QueryInventoryAsync (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for the four-argument queryInventoryAsync.
		/// </summary>
		static IntPtr id_queryInventoryAsync_ZLjava_util_List_Ljava_util_List_Lorg_onepf_oms_appstore_googleUtils_IabHelper_QueryInventoryFinishedListener_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.onepf.oms']/class[@name='OpenIabHelper']/method[@name='queryInventoryAsync' and count(parameter)=4 and parameter[1][@type='boolean'] and parameter[2][@type='java.util.List&lt;java.lang.String&gt;'] and parameter[3][@type='java.util.List&lt;java.lang.String&gt;'] and parameter[4][@type='org.onepf.oms.appstore.googleUtils.IabHelper.QueryInventoryFinishedListener']]"
		[Register ("queryInventoryAsync", "(ZLjava/util/List;Ljava/util/List;Lorg/onepf/oms/appstore/googleUtils/IabHelper$QueryInventoryFinishedListener;)V", "GetQueryInventoryAsync_ZLjava_util_List_Ljava_util_List_Lorg_onepf_oms_appstore_googleUtils_IabHelper_QueryInventoryFinishedListener_Handler")]
		public virtual unsafe void QueryInventoryAsync (bool p0, global::System.Collections.Generic.IList<string> p1, global::System.Collections.Generic.IList<string> p2, global::Org.Onepf.Oms.Appstore.GoogleUtils.IabHelper.IQueryInventoryFinishedListener p3)
		{
			// Looked up once with the boolean, List, List, listener signature.
			if (id_queryInventoryAsync_ZLjava_util_List_Ljava_util_List_Lorg_onepf_oms_appstore_googleUtils_IabHelper_QueryInventoryFinishedListener_ == IntPtr.Zero)
				id_queryInventoryAsync_ZLjava_util_List_Ljava_util_List_Lorg_onepf_oms_appstore_googleUtils_IabHelper_QueryInventoryFinishedListener_ = JNIEnv.GetMethodID (class_ref, "queryInventoryAsync", "(ZLjava/util/List;Ljava/util/List;Lorg/onepf/oms/appstore/googleUtils/IabHelper$QueryInventoryFinishedListener;)V");
			// Both string lists are converted to Java List local references.
			IntPtr native_p1 = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (p1);
			IntPtr native_p2 = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (p2);
			// The listener goes into JValue directly. Virtual dispatch for the exact type,
			// nonvirtual on ThresholdClass for a subclass.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_queryInventoryAsync_ZLjava_util_List_Ljava_util_List_Lorg_onepf_oms_appstore_googleUtils_IabHelper_QueryInventoryFinishedListener_, new JValue (p0), new JValue (native_p1), new JValue (native_p2), new JValue (p3));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "queryInventoryAsync", "(ZLjava/util/List;Ljava/util/List;Lorg/onepf/oms/appstore/googleUtils/IabHelper$QueryInventoryFinishedListener;)V"), new JValue (p0), new JValue (native_p1), new JValue (native_p2), new JValue (p3));
			// Both list references end here. If the Java method keeps the lists for later use, it
			// must hold its own references to them.
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p2);
		}

		/// <summary>
		/// Cached delegate for the three-argument queryInventoryAsync with one list.
		/// </summary>
		static Delegate cb_queryInventoryAsync_ZLjava_util_List_Lorg_onepf_oms_appstore_googleUtils_IabHelper_QueryInventoryFinishedListener_;
#pragma warning disable 0169
		/// <summary>
		/// Returns the native callback for this overload, creating it once.
		/// </summary>
		static Delegate GetQueryInventoryAsync_ZLjava_util_List_Lorg_onepf_oms_appstore_googleUtils_IabHelper_QueryInventoryFinishedListener_Handler ()
		{
			if (cb_queryInventoryAsync_ZLjava_util_List_Lorg_onepf_oms_appstore_googleUtils_IabHelper_QueryInventoryFinishedListener_ == null)
				cb_queryInventoryAsync_ZLjava_util_List_Lorg_onepf_oms_appstore_googleUtils_IabHelper_QueryInventoryFinishedListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool, IntPtr, IntPtr>) n_QueryInventoryAsync_ZLjava_util_List_Lorg_onepf_oms_appstore_googleUtils_IabHelper_QueryInventoryFinishedListener_);
			return cb_queryInventoryAsync_ZLjava_util_List_Lorg_onepf_oms_appstore_googleUtils_IabHelper_QueryInventoryFinishedListener_;
		}

		/// <summary>
		/// Java enters here for queryInventoryAsync(boolean, List, listener). The list and listener
		/// are wrapped without ownership.
		/// </summary>
		static void n_QueryInventoryAsync_ZLjava_util_List_Lorg_onepf_oms_appstore_googleUtils_IabHelper_QueryInventoryFinishedListener_ (IntPtr jnienv, IntPtr native__this, bool p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Org.Onepf.Oms.OpenIabHelper __this = global::Java.Lang.Object.GetObject<global::Org.Onepf.Oms.OpenIabHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IList<string> p1 = global::Android.Runtime.JavaList<string>.FromJniHandle (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Org.Onepf.Oms.Appstore.GoogleUtils.IabHelper.IQueryInventoryFinishedListener p2 = global::Java.Lang.Object.GetObject<global::Org.Onepf.Oms.Appstore.GoogleUtils.IabHelper.IQueryInventoryFinishedListener> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.QueryInventoryAsync (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for the three-argument queryInventoryAsync.
		/// </summary>
		static IntPtr id_queryInventoryAsync_ZLjava_util_List_Lorg_onepf_oms_appstore_googleUtils_IabHelper_QueryInventoryFinishedListener_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.onepf.oms']/class[@name='OpenIabHelper']/method[@name='queryInventoryAsync' and count(parameter)=3 and parameter[1][@type='boolean'] and parameter[2][@type='java.util.List&lt;java.lang.String&gt;'] and parameter[3][@type='org.onepf.oms.appstore.googleUtils.IabHelper.QueryInventoryFinishedListener']]"
		[Register ("queryInventoryAsync", "(ZLjava/util/List;Lorg/onepf/oms/appstore/googleUtils/IabHelper$QueryInventoryFinishedListener;)V", "GetQueryInventoryAsync_ZLjava_util_List_Lorg_onepf_oms_appstore_googleUtils_IabHelper_QueryInventoryFinishedListener_Handler")]
		public virtual unsafe void QueryInventoryAsync (bool p0, global::System.Collections.Generic.IList<string> p1, global::Org.Onepf.Oms.Appstore.GoogleUtils.IabHelper.IQueryInventoryFinishedListener p2)
		{
			// Signature: boolean, List, listener, returning void.
			if (id_queryInventoryAsync_ZLjava_util_List_Lorg_onepf_oms_appstore_googleUtils_IabHelper_QueryInventoryFinishedListener_ == IntPtr.Zero)
				id_queryInventoryAsync_ZLjava_util_List_Lorg_onepf_oms_appstore_googleUtils_IabHelper_QueryInventoryFinishedListener_ = JNIEnv.GetMethodID (class_ref, "queryInventoryAsync", "(ZLjava/util/List;Lorg/onepf/oms/appstore/googleUtils/IabHelper$QueryInventoryFinishedListener;)V");
			// The one string list gets a local reference.
			IntPtr native_p1 = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (p1);
			// Exact type: virtual call. Subclass: nonvirtual call to the Java base method.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_queryInventoryAsync_ZLjava_util_List_Lorg_onepf_oms_appstore_googleUtils_IabHelper_QueryInventoryFinishedListener_, new JValue (p0), new JValue (native_p1), new JValue (p2));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "queryInventoryAsync", "(ZLjava/util/List;Lorg/onepf/oms/appstore/googleUtils/IabHelper$QueryInventoryFinishedListener;)V"), new JValue (p0), new JValue (native_p1), new JValue (p2));
			// The list reference is freed after the call.
			JNIEnv.DeleteLocalRef (native_p1);
		}

		/// <summary>
		/// Cached delegate for queryInventoryAsync(boolean, listener).
		/// </summary>
		static Delegate cb_queryInventoryAsync_ZLorg_onepf_oms_appstore_googleUtils_IabHelper_QueryInventoryFinishedListener_;
#pragma warning disable 0169
		/// <summary>
		/// Returns the native callback for the boolean-and-listener overload.
		/// </summary>
		static Delegate GetQueryInventoryAsync_ZLorg_onepf_oms_appstore_googleUtils_IabHelper_QueryInventoryFinishedListener_Handler ()
		{
			if (cb_queryInventoryAsync_ZLorg_onepf_oms_appstore_googleUtils_IabHelper_QueryInventoryFinishedListener_ == null)
				cb_queryInventoryAsync_ZLorg_onepf_oms_appstore_googleUtils_IabHelper_QueryInventoryFinishedListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool, IntPtr>) n_QueryInventoryAsync_ZLorg_onepf_oms_appstore_googleUtils_IabHelper_QueryInventoryFinishedListener_);
			return cb_queryInventoryAsync_ZLorg_onepf_oms_appstore_googleUtils_IabHelper_QueryInventoryFinishedListener_;
		}

		/// <summary>
		/// Java enters here for the boolean-and-listener overload. Only the listener needs
		/// wrapping.
		/// </summary>
		static void n_QueryInventoryAsync_ZLorg_onepf_oms_appstore_googleUtils_IabHelper_QueryInventoryFinishedListener_ (IntPtr jnienv, IntPtr native__this, bool p0, IntPtr native_p1)
		{
			global::Org.Onepf.Oms.OpenIabHelper __this = global::Java.Lang.Object.GetObject<global::Org.Onepf.Oms.OpenIabHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Onepf.Oms.Appstore.GoogleUtils.IabHelper.IQueryInventoryFinishedListener p1 = global::Java.Lang.Object.GetObject<global::Org.Onepf.Oms.Appstore.GoogleUtils.IabHelper.IQueryInventoryFinishedListener> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.QueryInventoryAsync (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for queryInventoryAsync(boolean, listener).
		/// </summary>
		static IntPtr id_queryInventoryAsync_ZLorg_onepf_oms_appstore_googleUtils_IabHelper_QueryInventoryFinishedListener_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.onepf.oms']/class[@name='OpenIabHelper']/method[@name='queryInventoryAsync' and count(parameter)=2 and parameter[1][@type='boolean'] and parameter[2][@type='org.onepf.oms.appstore.googleUtils.IabHelper.QueryInventoryFinishedListener']]"
		[Register ("queryInventoryAsync", "(ZLorg/onepf/oms/appstore/googleUtils/IabHelper$QueryInventoryFinishedListener;)V", "GetQueryInventoryAsync_ZLorg_onepf_oms_appstore_googleUtils_IabHelper_QueryInventoryFinishedListener_Handler")]
		public virtual unsafe void QueryInventoryAsync (bool p0, global::Org.Onepf.Oms.Appstore.GoogleUtils.IabHelper.IQueryInventoryFinishedListener p1)
		{
			// Looked up once. The signature has no List, which sets it apart from the longer
			// overloads.
			if (id_queryInventoryAsync_ZLorg_onepf_oms_appstore_googleUtils_IabHelper_QueryInventoryFinishedListener_ == IntPtr.Zero)
				id_queryInventoryAsync_ZLorg_onepf_oms_appstore_googleUtils_IabHelper_QueryInventoryFinishedListener_ = JNIEnv.GetMethodID (class_ref, "queryInventoryAsync", "(ZLorg/onepf/oms/appstore/googleUtils/IabHelper$QueryInventoryFinishedListener;)V");
			// No arguments need converting, so no local references are created or freed in either
			// branch.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_queryInventoryAsync_ZLorg_onepf_oms_appstore_googleUtils_IabHelper_QueryInventoryFinishedListener_, new JValue (p0), new JValue (p1));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "queryInventoryAsync", "(ZLorg/onepf/oms/appstore/googleUtils/IabHelper$QueryInventoryFinishedListener;)V"), new JValue (p0), new JValue (p1));
		}

		/// <summary>
		/// Cached delegate for queryInventoryAsync with only a listener.
		/// </summary>
		static Delegate cb_queryInventoryAsync_Lorg_onepf_oms_appstore_googleUtils_IabHelper_QueryInventoryFinishedListener_;
#pragma warning disable 0169
		/// <summary>
		/// Returns the native callback for the listener-only overload.
		/// </summary>
		static Delegate GetQueryInventoryAsync_Lorg_onepf_oms_appstore_googleUtils_IabHelper_QueryInventoryFinishedListener_Handler ()
		{
			if (cb_queryInventoryAsync_Lorg_onepf_oms_appstore_googleUtils_IabHelper_QueryInventoryFinishedListener_ == null)
				cb_queryInventoryAsync_Lorg_onepf_oms_appstore_googleUtils_IabHelper_QueryInventoryFinishedListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_QueryInventoryAsync_Lorg_onepf_oms_appstore_googleUtils_IabHelper_QueryInventoryFinishedListener_);
			return cb_queryInventoryAsync_Lorg_onepf_oms_appstore_googleUtils_IabHelper_QueryInventoryFinishedListener_;
		}

		/// <summary>
		/// Java enters here for the listener-only overload. It wraps the listener and calls the
		/// managed virtual.
		/// </summary>
		static void n_QueryInventoryAsync_Lorg_onepf_oms_appstore_googleUtils_IabHelper_QueryInventoryFinishedListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Onepf.Oms.OpenIabHelper __this = global::Java.Lang.Object.GetObject<global::Org.Onepf.Oms.OpenIabHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Onepf.Oms.Appstore.GoogleUtils.IabHelper.IQueryInventoryFinishedListener p0 = global::Java.Lang.Object.GetObject<global::Org.Onepf.Oms.Appstore.GoogleUtils.IabHelper.IQueryInventoryFinishedListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.QueryInventoryAsync (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for queryInventoryAsync(listener).
		/// </summary>
		static IntPtr id_queryInventoryAsync_Lorg_onepf_oms_appstore_googleUtils_IabHelper_QueryInventoryFinishedListener_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.onepf.oms']/class[@name='OpenIabHelper']/method[@name='queryInventoryAsync' and count(parameter)=1 and parameter[1][@type='org.onepf.oms.appstore.googleUtils.IabHelper.QueryInventoryFinishedListener']]"
		[Register ("queryInventoryAsync", "(Lorg/onepf/oms/appstore/googleUtils/IabHelper$QueryInventoryFinishedListener;)V", "GetQueryInventoryAsync_Lorg_onepf_oms_appstore_googleUtils_IabHelper_QueryInventoryFinishedListener_Handler")]
		public virtual unsafe void QueryInventoryAsync (global::Org.Onepf.Oms.Appstore.GoogleUtils.IabHelper.IQueryInventoryFinishedListener p0)
		{
			// Resolved once with the single-listener signature.
			if (id_queryInventoryAsync_Lorg_onepf_oms_appstore_googleUtils_IabHelper_QueryInventoryFinishedListener_ == IntPtr.Zero)
				id_queryInventoryAsync_Lorg_onepf_oms_appstore_googleUtils_IabHelper_QueryInventoryFinishedListener_ = JNIEnv.GetMethodID (class_ref, "queryInventoryAsync", "(Lorg/onepf/oms/appstore/googleUtils/IabHelper$QueryInventoryFinishedListener;)V");
			// The listener goes straight into JValue. Dispatch is chosen by comparing GetType()
			// with ThresholdType, as in the other instance methods.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_queryInventoryAsync_Lorg_onepf_oms_appstore_googleUtils_IabHelper_QueryInventoryFinishedListener_, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "queryInventoryAsync", "(Lorg/onepf/oms/appstore/googleUtils/IabHelper$QueryInventoryFinishedListener;)V"), new JValue (p0));
		}

		/// <summary>
		/// Cached delegate for Java-to-managed calls of selectBillingService, a protected virtual.
		/// </summary>
		static Delegate cb_selectBillingService_Ljava_util_List_;
#pragma warning disable 0169
		/// <summary>
		/// Returns the native callback the runtime binds for selectBillingService.
		/// </summary>
		static Delegate GetSelectBillingService_Ljava_util_List_Handler ()
		{
			if (cb_selectBillingService_Ljava_util_List_ == null)
				cb_selectBillingService_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SelectBillingService_Ljava_util_List_);
			return cb_selectBillingService_Ljava_util_List_;
		}

		/// <summary>
		/// Java enters here for selectBillingService. The store list is wrapped without ownership,
		/// and the managed override picks the result.
		/// </summary>
		static IntPtr n_SelectBillingService_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Onepf.Oms.OpenIabHelper __this = global::Java.Lang.Object.GetObject<global::Org.Onepf.Oms.OpenIabHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IList<global::Org.Onepf.Oms.BaseAppstore> p0 = global::Android.Runtime.JavaList<global::Org.Onepf.Oms.BaseAppstore>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			// The returned BaseAppstore wrapper becomes a new local reference that Java receives.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SelectBillingService (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for selectBillingService.
		/// </summary>
		static IntPtr id_selectBillingService_Ljava_util_List_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.onepf.oms']/class[@name='OpenIabHelper']/method[@name='selectBillingService' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;org.onepf.oms.Appstore&gt;']]"
		[Register ("selectBillingService", "(Ljava/util/List;)Lorg/onepf/oms/Appstore;", "GetSelectBillingService_Ljava_util_List_Handler")]
		protected virtual unsafe global::Org.Onepf.Oms.BaseAppstore SelectBillingService (global::System.Collections.Generic.IList<global::Org.Onepf.Oms.BaseAppstore> p0)
		{
			// The signature takes a List and returns an Appstore object.
			if (id_selectBillingService_Ljava_util_List_ == IntPtr.Zero)
				id_selectBillingService_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "selectBillingService", "(Ljava/util/List;)Lorg/onepf/oms/Appstore;");
			// The managed store list becomes a Java List local reference for the call.
			IntPtr native_p0 = global::Android.Runtime.JavaList<global::Org.Onepf.Oms.BaseAppstore>.ToLocalJniHandle (p0);
			global::Org.Onepf.Oms.BaseAppstore __ret;
			// The result is wrapped as a BaseAppstore with TransferLocalRef. The dispatch choice
			// is the same as in every instance method here.
			if (GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<global::Org.Onepf.Oms.BaseAppstore> (JNIEnv.CallObjectMethod  (Handle, id_selectBillingService_Ljava_util_List_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<global::Org.Onepf.Oms.BaseAppstore> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "selectBillingService", "(Ljava/util/List;)Lorg/onepf/oms/Appstore;"), new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			// Freed after the call. The returned store wrapper keeps its own reference.
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		/// <summary>
		/// Cached delegate for Java-to-managed calls of startSetup.
		/// </summary>
		static Delegate cb_startSetup_Lorg_onepf_oms_appstore_googleUtils_IabHelper_OnIabSetupFinishedListener_;
#pragma warning disable 0169
		/// <summary>
		/// Returns the native callback for startSetup, creating it once.
		/// </summary>
		static Delegate GetStartSetup_Lorg_onepf_oms_appstore_googleUtils_IabHelper_OnIabSetupFinishedListener_Handler ()
		{
			if (cb_startSetup_Lorg_onepf_oms_appstore_googleUtils_IabHelper_OnIabSetupFinishedListener_ == null)
				cb_startSetup_Lorg_onepf_oms_appstore_googleUtils_IabHelper_OnIabSetupFinishedListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_StartSetup_Lorg_onepf_oms_appstore_googleUtils_IabHelper_OnIabSetupFinishedListener_);
			return cb_startSetup_Lorg_onepf_oms_appstore_googleUtils_IabHelper_OnIabSetupFinishedListener_;
		}

		/// <summary>
		/// Java enters here for startSetup. The setup listener is wrapped without ownership and
		/// passed to the managed virtual.
		/// </summary>
		static void n_StartSetup_Lorg_onepf_oms_appstore_googleUtils_IabHelper_OnIabSetupFinishedListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Onepf.Oms.OpenIabHelper __this = global::Java.Lang.Object.GetObject<global::Org.Onepf.Oms.OpenIabHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Onepf.Oms.Appstore.GoogleUtils.IabHelper.IOnIabSetupFinishedListener p0 = global::Java.Lang.Object.GetObject<global::Org.Onepf.Oms.Appstore.GoogleUtils.IabHelper.IOnIabSetupFinishedListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.StartSetup (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for startSetup.
		/// </summary>
		static IntPtr id_startSetup_Lorg_onepf_oms_appstore_googleUtils_IabHelper_OnIabSetupFinishedListener_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.onepf.oms']/class[@name='OpenIabHelper']/method[@name='startSetup' and count(parameter)=1 and parameter[1][@type='org.onepf.oms.appstore.googleUtils.IabHelper.OnIabSetupFinishedListener']]"
		[Register ("startSetup", "(Lorg/onepf/oms/appstore/googleUtils/IabHelper$OnIabSetupFinishedListener;)V", "GetStartSetup_Lorg_onepf_oms_appstore_googleUtils_IabHelper_OnIabSetupFinishedListener_Handler")]
		public virtual unsafe void StartSetup (global::Org.Onepf.Oms.Appstore.GoogleUtils.IabHelper.IOnIabSetupFinishedListener p0)
		{
			// Looked up once with the setup-listener signature.
			if (id_startSetup_Lorg_onepf_oms_appstore_googleUtils_IabHelper_OnIabSetupFinishedListener_ == IntPtr.Zero)
				id_startSetup_Lorg_onepf_oms_appstore_googleUtils_IabHelper_OnIabSetupFinishedListener_ = JNIEnv.GetMethodID (class_ref, "startSetup", "(Lorg/onepf/oms/appstore/googleUtils/IabHelper$OnIabSetupFinishedListener;)V");
			// The listener passes directly, with no local references. Exact type: virtual call.
			// Subclass: Java base method through ThresholdClass.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_startSetup_Lorg_onepf_oms_appstore_googleUtils_IabHelper_OnIabSetupFinishedListener_, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "startSetup", "(Lorg/onepf/oms/appstore/googleUtils/IabHelper$OnIabSetupFinishedListener;)V"), new JValue (p0));
		}

		/// <summary>
		/// Cached delegate for Java-to-managed calls of subscriptionsSupported.
		/// </summary>
		static Delegate cb_subscriptionsSupported;
#pragma warning disable 0169
		/// <summary>
		/// Returns the native callback for subscriptionsSupported, creating it once.
		/// </summary>
		static Delegate GetSubscriptionsSupportedHandler ()
		{
			if (cb_subscriptionsSupported == null)
				cb_subscriptionsSupported = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_SubscriptionsSupported);
			return cb_subscriptionsSupported;
		}

		/// <summary>
		/// Java enters here for subscriptionsSupported and receives the managed override's boolean
		/// directly.
		/// </summary>
		static bool n_SubscriptionsSupported (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Onepf.Oms.OpenIabHelper __this = global::Java.Lang.Object.GetObject<global::Org.Onepf.Oms.OpenIabHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SubscriptionsSupported ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for subscriptionsSupported.
		/// </summary>
		static IntPtr id_subscriptionsSupported;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.onepf.oms']/class[@name='OpenIabHelper']/method[@name='subscriptionsSupported' and count(parameter)=0]"
		[Register ("subscriptionsSupported", "()Z", "GetSubscriptionsSupportedHandler")]
		public virtual unsafe bool SubscriptionsSupported ()
		{
			// Looked up once with signature ()Z.
			if (id_subscriptionsSupported == IntPtr.Zero)
				id_subscriptionsSupported = JNIEnv.GetMethodID (class_ref, "subscriptionsSupported", "()Z");
			// There are no arguments to convert, and the boolean comes straight back from either
			// dispatch branch.
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod  (Handle, id_subscriptionsSupported);
			else
				return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "subscriptionsSupported", "()Z"));
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='org.onepf.oms']/class[@name='OpenIabHelper.Options']"
		[global::Android.Runtime.Register ("org/onepf/oms/OpenIabHelper$Options", DoNotGenerateAcw=true)]
		public class Options : global::Java.Lang.Object {

			/// <summary>
			/// Cached instance field ID for availableStores. It is static because a field ID
			/// belongs to the class, not to any one Options object.
			/// </summary>
			static IntPtr availableStores_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='org.onepf.oms']/class[@name='OpenIabHelper.Options']/field[@name='availableStores' and count(parameter)=1 and parameter[1][@type='org.onepf.oms.OpenIabHelper.Options']]"
			[Register ("availableStores")]
			public global::System.Collections.IList AvailableStores {
				// Inside Options, class_ref means the nested class's own reference, so this lookup
				// finds the field on the Options Java class.
				get {
					if (availableStores_jfieldId == IntPtr.Zero)
						availableStores_jfieldId = JNIEnv.GetFieldID (class_ref, "availableStores", "Ljava/util/List;");
					// Reads the field from this object's peer. The returned local reference is
					// handed to the list wrapper on the next line.
					IntPtr __jobject = JNIEnv.GetObjectField (Handle, availableStores_jfieldId);
					// The wrapper is a non-generic IList that owns the local reference and reads
					// the Java list itself, not a copy.
					return global::Android.Runtime.JavaList.FromJniHandle (__jobject, JniHandleOwnership.TransferLocalRef);
				}
				// The setter shares the same cached field ID, so whichever accessor runs first
				// fills it.
				set {
					if (availableStores_jfieldId == IntPtr.Zero)
						availableStores_jfieldId = JNIEnv.GetFieldID (class_ref, "availableStores", "Ljava/util/List;");
				// Turns the managed list into a Java List local reference to store in the field.
				IntPtr native_value = global::Android.Runtime.JavaList.ToLocalJniHandle (value);
					// Once the field is set, the Java object holds the list through its field, so
					// the local reference is no longer needed.
					JNIEnv.SetField (Handle, availableStores_jfieldId, native_value);
					// Releases the temporary local reference, which has no effect on the value now
					// stored in the field.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}

			/// <summary>
			/// Cached field ID for the boolean checkInventory field, shared by getter and setter.
			/// </summary>
			static IntPtr checkInventory_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='org.onepf.oms']/class[@name='OpenIabHelper.Options']/field[@name='checkInventory' and count(parameter)=1 and parameter[1][@type='org.onepf.oms.OpenIabHelper.Options']]"
			[Register ("checkInventory")]
			public bool CheckInventory {
				// Reads the boolean field (signature Z) from this Options peer on every access.
				get {
					if (checkInventory_jfieldId == IntPtr.Zero)
						checkInventory_jfieldId = JNIEnv.GetFieldID (class_ref, "checkInventory", "Z");
					return JNIEnv.GetBooleanField (Handle, checkInventory_jfieldId);
				}
				// Writes the boolean straight into the Java field. No reference is involved.
				set {
					if (checkInventory_jfieldId == IntPtr.Zero)
						checkInventory_jfieldId = JNIEnv.GetFieldID (class_ref, "checkInventory", "Z");
					JNIEnv.SetField (Handle, checkInventory_jfieldId, value);
				}
			}

			/// <summary>
			/// Cached field ID for the int field checkInventoryTimeoutMs.
			/// </summary>
			static IntPtr checkInventoryTimeoutMs_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='org.onepf.oms']/class[@name='OpenIabHelper.Options']/field[@name='checkInventoryTimeoutMs' and count(parameter)=1 and parameter[1][@type='org.onepf.oms.OpenIabHelper.Options']]"
			[Register ("checkInventoryTimeoutMs")]
			public int CheckInventoryTimeoutMs {
				// Reads the int field (signature I). The value comes back exactly as Java stores
				// it.
				get {
					if (checkInventoryTimeoutMs_jfieldId == IntPtr.Zero)
						checkInventoryTimeoutMs_jfieldId = JNIEnv.GetFieldID (class_ref, "checkInventoryTimeoutMs", "I");
					return JNIEnv.GetIntField (Handle, checkInventoryTimeoutMs_jfieldId);
				}
				// Writes the int unchanged: setting 5000 stores 5000 in the Java field. No range
				// check is made here.
				set {
					if (checkInventoryTimeoutMs_jfieldId == IntPtr.Zero)
						checkInventoryTimeoutMs_jfieldId = JNIEnv.GetFieldID (class_ref, "checkInventoryTimeoutMs", "I");
					JNIEnv.SetField (Handle, checkInventoryTimeoutMs_jfieldId, value);
				}
			}

			/// <summary>
			/// Cached field ID for the int field discoveryTimeoutMs.
			/// </summary>
			static IntPtr discoveryTimeoutMs_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='org.onepf.oms']/class[@name='OpenIabHelper.Options']/field[@name='discoveryTimeoutMs' and count(parameter)=1 and parameter[1][@type='org.onepf.oms.OpenIabHelper.Options']]"
			[Register ("discoveryTimeoutMs")]
			public int DiscoveryTimeoutMs {
				// Each read makes one JNI field read from this Options peer.
				get {
					if (discoveryTimeoutMs_jfieldId == IntPtr.Zero)
						discoveryTimeoutMs_jfieldId = JNIEnv.GetFieldID (class_ref, "discoveryTimeoutMs", "I");
					return JNIEnv.GetIntField (Handle, discoveryTimeoutMs_jfieldId);
				}
				// Stores the value as given. Any check on the number is left to the Java code that
				// reads it.
				set {
					if (discoveryTimeoutMs_jfieldId == IntPtr.Zero)
						discoveryTimeoutMs_jfieldId = JNIEnv.GetFieldID (class_ref, "discoveryTimeoutMs", "I");
					JNIEnv.SetField (Handle, discoveryTimeoutMs_jfieldId, value);
				}
			}

			/// <summary>
			/// Cached field ID for prefferedStoreNames, a Java String[] field.
			/// </summary>
			static IntPtr prefferedStoreNames_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='org.onepf.oms']/class[@name='OpenIabHelper.Options']/field[@name='prefferedStoreNames' and count(parameter)=1 and parameter[1][@type='org.onepf.oms.OpenIabHelper.Options']]"
			[Register ("prefferedStoreNames")]
			public global::System.Collections.Generic.IList<string> PrefferedStoreNames {
				// The field signature is a String array, not a List, so the lookup uses
				// [Ljava/lang/String;.
				get {
					if (prefferedStoreNames_jfieldId == IntPtr.Zero)
						prefferedStoreNames_jfieldId = JNIEnv.GetFieldID (class_ref, "prefferedStoreNames", "[Ljava/lang/String;");
					IntPtr __jobject = JNIEnv.GetObjectField (Handle, prefferedStoreNames_jfieldId);
					// JavaArray<string> wraps the returned Java array as an IList<string> and
					// takes ownership of the local reference.
					return global::Android.Runtime.JavaArray<string>.FromJniHandle (__jobject, JniHandleOwnership.TransferLocalRef);
				}
				// The setter shares the cached field ID with the getter.
				set {
					if (prefferedStoreNames_jfieldId == IntPtr.Zero)
						prefferedStoreNames_jfieldId = JNIEnv.GetFieldID (class_ref, "prefferedStoreNames", "[Ljava/lang/String;");
				// Turns the managed list into a Java String[] local reference before storing it.
				IntPtr native_value = global::Android.Runtime.JavaArray<string>.ToLocalJniHandle (value);
					JNIEnv.SetField (Handle, prefferedStoreNames_jfieldId, native_value);
					// Deleted after SetField, since the field now refers to the array itself.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}

			/// <summary>
			/// Cached field ID for the int field samsungCertificationRequestCode.
			/// </summary>
			static IntPtr samsungCertificationRequestCode_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='org.onepf.oms']/class[@name='OpenIabHelper.Options']/field[@name='samsungCertificationRequestCode' and count(parameter)=1 and parameter[1][@type='org.onepf.oms.OpenIabHelper.Options']]"
			[Register ("samsungCertificationRequestCode")]
			public int SamsungCertificationRequestCode {
				// Reads the int field from this Options peer.
				get {
					if (samsungCertificationRequestCode_jfieldId == IntPtr.Zero)
						samsungCertificationRequestCode_jfieldId = JNIEnv.GetFieldID (class_ref, "samsungCertificationRequestCode", "I");
					return JNIEnv.GetIntField (Handle, samsungCertificationRequestCode_jfieldId);
				}
				// Writes the int unchanged into the Java field.
				set {
					if (samsungCertificationRequestCode_jfieldId == IntPtr.Zero)
						samsungCertificationRequestCode_jfieldId = JNIEnv.GetFieldID (class_ref, "samsungCertificationRequestCode", "I");
					JNIEnv.SetField (Handle, samsungCertificationRequestCode_jfieldId, value);
				}
			}

			/// <summary>
			/// Cached field ID for storeKeys, a java.util.Map field.
			/// </summary>
			static IntPtr storeKeys_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='org.onepf.oms']/class[@name='OpenIabHelper.Options']/field[@name='storeKeys' and count(parameter)=1 and parameter[1][@type='org.onepf.oms.OpenIabHelper.Options']]"
			[Register ("storeKeys")]
			public global::System.Collections.IDictionary StoreKeys {
				// Looked up once with signature Ljava/util/Map; against the nested class
				// reference.
				get {
					if (storeKeys_jfieldId == IntPtr.Zero)
						storeKeys_jfieldId = JNIEnv.GetFieldID (class_ref, "storeKeys", "Ljava/util/Map;");
					IntPtr __jobject = JNIEnv.GetObjectField (Handle, storeKeys_jfieldId);
					// Wraps the Java Map as a non-generic IDictionary that owns the local
					// reference and reads the Java map.
					return global::Android.Runtime.JavaDictionary.FromJniHandle (__jobject, JniHandleOwnership.TransferLocalRef);
				}
				// The setter converts, stores and then frees, the same pattern as AvailableStores.
				set {
					if (storeKeys_jfieldId == IntPtr.Zero)
						storeKeys_jfieldId = JNIEnv.GetFieldID (class_ref, "storeKeys", "Ljava/util/Map;");
				// Turns the managed dictionary into a Java Map local reference for the field.
				IntPtr native_value = global::Android.Runtime.JavaDictionary.ToLocalJniHandle (value);
					JNIEnv.SetField (Handle, storeKeys_jfieldId, native_value);
					// The field now holds the map, so the temporary local reference is released.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}

			/// <summary>
			/// Cached field ID for the int field verifyMode.
			/// </summary>
			static IntPtr verifyMode_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='org.onepf.oms']/class[@name='OpenIabHelper.Options']/field[@name='verifyMode' and count(parameter)=1 and parameter[1][@type='org.onepf.oms.OpenIabHelper.Options']]"
			[Register ("verifyMode")]
			public int VerifyMode {
				// Reads the int field each time it is accessed.
				get {
					if (verifyMode_jfieldId == IntPtr.Zero)
						verifyMode_jfieldId = JNIEnv.GetFieldID (class_ref, "verifyMode", "I");
					return JNIEnv.GetIntField (Handle, verifyMode_jfieldId);
				}
				set {
					if (verifyMode_jfieldId == IntPtr.Zero)
						verifyMode_jfieldId = JNIEnv.GetFieldID (class_ref, "verifyMode", "I");
					// Stores the given int without checking it against any allowed set of values.
					JNIEnv.SetField (Handle, verifyMode_jfieldId, value);
				}
			}

			/// <summary>
			/// Options keeps its own cached class handle. Its class_ref hides the outer class's
			/// member of the same name, so every field and constructor lookup in Options targets
			/// the nested Java class.
			/// </summary>
			internal	static IntPtr java_class_handle;
			/// <summary>
			/// Uses the JNI name with a dollar sign, the form JNI uses for a nested class. A dot
			/// would not resolve.
			/// </summary>
			internal	static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("org/onepf/oms/OpenIabHelper$Options", ref java_class_handle);
				}
			}

			/// <summary>
			/// Used by inherited machinery to tell the bound Java class apart from a subclass's
			/// Java peer class.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Equal to GetType() only for a plain Options. A managed subclass differs, which
			/// changes how its constructor builds the Java object.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (OpenIabHelper.Options); }
			}

			/// <summary>
			/// Wraps an existing Java Options object without creating one. transfer says whether
			/// the wrapper takes over javaReference.
			/// </summary>
			protected Options (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Cached ID of the no-argument Java constructor, used only for the exact Options type.
			/// </summary>
			static IntPtr id_ctor;
			// Metadata.xml XPath constructor reference: path="/api/package[@name='org.onepf.oms']/class[@name='OpenIabHelper.Options']/constructor[@name='OpenIabHelper.Options' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe Options ()
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A non-zero Handle means a Java peer is already attached, so no second Java
				// object is created.
				if (Handle != IntPtr.Zero)
					return;

				// A managed subclass of Options is created from its own type with signature ()V,
				// so its own Java peer class is the one created.
				if (GetType () != typeof (OpenIabHelper.Options)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// Exact type: the no-argument constructor ID is looked up once and reused.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// Allocates the Java Options object and binds it to this instance before
				// FinishCreateInstance runs the constructor. After that its fields can be read and
				// written through the properties above.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			}
		}
	}
}
