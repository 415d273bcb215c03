// Stand-in for Android.Util.IAttributeSet: view attributes from a layout file.
using Android.Runtime;

namespace Android.Util
{
    public interface IAttributeSet : IJavaObject { }
}
