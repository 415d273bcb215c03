/*
 * Plays a full-screen video in place of the game view and hands control back when it ends.
 * PlayStartVideo stops game drawing, silences music, swaps the activity content to the video
 * layout, picks a bundled or file-based source, and starts playback plus a one-second timer that
 * slides a skip button in and out. Natural completion, the skip button and the Back key all lead
 * to VideoViewOnCompletion, which unhooks the handlers, restores the game layout, clears
 * IsVideoPlaying and ScreenManager.SkipDraw, and raises OnEnded. Construct a VideoManager before
 * playing, because the constructor publishes Instance and captures the current screen manager and
 * page.
 */
#region

using System;
using System.Timers;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using Microsoft.Xna.Framework;
using SpaceKitty.Analytics;
using SpaceKitty.Android;
using SpaceKitty.Android.Helpers;
using SpaceKitty.Engine.Audio;
using SpaceKitty.Engine.ScreenManager;
using Environment = System.Environment;
using Uri = Android.Net.Uri;

#endregion

namespace SpaceKitty.Managers
{
    public class VideoManager
    {
        private const string SettingsParameter = "StartVideoPlayed";

        /// <summary>
        /// Holds the most recently constructed manager, since the constructor overwrites it every
        /// time.
        /// </summary>
        public static VideoManager Instance;

        public event EventHandler OnEnded;

        private ScreenManager _screenManager;
        private GamePage _gamePage;

        private double _lastTime;
        private double _time;

        /// <summary>
        /// True while the skip button is off screen; the timer and the touch handler both flip it
        /// so that they pick the right animation.
        /// </summary>
        private bool _isHide = true;
        /// <summary>
        /// Once true, the timer never slides the button in on its own again; any touch on the video
        /// sets it.
        /// </summary>
        private bool _stopShowButton;

        /// <summary>
        /// Countdown in timer ticks (one per second) before the timer acts on the button.
        /// </summary>
        private int _latencyVideoInSec = 3;

        private Timer _timer;

        private VideoView _videoView;

        private Button _skipButton;

        private Animation _showAnimation;
        private Animation _hideAnimation;

        private RelativeLayout.LayoutParams _params;

        private static float _volume = 0.3f;
        /// <summary>
        /// Evaluated when the type is first used, so SettingsManager.Instance must already exist by
        /// then, or type initialization fails with a null reference.
        /// </summary>
        private static bool _mute = !SettingsManager.Instance.MusicOn;

        public static bool IsVideoPlaying { get; private set; }
        /// <summary>
        /// От 0 до 1
        /// </summary>
        public static float Volume 
        { 
            get
            {
                return _volume;
            }
            set
            {
                _volume = value;
            }
        }

        public static bool Mute
        {
            get
            {
                return _mute;
            }
            set
            {
                _mute = value;
            }
        }     


        public VideoManager()
        {
            Instance = this;

            _screenManager = ScreenManager.CurrentInstance;
            _gamePage = GamePage.Instance;
        }

        public void PlayStartVideo(string name)
        {
            // If the check fails, OnEnded fires at once, so callers carry on as if the video had
            // played.
            if (!VideoDownloader.CheckExsist(name))
            {
                if (OnEnded != null) OnEnded(this, EventArgs.Empty);
                return;
            }

           // Game drawing is suspended and the screen blanked before the content view is replaced,
           // so no game frame shows while the video layout loads.
           ScreenManager.SkipDraw = true;

            ScreenManager.CurrentInstance.DrawBlackScreen();

            IsVideoPlaying = true;

            MusicManager.Instance.FastTurnSoundOff();

            GamePage.Instance.SetContentView(Resource.Layout.videoLayout);

            _videoView = GamePage.Instance.FindViewById<VideoView>(Resource.Id.videoView);
            _skipButton = GamePage.Instance.FindViewById<Button>(Resource.Id.skip);

            if (_videoView != null)
            {
                // Names containing "Intro" or "FinalVideo" play bundled raw resources; any other
                // name is read as name + ".mp4" from the MyDocuments folder, so "Level3" becomes
                // <MyDocuments>/Level3.mp4.
                if (name.Contains("Intro"))
                {
                     _videoView.SetVideoURI(
                       Uri.Parse("android.resource://" + Microsoft.Xna.Framework.Game.Activity.PackageName + "/" +
                                 Resource.Raw.ralretra));
                }
                else if (name.Contains("FinalVideo"))
                {
                     _videoView.SetVideoURI(
                       Uri.Parse("android.resource://" + Microsoft.Xna.Framework.Game.Activity.PackageName + "/" +
                                 Resource.Raw.credit));
                }
                else
                {
                var localPath = System.Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
                var filename = name + ".mp4";
                var path = System.IO.Path.Combine(localPath, filename);

                _videoView.SetVideoPath(path);
                }

                // The show animation moves the button 95 dp up over 300 ms and the hide animation
                // moves it 95 dp down; the end handlers then fix the button's final place through
                // its bottom margin.
                _showAnimation = new TranslateAnimation(0, 0, 0,
                    -ConvertDpsToPixels(95))
                {
                    Duration = 300,
                    FillEnabled = true,
                };
                _showAnimation.AnimationEnd += ShowAnimationOnEnd;

                _hideAnimation = new TranslateAnimation(0, 0, 0, ConvertDpsToPixels(95))
                {
                    Duration = 300,
                    FillEnabled = true,
                };
                _hideAnimation.AnimationEnd += HideAnimationOnEnd;

                // The cast requires the skip button to sit in a RelativeLayout. The same params
                // object is changed and reassigned by both animation end handlers.
                _params = (RelativeLayout.LayoutParams)_skipButton.LayoutParameters;

                _skipButton.Touch += SkipButtonOnTouch;
                _skipButton.Click += SkipButtonOnClick;

                _videoView.Completion += VideoViewOnCompletion;
                _videoView.Touch += VideoViewOnTouch;
                _videoView.KeyPress += VideoViewOnKeyPress;

                _videoView.Start();

                TimerInit();
            }

        }

