/*
 * Places a collectible key tile on the map grid that spins slowly in place. When the player
 * touches it, it disables itself, triggers the player's collect effect, and plays a different
 * sound depending on whether any other key in the level is still uncollected.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using SpaceKitty.Engine.Audio;
using SpaceKitty.Engine.Graphics;
using SpaceKitty.Engine.Map;
using SpaceKitty.Engine.Objects;
using SpaceKitty.Screens;
using System.Linq;

namespace SpaceKitty.Objects.Tile
{
    class Key : GameObject, ITile, IPlayerRespond
    {
        #region Properties
        /// <summary>
        /// True once the player has taken this key; the level checks it across all keys to detect
        /// the last one.
        /// </summary>
        public bool IsGet
        {
            get;
            private set;
        }
        #endregion
        
        public Key(ContentManager content, int cellX, int cellY, float angel)
        {
            // The start rotation is seeded from the cell, so a key in the same cell always starts
            // at the same random angle. For example, cell (3,2) uses seed 23.
            Angle = (float)new Random(cellX + cellY * 10).NextDouble() * MathHelper.TwoPi;

            WorldLocation = TileMap.GetCellPosition(cellX, cellY);

            FrameWidth = 64;
            FrameHeight = 64;

            TileMap.SetTileAtCell(cellX, cellY, this);

            Animations.Add("Key", new AnimationStrip(content.Load<Texture2D>("Sprites\\LevelObjects\\Key"), 256, 256, "Key"));
            PlayAnimation("Key");

            CollisionRectangle = new Rectangle(0, 0, FrameWidth, FrameHeight);
            Enabled = true;
            IsGet = false;
        }

        public override void Update(GameTime gameTime)
        {
            // Spins at π/8 rad per second, so one full turn takes 16 s.
            Angle += (float) gameTime.ElapsedGameTime.TotalSeconds*MathHelper.PiOver4/2;
            
            base.Update(gameTime);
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

        public void PlayerActive()
        {
            // Once taken, the key is disabled, so later contacts do nothing and the effect and
            // sound fire only once.
            if (!Enabled)
                return;
            IsGet = true;
            Enabled = false;
            LevelScreen.CurrentLevel.Player.CollectEffect(true);
            // IsGet is already true for this key, so "LastKey" plays exactly when no other Key in
            // the level objects remains uncollected.
            AudioManager.PlaySound(LevelScreen.CurrentLevel.Objects.OfType<Key>().Any(k => !k.IsGet) ? "CollectKey" : "LastKey");
        }

        /// <summary>
        /// Touching a key never halts the player.
        /// </summary>
        public bool NeedStopPlayer
        {
            get { return false; }
        }

        public override string SerializeState()
        {
            return string.Format("<key cellX=\"{0}\" cellY=\"{1}\" rotate=\"{2}\" />",
                                 GetCellInMap().X, GetCellInMap().Y, AngleInDegrees(Angle));
        }
    }
}
