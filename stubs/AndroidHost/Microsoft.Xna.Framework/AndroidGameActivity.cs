// Stand-in for MonoGame's Android layer: AndroidGameActivity, the activity that hosts a Game, and
// the static Game.Activity. On the desktop Game.Run blocks inside the activity's OnCreate, so the
// activity joins the game loop once its Game property is set: a game component that, on each
// update and before the game's components, calls OnStart and OnResume the first time, runs what
// was queued for the UI thread (RunOnUiThread from other threads, dialog answers, video
// completion). Escape is the back key:
// its release calls OnBackPressed, as Android's does, and the game never sees it as a key of the
// keyboard. The game window losing and getting back the focus calls OnPause and OnResume. The
// screen is a touch screen: the right mouse button is one finger, its press, moves and release
// handed to MonoGame's touch panel as the device's touch events.
// Game.Activity is a static extension property declared in the global namespace, so it resolves
// in every file, with or without a using of this namespace.
using System.Collections.Generic;
using System.Reflection;
using Android.App;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;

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
            /// <summary>The keys held down, as MonoGame's Keyboard.GetState reads them.</summary>
            private static readonly List<Keys> HeldKeys = (List<Keys>)typeof(Keyboard).GetField("_keys", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);

            /// <summary>MonoGame's entry for the device's touch events.</summary>
            private static readonly MethodInfo AddTouchEvent = typeof(TouchPanel).GetMethod("AddEvent", BindingFlags.NonPublic | BindingFlags.Static, new[] { typeof(int), typeof(TouchLocationState), typeof(Vector2) });

            private readonly AndroidGameActivity _activity;
            private bool _started;
            /// <summary>Where the finger is while it touches the screen.</summary>
            private Point? _finger;

            public ActivityLoop(AndroidGameActivity activity) : base(activity.Game)
            {
                _activity = activity;
                // A touch reaches the screens in the frame of its pointer's move.
                UpdateOrder = int.MinValue;
                activity.Game.Window.KeyDown += (sender, e) => { if (e.Key == Keys.Escape) HeldKeys.Remove(Keys.Escape); };
                activity.Game.Window.KeyUp += (sender, e) => { if (e.Key == Keys.Escape) _activity.OnBackPressed(); };
                // The window losing the focus is the activity leaving the foreground.
                activity.Game.Deactivated += (sender, e) => _activity.OnPause();
                activity.Game.Activated += (sender, e) => { if (_started) _activity.OnResume(); };
            }

            public override void Update(GameTime gameTime)
            {
                if (!_started)
                {
                    _started = true;
                    _activity.OnStart();
                    _activity.OnResume();
                }
                Touch(Mouse.GetState());
                _activity.RunUiActions();
            }

            private void Touch(MouseState mouse)
            {
                if (mouse.RightButton == ButtonState.Pressed && _finger != mouse.Position)
                {
                    AddTouchEvent.Invoke(null, new object[] { 0, _finger == null ? TouchLocationState.Pressed : TouchLocationState.Moved, mouse.Position.ToVector2() });
                    _finger = mouse.Position;
                }
                else if (mouse.RightButton == ButtonState.Released && _finger != null)
                {
                    AddTouchEvent.Invoke(null, new object[] { 0, TouchLocationState.Released, _finger.Value.ToVector2() });
                    _finger = null;
                }
            }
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
