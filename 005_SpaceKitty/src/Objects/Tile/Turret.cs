/*
 * A map tile that sits in one grid cell, blocks players and bullets, and fires through
 * WeaponManager while active. Firing is driven by animation callbacks rather than a timer: the
 * non-looping idle strip finishing calls PreFire, which plays the Fire strip if IsActive, and Fire
 * finishing shoots and restarts idle. Each new bullet hit, or a Tab release in the editor, flips
 * IsActive via ChangeState, which either shows the single-frame Off strip or restarts idle.
 * Drawing layers a fixed back texture under the animated top.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SpaceKitty.Engine.Graphics;
using SpaceKitty.Engine.Map;
using SpaceKitty.Engine.Objects;
using SpaceKitty.Engine.ScreenManager;
using SpaceKitty.Managers;
using SpaceKitty.Objects.Effects;
using SpaceKitty.Objects.Weapon;

namespace SpaceKitty.Objects.Tile
{
    internal class Turret : GameObject, ITile, IShotRespond
    {
        public bool IsActive = true;

        private readonly Texture2D _backTurretTexture;


        /// <summary>
        /// Bullets that have already toggled this turret; entries are added in ShotInPixel and not
        /// removed here, so a bullet that keeps overlapping over several frames flips the state
        /// only once.
        /// </summary>
        public List<Bullet> BulletNotResponseList;

        private readonly AppearanceEffect _fadingEffect;
        private DateTime _nextShot = DateTime.Now;
        /// <summary>
        /// Three seconds; added to the current time to set _nextShot at construction and on each
        /// state change.
        /// </summary>
        public TimeSpan ReloadTime = new TimeSpan(0, 0, 0, 3);

        public Turret(ContentManager content, int cellX, int cellY, float angel)
        {
            Angle = angel;
            WorldLocation = TileMap.GetCellPosition(cellX, cellY);

            FrameWidth = 64;
            FrameHeight = 64;

            // Registers this object at its cell in the tile map; GetParameters and SerializeState
            // recover the cell from WorldLocation.
            TileMap.SetTileAtCell(cellX, cellY, this);

            // All three strips cut 256x256 cells from the same sheet while the object's frame is
            // 64x64. Idle runs 8 frames at 0.4 s, about 3.2 s, and does not loop, so its end is
            // what triggers the next shot.
            Animations.Add("idle",
                new AnimationStrip(content.Load<Texture2D>("Sprites\\LevelObjects\\Turret"), 256, 256, "idle"));
            Animations["idle"].LoopAnimation = false;
            Animations["idle"].FrameLength = 0.4f;
            Animations["idle"].FramePositions = new List<FramePosition>
            {
                new FramePosition(0, 0),
                new FramePosition(0, 1),
                new FramePosition(0, 2),
                new FramePosition(0, 3),
                new FramePosition(1, 0),
                new FramePosition(1, 1),
                new FramePosition(1, 2),
                new FramePosition(1, 3)
            };
            Animations["idle"].FinishedAction += PreFire;
            PlayAnimation("idle");


            // Fire runs 5 frames at 0.1 s, 0.5 s in all; at its end the shot is made and idle
            // restarts, giving roughly 3.7 s per shot.
            Animations.Add("Fire",
                new AnimationStrip(content.Load<Texture2D>("Sprites\\LevelObjects\\Turret"), 256, 256, "Fire"));
            Animations["Fire"].LoopAnimation = false;
            Animations["Fire"].FrameLength = 0.1f;
            Animations["Fire"].FramePositions = new List<FramePosition>
            {
                new FramePosition(2, 0),
                new FramePosition(2, 1),
                new FramePosition(2, 2),
                new FramePosition(2, 3),
                new FramePosition(3, 0),
            };

            Animations["Fire"].FinishedAction += () =>
            {
                Fire();
                PlayAnimation("idle");
            };

            // Off has no FinishedAction, so once it is shown nothing follows until
            // ChangeState(true).
            Animations.Add("Off",
                new AnimationStrip(content.Load<Texture2D>("Sprites\\LevelObjects\\Turret"), 256, 256, "Off"));
            Animations["Off"].LoopAnimation = false;
            Animations["Off"].FramePositions = new List<FramePosition>
            {
                new FramePosition(3, 1)
            };

            _backTurretTexture = content.Load<Texture2D>("Sprites\\LevelObjects\\Turret_back");
            CollisionRectangle = new Rectangle(0, 0, FrameWidth, FrameHeight);

            Enabled = true;

            BulletNotResponseList = new List<Bullet>();

            _fadingEffect = new AppearanceEffect(this);
            _fadingEffect.FadingTime = new TimeSpan(0,0,0,0,500);

            _nextShot = DateTime.Now.Add(ReloadTime);
        }


        private void PreFire()
        {
            // When inactive, idle ends without starting Fire and the cycle stops here until
            // ChangeState(true) restarts idle.
            if (IsActive)
                PlayAnimation("Fire");
        }

        private void Fire()
        {
            // The muzzle point is the local offset (0, 32), half a frame from the centre, rotated
            // by Angle; at Angle 0 it lies 32 px below the centre. The shot angle adds a quarter
            // turn so that, measured from +X, it points along that same rotated +Y direction.
            WeaponManager.FireTurret(
                WorldCenter + Vector2.Transform(new Vector2(0, FrameWidth/2f), Matrix.CreateRotationZ(Angle)),
                Angle + (float) (Math.PI/2), this);
        }

        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);
            _fadingEffect.Update();
        }

        #region Serialization

        public override string SerializeState()
        {
            // Writes the cell, the rotation in degrees and the active flag as one XML-style
            // element.
            return
                $"<turret cellX=\"{GetCellInMap().X}\" cellY=\"{GetCellInMap().Y}\" rotate=\"{AngleInDegrees(Angle)}\" active=\"{IsActive}\" />";
        }

        #endregion

        #region ITile

        public TileParameters GetParameters()
        {
            // Blocks both players and bullets; the cell is recomputed from WorldLocation on each
            // call.
            return new TileParameters
            {
                PlayerPassable = false,
                BulletPassable = false,
                Cell = TileMap.GetCellByPixel(WorldLocation)
            };
        }

        #endregion

        #region IShotRespond

        public bool ShotInPixel(Bullet bullet, Vector2 collision)
        {
            // The turret's own bullets and bullets already in the list are reported as not
            // handled; any other bullet is recorded and flips the state, so successive hits
            // alternate on and off.
            if (bullet.Owner == this || BulletNotResponseList.Contains(bullet))
                return false;

            BulletNotResponseList.Add(bullet);
            ChangeState(!IsActive);
            return true;
        }

        #endregion

        #region Editor

        public override void EditorHandleInput(InputState input)
        {
            base.EditorHandleInput(input);

            // Acts on release, key up this frame but down last frame, so holding Tab toggles only
            // once.
            if (input.CurrentKeyboardStates[0].IsKeyUp(Keys.Tab) && input.LastKeyboardStates[0].IsKeyDown(Keys.Tab))
            {
                ChangeState(!IsActive);
            }
        }

        public void ChangeState(bool active)
        {
            IsActive = active;
            _nextShot = DateTime.Now.Add(ReloadTime);
            if (IsActive)
            {
                // Skipped if already idle so a running idle strip is not restarted; switching from
                // Fire to idle drops the pending shot.
                if (CurrentAnimation != "idle")
                    PlayAnimation("idle");
            }
            else
            {
                PlayAnimation("Off");
            }
        }

        #endregion

        public override void Draw(SpriteBatch spriteBatch, float alpha = 255f)
        {
            // The back texture is drawn first with rotation 0, so only the top part turns with
            // Angle; its full 256x256 source is scaled into the frame rectangle and tinted by the
            // object's colour channels and opacity.
            var rectangle = Camera.WorldToScreen(CenterOriginOffset(WorldRectangle, FrameWidth, FrameHeight));

            spriteBatch.Draw(_backTurretTexture, rectangle,
                new Rectangle?(new Rectangle(0, 0, 256, 256)),
                Color.FromNonPremultiplied((int) (255.0f*RedChannel), (int) (255.0f*GreenChannel),
                    (int) (255.0f*BlueChannel), (int) (255.0f*Opacity)),
                0,
                Origin + DrawOffset, SpriteEffects.None, DrawDepth);


            // Fire and Off frames use the base draw; the idle state is drawn through the fading
            // effect instead, whose fade lasts 500 ms.
            if (CurrentAnimation != "idle")
                base.Draw(spriteBatch, alpha);
            else
            {
                _fadingEffect.Draw(spriteBatch);
            }
        }
    }
}
