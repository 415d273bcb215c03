/*
 * Exposes the Java Inventory class to managed code: its two map fields become dictionary
 * properties, and its purchase and SKU-detail methods become virtual members. Each managed member
 * caches its JNI id in a static field on first use, turns string arguments into temporary Java
 * strings, calls into Java and wraps any returned reference. For each Java method, a static n_
 * callback is handed out through a lazily built delegate named in the Register attribute, which
 * lets Java reach a managed override. Comparing GetType with ThresholdType picks virtual or
 * nonvirtual dispatch, so a subclass calling the base member does not loop back into itself.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Org.Onepf.Oms.Appstore.GoogleUtils
{
	// Metadata.xml XPath class reference: path="/api/package[@name='org.onepf.oms.appstore.googleUtils']/class[@name='Inventory']"
	[global::Android.Runtime.Register ("org/onepf/oms/appstore/googleUtils/Inventory", DoNotGenerateAcw=true)]
	public partial class Inventory : global::Java.Lang.Object
	{
		/// <summary>
		/// Cached JNI field id for mPurchaseMap, shared by the getter and setter; zero means it has
		/// not been looked up yet.
		/// </summary>
		static IntPtr mPurchaseMap_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.onepf.oms.appstore.googleUtils']/class[@name='Inventory']/field[@name='mPurchaseMap']"
		[global::Android.Runtime.Register ("mPurchaseMap")]
		public global::System.Collections.IDictionary MPurchaseMap {
			get {
				// Resolved on the first access through either accessor; later calls reuse the id.
				if (mPurchaseMap_jfieldId == IntPtr.Zero)
					mPurchaseMap_jfieldId = JNIEnv.GetFieldID (class_ref, "mPurchaseMap", "Ljava/util/Map;");
				// Reads the Java field afresh on every get; nothing is cached on the managed side.
				IntPtr __ret = JNIEnv.GetObjectField (Handle, mPurchaseMap_jfieldId);
				// TransferLocalRef hands the local reference from GetObjectField to the wrapper,
				// which then owns releasing it.
				return global::Android.Runtime.JavaDictionary.FromJniHandle (__ret,  JniHandleOwnership.TransferLocalRef);
			} 
			set {
				if (mPurchaseMap_jfieldId == IntPtr.Zero)
					mPurchaseMap_jfieldId = JNIEnv.GetFieldID (class_ref, "mPurchaseMap", "Ljava/util/Map;");
				// The dictionary is turned into a local Java reference that this setter owns.
				IntPtr native_value = global::Android.Runtime.JavaDictionary.ToLocalJniHandle (value);
				JNIEnv.SetField (Handle, mPurchaseMap_jfieldId, native_value);
				// The Java field now holds the map itself, so the temporary local reference is
				// released right away to keep the local reference table from growing.
				JNIEnv.DeleteLocalRef (native_value);
			}
		}
		/// <summary>
		/// Cached JNI field id for mSkuMap, resolved lazily in the same way as the purchase map id.
		/// </summary>
		static IntPtr mSkuMap_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.onepf.oms.appstore.googleUtils']/class[@name='Inventory']/field[@name='mSkuMap']"
		[global::Android.Runtime.Register ("mSkuMap")]
		public global::System.Collections.IDictionary MSkuMap {
			get {
				if (mSkuMap_jfieldId == IntPtr.Zero)
					mSkuMap_jfieldId = JNIEnv.GetFieldID (class_ref, "mSkuMap", "Ljava/util/Map;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, mSkuMap_jfieldId);
				// Same ownership transfer as the purchase map getter: the wrapper takes the local
				// reference.
				return global::Android.Runtime.JavaDictionary.FromJniHandle (__ret,  JniHandleOwnership.TransferLocalRef);
			} 
			set {
				if (mSkuMap_jfieldId == IntPtr.Zero)
					mSkuMap_jfieldId = JNIEnv.GetFieldID (class_ref, "mSkuMap", "Ljava/util/Map;");
				IntPtr native_value = global::Android.Runtime.JavaDictionary.ToLocalJniHandle (value);
				JNIEnv.SetField (Handle, mSkuMap_jfieldId, native_value);
				// Frees the temporary local reference once the field holds the map.
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Holds the Java class reference once FindClass has located it; zero until class_ref is
		/// first read.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// FindClass fills java_class_handle on the first call and reuses it afterwards, so
				// every id lookup in this class shares one class reference.
				return JNIEnv.FindClass ("org/onepf/oms/appstore/googleUtils/Inventory", ref java_class_handle);
			}
		}

		/// <summary>
		/// The Java class whose implementation is invoked nonvirtually when the instance is a
		/// managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Compared with GetType in every member to tell a plain Inventory from a managed subclass.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (Inventory); }
		}

		/// <summary>
		/// Wraps an existing Java object; the ownership value says whether this wrapper takes over
		/// the given reference or leaves it with the caller.
		/// </summary>
		protected Inventory (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached id of the Java no-argument constructor, filled and used by the parameterless
		/// constructor.
		/// </summary>
		static IntPtr id_ctor;
		/// <summary>
		/// Delegate for Java callbacks into getAllOwnedSkus, built once and then reused.
		/// </summary>
		static Delegate cb_getAllOwnedSkus;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on AllOwnedSkus so the runtime can fetch the native
		/// callback when a managed subclass overrides the property.
		/// </summary>
		static Delegate GetGetAllOwnedSkusHandler ()
		{
			// Built on the first request and kept in cb_getAllOwnedSkus for later requests.
			if (cb_getAllOwnedSkus == null)
				cb_getAllOwnedSkus = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAllOwnedSkus);
			return cb_getAllOwnedSkus;
		}

		/// <summary>
		/// Runs when Java calls getAllOwnedSkus on a peer object: it finds the managed wrapper for
		/// the Java this, then marshals the managed list back as a new local Java reference.
		/// </summary>
		static IntPtr n_GetAllOwnedSkus (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the reference belongs to the calling Java frame and
			// must not be released here.
			global::Org.Onepf.Oms.Appstore.GoogleUtils.Inventory __this = global::Java.Lang.Object.GetObject<global::Org.Onepf.Oms.Appstore.GoogleUtils.Inventory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JavaList<string>.ToLocalJniHandle (__this.AllOwnedSkus);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method id for the no-argument getAllOwnedSkus, looked up against class_ref.
		/// </summary>
		static IntPtr id_getAllOwnedSkus;
		public virtual unsafe global::System.Collections.Generic.IList<string> AllOwnedSkus {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.onepf.oms.appstore.googleUtils']/class[@name='Inventory']/method[@name='getAllOwnedSkus' and count(parameter)=0]"
			[Register ("getAllOwnedSkus", "()Ljava/util/List;", "GetGetAllOwnedSkusHandler")]
			get {
				if (id_getAllOwnedSkus == IntPtr.Zero)
					id_getAllOwnedSkus = JNIEnv.GetMethodID (class_ref, "getAllOwnedSkus", "()Ljava/util/List;");
				// For an exact Inventory, GetType equals ThresholdType and a virtual Java call is
				// made. Suppose a subclass overrides AllOwnedSkus and reads base.AllOwnedSkus: a
				// virtual call would reach the Java peer's override, call n_GetAllOwnedSkus and
				// re-enter the subclass endlessly. The nonvirtual call avoids this by running the
				// Inventory class's own Java method instead.
				if (GetType () == ThresholdType)
					return global::Android.Runtime.JavaList<string>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getAllOwnedSkus), JniHandleOwnership.TransferLocalRef);
				else
					return global::Android.Runtime.JavaList<string>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAllOwnedSkus", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Callback delegate for getAllPurchases, created on the first request from the runtime.
		/// </summary>
		static Delegate cb_getAllPurchases;
#pragma warning disable 0169
		static Delegate GetGetAllPurchasesHandler ()
		{
			if (cb_getAllPurchases == null)
				cb_getAllPurchases = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAllPurchases);
			return cb_getAllPurchases;
		}

		/// <summary>
		/// Bridges a Java getAllPurchases call to the managed AllPurchases and returns the list as
		/// a fresh local Java reference for the caller.
		/// </summary>
		static IntPtr n_GetAllPurchases (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Onepf.Oms.Appstore.GoogleUtils.Inventory __this = global::Java.Lang.Object.GetObject<global::Org.Onepf.Oms.Appstore.GoogleUtils.Inventory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JavaList<global::Org.Onepf.Oms.Appstore.GoogleUtils.Purchase>.ToLocalJniHandle (__this.AllPurchases);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached id for getAllPurchases; the subclass path looks the id up on ThresholdClass on
		/// each call instead of using it.
		/// </summary>
		static IntPtr id_getAllPurchases;
		public virtual unsafe global::System.Collections.Generic.IList<global::Org.Onepf.Oms.Appstore.GoogleUtils.Purchase> AllPurchases {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.onepf.oms.appstore.googleUtils']/class[@name='Inventory']/method[@name='getAllPurchases' and count(parameter)=0]"
			[Register ("getAllPurchases", "()Ljava/util/List;", "GetGetAllPurchasesHandler")]
			get {
				if (id_getAllPurchases == IntPtr.Zero)
					id_getAllPurchases = JNIEnv.GetMethodID (class_ref, "getAllPurchases", "()Ljava/util/List;");
				// Same dispatch rule as AllOwnedSkus; the returned Java list is wrapped as a list
				// of Purchase objects that owns its local reference.
				if (GetType () == ThresholdType)
					return global::Android.Runtime.JavaList<global::Org.Onepf.Oms.Appstore.GoogleUtils.Purchase>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getAllPurchases), JniHandleOwnership.TransferLocalRef);
				else
					return global::Android.Runtime.JavaList<global::Org.Onepf.Oms.Appstore.GoogleUtils.Purchase>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAllPurchases", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Callback delegate for addPurchase, typed as an Action because the Java method returns
		/// void.
		/// </summary>
		static Delegate cb_addPurchase_Lorg_onepf_oms_appstore_googleUtils_Purchase_;
#pragma warning disable 0169
		static Delegate GetAddPurchase_Lorg_onepf_oms_appstore_googleUtils_Purchase_Handler ()
		{
			if (cb_addPurchase_Lorg_onepf_oms_appstore_googleUtils_Purchase_ == null)
				cb_addPurchase_Lorg_onepf_oms_appstore_googleUtils_Purchase_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddPurchase_Lorg_onepf_oms_appstore_googleUtils_Purchase_);
			return cb_addPurchase_Lorg_onepf_oms_appstore_googleUtils_Purchase_;
		}

		/// <summary>
		/// Wraps both the Java this and the Purchase argument without taking ownership, then
		/// forwards to the managed AddPurchase, which may be a subclass override.
		/// </summary>
		static void n_AddPurchase_Lorg_onepf_oms_appstore_googleUtils_Purchase_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Onepf.Oms.Appstore.GoogleUtils.Inventory __this = global::Java.Lang.Object.GetObject<global::Org.Onepf.Oms.Appstore.GoogleUtils.Inventory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Onepf.Oms.Appstore.GoogleUtils.Purchase p0 = global::Java.Lang.Object.GetObject<global::Org.Onepf.Oms.Appstore.GoogleUtils.Purchase> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AddPurchase (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method id for addPurchase with its single Purchase parameter.
		/// </summary>
		static IntPtr id_addPurchase_Lorg_onepf_oms_appstore_googleUtils_Purchase_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.onepf.oms.appstore.googleUtils']/class[@name='Inventory']/method[@name='addPurchase' and count(parameter)=1 and parameter[1][@type='org.onepf.oms.appstore.googleUtils.Purchase']]"
		[Register ("addPurchase", "(Lorg/onepf/oms/appstore/googleUtils/Purchase;)V", "GetAddPurchase_Lorg_onepf_oms_appstore_googleUtils_Purchase_Handler")]
		public virtual unsafe void AddPurchase (global::Org.Onepf.Oms.Appstore.GoogleUtils.Purchase p0)
		{
			// Looked up once on class_ref; the subclass branch below does its own GetMethodID on
			// ThresholdClass on each call.
			if (id_addPurchase_Lorg_onepf_oms_appstore_googleUtils_Purchase_ == IntPtr.Zero)
				id_addPurchase_Lorg_onepf_oms_appstore_googleUtils_Purchase_ = JNIEnv.GetMethodID (class_ref, "addPurchase", "(Lorg/onepf/oms/appstore/googleUtils/Purchase;)V");

			// The Purchase wrapper is passed as a JValue holding its Java handle, so no temporary
			// reference is created or released here.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_addPurchase_Lorg_onepf_oms_appstore_googleUtils_Purchase_, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addPurchase", "(Lorg/onepf/oms/appstore/googleUtils/Purchase;)V"), new JValue (p0));
		}

		/// <summary>
		/// Callback delegate for addSkuDetails, created lazily like the others.
		/// </summary>
		static Delegate cb_addSkuDetails_Lorg_onepf_oms_appstore_googleUtils_SkuDetails_;
#pragma warning disable 0169
		static Delegate GetAddSkuDetails_Lorg_onepf_oms_appstore_googleUtils_SkuDetails_Handler ()
		{
			if (cb_addSkuDetails_Lorg_onepf_oms_appstore_googleUtils_SkuDetails_ == null)
				cb_addSkuDetails_Lorg_onepf_oms_appstore_googleUtils_SkuDetails_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddSkuDetails_Lorg_onepf_oms_appstore_googleUtils_SkuDetails_);
			return cb_addSkuDetails_Lorg_onepf_oms_appstore_googleUtils_SkuDetails_;
		}

		/// <summary>
		/// Mirrors the addPurchase callback: it wraps this and the argument without ownership and
		/// calls the managed AddSkuDetails.
		/// </summary>
		static void n_AddSkuDetails_Lorg_onepf_oms_appstore_googleUtils_SkuDetails_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Onepf.Oms.Appstore.GoogleUtils.Inventory __this = global::Java.Lang.Object.GetObject<global::Org.Onepf.Oms.Appstore.GoogleUtils.Inventory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The SkuDetails argument is wrapped from the caller's reference without owning it.
			global::Org.Onepf.Oms.Appstore.GoogleUtils.SkuDetails p0 = global::Java.Lang.Object.GetObject<global::Org.Onepf.Oms.Appstore.GoogleUtils.SkuDetails> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AddSkuDetails (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method id for addSkuDetails, resolved on the first managed call.
		/// </summary>
		static IntPtr id_addSkuDetails_Lorg_onepf_oms_appstore_googleUtils_SkuDetails_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.onepf.oms.appstore.googleUtils']/class[@name='Inventory']/method[@name='addSkuDetails' and count(parameter)=1 and parameter[1][@type='org.onepf.oms.appstore.googleUtils.SkuDetails']]"
		[Register ("addSkuDetails", "(Lorg/onepf/oms/appstore/googleUtils/SkuDetails;)V", "GetAddSkuDetails_Lorg_onepf_oms_appstore_googleUtils_SkuDetails_Handler")]
		public virtual unsafe void AddSkuDetails (global::Org.Onepf.Oms.Appstore.GoogleUtils.SkuDetails p0)
		{
			if (id_addSkuDetails_Lorg_onepf_oms_appstore_googleUtils_SkuDetails_ == IntPtr.Zero)
				id_addSkuDetails_Lorg_onepf_oms_appstore_googleUtils_SkuDetails_ = JNIEnv.GetMethodID (class_ref, "addSkuDetails", "(Lorg/onepf/oms/appstore/googleUtils/SkuDetails;)V");

			// A virtual call is made for a plain Inventory, and a nonvirtual call on
			// ThresholdClass for a managed subclass.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_addSkuDetails_Lorg_onepf_oms_appstore_googleUtils_SkuDetails_, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addSkuDetails", "(Lorg/onepf/oms/appstore/googleUtils/SkuDetails;)V"), new JValue (p0));
		}

		/// <summary>
		/// Callback delegate for erasePurchase, which takes one Java string.
		/// </summary>
		static Delegate cb_erasePurchase_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetErasePurchase_Ljava_lang_String_Handler ()
		{
			if (cb_erasePurchase_Ljava_lang_String_ == null)
				cb_erasePurchase_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ErasePurchase_Ljava_lang_String_);
			return cb_erasePurchase_Ljava_lang_String_;
		}

		/// <summary>
		/// Receives Java's erasePurchase call and forwards the converted string to the managed
		/// ErasePurchase.
		/// </summary>
		static void n_ErasePurchase_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Onepf.Oms.Appstore.GoogleUtils.Inventory __this = global::Java.Lang.Object.GetObject<global::Org.Onepf.Oms.Appstore.GoogleUtils.Inventory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java string into a managed string; the Java reference stays owned by the
			// caller.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ErasePurchase (p0);
		}
#pragma warning restore 0169

		static IntPtr id_erasePurchase_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.onepf.oms.appstore.googleUtils']/class[@name='Inventory']/method[@name='erasePurchase' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("erasePurchase", "(Ljava/lang/String;)V", "GetErasePurchase_Ljava_lang_String_Handler")]
		public virtual unsafe void ErasePurchase (string p0)
		{
			if (id_erasePurchase_Ljava_lang_String_ == IntPtr.Zero)
				id_erasePurchase_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "erasePurchase", "(Ljava/lang/String;)V");
			// The managed string becomes a new local Java string that this method must release
			// after the call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_erasePurchase_Ljava_lang_String_, new JValue (native_p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "erasePurchase", "(Ljava/lang/String;)V"), new JValue (native_p0));
			// Releases the temporary string once the Java call has returned, on either dispatch
			// path.
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Delegate for the one-argument getAllOwnedSkus overload; its own field and handler keep
		/// it apart from the no-argument property.
		/// </summary>
		static Delegate cb_getAllOwnedSkus_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetAllOwnedSkus_Ljava_lang_String_Handler ()
		{
			if (cb_getAllOwnedSkus_Ljava_lang_String_ == null)
				cb_getAllOwnedSkus_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetAllOwnedSkus_Ljava_lang_String_);
			return cb_getAllOwnedSkus_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the string argument, calls the managed GetAllOwnedSkus overload and returns its
		/// list as a new local Java reference.
		/// </summary>
		static IntPtr n_GetAllOwnedSkus_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Onepf.Oms.Appstore.GoogleUtils.Inventory __this = global::Java.Lang.Object.GetObject<global::Org.Onepf.Oms.Appstore.GoogleUtils.Inventory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JavaList<string>.ToLocalJniHandle (__this.GetAllOwnedSkus (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached id for the overload with a String parameter; its signature differs from the
		/// property's, so the two ids are distinct.
		/// </summary>
		static IntPtr id_getAllOwnedSkus_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.onepf.oms.appstore.googleUtils']/class[@name='Inventory']/method[@name='getAllOwnedSkus' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getAllOwnedSkus", "(Ljava/lang/String;)Ljava/util/List;", "GetGetAllOwnedSkus_Ljava_lang_String_Handler")]
		public virtual unsafe global::System.Collections.Generic.IList<string> GetAllOwnedSkus (string p0)
		{
			if (id_getAllOwnedSkus_Ljava_lang_String_ == IntPtr.Zero)
				id_getAllOwnedSkus_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getAllOwnedSkus", "(Ljava/lang/String;)Ljava/util/List;");
			// Created before dispatch because both branches pass the same Java string.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			global::System.Collections.Generic.IList<string> __ret;
			if (GetType () == ThresholdType)
				__ret = global::Android.Runtime.JavaList<string>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getAllOwnedSkus_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Android.Runtime.JavaList<string>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAllOwnedSkus", "(Ljava/lang/String;)Ljava/util/List;"), new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			// The result is already wrapped, so the argument string can be freed before returning.
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		static Delegate cb_getPurchase_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetPurchase_Ljava_lang_String_Handler ()
		{
			if (cb_getPurchase_Ljava_lang_String_ == null)
				cb_getPurchase_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetPurchase_Ljava_lang_String_);
			return cb_getPurchase_Ljava_lang_String_;
		}

		static IntPtr n_GetPurchase_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Onepf.Oms.Appstore.GoogleUtils.Inventory __this = global::Java.Lang.Object.GetObject<global::Org.Onepf.Oms.Appstore.GoogleUtils.Inventory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle returns a new local reference to the Purchase's Java object for the
			// Java caller.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetPurchase (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method id for getPurchase, whose Java signature returns a Purchase.
		/// </summary>
		static IntPtr id_getPurchase_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.onepf.oms.appstore.googleUtils']/class[@name='Inventory']/method[@name='getPurchase' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getPurchase", "(Ljava/lang/String;)Lorg/onepf/oms/appstore/googleUtils/Purchase;", "GetGetPurchase_Ljava_lang_String_Handler")]
		public virtual unsafe global::Org.Onepf.Oms.Appstore.GoogleUtils.Purchase GetPurchase (string p0)
		{
			if (id_getPurchase_Ljava_lang_String_ == IntPtr.Zero)
				id_getPurchase_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getPurchase", "(Ljava/lang/String;)Lorg/onepf/oms/appstore/googleUtils/Purchase;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			global::Org.Onepf.Oms.Appstore.GoogleUtils.Purchase __ret;
			// GetObject finds or creates the managed Purchase wrapper for the returned reference
			// and takes ownership of that local reference.
			if (GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<global::Org.Onepf.Oms.Appstore.GoogleUtils.Purchase> (JNIEnv.CallObjectMethod  (Handle, id_getPurchase_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<global::Org.Onepf.Oms.Appstore.GoogleUtils.Purchase> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPurchase", "(Ljava/lang/String;)Lorg/onepf/oms/appstore/googleUtils/Purchase;"), new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			// Frees the argument string after the wrapper has been built.
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		/// <summary>
		/// Callback delegate for getSkuDetails, built once on request.
		/// </summary>
		static Delegate cb_getSkuDetails_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetSkuDetails_Ljava_lang_String_Handler ()
		{
			if (cb_getSkuDetails_Ljava_lang_String_ == null)
				cb_getSkuDetails_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetSkuDetails_Ljava_lang_String_);
			return cb_getSkuDetails_Ljava_lang_String_;
		}

		static IntPtr n_GetSkuDetails_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Onepf.Oms.Appstore.GoogleUtils.Inventory __this = global::Java.Lang.Object.GetObject<global::Org.Onepf.Oms.Appstore.GoogleUtils.Inventory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// The managed result goes back to Java as a new local reference to its Java object.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetSkuDetails (p0));
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_getSkuDetails_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.onepf.oms.appstore.googleUtils']/class[@name='Inventory']/method[@name='getSkuDetails' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getSkuDetails", "(Ljava/lang/String;)Lorg/onepf/oms/appstore/googleUtils/SkuDetails;", "GetGetSkuDetails_Ljava_lang_String_Handler")]
		public virtual unsafe global::Org.Onepf.Oms.Appstore.GoogleUtils.SkuDetails GetSkuDetails (string p0)
		{
			// Resolved against class_ref on first use and reused by the plain-Inventory branch.
			if (id_getSkuDetails_Ljava_lang_String_ == IntPtr.Zero)
				id_getSkuDetails_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getSkuDetails", "(Ljava/lang/String;)Lorg/onepf/oms/appstore/googleUtils/SkuDetails;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			global::Org.Onepf.Oms.Appstore.GoogleUtils.SkuDetails __ret;
			// The returned SkuDetails reference is wrapped with ownership transferred, so the
			// wrapper owns the local reference.
			if (GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<global::Org.Onepf.Oms.Appstore.GoogleUtils.SkuDetails> (JNIEnv.CallObjectMethod  (Handle, id_getSkuDetails_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<global::Org.Onepf.Oms.Appstore.GoogleUtils.SkuDetails> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSkuDetails", "(Ljava/lang/String;)Lorg/onepf/oms/appstore/googleUtils/SkuDetails;"), new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		/// <summary>
		/// Callback delegate for hasDetails, typed to return bool directly.
		/// </summary>
		static Delegate cb_hasDetails_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetHasDetails_Ljava_lang_String_Handler ()
		{
			if (cb_hasDetails_Ljava_lang_String_ == null)
				cb_hasDetails_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_HasDetails_Ljava_lang_String_);
			return cb_hasDetails_Ljava_lang_String_;
		}

		/// <summary>
		/// Java calls of hasDetails land here and are forwarded to the managed HasDetails; the bool
		/// goes back without any reference handling.
		/// </summary>
		static bool n_HasDetails_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Onepf.Oms.Appstore.GoogleUtils.Inventory __this = global::Java.Lang.Object.GetObject<global::Org.Onepf.Oms.Appstore.GoogleUtils.Inventory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.HasDetails (p0);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method id for hasDetails, whose signature takes a String and returns boolean.
		/// </summary>
		static IntPtr id_hasDetails_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.onepf.oms.appstore.googleUtils']/class[@name='Inventory']/method[@name='hasDetails' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("hasDetails", "(Ljava/lang/String;)Z", "GetHasDetails_Ljava_lang_String_Handler")]
		public virtual unsafe bool HasDetails (string p0)
		{
			if (id_hasDetails_Ljava_lang_String_ == IntPtr.Zero)
				id_hasDetails_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "hasDetails", "(Ljava/lang/String;)Z");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			bool __ret;
			// Boolean results need no wrapping; only the argument string has to be released
			// afterwards.
			if (GetType () == ThresholdType)
				__ret = JNIEnv.CallBooleanMethod  (Handle, id_hasDetails_Ljava_lang_String_, new JValue (native_p0));
			else
				__ret = JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "hasDetails", "(Ljava/lang/String;)Z"), new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		/// <summary>
		/// Callback delegate for hasPurchase.
		/// </summary>
		static Delegate cb_hasPurchase_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetHasPurchase_Ljava_lang_String_Handler ()
		{
			if (cb_hasPurchase_Ljava_lang_String_ == null)
				cb_hasPurchase_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_HasPurchase_Ljava_lang_String_);
			return cb_hasPurchase_Ljava_lang_String_;
		}

		/// <summary>
		/// Forwards a Java hasPurchase call to the managed HasPurchase, which a subclass may
		/// override.
		/// </summary>
		static bool n_HasPurchase_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Onepf.Oms.Appstore.GoogleUtils.Inventory __this = global::Java.Lang.Object.GetObject<global::Org.Onepf.Oms.Appstore.GoogleUtils.Inventory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.HasPurchase (p0);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method id for hasPurchase.
		/// </summary>
		static IntPtr id_hasPurchase_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.onepf.oms.appstore.googleUtils']/class[@name='Inventory']/method[@name='hasPurchase' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("hasPurchase", "(Ljava/lang/String;)Z", "GetHasPurchase_Ljava_lang_String_Handler")]
		public virtual unsafe bool HasPurchase (string p0)
		{
			if (id_hasPurchase_Ljava_lang_String_ == IntPtr.Zero)
				id_hasPurchase_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "hasPurchase", "(Ljava/lang/String;)Z");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			bool __ret;
			// Same dispatch choice as the other members: virtual for an exact Inventory,
			// nonvirtual on ThresholdClass otherwise.
			if (GetType () == ThresholdType)
				__ret = JNIEnv.CallBooleanMethod  (Handle, id_hasPurchase_Ljava_lang_String_, new JValue (native_p0));
			else
				__ret = JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "hasPurchase", "(Ljava/lang/String;)Z"), new JValue (native_p0));
			// Frees the temporary Java string before handing back the result.
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

	}
}
