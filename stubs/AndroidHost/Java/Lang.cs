// Stand-in for Mono.Android's Java.Lang peers and Java.Interop.TypeManager. Without a Java VM no
// object has a handle, so a handle never maps back to a managed peer.
using System;
using Android.Runtime;

namespace Java.Lang
{
    public class Object : IJavaObject
    {
        public Object() { }

        public Object(IntPtr handle, JniHandleOwnership transfer) { Handle = handle; }

        public IntPtr Handle { get; private set; }

        protected virtual IntPtr ThresholdClass { get { return IntPtr.Zero; } }

        protected virtual Type ThresholdType { get { return typeof(Object); } }

        protected void SetHandle(IntPtr value, JniHandleOwnership transfer) { Handle = value; }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing) { Handle = IntPtr.Zero; }

        public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject { return null; }

        public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject { return null; }
    }

    public abstract class Enum : Object
    {
        protected Enum(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public sealed class Boolean : Object
    {
        internal Boolean(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public sealed class StringBuffer : Object
    {
        internal StringBuffer(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public class Throwable : System.Exception, IJavaObject
    {
        public Throwable() { }

        public Throwable(string message) : base(message) { }

        public IntPtr Handle { get { return IntPtr.Zero; } }

        public void Dispose() { }
    }

    public class Exception : Throwable
    {
        public Exception() { }

        public Exception(string message) : base(message) { }
    }
}

namespace Java.IO
{
    public interface ISerializable : IJavaObject { }
}

namespace Java.Interop
{
    public static class TypeManager
    {
        /// <summary>
        /// Registers nothing, where Mono.Android records these lookups for mapping Java types to
        /// managed ones.
        /// </summary>
        public static void RegisterPackages(string[] packages, Converter<string, Type>[] lookups) { }

        /// <summary>Finds "java/Name:Managed.Name" in the table and returns the managed name.</summary>
        public static string LookupTypeMapping(string[] mappings, string javaType)
        {
            foreach (var mapping in mappings)
            {
                var colon = mapping.IndexOf(':');
                if (colon == javaType.Length && mapping.StartsWith(javaType, StringComparison.Ordinal))
                    return mapping.Substring(colon + 1);
            }
            return null;
        }
    }
}
