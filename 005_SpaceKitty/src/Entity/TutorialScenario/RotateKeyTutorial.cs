/*
 * Tutorial step that dims the screen, blinks a Space key image and waits for a set number of
 * camera rotations. Activating builds a translucent overlay and the key image, then starts a chain
 * of named timers in which OnTap, OffOutTap and OffInTap each schedule the next. Update counts
 * finished rotations by watching Camera.IsSmoothRotation turn on and then off. When the count runs
 * out, Update removes the timers by name and finishes the step. Once the player's Angle is not 0,
 * it also fades the overlay.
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
    internal class RotateKeyTutorial : ITutorialScenario
    {
        private UIImage _spaceKey;
        private UIImage _background;

        public bool IsFinished { get; private set; }

        /// <summary>
        /// True while a smooth camera rotation is in progress, so a later frame can see the
        /// rotation end.
        /// </summary>
        private bool _startRotating;
        /// <summary>
        /// Rotations still required, taken from the constructor; it drops by one per completed
        /// rotation.
        /// </summary>
        private int _rotateCount;
        private List<IUIObject> _objects;

        /// <summary>
        /// Set once the player's Angle is not 0 and never cleared on this instance; while true,
        /// Update fades the items in _objects.
        /// </summary>
        public bool NeedHide = false;

        public RotateKeyTutorial(int count)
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
            // Only the overlay goes into _objects, so only it is updated and faded in Update; the
            // key image is drawn directly in Draw.
            _objects.Add(_background);

            _spaceKey = new UIImage(content.Load<Texture2D>(@"Sprites\Tutorial\Space"))
            {
                Align = Alignment.Bottom | Alignment.HorizontalCenter,
                Margin = new Offset(0, 0, 0, 50),
                Size = new Vector2(300, 100),
                Opacity = 0.3f
            };
            

            // Starts the blink cycle. OnTap runs after 0.5 s, OffOutTap 0.5 s later, OffInTap 0.25
            // s after that, then OnTap again 0.5 s later. The key is therefore at full opacity for
            // 0.5 s of every 1.25 s.
            Timer.Instance.AddTimer(TimeSpan.FromSeconds(0.5), OnTap, "TutorialOffInTap");
        }

        private void OnTap()
        {
            _spaceKey.Opacity = 1f;
            Timer.Instance.AddTimer(TimeSpan.FromSeconds(0.5), OffOutTap, "TutorialOffOutTap");
        }

        private void OffOutTap()
        {
            _spaceKey.Opacity = 0.3f;
            Timer.Instance.AddTimer(TimeSpan.FromSeconds(0.25), OffInTap, "TutorialOffInTap");
        }

        private void OffInTap()
        {
            _spaceKey.Opacity = 0.3f;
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

            // Counts a rotation on the first frame after it ends. For example, a count of 2 needs
            // two on-then-off cycles of IsSmoothRotation.
            if (!Camera.IsSmoothRotation && _startRotating)
            {
                _rotateCount--;
                _startRotating = false;
            }                
            
            // Removes every timer name used by the blink chain, which stops it whatever stage it
            // has reached.
            if(_rotateCount < 1)
            { 
                Timer.Instance.RemoveTimer("TutorialOnTap");
                Timer.Instance.RemoveTimer("TutorialOffInTap");
                Timer.Instance.RemoveTimer("TutorialOffOutTap");
                IsFinished = true;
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
            _spaceKey.Draw(spriteBatch);
        }

        public bool HandleInput(InputState input)
        {
            return false;
        }
    }
}
