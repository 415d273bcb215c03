/*
 * The reverse of the bullet destructor: bullets pass through this tile while the player is
 * blocked. It registers itself at its TileMap cell, shows one idle sprite and saves only its cell.
 * Its empty Update override leaves out the base per-frame behaviour.
 */
using System.Xml.Serialization;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using SpaceKitty.Engine.Graphics;
using SpaceKitty.Engine.Map;
using SpaceKitty.Engine.Objects;

namespace SpaceKitty.Objects.Tile
{
    internal class BulletSkip : GameObject, ITile
    {
        public BulletSkip(ContentManager content, int cellX, int cellY)
        {
            WorldLocation = TileMap.GetCellPosition(cellX, cellY);
            FrameWidth = 64;
            FrameHeight = 64;

            TileMap.SetTileAtCell(cellX, cellY, this);

            Animations.Add("idle", new AnimationStrip(content.Load<Texture2D>(@"Sprites\LevelObjects\BulletSkip"), 256, 256, "idle"));
            PlayAnimation("idle");

            CollisionRectangle = new Rectangle(0, 0, 64, 64);

            Enabled = true;
        }

        public TileParameters GetParameters()
        {
            // Only these two passability flags set this tile apart from BulletDestructor, which
            // has them swapped.
            return new TileParameters
            {
                PlayerPassable = false,
                BulletPassable = true,
                Cell = TileMap.GetCellByPixel(WorldLocation)
            };
        }

        public override void Update(GameTime gameTime)
        {

        }

        public override string SerializeState()
        {
            // The bullet_skip element name is what distinguishes this tile from the other tile
            // types in saved state.
            return string.Format("<bullet_skip cellX=\"{0}\" cellY=\"{1}\" />", GetCellInMap().X, GetCellInMap().Y);
        }
    }
}
