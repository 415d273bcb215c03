// Stand-in for Mono.Android's Java collection wrappers (JavaList, JavaArray, JavaDictionary). With no
// Java VM there are no Java collections: a Java null handle reads as null, and a managed collection
// goes to Java as a null handle.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Android.Runtime
{
    public static class JavaList
    {
        public static IList FromJniHandle(IntPtr handle, JniHandleOwnership transfer) { return null; }
        public static IntPtr ToLocalJniHandle(IList items) { return IntPtr.Zero; }
    }

    public static class JavaList<T>
    {
        public static IList<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer) { return null; }
        public static IntPtr ToLocalJniHandle(IList<T> items) { return IntPtr.Zero; }
    }

    public static class JavaArray<T>
    {
        public static IList<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer) { return null; }
        public static IntPtr ToLocalJniHandle(IList<T> items) { return IntPtr.Zero; }
    }

    public static class JavaDictionary
    {
        public static IDictionary FromJniHandle(IntPtr handle, JniHandleOwnership transfer) { return null; }
        public static IntPtr ToLocalJniHandle(IDictionary dictionary) { return IntPtr.Zero; }
    }

    public static class JavaDictionary<K, V>
    {
        public static IntPtr ToLocalJniHandle(IDictionary<K, V> dictionary) { return IntPtr.Zero; }
    }
}
