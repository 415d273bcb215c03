// Stand-in for MonoGame's Android layer: AndroidGameActivity, the activity that hosts a Game, and
// the static Game.Activity. On the desktop Game.Run blocks inside the activity's OnCreate, so the
// activity joins the game loop once its Game property is set: a game component that, on each
// update, calls OnStart and OnResume the first time, runs what was queued for the UI thread
// (RunOnUiThread from other threads, dialog answers, video completion, what is posted to the UI
// thread's SynchronizationContext) and turns a press of Escape into the back key (OnBackPressed).
// Game.Activity is a static extension property declared in the global namespace, so it resolves
// in every file, with or without a using of this namespace.
using System.Threading;
using Android.App;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace Microsoft.Xna.Framework
{
    public class AndroidGameActivity : Activity
    {
        private Game _game;

        /// <summary>The game this activity runs; set it before Game.Run.</summary>
        public Game Game
        {
            get { return _game; }
            set
            {
                _game = value;
                _game.Components.Add(new ActivityLoop(this));
            }
        }

        private sealed class ActivityLoop : GameComponent
        {
            private readonly AndroidGameActivity _activity;
            private bool _started;
            private bool _escapeDown;

            public ActivityLoop(AndroidGameActivity activity) : base(activity.Game) { _activity = activity; }

            public override void Update(GameTime gameTime)
            {
                if (!_started)
                {
                    _started = true;
                    SynchronizationContext.SetSynchronizationContext(new UiContext(_activity));
                    _activity.OnStart();
                    _activity.OnResume();
                }
                _activity.RunUiActions();
                var escapeDown = Keyboard.GetState().IsKeyDown(Keys.Escape);
                if (escapeDown && !_escapeDown)
                    _activity.OnBackPressed();
                _escapeDown = escapeDown;
            }
        }

        /// <summary>
        /// The UI thread's context, as on Android: what is posted to it (await continuations,
        /// WebClient's events) runs on the UI thread, in order, with the other UI actions.
        /// </summary>
        private sealed class UiContext : SynchronizationContext
        {
            private readonly Activity _activity;

            public UiContext(Activity activity) { _activity = activity; }

            public override void Post(SendOrPostCallback callback, object state) { _activity.Post(() => callback(state)); }

            public override SynchronizationContext CreateCopy() { return this; }
        }
    }
}

public static class GameActivity
{
    private static AndroidGameActivity _activity;

    extension(Game)
    {
        /// <summary>The activity the game runs in.</summary>
        public static AndroidGameActivity Activity
        {
            get { return _activity; }
            set { _activity = value; }
        }
    }
}
