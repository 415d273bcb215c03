/*
 * Static hub for projectiles: it loads the weapon textures, holds the live bullets, lasers and
 * fading sprites, spawns lasers, and advances, collides, prunes and draws them each frame.
 * Initialization must run before any firing or drawing, and LevelRectangle must be set by the
 * level, because shots are culled against it. Collision work shares static state:
 * CheckShotWallImpacts stores the tile it found in _collisionTile, and ShotLaser reads that field
 * straight after the call to decide how a laser stops. Update steps each laser one simulated
 * millisecond at a time so fast shots test every position they pass through.
 */
#region
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using SpaceKitty.Engine.Audio;
using SpaceKitty.Engine.Graphics;
using SpaceKitty.Engine.Graphics.Effects;
using SpaceKitty.Engine.Map;
using SpaceKitty.Engine.Objects;
using SpaceKitty.Objects;
using SpaceKitty.Objects.Effects.AchievementsParticleSystem;
using SpaceKitty.Objects.Tile;
using SpaceKitty.Objects.Weapon;
using SpaceKitty.Screens;
using Math = System.Math;
#endregion

namespace SpaceKitty.Managers
{
    public static class WeaponManager
    {
        #region Textures
        public static Texture2D BulletTexture;
        public static Texture2D FlashTexture;
        public static Texture2D ShotTexture;
        public static Texture2D SnowballTexture;
        public static Texture2D[] SmokeTextures;
        #endregion
        public static List<Bullet> Shots = new List<Bullet>();
        public static List<Laser> Lasers = new List<Laser>();
        /// <summary>
        /// Minimum wall-clock gap between player shots, 430 ms.
        /// </summary>
        public static TimeSpan ReloadTime = new TimeSpan(0, 0, 0, 0, 430);
        private static DateTime _lastShotTime;
        private static ITile _collisionTile;
        private static Vector2 _collisionVector;
        private static Rectangle _collisionArea;
        /// <summary>
        /// Its zero default makes every bullet fail the containment test in Update, and gives
        /// lasers a culling area of (−500, −500, 1000, 1000).
        /// </summary>
        public static Rectangle LevelRectangle = new Rectangle(0, 0, 0, 0);
        #region ParticleSystem
        private static List<FadingSprite> _sprites = new List<FadingSprite>();
        private static ParticleController _particleController;
        #endregion

        /// <summary>
        /// Replaces every list and the particle controller, so calling it again drops all shots and
        /// sprites in flight.
        /// </summary>
        public static void Initialization(ContentManager content)
        {
            Shots = new List<Bullet>();
            Lasers = new List<Laser>();
            _particleController = new ParticleController();
            SmokeTextures = new Texture2D[4];
            _sprites = new List<FadingSprite>();

            BulletTexture = content.Load<Texture2D>(@"Sprites\Weapon\Bullet");
            FlashTexture = content.Load<Texture2D>(@"Sprites\Weapon\Flash");
            ShotTexture = content.Load<Texture2D>(@"Sprites\Weapon\shot");
            SnowballTexture = content.Load<Texture2D>(@"Sprites\Weapon\Snowball");

            _particleController.LoadContent(content);
        }

        /// <summary>
        /// Returns true when the shot should stop this step. It probes two points CollisionDistance
        /// ahead along the shot's angle, each shifted 5 pixels along the axis rotated by the
        /// negative angle, and uses the first probe that finds a tile.
        /// </summary>
        private static bool CheckShotWallImpacts(Bullet shot)
        {
            if (!shot.Enabled) return false;
            if (shot.SkipDraw) return false;
            Vector2 point1 = shot.WorldLocation +
                             Vector2.Transform(new Vector2(shot.CollisionDistance, 0), Matrix.CreateRotationZ(shot.Angle)) +
                             Vector2.Transform(new Vector2(5, 0), Matrix.CreateRotationZ(-shot.Angle));

            Vector2 point2 = shot.WorldLocation +
                             Vector2.Transform(new Vector2(shot.CollisionDistance, 0), Matrix.CreateRotationZ(shot.Angle)) +
                             Vector2.Transform(new Vector2(-5, 0), Matrix.CreateRotationZ(-shot.Angle));

            ITile impactTile1 = TileMap.GetTileAtPixel(point1);
            ITile impactTile2 = TileMap.GetTileAtPixel(point2);

            if (impactTile1 == null && impactTile2 == null) return false;

            ITile impactTile = impactTile1 ?? impactTile2;

            // Stored before the owner check, so ShotLaser sees this tile even when the method
            // returns false.
            _collisionTile = impactTile;
            // A shot passes through the object that fired it, unless that owner is the Player.
            if (shot.Owner == impactTile && !(impactTile is Player)) return false;
            bool isStop = false;
            if (!impactTile.GetParameters().BulletPassable)
            {
                // IsAlreadyStoped latches so the "Crunch" sound plays only once per shot on solid
                // tiles.
                if (!(impactTile is IShotRespond) && (!shot.IsAlreadyStoped))
                {
                    shot.IsAlreadyStoped = true;
                    AudioManager.PlaySound("Crunch");
                }
                isStop = true;
            }

            // Tiles implementing IShotRespond decide the outcome themselves via ShotInPixel at the
            // forward probe point, overriding the passable check in both directions.
            if (impactTile is IShotRespond)
                isStop = (impactTile as IShotRespond).ShotInPixel(shot,
                    shot.WorldLocation +
                    Vector2.Transform(new Vector2(shot.CollisionDistance, 0), Matrix.CreateRotationZ(shot.Angle)));

            return isStop;
        }

