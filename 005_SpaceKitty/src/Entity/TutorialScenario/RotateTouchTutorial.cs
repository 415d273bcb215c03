/*
 * Touch version of the rotation tutorial: it dims the screen, animates a hand icon pressing in the
 * lower-right corner, shows a localized hint and waits for a set number of camera rotations.
 * Activating creates the overlay, two hand images and the hint text, then starts a looping chain
 * of named timers. In that chain OnTap, OffOutTap and OffInTap swap which hand image is visible
 * and set the speed at which Update resizes the hand. Update counts completed smooth rotations and
 * switches the hint text after the first one. When the count runs out it removes the timers and
 * finishes; once the player's Angle is not 0, it fades the overlay.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SpaceKitty.Engine.Audio;
using SpaceKitty.Engine.Graphics;
using SpaceKitty.Engine.Graphics.CameraActions;
using SpaceKitty.Engine.Map;
using SpaceKitty.Engine.ScreenManager;
using SpaceKitty.Engine.UI;
using SpaceKitty.Engine.UI.Button;
using SpaceKitty.Entity.TutorialScenario;
using SpaceKitty.Managers;
using SpaceKitty.Objects;
using Timer = SpaceKitty.Engine.GameTimer.Timer;

namespace SpaceKitty.Entity.TutorialScenario
{
    internal class RotateTouchTutorial : ITutorialScenario
    {
        /// <summary>
        /// Used below as the bottom margin of both hand images.
        /// </summary>
        private const int BottomBound = 45;
        /// <summary>
        /// Used below as the margin passed alongside BottomBound for both hand images.
        /// </summary>
        private const int LeftBound = 50;

        private UIImage _background;
        private UIImage _handTapIcon;
        private UIImage _handIcon;


        /// <summary>
        /// Resting size of the hand icon, 450x450; OffInTap restores it at the start of each press.
        /// </summary>
        private Vector2 _handSize = new Vector2(150*3, 150*3);

        public bool IsFinished { get; private set; }

        private bool _startRotating;
        private int _rotateCount;
        private List<IUIObject> _objects;
        /// <summary>
        /// Pixels per second by which Update shrinks the hand. It is positive (100) while the hand
        /// presses in and negative (-200) while it springs back out.
        /// </summary>
        private float _sizeSpeed = 100f;
        private UIText _hintText;

        public bool NeedHide = false;

        public RotateTouchTutorial(int count)
        {
            _rotateCount = count;
        }

        public void Activating(ContentManager content)
        {
            IsFinished = false;
            // Builds a 16x16 texture of black at alpha 204 out of 255, which the overlay below
            // stretches to 2000x1080.
            Texture2D blackTexture = new Texture2D(ScreenManager.CurrentInstance.GraphicsDevice, 16, 16, false, SurfaceFormat.Color);
            Color[] data = new Color[256];
            for (int i = 0; i < 16 * 16; i++)
            {
                data[i] = Color.FromNonPremultiplied(0, 0, 0, 204);
            }
            blackTexture.SetData(data);
            _objects = new List<IUIObject>();

            _background = new UIImage(blackTexture) { Size = new Vector2(2000, 1080), Align = Alignment.Center, Opacity = 1f };
            // If the player already has a non-zero Angle, the overlay starts invisible.
            if (Screens.LevelScreen.CurrentLevel.Player.Angle != 0f)
            {
                _background.Opacity = 0;
            }
            // Only the overlay goes into _objects, so only it is updated and faded; the hands and
            // hint are drawn directly in Draw.
            _objects.Add(_background);

            // Both hands share the bottom-right alignment and margins and are turned by Pi. The
            // pressed image starts hidden and the open hand visible.
            _handTapIcon = new UIImage(content.Load<Texture2D>(@"Sprites\Tutorial\Tap1")) { Align = Alignment.Right | Alignment.Bottom, Margin = new Offset(0, 0, LeftBound, BottomBound), Size = new Vector2(400, 400), Opacity = 0, Angle=MathHelper.Pi };
            _handIcon = new UIImage(content.Load<Texture2D>(@"Sprites\Tutorial\Tap2")) { Align = Alignment.Right | Alignment.Bottom, Margin = new Offset(0, 0, LeftBound, BottomBound), Size = _handSize, Opacity = 1, Angle = MathHelper.Pi };

            // Starts with the TutorialShoot string; Update replaces it with TutorialRotate after
            // the first completed rotation.
            _hintText = new UIText(content, "AchievementFont"+SpaceKitty.FontSuff, LocalizationManager.Instance["TutorialShoot"])
            {
                Align = Alignment.Bottom | Alignment.HorizontalCenter,
                TextAlign = Alignment.Center,
                Margin = new Offset(0, 0, 0, 30),
                Scale = new Vector2(1, 1)
            };

            // First press after 0.5 s. Traced from size 450 at 100 px/s, the hand shrinks to about
            // 400 before OnTap hides it and shows the pressed image at that size. OffOutTap then
            // shows it again, and it grows at 200 px/s for 0.25 s back to about 450. OffInTap then
            // snaps it to 450 and the cycle repeats.
            Timer.Instance.AddTimer(TimeSpan.FromSeconds(0.5), OnTap, "TutorialOffInTap");
        }

        private void OnTap()
        {
            _handIcon.Opacity = 0;
            _handTapIcon.Opacity = 1;
            // Copies the hand's current, shrunken size so the pressed image matches it.
            _handTapIcon.Size = _handIcon.Size;
            Timer.Instance.AddTimer(TimeSpan.FromSeconds(0.5), OffOutTap, "TutorialOffOutTap");
        }

        private void OffOutTap()
        {
            _handIcon.Opacity = 1;
            _handTapIcon.Opacity = 0;
            _sizeSpeed = -200f;            
            Timer.Instance.AddTimer(TimeSpan.FromSeconds(0.25), OffInTap, "TutorialOffInTap");
        }

        private void OffInTap()
        {
            _handIcon.Opacity = 1;
            _handIcon.Size = _handSize;
            _handTapIcon.Opacity = 0;
            _sizeSpeed = 100f;
            Timer.Instance.AddTimer(TimeSpan.FromSeconds(0.5), OnTap, "TutorialOnTap");
        }

        public void Update(GameTime gameTime)
        {
            // Re-applied every frame, so the player stays limited to these actions for as long as
            // this step runs.
            Screens.LevelScreen.CurrentLevel.Player.AvaibleAction = AvaibleAction.StepLeft | AvaibleAction.StepRight | AvaibleAction.Fire | AvaibleAction.FlipLeft | AvaibleAction.FlipRight;

            if (Camera.IsSmoothRotation)
            {
                _startRotating = true;
            }

            // Counts a rotation on the first frame after IsSmoothRotation goes from true to false.
            if (!Camera.IsSmoothRotation && _startRotating)
            {
                _rotateCount--;
                _startRotating = false;
                _hintText.Text = LocalizationManager.Instance["TutorialRotate"];
            }

            // Removes every timer name used by the hand chain, which stops it whatever stage it
            // has reached.
            if (_rotateCount < 1)
            {
                Timer.Instance.RemoveTimer("TutorialOnTap");
                Timer.Instance.RemoveTimer("TutorialOffInTap");
                Timer.Instance.RemoveTimer("TutorialOffOutTap");
                IsFinished = true;
            }

            // The hand is resized only while visible, so it keeps its size while the pressed image
            // is shown.
            if (_handIcon.Opacity > 0)
            {
                var t = (float)gameTime.ElapsedGameTime.TotalSeconds;
                // Uses Size.X for both components, so the icon stays square.
                _handIcon.Size = new Vector2(_handIcon.Size.X - t * _sizeSpeed, _handIcon.Size.X - t * _sizeSpeed);
            }

            if (Screens.LevelScreen.CurrentLevel.Player.Angle != 0f)
                NeedHide = true;

            foreach (var uiObject in _objects)
            {
                uiObject.Update(gameTime);
                if (!NeedHide)
                    continue;
                if (uiObject is UIText)
                {
                    ((UIText)uiObject).Opacity -= (float)gameTime.ElapsedGameTime.TotalSeconds*2;
                    if(((UIText)uiObject).Opacity < 0f) IsFinished = true;
                }
                if (uiObject is UIImage)
                {                    
                    ((UIImage)uiObject).Opacity -= (float)gameTime.ElapsedGameTime.TotalSeconds*2;                    
                }
            }
        }

        public void Draw(SpriteBatch spriteBatch)
        {
            _background.Draw(spriteBatch);
            _handTapIcon.Draw(spriteBatch);
            _handIcon.Draw(spriteBatch);
            _hintText.Draw(spriteBatch);
        }

        public bool HandleInput(InputState input)
        {
            return false;
        }
    }
}
