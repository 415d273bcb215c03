// Stand-in for the Android types that the Java bindings name (Android.App, Android.Content).
namespace Android.Content
{
    public class Context : Java.Lang.Object { }
}

namespace Android.App
{
    public class Activity : Android.Content.Context { }
}

namespace Org.Json
{
    public class JSONObject : Java.Lang.Object { }
}
