/*
 * Fades in a flipped arrow next to the map cell at column 4, row 1 and keeps it there; nothing in
 * this class sets IsFinished. Activating must run first to create the arrow. Update raises the
 * arrow's opacity by 2 per second up to 1, and Draw recomputes its screen position from the camera
 * on every frame.
 */
namespace SpaceKitty.Entity.TutorialScenario
{
    using System.Collections.Generic;

    using global::SpaceKitty.Engine.Graphics;
    using global::SpaceKitty.Engine.Map;
    using global::SpaceKitty.Engine.ScreenManager;
    using global::SpaceKitty.Engine.UI;

    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Content;
    using Microsoft.Xna.Framework.Graphics;

    public class MoveSuperSkillFinishTutorial : ITutorialScenario
    {
        private List<IUIObject> _objects;
        private UIImage _arrow;
        public bool IsFinished { get; private set; }

        public void Activating(ContentManager content)
        {
            _objects = new List<IUIObject>();

            _arrow = new UIImage(content.Load<Texture2D>(@"Sprites\Tutorial\SuperSkillArrow2"))
            {
                Align = Alignment.Left | Alignment.Top, 
                Opacity = 0,
                Size = new Vector2(167f, 121f),
                Angle =  1.1780972f,
                Flipped = true
            };

            _objects.Add(_arrow);
        }

        public void Update(GameTime gameTime)
        {
            foreach (var item in _objects)
            {
                item.Update(gameTime);

                _arrow.Opacity += 2 * (float)gameTime.ElapsedGameTime.TotalSeconds;
                _arrow.Opacity = System.Math.Min(1, _arrow.Opacity);
            }
        }

        public void Draw(SpriteBatch spriteBatch)
        {
            var pos = Camera.RotateWorldToScreen(TileMap.GetCellCenter(4, 1));
            // The arrow's top-left sits 58 px left of and 90 px above the cell centre on screen.
            _arrow.Margin = new Offset(pos.X - 58, pos.Y - 90, 0, 0);

            foreach (var uiObject in _objects)
            {
                uiObject.Draw(spriteBatch);
            }
        }

        public bool HandleInput(InputState input)
        {
            // Input is not inspected; the method always returns true.
            return true;
        }
    }
}
