/*
 * Shows an arrow pointing near map cell (3, 5) during the super-skill step, and fades it out once
 * the SuperSkillManager reports a fixed position with a valid portal. NeedHide latches: once set
 * it is never cleared here, so the fade-out always runs to the end. IsFinished becomes true when
 * the arrow's opacity reaches 0.
 */
namespace SpaceKitty.Entity.TutorialScenario
{
    using System.Collections.Generic;

    using global::SpaceKitty.Engine.Graphics;
    using global::SpaceKitty.Engine.Map;
    using global::SpaceKitty.Engine.ScreenManager;
    using global::SpaceKitty.Engine.UI;
    using global::SpaceKitty.Managers;

    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Content;
    using Microsoft.Xna.Framework.Graphics;

    internal class MoveSuperSkillTutorial : ITutorialScenario
    {
        private List<IUIObject> _objects;

        private Vector2 _startPosition;

        private UIImage _arrow;

        public bool IsFinished { get; private set; }

        public bool NeedHide;

        public void Activating(ContentManager content)
        {
            _objects = new List<IUIObject>();

            _arrow = new UIImage(content.Load<Texture2D>(@"Sprites\Tutorial\SuperSkillArrow2"))
                         {
                             Align = Alignment.Left | Alignment.Top,
                             Opacity = 0,
                             Size = new Vector2(167f, 121f),
                             Angle = 1.9634955f
                         };

            // This margin is only a starting value; every Draw replaces it with one anchored to
            // cell (3, 5).
            var pos = Camera.RotateWorldToScreen(TileMap.GetCellCenter(4, 4));

            _arrow.Margin = new Offset(pos.X - 80, pos.Y - 70, 0, 0);

            _objects.Add(_arrow);
        }

        public void Update(GameTime gameTime)
        {
            if (SuperSkillManager.Instance.FixPosition && SuperSkillManager.Instance.Portal.IsValid)
            {
                NeedHide = true;
            }

            foreach (var item in _objects)
            {
                item.Update(gameTime);

                if (NeedHide)
                {
                    _arrow.Opacity -= 2 * (float)gameTime.ElapsedGameTime.TotalSeconds;
                    _arrow.Opacity = System.Math.Max(0, _arrow.Opacity);
                    // With the single arrow in _objects, opacity falls by 2 per second, so from
                    // full it reaches 0 and finishes after about 0.5 s; Math.Max makes the exact
                    // comparison with 0 reachable.
                    if (_arrow.Opacity == 0) IsFinished = true;
                }
                else
                {
                    _arrow.Opacity += 2 * (float)gameTime.ElapsedGameTime.TotalSeconds;
                    _arrow.Opacity = System.Math.Min(1, _arrow.Opacity);                    
                }
            }
        }

        public void Draw(SpriteBatch spriteBatch)
        {
            var pos = Camera.RotateWorldToScreen(TileMap.GetCellCenter(3, 5));
            // Recomputed on each draw from the current camera mapping, so the arrow stays next to
            // the cell.
            _arrow.Margin = new Offset(pos.X - 58, pos.Y - 36, 0, 0);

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
