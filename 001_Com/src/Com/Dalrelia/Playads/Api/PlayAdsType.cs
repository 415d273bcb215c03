/*
 * Exposes the constants of the Java enum PlayAdsType to managed code as static properties, each
 * read through JNI on every access instead of being stored on the managed side. Every property
 * resolves its JNI field ID once into its own static field, then reads the current object from the
 * class reference returned by class_ref and wraps it. ValueOf and Values call the enum's static
 * valueOf and values methods in the same way. All members depend on class_ref, which resolves the
 * Java class on first use, so that class must be loadable before any member is touched.
 */
using System;
using Android.Runtime;
using Java.Lang;
using Com.Dalrelia.Playads.Api;

namespace Com.Dalrelia.Playads.Api {
    // MetaData.XPath: package[@name='com.dalrelia.playads.api']/class[@name='PlayAdsType']
    [global::Android.Runtime.Register ("com/dalrelia/playads/api/PlayAdsType", DoNotGenerateAcw=true)]
    public sealed class PlayAdsType : global::Java.Lang.Enum {
        // Metadata.xml XPath field reference: path="/package[@name='com.dalrelia.playads.api']/class[@name='PlayAdsType']/field[@name='COVER_FLOW']"
        [Register("COVER_FLOW")]
        public static Com.Dalrelia.Playads.Api.PlayAdsType CoverFlow {
            // Each get returns a wrapper for whatever object the Java static field holds at that
            // moment; only the field ID is cached, never the value.
            get {
                // A zero ID means the field has not been resolved yet; the lookup by name and type
                // descriptor runs once, and its result is shared by this getter and the setter
                // below.
                if (COVER_FLOW_jfieldId == IntPtr.Zero)
                    COVER_FLOW_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "COVER_FLOW", "Lcom/dalrelia/playads/api/PlayAdsType;");
                // Returns a local reference, which the next line hands off instead of deleting
                // here.
                IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, COVER_FLOW_jfieldId);
                // TransferLocalRef gives the local reference to the wrapper, which then manages
                // it, so no DeleteLocalRef follows here, unlike in the setter.
                return global::Java.Lang.Object.GetObject<Com.Dalrelia.Playads.Api.PlayAdsType> (__ret, JniHandleOwnership.TransferLocalRef);
            }
            // The name and descriptor used for the lookup must match the Java field exactly, or
            // the lookup fails and no store happens.
            set {
                if (COVER_FLOW_jfieldId == IntPtr.Zero)
                    COVER_FLOW_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "COVER_FLOW", "Lcom/dalrelia/playads/api/PlayAdsType;");
                // ToLocalJniHandle creates a new local reference for the value that this code
                // owns, which is why it is deleted right after the store.
                IntPtr value_jnits = JNIEnv.ToLocalJniHandle (value); JNIEnv.SetStaticField (class_ref, COVER_FLOW_jfieldId, value_jnits);
                JNIEnv.DeleteLocalRef (value_jnits);
            }
        }
        /// <summary>
        /// Cached JNI field ID for COVER_FLOW, zero until the first get or set of CoverFlow.
        /// </summary>
        static IntPtr COVER_FLOW_jfieldId;

        // Metadata.xml XPath field reference: path="/package[@name='com.dalrelia.playads.api']/class[@name='PlayAdsType']/field[@name='GAME_LIST']"
        [Register("GAME_LIST")]
        public static Com.Dalrelia.Playads.Api.PlayAdsType GameList {
            // Same steps as CoverFlow, with GAME_LIST_jfieldId as the cache; JNI field IDs belong
            // to one field each, so each constant needs its own ID field.
            get {
                if (GAME_LIST_jfieldId == IntPtr.Zero)
                    GAME_LIST_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "GAME_LIST", "Lcom/dalrelia/playads/api/PlayAdsType;");
                IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, GAME_LIST_jfieldId);
                return global::Java.Lang.Object.GetObject<Com.Dalrelia.Playads.Api.PlayAdsType> (__ret, JniHandleOwnership.TransferLocalRef);
            }
            set {
                if (GAME_LIST_jfieldId == IntPtr.Zero)
                    GAME_LIST_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "GAME_LIST", "Lcom/dalrelia/playads/api/PlayAdsType;");
                IntPtr value_jnits = JNIEnv.ToLocalJniHandle (value); JNIEnv.SetStaticField (class_ref, GAME_LIST_jfieldId, value_jnits);
                JNIEnv.DeleteLocalRef (value_jnits);
            }
        }
        static IntPtr GAME_LIST_jfieldId;

        // Metadata.xml XPath field reference: path="/package[@name='com.dalrelia.playads.api']/class[@name='PlayAdsType']/field[@name='GIFT_SCREEN']"
        [Register("GIFT_SCREEN")]
        public static Com.Dalrelia.Playads.Api.PlayAdsType GiftScreen {
            // Same pattern for GIFT_SCREEN, cached in GIFT_SCREEN_jfieldId.
            get {
                if (GIFT_SCREEN_jfieldId == IntPtr.Zero)
                    GIFT_SCREEN_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "GIFT_SCREEN", "Lcom/dalrelia/playads/api/PlayAdsType;");
                IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, GIFT_SCREEN_jfieldId);
                return global::Java.Lang.Object.GetObject<Com.Dalrelia.Playads.Api.PlayAdsType> (__ret, JniHandleOwnership.TransferLocalRef);
            }
            set {
                if (GIFT_SCREEN_jfieldId == IntPtr.Zero)
                    GIFT_SCREEN_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "GIFT_SCREEN", "Lcom/dalrelia/playads/api/PlayAdsType;");
                IntPtr value_jnits = JNIEnv.ToLocalJniHandle (value); JNIEnv.SetStaticField (class_ref, GIFT_SCREEN_jfieldId, value_jnits);
                JNIEnv.DeleteLocalRef (value_jnits);
            }
        }
        static IntPtr GIFT_SCREEN_jfieldId;

        // Metadata.xml XPath field reference: path="/package[@name='com.dalrelia.playads.api']/class[@name='PlayAdsType']/field[@name='LIGHT_WEIGHT']"
        [Register("LIGHT_WEIGHT")]
        public static Com.Dalrelia.Playads.Api.PlayAdsType LightWeight {
            // Same pattern for LIGHT_WEIGHT, cached in LIGHT_WEIGHT_jfieldId.
            get {
                if (LIGHT_WEIGHT_jfieldId == IntPtr.Zero)
                    LIGHT_WEIGHT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "LIGHT_WEIGHT", "Lcom/dalrelia/playads/api/PlayAdsType;");
                IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, LIGHT_WEIGHT_jfieldId);
                return global::Java.Lang.Object.GetObject<Com.Dalrelia.Playads.Api.PlayAdsType> (__ret, JniHandleOwnership.TransferLocalRef);
            }
            set {
                if (LIGHT_WEIGHT_jfieldId == IntPtr.Zero)
                    LIGHT_WEIGHT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "LIGHT_WEIGHT", "Lcom/dalrelia/playads/api/PlayAdsType;");
                IntPtr value_jnits = JNIEnv.ToLocalJniHandle (value); JNIEnv.SetStaticField (class_ref, LIGHT_WEIGHT_jfieldId, value_jnits);
                JNIEnv.DeleteLocalRef (value_jnits);
            }
        }
        static IntPtr LIGHT_WEIGHT_jfieldId;

        // Metadata.xml XPath field reference: path="/package[@name='com.dalrelia.playads.api']/class[@name='PlayAdsType']/field[@name='MEMORY_GAME']"
        [Register("MEMORY_GAME")]
        public static Com.Dalrelia.Playads.Api.PlayAdsType MemoryGame {
            // Same pattern for MEMORY_GAME, cached in MEMORY_GAME_jfieldId.
            get {
                if (MEMORY_GAME_jfieldId == IntPtr.Zero)
                    MEMORY_GAME_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MEMORY_GAME", "Lcom/dalrelia/playads/api/PlayAdsType;");
                IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, MEMORY_GAME_jfieldId);
                return global::Java.Lang.Object.GetObject<Com.Dalrelia.Playads.Api.PlayAdsType> (__ret, JniHandleOwnership.TransferLocalRef);
            }
            set {
                if (MEMORY_GAME_jfieldId == IntPtr.Zero)
                    MEMORY_GAME_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MEMORY_GAME", "Lcom/dalrelia/playads/api/PlayAdsType;");
                IntPtr value_jnits = JNIEnv.ToLocalJniHandle (value); JNIEnv.SetStaticField (class_ref, MEMORY_GAME_jfieldId, value_jnits);
                JNIEnv.DeleteLocalRef (value_jnits);
            }
        }
        static IntPtr MEMORY_GAME_jfieldId;

        // Metadata.xml XPath field reference: path="/package[@name='com.dalrelia.playads.api']/class[@name='PlayAdsType']/field[@name='SCRATCH_SCREEN']"
        [Register("SCRATCH_SCREEN")]
        public static Com.Dalrelia.Playads.Api.PlayAdsType ScratchScreen {
            // Same pattern for SCRATCH_SCREEN, cached in SCRATCH_SCREEN_jfieldId.
            get {
                if (SCRATCH_SCREEN_jfieldId == IntPtr.Zero)
                    SCRATCH_SCREEN_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SCRATCH_SCREEN", "Lcom/dalrelia/playads/api/PlayAdsType;");
                IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, SCRATCH_SCREEN_jfieldId);
                return global::Java.Lang.Object.GetObject<Com.Dalrelia.Playads.Api.PlayAdsType> (__ret, JniHandleOwnership.TransferLocalRef);
            }
            set {
                if (SCRATCH_SCREEN_jfieldId == IntPtr.Zero)
                    SCRATCH_SCREEN_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SCRATCH_SCREEN", "Lcom/dalrelia/playads/api/PlayAdsType;");
                IntPtr value_jnits = JNIEnv.ToLocalJniHandle (value); JNIEnv.SetStaticField (class_ref, SCRATCH_SCREEN_jfieldId, value_jnits);
                JNIEnv.DeleteLocalRef (value_jnits);
            }
        }
        static IntPtr SCRATCH_SCREEN_jfieldId;

        // Metadata.xml XPath field reference: path="/package[@name='com.dalrelia.playads.api']/class[@name='PlayAdsType']/field[@name='SLOT_MACHINE']"
        [Register("SLOT_MACHINE")]
        public static Com.Dalrelia.Playads.Api.PlayAdsType SlotMachine {
            // Same pattern for SLOT_MACHINE, cached in SLOT_MACHINE_jfieldId.
            get {
                if (SLOT_MACHINE_jfieldId == IntPtr.Zero)
                    SLOT_MACHINE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SLOT_MACHINE", "Lcom/dalrelia/playads/api/PlayAdsType;");
                IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, SLOT_MACHINE_jfieldId);
                return global::Java.Lang.Object.GetObject<Com.Dalrelia.Playads.Api.PlayAdsType> (__ret, JniHandleOwnership.TransferLocalRef);
            }
            set {
                if (SLOT_MACHINE_jfieldId == IntPtr.Zero)
                    SLOT_MACHINE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SLOT_MACHINE", "Lcom/dalrelia/playads/api/PlayAdsType;");
                IntPtr value_jnits = JNIEnv.ToLocalJniHandle (value); JNIEnv.SetStaticField (class_ref, SLOT_MACHINE_jfieldId, value_jnits);
                JNIEnv.DeleteLocalRef (value_jnits);
            }
        }
        static IntPtr SLOT_MACHINE_jfieldId;

        /// <summary>
        /// Holds the Java class reference once class_ref has resolved it; zero until then.
        /// </summary>
        internal static IntPtr java_class_handle;
        /// <summary>
        /// Passes java_class_handle by ref so FindClass can store the resolved class there and hand
        /// back the stored value on later calls without looking it up again.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                return JNIEnv.FindClass ("com/dalrelia/playads/api/PlayAdsType", ref java_class_handle);
            }
        }

        /// <summary>
        /// Together with ThresholdType, reports to the Java.Lang.Object base which Java class and
        /// which managed type this binding stands for.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType {
            get { return typeof (PlayAdsType); }
        }

        /// <summary>
        /// Used when GetObject wraps an existing Java enum constant; because it is internal,
        /// managed callers outside the assembly cannot construct PlayAdsType values themselves.
        /// </summary>
        internal PlayAdsType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// Cached JNI method ID for valueOf, zero until the first ValueOf call.
        /// </summary>
        static IntPtr id_valueOf_Ljava_lang_String_;
        // Metadata.xml XPath method reference: path="/package[@name='com.dalrelia.playads.api']/class[@name='PlayAdsType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("valueOf", "(Ljava/lang/String;)Lcom/dalrelia/playads/api/PlayAdsType;", "")]
        public static unsafe Com.Dalrelia.Playads.Api.PlayAdsType ValueOf (string p0)
        {
            // Resolved once by name and full descriptor, then reused on every later call.
            if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
                id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/dalrelia/playads/api/PlayAdsType;");
            // Copies the managed string into a new Java string whose local reference this method
            // owns and must free.
            IntPtr native_p0 = JNIEnv.NewString (p0);
            // Java's enum valueOf matches the exact constant name, so ValueOf("SLOT_MACHINE")
            // yields the same constant as SlotMachine; a name with no matching constant makes the
            // Java side throw, and that exception is raised in managed code.
            global::Com.Dalrelia.Playads.Api.PlayAdsType __ret = global::Java.Lang.Object.GetObject<Com.Dalrelia.Playads.Api.PlayAdsType> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			// Frees the Java string's local reference once valueOf has used it.
			JNIEnv.DeleteLocalRef (native_p0);
            return __ret;
        }

        /// <summary>
        /// Cached JNI method ID for values, zero until the first Values call.
        /// </summary>
        static IntPtr id_values;
        // Metadata.xml XPath method reference: path="/package[@name='com.dalrelia.playads.api']/class[@name='PlayAdsType']/method[@name='values' and count(parameter)=0]"
        [Register ("values", "()[Lcom/dalrelia/playads/api/PlayAdsType;", "")]
        public static unsafe Com.Dalrelia.Playads.Api.PlayAdsType[] Values ()
        {
            if (id_values == IntPtr.Zero)
                id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/dalrelia/playads/api/PlayAdsType;");
            try {
                // GetArray copies the returned Java array into a new managed array of PlayAdsType
                // wrappers and takes ownership of the array's local reference; Java's values
                // builds a fresh array on each call, so callers may change the result without
                // affecting the enum.
                return (Com.Dalrelia.Playads.Api.PlayAdsType[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (Com.Dalrelia.Playads.Api.PlayAdsType));
            } finally {
            }
        }

    }
}