        /// <summary>
        /// The reload gate applies to every owner, but only a Player owner restarts it. Firing from
        /// inside a BulletDestructor tile spawns no laser and only plays a muffled sound with smoke
        /// at the screen position.
        /// </summary>
        public static void FireLaser(Vector2 location, float angel, GameObject owner)
        {
            if (!IsReady) return;
            var tile = TileMap.GetTileAtPixel(location);
            if (tile is BulletDestructor)
            {
                AudioManager.PlaySound("SupressedFire");

                var v = Camera.WorldToScreen(location);
                _particleController.ThrowGunSmokeParticles(v, owner.Angle, owner.Flipped, 4);
            }
            else
            {
                AudioManager.PlaySound("Fire");
                Lasers.Add(new Laser(location, angel, owner,ShotTexture));
            }
            if (owner is Player)
                _lastShotTime = DateTime.Now;
        }

        /// <summary>
        /// Creates a laser with the owner's opacity and skips the reload gate and sound.
        /// </summary>
        public static void FireGhost(Vector2 location, float angel, GameObject owner)
        {
            var ghostLaser = new Laser(location, angel, owner, ShotTexture) { Opacity = owner.Opacity };
            Lasers.Add(ghostLaser);
        }

        /// <summary>
        /// Turret shots ignore reload time and are suppressed while the editor is active.
        /// </summary>
        public static void FireTurret(Vector2 location, float angel, GameObject owner)
        {
            if (EditorManager.IsActive)
                return;
            AudioManager.PlaySound("Snowball");
            Lasers.Add(new Laser(location, angel, owner, SnowballTexture));
        }

        public static bool IsReady
        {
            // _lastShotTime starts at DateTime.MinValue, so the first shot is always allowed;
            // after a shot at time t, t+400 ms gives false and t+431 ms gives true.
            get { return DateTime.Now - _lastShotTime > ReloadTime; }
        }

        public static void Update(GameTime gameTime)
        {
            // All three loops run backwards so RemoveAt doesn't shift elements that are still to
            // be visited.
            for (int i = Shots.Count - 1; i >= 0; i--)
            {
                Shots[i].Update(gameTime);
                if (!LevelRectangle.Contains(Shots[i].CollisionRectangle) || CheckShotWallImpacts(Shots[i]))
                    Shots.RemoveAt(i);
            }

            for (int i = Lasers.Count - 1; i >= 0; i--)
            {
                if (!Lasers[i].Enabled)
                {
                    Lasers.RemoveAt(i);
                    continue;
                }
                // Lasers still waiting for WarpOutTime and draw-only lasers are kept but not
                // stepped.
                if (Lasers[i].WarpOutTime > DateTime.Now || Lasers[i].OnlyDraw)
                    continue;
                ShotLaser(Lasers[i], gameTime);
            }

            for (int i = _sprites.Count - 1; i >= 0; i--)
                if (_sprites[i].TimeEnd < DateTime.Now)
                    _sprites.RemoveAt(i);

            _particleController.Update(gameTime);
        }

