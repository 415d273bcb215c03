/*
 * Points the player at one breakable block in the tile map with an arrow and a localized hint, and
 * fades both out once the block becomes passable. Activating must run before Update or Draw,
 * because it creates the UI objects and looks up the block. Update reads the block's parameters
 * each frame to choose between fading in and fading out, and marks the scenario finished when the
 * fade-out reaches zero. Draw re-anchors both objects to the block's cell on screen.
 */
namespace SpaceKitty.Entity.TutorialScenario
{
    using System.Collections.Generic;

    using global::SpaceKitty.Engine.Graphics;
    using global::SpaceKitty.Engine.Map;
    using global::SpaceKitty.Engine.ScreenManager;
    using global::SpaceKitty.Engine.UI;
    using global::SpaceKitty.Managers;
    using global::SpaceKitty.Objects.Tile;

    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Content;
    using Microsoft.Xna.Framework.Graphics;

    internal class DestroyBlockTutorial : ITutorialScenario
    {
        private List<IUIObject> _objects;
        private Vector2 _startPosition;
        private UIImage _arrow;
        private UIText _text;
        private BreakableBlock _block;
        public bool IsFinished { get; private set; }

        public bool NeedHide;

        /// <summary>
        /// Default cell coordinates; the only shown constructor always replaces them.
        /// </summary>
        private int _x = 10;
        private int _y = 6;

        public DestroyBlockTutorial(int x, int y)
        {
            _x = x;
            _y = y;
        }

        public void Activating(ContentManager content)
        {
            _objects = new List<IUIObject>();

            _arrow = new UIImage(content.Load<Texture2D>(@"Sprites\Tutorial\SuperSkillArrow2"))
                         {
                             Align = Alignment.Left | Alignment.Top,
                             Opacity = 0f,
                             Size = new Vector2(167f, 121f),
                             Angle = -1.1780972f
                         };

            _text = new UIText(content, ("AchievementFont" + SpaceKitty.FontSuff), LocalizationManager.Instance["TutorialDestroy"])
                        {
                          Align = Alignment.Left | Alignment.Top,
                          TextAlign = Alignment.Left,
                          Scale = new Vector2(1f, 1f)
                      }; 
            // The cell must hold a BreakableBlock: with any other tile the as-cast yields null and
            // the first Update throws when it reads the block's parameters.
            _block = TileMap.GetTileAtCell(_x, _y) as BreakableBlock;

            _objects.Add(_arrow);
            _objects.Add(_text);
        }

        public void Update(GameTime gameTime)
        {
            // Recomputed every frame, so the hint fades back in if the block stops being passable
            // before the fade-out reaches zero.
            NeedHide = _block.GetParameters().PlayerPassable;

            foreach (var item in _objects)
            {
                item.Update(gameTime);

                if (NeedHide)
                {
                    // This fade step runs once per element of _objects; with its two elements the
                    // arrow changes by 4 per second, so a full fade out or in takes about 0.25 s.
                    _arrow.Opacity -= 2 * (float)gameTime.ElapsedGameTime.TotalSeconds;
                    _arrow.Opacity = System.Math.Max(0, _arrow.Opacity);
                    if (_arrow.Opacity == 0) IsFinished = true;
                }
                else
                {
                    _arrow.Opacity += 2 * (float)gameTime.ElapsedGameTime.TotalSeconds;
                    _arrow.Opacity = System.Math.Min(1, _arrow.Opacity);
                }

                _text.Opacity = _arrow.Opacity;
            }
        }

        public void Draw(SpriteBatch spriteBatch)
        {
            var pos = Camera.RotateWorldToScreen(TileMap.GetCellCenter(_x, _y));

            // Margins are recomputed on each draw from the current camera mapping; the arrow's
            // top-left sits 96 px left of and 160 px above the cell centre.
            _arrow.Margin = new Offset(pos.X - 64 - 32, pos.Y - 128 - 32, 0, 0);

            _text.Margin = new Offset(pos.X - 128, pos.Y - 220, 0, 0);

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
