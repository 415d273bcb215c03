// Stand-in for Android.OS.Bundle: saved state. A fresh start has none.
namespace Android.OS
{
    public sealed class Bundle : Java.Lang.Object
    {
    }
}
