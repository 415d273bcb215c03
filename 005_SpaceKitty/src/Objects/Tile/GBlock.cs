/*
 * A gravity-switch tile that the player and bullets can pass through. When the player activates
 * it, the camera turns to the block's negated angle and every IGravityRespond object in the level
 * is given that angle. The player is then placed on the block and stopped. Bullets crossing its
 * centre line are turned to the block's angle, and each bullet is turned only once. Short timing
 * windows keep the hero's repeated contact and shots that have just crossed from triggering again.
 * Update scrolls four texture strips through the block, and Draw layers those strips over a
 * background.
 */
using System.Collections.Generic;
using System.Linq;
using SpaceKitty.Engine.Graphics;
using SpaceKitty.Engine.Map;
using SpaceKitty.Engine.Objects;
using SpaceKitty.Managers;
using SpaceKitty.Objects.Weapon;
using SpaceKitty.Screens;
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace SpaceKitty.Objects.Tile
{
    internal class GBlock : GameObject, ITile, IShotRespond, IPlayerRespond
    {
        /// <summary>
        /// Number of scrolling strips, which is also the length of each strip array.
        /// </summary>
        private const int Number = 4;
        /// <summary>
        /// Gap between neighbouring strip offsets, which start at 0, -30, -60 and -90.
        /// </summary>
        private readonly int _textureOffset = 30;

        private DateTime _waitOutObject;
        /// <summary>
        /// Reading IsOut returns whether the window is still open and then reopens it for 100 ms.
        /// While the hero keeps touching the block it stays true, and the first read after more
        /// than 100 ms without contact returns false.
        /// </summary>
        public bool IsOut
        {
            get
            {
                var res = _waitOutObject > DateTime.Now;
                _waitOutObject = DateTime.Now.AddMilliseconds(100);
                return res;
            }
            set { _waitOutObject = value ? DateTime.Now.AddMilliseconds(100) : DateTime.Now; }
        }
        // The shots' own window, so a shot crossing the block does not hold it shut for the hero.
        private DateTime _waitOutShot;
        //список пуль прошедших через блок
        public List<Bullet> BulletBlackList;
        private Texture2D _texture;
        private Texture2D _background;
        /// <summary>
        /// Scroll rate per millisecond: about 0.25 per frame at 60 fps, or 15 per second.
        /// </summary>
        private readonly float _speed = 0.015f;

        public GBlock(ContentManager content, int cellX, int cellY, float angel)
        {
            Angle = angel;
            WorldLocation = TileMap.GetCellPosition(cellX, cellY);
            FrameWidth = 64;
            FrameHeight = 64;

            TileMap.SetTileAtCell(cellX, cellY, this);

            // These arrays must exist before UpdateSourceRectangles runs below.
            _sourceOffset = new float[Number];
            _sourceRectangle = new Rectangle[Number];
            _destRectangle = new Rectangle[Number];
            _texture = content.Load<Texture2D>(@"Sprites\LevelObjects\GBlockSingle");
            _background = content.Load<Texture2D>(@"Sprites\LevelObjects\GBlockBackground");

            // Centre origin, used for the background and the base drawing.
            Origin = new Vector2(_texture.Width / 2f, _texture.Height / 2f);
            _sourceOffset[0] = 0;
            _sourceRectangle[0] = new Rectangle(0, 0, WorldRectangle.Width, WorldRectangle.Height);
            for (var i = 1; i < Number; i++)
            {
                _sourceOffset[i] = _sourceOffset[i - 1] - _textureOffset;
                if (_sourceOffset[i] > WorldRectangle.Height)
                {
                    _sourceOffset[i] = -WorldRectangle.Height;
                }
            }
            UpdateSourceRectangles();

            CollisionRectangle = new Rectangle(0, 0, FrameWidth, FrameHeight);
            BulletBlackList = new List<Bullet>();
            Enabled = true;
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

        public bool ShotInPixel(Bullet bullet, Vector2 collision)
        {
            // Only the coordinate along the bullet's main axis is checked. A mostly horizontal
            // bullet reacts only when within 5 px of the centre X, and any other bullet only when
            // within 5 px of the centre Y.
            if (Math.Abs(bullet.SavedVelocity.X) > Math.Abs(bullet.SavedVelocity.Y))
            {
                if (Math.Abs((collision.X - WorldCenter.X)) > 5f)
                {
                    return false;
                }
            }
            else
            {
                if (Math.Abs((collision.Y - WorldCenter.Y)) > 5f)
                {
                    return false;
                }
            }
            // While the hero holds the block, or a shot has just crossed it, shots are ignored.
            // Each shot's read renews only the shots' window.
            var isOut = _waitOutObject > DateTime.Now || _waitOutShot > DateTime.Now;
            _waitOutShot = DateTime.Now.AddMilliseconds(100);
            if (isOut)
                return false;
            //если пуля уже проходила блок - удаляем ее
            if (BulletBlackList.Contains(bullet))
            {
                bullet.Enabled = false;
                return false;
            }
            // The bullet is listed before the direction test, so one already flying the block's
            // way is still disabled if it reaches the block again.
            BulletBlackList.Add(bullet);
            //если пуля летит туда же, куда и блок
            if (Math.Abs(MathHelper.WrapAngle(Angle + (float) Math.PI/2 - bullet.Angle)) < 0.1)
            {
                // Block angle plus 90 degrees is compared with the bullet's angle, wrapped to
                // -π..π. For Angle 0, a bullet at π/2 within 0.1 rad is left alone.
                return false;
            }
            // The bullet is re-aimed, recentred and its Fire animation replayed. Every path
            // returns false.
            bullet.ChangeMoveAngel(Angle);
            bullet.WorldLocation = WorldCenter;
            bullet.PlayAnimation("Fire");
            return false;
        }

        #region Serialization

        public override string SerializeState()
        {
            return string.Format("<g_block cellX=\"{0}\" cellY=\"{1}\" rotate=\"{2}\" />", GetCellInMap().X, GetCellInMap().Y,
                AngleInDegrees(Angle));
        }

        public void PlayerActive()
        {
            // IsOut is read first, so contact refreshes the hero's window even while the super
            // skill blocks activation.
            if (IsOut || SuperSkillManager.Instance.IsActive)
            {
                return;
            }
            // Nothing happens when the camera reports no turn is needed for this angle.
            if (!Camera.NeedSmoothRotate(-Angle))
            {
                return;
            }
            Camera.SmoothRotate(-Angle);
            // Every gravity-responding object in the level receives the same new angle as the
            // camera.
            foreach (var gravityRespond in LevelScreen.CurrentLevel.Objects.OfType<IGravityRespond>())
            {
                gravityRespond.GravityRespond(-Angle);
            }
            // The hero is snapped onto the block's cell position.
            LevelScreen.CurrentLevel.Player.WorldLocation = WorldLocation;
            //останавливаем героя
            LevelScreen.CurrentLevel.Player.Stop();
        }

        /// <summary>
        /// The player is not stopped on contact with this tile.
        /// </summary>
        public bool NeedStopPlayer
        {
            get { return false; }
        }

        private float[] _sourceOffset;
        private Rectangle[] _destRectangle;
        private Rectangle[] _sourceRectangle;
        /// <summary>
        /// Strip 0 wraps behind the last strip's offset from before this frame's step, and every
        /// other strip wraps behind its predecessor's new offset. With a 64-high rectangle, a strip
        /// wraps once it passes 54 and is placed 30 behind its neighbour.
        /// </summary>
        public override void Update(GameTime gameTime)
        {
            var elapsedMillisec = gameTime.ElapsedGameTime.TotalMilliseconds;
            var delta = (float) elapsedMillisec*_speed;
            _sourceOffset[0] += delta;
            if (_sourceOffset[0] > WorldRectangle.Height - 10)
            {
                _sourceOffset[0] = _sourceOffset[Number - 1] - _textureOffset;
            }
            for (var i = 1; i < Number; i++)
            {
                _sourceOffset[i] += delta;
                if (_sourceOffset[i] > WorldRectangle.Height - 10)
                {
                    _sourceOffset[i] = _sourceOffset[i - 1] - _textureOffset;
                }
            }
            UpdateSourceRectangles();
        }

        /// <summary>
        /// The source region's Y is floor(textureHeight × -offset / FrameHeight). On a 256-high
        /// texture, an offset of 16 gives Y = -64.
        /// </summary>
        private void UpdateSourceRectangles()
        {
            var destRect = Camera.WorldToScreen(WorldRectangle);
            for (var i = 0; i < Number; i++)
            {
                var actualOffset = -_sourceOffset[i];
                _sourceRectangle[i] = new Rectangle(
                    0,
                    (int) Math.Floor(_texture.Height*(actualOffset/FrameHeight)),
                    _texture.Width,
                    _texture.Height);
                // Strips are drawn with a (0,0) origin, so they rotate about this corner. Picking
                // the top-left corner at 0°, top-right at 90°, bottom-right at 180° and
                // bottom-left at -90° makes the rotated strip land back on the block's screen
                // rectangle.
                if (MathHelper.ToDegrees(Angle) < 45f && MathHelper.ToDegrees(Angle) > -45f)
                {
                    _destRectangle[i] = new Rectangle(destRect.X, destRect.Y, destRect.Width, destRect.Height);
                }
                if (MathHelper.ToDegrees(Angle) < 135f && MathHelper.ToDegrees(Angle) > 45f)
                {
                    _destRectangle[i] = new Rectangle(destRect.X + destRect.Width, destRect.Y, destRect.Width,
                        destRect.Height);
                }
                if (MathHelper.ToDegrees(Angle) < 225f && MathHelper.ToDegrees(Angle) > 135f)
                {
                    _destRectangle[i] = new Rectangle(destRect.X + destRect.Width, destRect.Y + destRect.Height,
                        destRect.Width,
                        destRect.Height);
                }
                if (MathHelper.ToDegrees(Angle) < -45f && MathHelper.ToDegrees(Angle) > -135f)
                {
                    _destRectangle[i] = new Rectangle(destRect.X, destRect.Y + destRect.Height, destRect.Width,
                        destRect.Height);
                }
            }
        }

        public override void Draw(SpriteBatch spriteBatch, float alpha = 255)
        {
            base.Draw(spriteBatch, alpha);
            var spriteEffects = SpriteEffects.None;
            if (Flipped)
                spriteEffects = SpriteEffects.FlipHorizontally;
            var destRect = Camera.WorldToScreen(CenterOriginOffset(WorldRectangle, FrameWidth, FrameHeight));
            // The background is drawn centred and rotated like the block, before the strips.
            spriteBatch.Draw(_background,
                destRect,
                new Rectangle(0, 0, _background.Width, _background.Height),
                Color.FromNonPremultiplied((int) (255 * RedChannel),
                    (int) (255 * GreenChannel), (int) (255 * BlueChannel), (int) (255 * Opacity)),
                Angle,
                Origin + DrawOffset,
                spriteEffects,
                DrawDepth);
            for (var i = 0; i < Number; i++)
            {
                
                // The origin (0,0) must match the corner picked in UpdateSourceRectangles.
                spriteBatch.Draw(_texture,
                    _destRectangle[i],
                    _sourceRectangle[i],
                    Color.FromNonPremultiplied((int)(255 * RedChannel),
                        (int)(255 * GreenChannel), (int)(255 * BlueChannel), (int)(255 * Opacity)),
                    Angle,
                    new Vector2(0,0),
                    spriteEffects,
                    DrawDepth);
            }
        }
        #endregion
    }
}
