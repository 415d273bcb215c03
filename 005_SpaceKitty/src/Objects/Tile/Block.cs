/*
 * Builds a solid 64-pixel wall tile whose sprite set depends on the current level's chapter,
 * registers it in its TileMap cell, and reports it as impassable to both player and bullets.
 * ShotInPixel marks the bullet as stopped and plays a sound chosen by the bullet's owner. Saved
 * state records only the cell.
 */
using System;
using System.Xml.Serialization;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using SpaceKitty.Engine.Audio;
using SpaceKitty.Engine.Graphics;
using SpaceKitty.Engine.Map;
using SpaceKitty.Engine.Objects;
using SpaceKitty.Managers;
using SpaceKitty.Objects.Weapon;
using SpaceKitty.Screens;

namespace SpaceKitty.Objects.Tile
{
    internal class Block : GameObject, ITile, IShotRespond
    {
        public Block(ContentManager content, int cellX, int cellY)
        {
            WorldLocation = TileMap.GetCellPosition(cellX, cellY);
            FrameWidth = 64;
            FrameHeight = 64;

            TileMap.SetTileAtCell(cellX, cellY, this);

            var currentType = 1;

            // Sprite choice is the chapter number plus one, capped at 3, except chapter 4, which
            // gets set 4; with no current level, set 1 is kept. For example, chapter 0 gives
            // Block1, chapter 2 or 3 gives Block3, and chapter 4 gives Block4.
            if (LevelScreen.CurrentLevel != null)
            {
                currentType = Math.Min(3, LevelManager.GetChapterNumber(LevelScreen.CurrentLevel) + 1);

                if (LevelManager.GetChapterNumber(LevelScreen.CurrentLevel) == 4)
                {
                    currentType = 4;
                }
            }

            // A chapter number of -1 makes the capped value 0, so it is lifted back to set 1.
            if (currentType == 0)
                currentType = 1;

            Animations.Add("idle", new AnimationStrip(content.Load<Texture2D>("Sprites\\LevelObjects\\Block\\Block" + currentType), 256, 256, "idle"));
            PlayAnimation("idle");

            CollisionRectangle = new Rectangle(0, 0, FrameWidth, FrameHeight);

            Enabled = true;
        }

        /// <summary>
        /// Loads the replacement sprite through the preload content manager rather than the one
        /// passed to the constructor, and stores it under its own "idle"+index key beside the
        /// original strip.
        /// </summary>
        public void ChangeType(int index)
        {
            Animations.Add("idle" + index, new AnimationStrip(PreloadContentManager.Instance.PreloadLevelContent().Load<Texture2D>("Sprites\\LevelObjects\\Block\\Block" + index), 256, 256, "idle" + index));
            PlayAnimation("idle" + index);
        }

        public override void Update(GameTime gameTime)
        {

        }

        public override void Draw(SpriteBatch spriteBatch, float alpha = 255)
        {
            base.Draw(spriteBatch, alpha);
        }

        public TileParameters GetParameters()
        {
            return new TileParameters
            {
                PlayerPassable = false,
                BulletPassable = false,
                Cell = TileMap.GetCellByPixel(WorldLocation)
            };
        }

        public override string SerializeState()
        {
            return string.Format("<block cellX=\"{0}\" cellY=\"{1}\" />", GetCellInMap().X, GetCellInMap().Y);
        }

        public bool ShotInPixel(Bullet bullet, Vector2 collision)
        {
            // The flag is set on the first hit, so a bullet that touches the block again returns
            // at once without a second sound. Either way, the block reports the hit as handled.
            if (bullet.IsAlreadyStoped)
                return true;

            bullet.IsAlreadyStoped = true;
            if (bullet.Owner is Turret)
            {
                AudioManager.PlaySound("Crunch");
            }

            else
            {
                AudioManager.PlaySound("BulletStop");
            }

            return true;
        }
    }
}
