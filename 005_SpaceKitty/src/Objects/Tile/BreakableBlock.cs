/*
 * Wall tile that blocks the player and bullets until the first shot destroys it; from then on it
 * reports itself passable to both and plays a burning effect. The hit updates analytics and the
 * destroyed-breakable count, followed by an achievement check. A damage sound follows 0.2 seconds
 * later through the shared Timer.
 */
using System;
using System.Xml.Serialization;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using SpaceKitty.Analytics;
using SpaceKitty.Engine.Audio;
using SpaceKitty.Engine.GameTimer;
using SpaceKitty.Engine.Graphics;
using SpaceKitty.Engine.Graphics.Effects;
using SpaceKitty.Engine.Map;
using SpaceKitty.Engine.Objects;
using SpaceKitty.Managers;
using SpaceKitty.Objects.Weapon;

namespace SpaceKitty.Objects.Tile
{
    internal class BreakableBlock : GameObject, ITile, IShotRespond
    {
        private bool _isDestroyed;
        private readonly BurningEffect _burningEffect;

        public BreakableBlock(ContentManager content, int cellX, int cellY)
        {
            WorldLocation = TileMap.GetCellPosition(cellX, cellY);
            FrameWidth = 64;
            FrameHeight = 64;

            TileMap.SetTileAtCell(cellX, cellY, this);

            Animations.Add("Idle", new AnimationStrip(content.Load<Texture2D>(@"Sprites\LevelObjects\BreakableBlock"), 256, 256, "Idle"));
            PlayAnimation("Idle");

            CollisionRectangle = new Rectangle(0, 0, FrameWidth, FrameHeight);

            Enabled = true;

            _isDestroyed = false;

            _burningEffect = new BurningEffect(this, content);
        }

        public override void Update(GameTime gameTime)
        {
            // The burn only advances after destruction, but Draw still calls the effect every
            // frame.
            if (!_isDestroyed)
                return;

            _burningEffect.Update();
        }

        public override void Draw(SpriteBatch spriteBatch, float alpha = 255)
        {
            base.Draw(spriteBatch, alpha);

            _burningEffect.Draw(spriteBatch);
        }

        public TileParameters GetParameters()
        {
            return new TileParameters
            {
                PlayerPassable = _isDestroyed,
                BulletPassable = _isDestroyed,
                Cell = TileMap.GetCellByPixel(WorldLocation)
            };
        }

        public bool ShotInPixel(Bullet bullet, Vector2 collision)
        {
            // A destroyed block returns false, so later bullets are not treated as stopped by it,
            // matching the passable flags that GetParameters now reports.
            if (_isDestroyed)
                return false;

            AnalyticsTracker.Instance.TrackDestroyedBlock();
            ProgressManager.Instance.Summary.CountDestroyedBreakable++;
            ProgressManager.Instance.TestAchievements();

            // The 0.5-second burn starts before the flag flips. The guard above means the
            // analytics, counter and achievement calls run once per block.
            _burningEffect.StartBurn(TimeSpan.FromSeconds(0.5));

            _isDestroyed = true;

            Timer.Instance.AddTimer(TimeSpan.FromSeconds(0.2), () => AudioManager.PlaySound("Damage"), "");

            return true;
        }

        public override string SerializeState()
        {
            return string.Format("<breakable cellX=\"{0}\" cellY=\"{1}\" />", GetCellInMap().X, GetCellInMap().Y);
        }
    }
}
