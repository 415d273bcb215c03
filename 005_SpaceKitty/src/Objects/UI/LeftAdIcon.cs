/*
 * Slides an ad icon in from the left edge at size / time pixels per second until its left margin
 * reaches 0. A tap opens a web page through an Android view intent and sets a static flag that
 * disables every instance. Two other static flags let outside code restart the slide or park the
 * icon off-screen. Each flag is consumed by the first instance whose Update reads it.
 */
using Android.Content;
using Android.Net;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using SpaceKitty.Engine.UI;
using SpaceKitty.Engine.UI.Button;

namespace SpaceKitty.Objects.UI
{
    internal class LeftAdIcon : SimpleButton
    {
        public LeftAdIcon(
            ContentManager content,
            int size,
            float time)
            : base(content.Load<Texture2D>("Sprites/AdIcon"), OnClick)
        {
            _size = size;
            // For size 100 and time 0.5 the speed is 200 per second, so the icon moves from -100
            // to 0 in half a second.
            _speed = _size / time;
            Opacity = 1f;
            Align = Alignment.Left | Alignment.VerticalCenter;
            Margin = new Offset(-size, 0, 0, 0);
            Size = new Vector2(size, size);
          
        }

        public const string Url = "http://game-promo.example/";
        /// <summary>
        /// These flags are static and shared by all instances; the first instance to update clears
        /// each one, so only that instance reacts.
        /// </summary>
        public static bool RestartAnimation;
        public static bool StopAnimation;
        private bool isShowed;
        /// <summary>
        /// Static, so a tap on any instance disables every icon from its next Update onward;
        /// nothing shown here sets it back.
        /// </summary>
        private static bool isHide;
        private int _size;
        private float _speed;

        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);

            Enabled = !isHide;

            if (RestartAnimation)
            {
                RestartAnimation = false;
                isShowed = false;
                Margin = new Offset(-_size, 0, 0, 0);
            }

            if (StopAnimation)
            {
                // Parks the icon off-screen and marks the slide as done, so it stays hidden until
                // RestartAnimation is set.
                StopAnimation = false;
                isShowed = true;
                Margin = new Offset(-_size, 0, 0, 0);
            }

            if (isShowed)
                return;

            if (Margin.Left < 0)
            {
                // Only Left is kept; the other margins are forced to 0. The last step can
                // overshoot slightly past 0, and the next frame then marks the slide as done.
                Margin = new Offset(Margin.Left + 
                    (float)gameTime.ElapsedGameTime.TotalSeconds * _speed,
                    0, 0, 0);
            }
            else
            {
                isShowed = true;
                return;
            }
        }

        private static void OnClick()
        {

            ShowBrowser(Url);
            isHide = true;
        }
        public static void ShowBrowser(string url)
        {
            // Starts a view action for the parsed URI from the game's Activity, so Android opens
            // an app that handles the link.
            var inte = new Intent(Intent.ActionView, Uri.Parse(url));
            Microsoft.Xna.Framework.Game.Activity.StartActivity(inte);
        }
    }

}
