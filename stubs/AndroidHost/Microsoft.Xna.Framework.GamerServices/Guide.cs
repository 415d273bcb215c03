// Stand-in for XNA's Guide keyboard input: the title and description are asked on the console
// (Android.App.ConsolePrompt); the line typed is the text, an empty line keeps the default text,
// and the end of input cancels (null). The callback runs on the game activity's UI thread.
using System;
using System.Threading;
using Android.App;

namespace Microsoft.Xna.Framework.GamerServices
{
    public static class Guide
    {
        public static IAsyncResult BeginShowKeyboardInput(PlayerIndex player, string title, string description, string defaultText, AsyncCallback callback, object state)
        {
            var input = new KeyboardInput(state);
            ConsolePrompt.Ask(title + ": " + description, line =>
            {
                input.Complete(line == "" ? defaultText : line);
                if (callback == null)
                    return;
                var activity = Game.Activity;
                if (activity != null)
                    activity.RunOnUiThread(() => callback(input));
                else
                    callback(input);
            });
            return input;
        }

        public static string EndShowKeyboardInput(IAsyncResult result)
        {
            var input = (KeyboardInput)result;
            input.AsyncWaitHandle.WaitOne();
            return input.Text;
        }

        private sealed class KeyboardInput : IAsyncResult
        {
            private readonly ManualResetEvent _done = new ManualResetEvent(false);

            public KeyboardInput(object state) { AsyncState = state; }

            public string Text { get; private set; }

            public object AsyncState { get; private set; }

            public WaitHandle AsyncWaitHandle { get { return _done; } }

            public bool CompletedSynchronously { get { return false; } }

            public bool IsCompleted { get; private set; }

            public void Complete(string text)
            {
                Text = text;
                IsCompleted = true;
                _done.Set();
            }
        }
    }
}
