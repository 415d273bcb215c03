// Stand-in for Org.Json.JSONObject and JSONArray (Java's JSON types).
using System;
using Android.Runtime;

namespace Org.Json
{
    public class JSONObject : Java.Lang.Object
    {
        public JSONObject() { }

        protected JSONObject(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public class JSONArray : Java.Lang.Object
    {
        protected JSONArray(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}
