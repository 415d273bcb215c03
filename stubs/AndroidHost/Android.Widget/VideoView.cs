// Stand-in for Android.Widget.VideoView and Button. The video view plays nothing: Start prints the
// video it would play and reports completion on the next turn of the UI thread.
using System;
using Android.App;
using Android.Content;
using Android.Views;

namespace Android.Widget
{
    public class VideoView : View
    {
        private string _video;

        public VideoView(Context context) : base(context) { }

        public event EventHandler Completion;

        public void SetVideoURI(Android.Net.Uri uri) { _video = uri.ToString(); }

        public void SetVideoPath(string path) { _video = path; }

        public void Start()
        {
            Console.WriteLine("VideoView: " + _video);
            ((Activity)Context).Post(() =>
            {
                if (Completion != null)
                    Completion(this, EventArgs.Empty);
            });
        }
    }

    public class Button : View
    {
        public Button(Context context) : base(context) { }
    }
}
