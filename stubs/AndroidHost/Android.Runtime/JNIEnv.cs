// Stand-in for Mono.Android's JNI layer (Android.Runtime.JNIEnv). There is no Java VM here:
// every lookup gives a null handle, every call returns Java null, 0 or false, and nothing ever
// calls back into managed code.
using System;

namespace Android.Runtime
{
    public static class JNIEnv
    {
        public static IntPtr FindClass(string className) { return IntPtr.Zero; }
        /// <summary>
        /// The cached handle is given back as it is, IntPtr.Zero unless the caller set it, and it
        /// is never filled in as Mono.Android does.
        /// </summary>
        public static IntPtr FindClass(string className, ref IntPtr cachedJniClassHandle) { return cachedJniClassHandle; }
        public static IntPtr GetMethodID(IntPtr kls, string name, string signature) { return IntPtr.Zero; }
        public static IntPtr GetStaticMethodID(IntPtr kls, string name, string signature) { return IntPtr.Zero; }
        public static IntPtr GetFieldID(IntPtr kls, string name, string signature) { return IntPtr.Zero; }
        public static IntPtr GetStaticFieldID(IntPtr kls, string name, string signature) { return IntPtr.Zero; }
        public static IntPtr GetObjectClass(IntPtr jobject) { return IntPtr.Zero; }
        public static bool IsInstanceOf(IntPtr obj, IntPtr clazz) { return false; }
        public static string GetClassNameFromInstance(IntPtr jobject) { return null; }
        /// <summary>
        /// The same handle is returned, not a new reference, and DeleteGlobalRef frees nothing.
        /// </summary>
        public static IntPtr NewGlobalRef(IntPtr jobject) { return jobject; }
        public static void DeleteGlobalRef(IntPtr jobject) { }
        public static void DeleteLocalRef(IntPtr jobject) { }
        public static IntPtr NewString(string text) { return IntPtr.Zero; }
        public static string GetString(IntPtr value, JniHandleOwnership transfer) { return null; }
        public static IntPtr ToLocalJniHandle(IJavaObject value) { return value == null ? IntPtr.Zero : value.Handle; }

        public static Array GetArray(IntPtr array_ptr, JniHandleOwnership transfer, Type element_type) { return null; }
        public static IntPtr NewArray<T>(T[] value) { return IntPtr.Zero; }
        public static void CopyArray<T>(IntPtr src, T[] dest) { }

        public static IntPtr GetStaticObjectField(IntPtr jclass, IntPtr jfieldID) { return IntPtr.Zero; }
        public static void SetStaticField(IntPtr jclass, IntPtr jfieldID, IntPtr val) { }
        public static IntPtr GetObjectField(IntPtr jobject, IntPtr jfieldID) { return IntPtr.Zero; }
        public static int GetIntField(IntPtr jobject, IntPtr jfieldID) { return 0; }
        public static bool GetBooleanField(IntPtr jobject, IntPtr jfieldID) { return false; }
        public static void SetField(IntPtr jobject, IntPtr jfieldID, IntPtr val) { }
        public static void SetField(IntPtr jobject, IntPtr jfieldID, int val) { }
        public static void SetField(IntPtr jobject, IntPtr jfieldID, bool val) { }

        public static IntPtr StartCreateInstance(Type type, string jniCtorSignature, params JValue[] parms) { return IntPtr.Zero; }
        public static IntPtr StartCreateInstance(string jniClassName, string jniCtorSignature, params JValue[] parms) { return IntPtr.Zero; }
        public static IntPtr StartCreateInstance(IntPtr jclass, IntPtr constructorId, params JValue[] parms) { return IntPtr.Zero; }
        public static void FinishCreateInstance(IntPtr instance, string jniCtorSignature, params JValue[] parms) { }
        public static void FinishCreateInstance(IntPtr instance, IntPtr jclass, IntPtr constructorId, params JValue[] parms) { }

        public static void CallVoidMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) { }
        public static unsafe void CallVoidMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) { }
        public static bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) { return false; }
        public static unsafe bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) { return false; }
        public static int CallIntMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) { return 0; }
        public static long CallLongMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) { return 0; }
        public static float CallFloatMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) { return 0; }
        public static IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) { return IntPtr.Zero; }

        public static void CallNonvirtualVoidMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) { }
        public static unsafe void CallNonvirtualVoidMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) { }
        public static bool CallNonvirtualBooleanMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) { return false; }
        public static int CallNonvirtualIntMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) { return 0; }
        public static long CallNonvirtualLongMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) { return 0; }
        public static float CallNonvirtualFloatMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) { return 0; }
        public static IntPtr CallNonvirtualObjectMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) { return IntPtr.Zero; }

        public static void CallStaticVoidMethod(IntPtr jclass, IntPtr jmethod, params JValue[] parms) { }
        public static unsafe void CallStaticVoidMethod(IntPtr jclass, IntPtr jmethod, JValue* parms) { }
        public static bool CallStaticBooleanMethod(IntPtr jclass, IntPtr jmethod, params JValue[] parms) { return false; }
        public static IntPtr CallStaticObjectMethod(IntPtr jclass, IntPtr jmethod, params JValue[] parms) { return IntPtr.Zero; }
    }

    /// <summary>One JNI argument: a primitive or an object handle.</summary>
    public struct JValue
    {
        /// <summary>
        /// Every value is held as one long, and there are no float, double or char constructors as
        /// in Mono.Android.
        /// </summary>
        private readonly long _value;

        public JValue(bool value) { _value = value ? 1 : 0; }
        public JValue(int value) { _value = value; }
        public JValue(long value) { _value = value; }
        public JValue(IntPtr value) { _value = (long)value; }
        public JValue(IJavaObject value) { _value = value == null ? 0 : (long)value.Handle; }
    }

    public enum JniHandleOwnership
    {
        DoNotTransfer = 0,
        TransferLocalRef = 1,
        TransferGlobalRef = 2,
    }

    public interface IJavaObject : IDisposable
    {
        IntPtr Handle { get; }
    }

    public static class JNINativeWrapper
    {
        /// <summary>
        /// The delegate itself is returned, where Mono.Android wraps it so that managed exceptions
        /// do not cross into Java.
        /// </summary>
        public static Delegate CreateDelegate(Delegate dlg) { return dlg; }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    public sealed class RegisterAttribute : Attribute
    {
        public RegisterAttribute(string name) { Name = name; }
        public RegisterAttribute(string name, string signature, string connector) : this(name) { Signature = signature; Connector = connector; }

        public string Name { get; }
        public string Signature { get; }
        public string Connector { get; }
        public bool DoNotGenerateAcw { get; set; }
    }
}

namespace Android.Runtime
{
    /// <summary>Android refreshes resource ids of library projects here; the app's ids are final.</summary>
    public static class ResourceIdManager
    {
        public static void UpdateIdValues() { }
    }
}
