// Stand-in for Android.App.Application: the app's own context, there before any activity.
namespace Android.App
{
    public class Application : Android.Content.Context
    {
        public static Android.Content.Context Context { get; } = new Application();
    }
}
