/*
 * Shows a prompt with an arrow and text at the top right, over a darkened screen unless it is a
 * hint. The prompt fades out once the super skill is active or the player has moved away.
 * Activating builds the objects and records the player's position. Update updates each object and,
 * once hiding starts, lowers their opacity. When the text is gone, the scenario is marked finished
 * and Draw stops drawing.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using SpaceKitty.Engine.ScreenManager;
using SpaceKitty.Engine.UI;
using SpaceKitty.Managers;
using SpaceKitty.Objects.UI;
using SpaceKitty.Screens;

namespace SpaceKitty.Entity.TutorialScenario
{
    internal class ClickSuperSkillTutorial : ITutorialScenario
    {
        private List<IUIObject> _objects;

        /// <summary>
        /// When true, the dark full-screen overlay is left out and only the arrow and text appear.
        /// </summary>
        private readonly bool _hint;

        /// <summary>
        /// Public, and nothing here clears it, so once it is set the fade-out continues every
        /// frame.
        /// </summary>
        public bool NeedHide;

        private Vector2 _startPosition;

        public bool IsFinished { get; private set; }

        public ClickSuperSkillTutorial(bool hint)
        {
            _hint = hint;
        }

        public void Activating(ContentManager content)
        {
            _objects = new List<IUIObject>();

            // A 16x16 texture filled with black at alpha 204 (80% opacity) is stretched to
            // 2000x1080 to dim everything behind the prompt.
            var bg = new Texture2D(ScreenManager.CurrentInstance.GraphicsDevice, 16, 16);
            var buf = new Color[16*16];
            for (var i = 0; i < 16*16; i++)
            {
                buf[i] = Color.FromNonPremultiplied(0, 0, 0, 204);
            }

            bg.SetData(buf);

            if (!_hint)
            {
                _objects.Add(new UIImage(bg)
                {
                    Size = new Vector2(2000, 1080),
                    Align = Alignment.Center,
                    Opacity = 1.0f
                });
            }

            // The angle is -π/4 radians, a 45-degree tilt.
            var arrow = new UIImage(content.Load<Texture2D>("Sprites\\Tutorial\\SuperSkillArrow1"))
            {
                Align = Alignment.Right | Alignment.Top,
                Margin = new Offset(0, 140, 30, 0),
                Angle = -0.785398185f,
                Size = new Vector2(139, 83),
            };

            var text = new UIText(content, "AchievementFont" + SpaceKitty.FontSuff,
                LocalizationManager.Instance["UseSuperPower"])
            {
                Align = Alignment.Right | Alignment.Top,
                TextAlign = Alignment.Left,
                Margin = new Offset(0, 252, 20, 0),
                Scale = new Vector2(1.0f, 1.0f),
            };

            // These margins replace the ones set in the initializers above, so they are the
            // positions actually used.
            arrow.Margin = new Offset(0, 105, 40, 0);
            text.Margin = new Offset(0, 217, 30, 0);

            _objects.Add(arrow);
            _objects.Add(text);

            SuperSkillButton.IsEnabledEffect = true;

            _startPosition = LevelScreen.CurrentLevel.Player.WorldCenter;
        }

        public void Update(GameTime gameTime)
        {
            if (SuperSkillManager.Instance.IsActive)
            {
                NeedHide = true;
            }

            // Moving more than 150 units from where the player stood at activation also starts the
            // fade-out.
            if ((_startPosition - LevelScreen.CurrentLevel.Player.WorldCenter).Length() > 150)
            {
                NeedHide = true;
            }

            foreach (var uiObject in _objects)
            {
                uiObject.Update(gameTime);
                if (NeedHide)
                {
                    // Opacity falls by 2 per second. Only the text going below 0 sets IsFinished;
                    // the images fade at the same rate but do not end the scenario.
                    if (uiObject is UIText)
                    {
                        ((UIText) uiObject).Opacity -= (float) gameTime.ElapsedGameTime.TotalSeconds*2;
                        if (((UIText) uiObject).Opacity < 0)
                        {
                            IsFinished = true;
                        }
                    }

                    if (uiObject is UIImage)
                    {
                        ((UIImage) uiObject).Opacity -= (float) gameTime.ElapsedGameTime.TotalSeconds*2;
                    }
                }
            }
        }

        public void Draw(SpriteBatch spriteBatch)
        {
            // After finishing, nothing is drawn, though Update still runs the objects.
            if (IsFinished)
            {
                return;
            }

            foreach (var uiObject in _objects)
            {
                uiObject.Draw(spriteBatch);
            }
        }

        public bool HandleInput(InputState input)
        {
            return true;
        }
    }
}
