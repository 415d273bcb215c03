// Stand-in for the Java.Util, Java.Nio and Android.Graphics namespaces: the code imports them but
// uses none of their types, and another assembly sees a namespace only through a type in it.
namespace Java.Util
{
    internal static class Namespace { }
}

namespace Java.Nio
{
    internal static class Namespace { }
}

namespace Android.Graphics
{
    internal static class Namespace { }
}