        private void TimerInit()
        {
            _timer = new Timer()
            {
                Interval = 1000,
                AutoReset = true,
                Enabled = true
            };

            _timer.Elapsed += TimerOnElapsed;
            _timer.Start();
        }

        /// <summary>
        /// With the starting countdown of 3, ticks 1–3 count down to 0, tick 4 slides the button in
        /// and sets the countdown to 1, tick 5 counts down again, tick 6 slides it out, and from
        /// tick 7 on it returns early because _stopShowButton is set.
        /// </summary>
        private void TimerOnElapsed(object sender, ElapsedEventArgs elapsedEventArgs)
        {
            if (_latencyVideoInSec == 0)
            {
                if (_isHide)
                {
                    if (_stopShowButton) return;

                    // Timer.Elapsed runs off the UI thread, so the animation is started through
                    // RunOnUiThread.
                    GamePage.Instance.RunOnUiThread(() => _skipButton.StartAnimation(_showAnimation));
                    _isHide = false;
                    _latencyVideoInSec = 1;
                    _stopShowButton = true;

                    return;
                }

                GamePage.Instance.RunOnUiThread(() => _skipButton.StartAnimation(_hideAnimation));
                _isHide = true;
            }
            else
            {
                _latencyVideoInSec--;
            }
        }

        public void Update(GameTime gameTime)
        {
            _time = gameTime.TotalGameTime.TotalMilliseconds;
        }

        /// <summary>
        /// Adding 0.5 before truncating rounds to the nearest pixel, e.g. 95 dp at density 1.5
        /// gives 142.5 + 0.5 = 143 px.
        /// </summary>
        private static int ConvertDpsToPixels(float dps)
        {
            var scale = GamePage.Instance.Resources.DisplayMetrics.Density;

            var pixels = (int)((dps * scale) + 0.5f);
            return pixels;
        }

        private void HideAnimationOnEnd(object sender, Animation.AnimationEndEventArgs e)
        {
            // Sets the margin to −75 dp here and to 20 dp on show; the 95 dp gap matches the
            // translation distance, so the button stays where the animation left it.
            _params.BottomMargin = -(ConvertDpsToPixels(75));

            _skipButton.LayoutParameters = _params;
        }

        private void ShowAnimationOnEnd(object sender, Animation.AnimationEndEventArgs e)
        {
            _params.BottomMargin = (ConvertDpsToPixels(20));

            _skipButton.LayoutParameters = _params;
        }

        private void VideoViewOnCompletion(object sender, EventArgs e)
        {
            // Skip, Back and natural completion can all arrive; this guard makes every call after
            // the first do nothing.
            if (!IsVideoPlaying) return;

            _timer.Stop();

            // Skip and Back call in with null event args, so the flag is true for a manual skip.
            AnalyticsTracker.Instance.TrackVideo(e == null);

            _videoView.Completion -= VideoViewOnCompletion;
            _videoView.Touch -= VideoViewOnTouch;
            _videoView.KeyPress -= VideoViewOnKeyPress;

            _skipButton.Touch -= SkipButtonOnTouch;
            _skipButton.Click -= SkipButtonOnClick;

            GamePage.Instance.SetContentView(GamePage.Instance.GameLayout);

            _skipButton = null;
            _videoView = null;

            ScreenManager.SkipDraw = false;
            IsVideoPlaying = false;

            if (OnEnded != null) OnEnded(this, EventArgs.Empty);
        }

        /// <summary>
        /// Every touch event on the video sets _stopShowButton; only finger-up toggles the button.
        /// </summary>
        private void VideoViewOnTouch(object sender, View.TouchEventArgs e)
        {
            _stopShowButton = true;

            if (e.Event.Action == MotionEventActions.Up)
            {
                // A touch is ignored while a show or hide animation is still running, so the two
                // animations can't overlap.
                if (_skipButton.Animation != null && !_skipButton.Animation.HasEnded)
                {
                    return;
                }

                if (_isHide)
                {
                    _skipButton.StartAnimation(_showAnimation);
                    _isHide = false;
                    // The countdown of 1 lets the timer slide the button back out roughly two
                    // ticks later.
                    _latencyVideoInSec = 1;

                    return;
                }

                _skipButton.StartAnimation(_hideAnimation);
                _isHide = true;
            }

            return;
        }

        private void VideoViewOnKeyPress(object sender, View.KeyEventArgs e)
        {
            if (e.KeyCode == Keycode.Back)
            {
                VideoViewOnCompletion(this, null);
            }
        }

        private void SkipButtonOnClick(object sender, EventArgs e)
        {
            VideoViewOnCompletion(this, null);
        }

        private void SkipButtonOnTouch(object sender, View.TouchEventArgs e)
        {

            switch (e.Event.Action)
            {
                case MotionEventActions.Down:
                    {
                        _skipButton.ScaleX = 1.2f;
                        _skipButton.ScaleY = 1.2f;
                        break;
                    }
                case MotionEventActions.Up:
                    {
                        _skipButton.ScaleX = 1.0f;
                        _skipButton.ScaleY = 1.0f;
                        break;
                    }
            }

            // Leaving the event unhandled lets the button's default touch handling run, so Click
            // is still raised after the scale feedback.
            e.Handled = false;
        }

    }

}
