/*
 * Dims the screen and points an arrow at an OK button while the super skill is active, then fades
 * everything out and finishes once it is not. Activating builds a translucent black overlay, the
 * arrow and the button. Update fades the images in or out depending on
 * SuperSkillManager.Instance.IsActive, which it re-checks every frame. HandleInput passes input to
 * the button and returns true.
 */
namespace SpaceKitty.Entity.TutorialScenario
{
    using System.Collections.Generic;

    using global::SpaceKitty.Engine.ScreenManager;
    using global::SpaceKitty.Engine.UI;
    using global::SpaceKitty.Engine.UI.Button;
    using global::SpaceKitty.Managers;

    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Content;
    using Microsoft.Xna.Framework.Graphics;

    internal class OkSuperSkillTutorial : ITutorialScenario
    {
        private List<IUIObject> _objects;
        private SimpleButton _okButton;
        public bool IsFinished { get; private set; }

        public bool NeedHide;

        public void Activating(ContentManager content)
        {
            _objects = new List<IUIObject>();

            // A 16x16 texture filled with black at alpha 204 of 255, about 80 % opacity, which is
            // then stretched to 2000 by 1080 and centred.
            var blackTexture = new Texture2D(ScreenManager.CurrentInstance.GraphicsDevice, 16, 16);
            Color[] data = new Color[16 * 16];
            for (int i = 0; i < 16 * 16; i++)
                data[i] = Color.FromNonPremultiplied(0, 0, 0, 204);
            blackTexture.SetData(data);
            
            _objects.Add(new UIImage(blackTexture)
            {
                Size = new Vector2(2000, 1080), 
                Align = Alignment.Center,
                Opacity = 0
            });

            _objects.Add(new UIImage(content.Load<Texture2D>(@"Sprites\Tutorial\SuperSkillArrow2"))
            {
                Align = Alignment.Right | Alignment.Bottom,
                Margin = new Offset(0, 0, 130, 300),
                Size = new Vector2(167f, 121f),
                Angle = -1.5707964f,
                Opacity = 0
            });

            // The button's click action is an empty lambda, so pressing it does nothing by itself.
            _okButton = new SimpleButton(content.Load<Texture2D>(@"Sprites/Buttons/TutorialOkButton"), 
            () => { })
            {
                Align = Alignment.Right | Alignment.Bottom,
                Margin = new Offset(0, 0, 29, 28),
                Size = new Vector2(268, 242),
                ScaleFactor = 1.2f
            };
            _objects.Add(_okButton);
        }

        public void Update(GameTime gameTime)
        {
            NeedHide = !SuperSkillManager.Instance.IsActive;

            foreach (var item in _objects)
            {
                item.Update(gameTime);

                if (NeedHide)
                {
                    // Only items that are UIImage instances are faded; other objects keep their
                    // own opacity.
                    if (item is UIImage)
                    {
                        ((UIImage) item).Opacity -= 2 * (float) gameTime.ElapsedGameTime.TotalSeconds;
                        // The fade-out is not clamped, so the scenario finishes on the first frame
                        // an image drops below 0, about 0.5 s after full at 2 per second.
                        if (((UIImage) item).Opacity < 0)
                            IsFinished = true;
                    }
                }
                else
                {
                    if (item is UIImage)
                    {
                        ((UIImage) item).Opacity += 2 * (float) gameTime.ElapsedGameTime.TotalSeconds;
                        // If IsActive turns true again before any image passes 0, the images fade
                        // back in up to 1.
                        if (((UIImage) item).Opacity > 1)
                            ((UIImage) item).Opacity = 1f;
                    }
                }
            }
        }

        public void Draw(SpriteBatch spriteBatch)
        {
            foreach (var uiObject in _objects)
            {
                uiObject.Draw(spriteBatch);
            }
        }

        public bool HandleInput(InputState input)
        {
            _okButton.HandleInput(input);
            return true;
        }
    }
}
