/*
 * Tile the player can walk through but bullets cannot. It registers itself at its TileMap cell,
 * draws a single idle sprite and saves only its cell. It does not implement IShotRespond, so it
 * has no per-bullet reaction of its own.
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
    internal class BulletDestructor : GameObject, ITile
    {
        public BulletDestructor(ContentManager content, int cellX, int cellY)
        {
            WorldLocation = TileMap.GetCellPosition(cellX, cellY);
            FrameWidth = 64;
            FrameHeight = 64;

            TileMap.SetTileAtCell(cellX, cellY, this);

            Animations.Add("idle", new AnimationStrip(content.Load<Texture2D>(@"Sprites\LevelObjects\BulletDestructor"), 256, 256, "idle"));
            PlayAnimation("idle");

            // The collision box is fixed at 64 by 64, the same size as the frame set above.
            CollisionRectangle = new Rectangle(0, 0, 64, 64);

            Enabled = true;
        }

        /// <summary>
        /// The empty override skips GameObject's own Update for this tile.
        /// </summary>
        public override void Update(GameTime gameTime)
        {

        }

        public TileParameters GetParameters()
        {
            return new TileParameters
            {
                PlayerPassable = true,
                BulletPassable = false,
                Cell = TileMap.GetCellByPixel(WorldLocation)
            };
        }

        public override string SerializeState()
        {
            return string.Format("<bullet_destructor cellX=\"{0}\" cellY=\"{1}\" />", GetCellInMap().X, GetCellInMap().Y);
        }
    }
}
