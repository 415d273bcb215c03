/*
 * Background layer drawn behind a Door: a four-frame "UnderDoor" animation at the door's cell and
 * angle, with its own 1000 ms fading effect, always passable to player and bullets. The Door
 * creates it with the same cell and angle and drives its Update and Draw, so the backing is only
 * shown through its door.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using SpaceKitty.Engine.Graphics;
using SpaceKitty.Engine.Graphics.Effects;
using SpaceKitty.Engine.Map;
using SpaceKitty.Engine.Objects;

namespace SpaceKitty.Objects.Tile
{
    internal class DoorBacking : GameObject, ITile
    {
        private const float AnimationSpeed = 1f;

        private readonly FadingEffect _fadingEffect;

        public DoorBacking(ContentManager content, int cellX, int cellY, float angel)
        {
            Angle = angel;
            WorldLocation = TileMap.GetCellPosition(cellX, cellY);
            FrameWidth = 64;
            FrameHeight = 64;

            TileMap.SetTileAtCell(cellX, cellY, this);

            Animations.Add("UnderDoor", new AnimationStrip(content.Load<Texture2D>(@"Sprites\LevelObjects\Door\UnderDoor"), 256, 256, "UnderDoor"));
            Animations["UnderDoor"].FrameLength = AnimationSpeed;
            Animations["UnderDoor"].FramePositions = new List<FramePosition> { new FramePosition(0, 0), new FramePosition(0, 1), new FramePosition(0, 2), new FramePosition(0, 3) };
            PlayAnimation("UnderDoor");

            CollisionRectangle = new Rectangle(0, 0, FrameWidth, FrameHeight);

            Enabled = true;

            _fadingEffect = new FadingEffect(this)
             {
                 FadingTime = new System.TimeSpan(0, 0, 0, 0, 1000)
             };
        }

        /// <summary>
        /// Writes nothing; the Door constructor rebuilds the backing from the same cell and angle,
        /// so the door's own element is enough.
        /// </summary>
        public override string SerializeState()
        {
            return string.Empty;
        }

        public override void Update(GameTime gameTime)
        {
            // A disabled backing skips both its animation step and its fade. Draw has no such
            // check, but Door.Draw skips the call when the door itself is disabled.
            if (!Enabled)
                return;

            base.Update(gameTime);

            _fadingEffect.Update();
        }

        public override void Draw(SpriteBatch spriteBatch, float alpha = 255)
        {
            base.Draw(spriteBatch, alpha);

            _fadingEffect.Draw(spriteBatch);
        }

        public TileParameters GetParameters()
        {
            return new TileParameters
                       {
                           PlayerPassable = true,
                           BulletPassable = true,
                           Cell = TileMap.GetCellByPixel(WorldLocation)
                       };
        }
    }
}
