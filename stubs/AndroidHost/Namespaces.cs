// Stand-in for namespaces the game imports and uses no type of: Android.Telephony, Android.Gms.Ads
// (Google's ads), OpenIAB (the billing library's) and Smaato.Android.Ads (an ad SDK's). Another
// assembly sees a namespace only through a type in it.
namespace Android.Telephony
{
    internal static class Namespace { }
}

namespace Android.Gms.Ads
{
    internal static class Namespace { }
}

namespace OpenIAB
{
    internal static class Namespace { }
}

namespace Smaato.Android.Ads
{
    internal static class Namespace { }
}
