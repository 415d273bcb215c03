// Stand-in for Android.Net.Uri: the text of a URI.
namespace Android.Net
{
    public sealed class Uri : Java.Lang.Object
    {
        private readonly string _text;

        private Uri(string text) { _text = text; }

        public static Uri Parse(string uriString) { return new Uri(uriString); }

        public override string ToString() { return _text; }
    }
}
