/*
 * Breakable wall that, when shot, can also turn the level's gravity by -Angle. The first hit
 * destroys it like a breakable block. It then tells every IGravityRespond object in the level
 * about the turn and, after 0.4 seconds, rotates the camera, with player input locked in the
 * meantime. GravityRespond keeps the lit "On" sprite on switches that line up with the new
 * gravity. A glass texture is drawn over the sprite each frame.
 */
using System;
using System.Linq;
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
using SpaceKitty.Screens;

namespace SpaceKitty.Objects.Tile
{
    internal class BreakableSwitch : GameObject, ITile, IShotRespond, IGravityRespond
    {
        private bool _isDestroyed;
        private readonly Texture2D _glassTexture;
        private readonly BurningEffect _burningEffect;

        public BreakableSwitch(ContentManager content, int cellX, int cellY, float angel)
        {
            Angle = angel;
            WorldLocation = TileMap.GetCellPosition(cellX, cellY);
            FrameWidth = 64;
            FrameHeight = 64;

            TileMap.SetTileAtCell(cellX, cellY, this);

            Animations.Add("idle", new AnimationStrip(content.Load<Texture2D>(@"Sprites\LevelObjects\BreakableSwitch\BreakableSwitchOff"), 256, 256, "idle"));
            Animations.Add("On",new AnimationStrip(content.Load<Texture2D>(@"Sprites\LevelObjects\BreakableSwitch\BreakableSwitchOn"), 256, 256, "On"));
            _glassTexture = content.Load<Texture2D>(@"Sprites\LevelObjects\BreakableSwitch\Glass");
            // An angle of zero shows "On" from the start; any other angle starts with the unlit
            // "idle" sprite.
            PlayAnimation(Math.Abs(Angle) > float.Epsilon ? "idle" : "On");

            CollisionRectangle = new Rectangle(0, 0, FrameWidth, FrameHeight);

            Enabled = true;

            _isDestroyed = false;

            _burningEffect = new BurningEffect(this, content);
        }

        public override void Update(GameTime gameTime)
        {
            if (!_isDestroyed)
                return;

            _burningEffect.Update();
        }

        public override void Draw(SpriteBatch spriteBatch, float alpha = 255)
        {
            base.Draw(spriteBatch, alpha);

            var coords = Camera.WorldToScreen(CenterOriginOffset(WorldRectangle, FrameWidth, FrameHeight));

            // The glass uses the current animation's frame rectangle, the object's colour channels
            // and its Opacity, but rotation 0 rather than Angle.
            spriteBatch.Draw(_glassTexture, coords, 
                    Animations[CurrentAnimation].FrameRectangle,
                    Color.FromNonPremultiplied((int)(255 * RedChannel), (int)(255 * GreenChannel), (int)(255 * BlueChannel), (int)(255 * Opacity)), 0f,
                    Origin + DrawOffset, SpriteEffects.None, DrawDepth);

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
            if (_isDestroyed)
                return false;

            AnalyticsTracker.Instance.TrackDestroyedBlock();
            ProgressManager.Instance.Summary.CountDestroyedBreakableSwitch++;
            ProgressManager.Instance.TestAchievements();

            _burningEffect.StartBurn(TimeSpan.FromSeconds(0.5));

            // This is set before the gravity responders are notified, so if this switch is among
            // them, its own GravityRespond returns early and leaves its sprite alone.
            _isDestroyed = true;

            Timer.Instance.AddTimer(TimeSpan.FromSeconds(0.2), () => AudioManager.PlaySound("Damage"), "");

            // The turn only happens when the camera reports that rotating by -Angle is needed.
            if (Camera.NeedSmoothRotate(-Angle))
            {
                foreach(var tile in LevelScreen.CurrentLevel.Objects.OfType<IGravityRespond>())
                {
                    tile.GravityRespond(-Angle);
                }

                // The "ChangeGravity" timer name stops a second switch from scheduling another
                // rotation while one is pending. The player gets no actions until the timer fires,
                // and then the five listed actions are restored.
                if (!Timer.Instance.TimerExists("ChangeGravity"))
                {
                    LevelScreen.CurrentLevel.Player.AvaibleAction = AvaibleAction.None;
                    Timer.Instance.AddTimer(TimeSpan.FromSeconds(0.4), () =>
                    {
                        Camera.SmoothRotate(-Angle);
                        LevelScreen.CurrentLevel.Player.AvaibleAction = AvaibleAction.StepLeft | AvaibleAction.StepRight | AvaibleAction.Fire |
                            AvaibleAction.FlipLeft | AvaibleAction.FlipRight;
                    }, "ChangeGravity");
                }
            }

            return true;
        }

        public override string SerializeState()
        {
            return string.Format("<breakable_switch cellX=\"{0}\" cellY=\"{1}\" rotate=\"{2}\" />", GetCellInMap().X, GetCellInMap().Y, AngleInDegrees(Angle));
        }

        public void GravityRespond(float newAngel)
        {
            if (_isDestroyed)
                return;

            // Lights the switch when its angle plus the new turn, wrapped to -π..π, lies within 45
            // degrees of zero. Example: Angle π/2 and newAngel -π/2 sum to 0, giving "On"; Angle π
            // with -π/2 gives π/2, giving "idle".
            PlayAnimation(Math.Abs(MathHelper.WrapAngle(Angle + newAngel)) < MathHelper.PiOver4 ? "On" : "idle");
        }
    }
}