        /// <summary>
        /// Splits the frame into whole-millisecond steps, e.g. 16.7 ms gives 16 steps, and updates
        /// the laser by 1 ms each step, testing bounds and walls before every step; the fraction is
        /// dropped, and a zero-length frame moves nothing.
        /// </summary>
        public static void ShotLaser(Laser laser, GameTime gameTime)
        {
            int steps = (int)gameTime.ElapsedGameTime.TotalMilliseconds;
            // Lasers get a 500-pixel margin on each side of the level before they are culled.
            var levelRect = new Rectangle(LevelRectangle.Left - 500, LevelRectangle.Top - 500, LevelRectangle.Width + 1000,
                LevelRectangle.Height + 1000);
            for (int j = 0; (j < steps); j++)
            {
                if (!levelRect.Contains(laser.CollisionRectangle) || CheckShotWallImpacts(laser))
                {
                    if (!levelRect.Contains(laser.CollisionRectangle))
                    {
                        laser.Enabled = false;
                        laser.SkipDraw = true;
                    }
                    if (!laser.Collided && _collisionTile is GameObject)
                    {
                        var go = _collisionTile as GameObject;
                        _collisionVector = go.WorldLocation;
                        _collisionArea = go.WorldRectangle;
                    }
                    
                    

                    // On the first hit against a GameObject other than a breakable block or
                    // switch, the laser snaps to the side it approached from, picked by the larger
                    // SavedVelocity component, overlapping by 3 pixels. For example, moving right,
                    // X becomes objectX − laserWidth + 3. It then stays enabled, playing
                    // "Collide".
                    if (!laser.Collided)
                    {
                        var overlap = 3;
                        if (_collisionTile is GameObject) {
                            if (!(_collisionTile is BreakableBlock) && !(_collisionTile is BreakableSwitch))
                            {
                                var hitObject = _collisionTile as GameObject;
                                if (Math.Abs(laser.SavedVelocity.X) > Math.Abs(laser.SavedVelocity.Y))
                                {
                                    if (laser.SavedVelocity.X > 0)
                                    {
                                        laser.WorldLocation = new Vector2(
                                                                  _collisionVector.X - laser.WorldRectangle.Width + overlap,
                                                                  laser.WorldLocation.Y);
                                    }
                                    else
                                    {
                                        laser.WorldLocation = new Vector2(
                                            _collisionVector.X + laser.WorldRectangle.Width - overlap + hitObject.WorldRectangle.Width,
                                            laser.WorldLocation.Y);
                                    }
                                }
                                else
                                {
                                    if (laser.SavedVelocity.Y > 0)
                                    {
                                        laser.WorldLocation = new Vector2(
                                                                  laser.WorldLocation.X,
                                                                  _collisionVector.Y - laser.WorldRectangle.Width + overlap);
                                    }
                                    else
                                    {
                                        laser.WorldLocation = new Vector2(
                                                                  laser.WorldLocation.X,
                                                                  _collisionVector.Y + laser.WorldRectangle.Width - overlap + hitObject.WorldRectangle.Width);
                                    }
                                }
                                laser.Collided = true;
                                laser.PlayAnimation("Collide");
                                return;
                            }
                            // Breakable blocks and switches also get the collide animation, but
                            // the laser is disabled so Update removes it next frame.
                            laser.Collided = true;
                            laser.PlayAnimation("Collide");
                            laser.Enabled = false;
                        }
                        // A hit on a tile that is not a GameObject ends stepping for this frame
                        // without marking the laser collided.
                        break;
                    }
                }
                laser.Update(new GameTime(TimeSpan.Zero, TimeSpan.FromMilliseconds(1)));
            }

        }

        /// <summary>
        /// Spawns a 200 ms fading copy of the laser's current frame at the given rectangle,
        /// starting at the laser's opacity; Update prunes it once TimeEnd has passed.
        /// </summary>
        private static void LaserChangedMove(Laser laser, Rectangle laserRectangle)
        {
            var game = new FadingSprite(laser.Animations[laser.CurrentAnimation].Texture, laserRectangle, laser.Animations[laser.CurrentAnimation].FrameRectangle, laser.Origin, 0, laser.Flipped);
            game.StartOpacity = laser.Opacity;
            _sprites.Add(game);
            game.Start(TimeSpan.FromMilliseconds(200));
        }

        public static void Draw(SpriteBatch spriteBatch)
        {
            foreach (Bullet shot in Shots)
                shot.Draw(spriteBatch);

            for (int i = Lasers.Count - 1; i >= 0; i--)
            {
                // Lasers before their WarpOutTime stay invisible; draw-only lasers are still
                // drawn.
                if (Lasers[i].WarpOutTime > DateTime.Now)
                    continue;

                Lasers[i].Draw(spriteBatch);
            }

            foreach (var particle in _sprites)
                particle.Draw(spriteBatch);

            _particleController.DrawWithoutOptions(spriteBatch);
        }
    }
}
