/*
 * Places a gravity-jet tile on the map grid. The jet switches between an idle "Off" frame and a
 * flickering "On" state depending on how closely its angle lines up with the camera rotation. Each
 * update advances two timers, and UpdateOpacity turns them into per-layer opacities. Draw then
 * stacks several frames of the shared texture at those opacities, so the result is a cross-fade
 * rather than plain frame flipping. When gravity changes while the jet is On, GravityRespond
 * starts a one-shot "Acceleration" sequence of four timed cross-fade steps. Any rotation of the
 * jet back into line with the camera turns it On again.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using SpaceKitty.Engine.Graphics;
using SpaceKitty.Engine.Map;
using SpaceKitty.Engine.Objects;
using SpaceKitty.Screens;
using SpaceKitty.Engine.ScreenManager;

namespace SpaceKitty.Objects.Tile
{
    class Jet : GameObject, ITile, IGravityRespond
    {
        #region Fields
        /// <summary>
        /// Seconds for one half of the idle flare; a full flare-up (or flare-down) spans 2 × 2.1 =
        /// 4.2 s before the direction flips.
        /// </summary>
        private const float FrameDelay = 2.1f;
        /// <summary>
        /// Seconds per cross-fade step of the acceleration sequence (four steps, about 1.2 s in
        /// all); also used as the Acceleration strip's frame length.
        /// </summary>
        private const float FrameDelayAccel = 0.3f;
        /// <summary>
        /// Seconds into the current idle flare half-cycle; reset to 0 by UpdateOpacity once it
        /// passes 2 × FrameDelay.
        /// </summary>
        private float _frameTimer;
        /// <summary>
        /// Seconds into the current acceleration step; it keeps counting in every state and is
        /// reset to 0 only when a step completes.
        /// </summary>
        private float _frameTimerAccel;
        /// <summary>
        /// True while the idle layers fade in, false while they fade out; flipped every 4.2 s.
        /// </summary>
        private bool _isFlaringUp = true;
        /// <summary>
        /// Opacity of the middle On layer, frame (0,1); written only by UpdateOpacity.
        /// </summary>
        private float _secondFrameOpacity;
        private float _thirdFrameOpacity;
        /// <summary>
        /// Opacities of the five-layer acceleration stack, in draw order before the Off frame:
        /// (0,2), (1,0), (1,1), (1,2).
        /// </summary>
        private float _firstFrameAccelOpacity;
        private float _secondFrameAccelOpacity;
        private float _thirdFrameAccelOpacity;
        private float _fourthFrameAccelOpacity;
        /// <summary>
        /// Acceleration step: 0–3 run a cross-fade, 4 means finished (no switch case matches, so
        /// the accel opacities stay where they ended).
        /// </summary>
        private int _accelStep;
        #endregion

        public Jet(ContentManager content, int cellX, int cellY, float angel)
        {
            // Angle serves both as the draw rotation and as the direction tested against the
            // camera in Update.
            Angle = angel;

            WorldLocation = TileMap.GetCellPosition(cellX, cellY);

            FrameWidth = 64;
            FrameHeight = 64;

            // Registers this object as the tile at the cell, so tile-map queries at this cell
            // return the jet.
            TileMap.SetTileAtCell(cellX, cellY, this);

            var texture = content.Load<Texture2D>("Sprites\\LevelObjects\\Jet\\Jet");
            // Single idle frame (0,3); Draw also paints it under the acceleration stack at full
            // Opacity.
            Animations.Add("Off", new AnimationStrip(texture, 256, 256, "Off")
            {
                FramePositions = new List<FramePosition> 
                {
                    new FramePosition(0,3)
                }
            });
            // Draw does not step through these frames for On; it stacks all three at once with
            // separate opacities.
            Animations.Add("On", new AnimationStrip(texture, 256, 256, "On")
            {
                LoopAnimation = true,
                FrameLength = 2f,
                FramePositions = new List<FramePosition> 
                {
                    new FramePosition(0,0),
                    new FramePosition(0,1),
                    new FramePosition(0,2)
                }
            });
            // Non-looping, with NextAnimation "Off", so after its three frames the object returns
            // to the idle frame, where Update can switch it On again.
            Animations.Add("Acceleration", new AnimationStrip(texture, 256, 256, "Acceleration")
            {
                LoopAnimation = false,
                NextAnimation = "Off",
                FrameLength = FrameDelayAccel,
                FramePositions = new List<FramePosition> 
                {
                    new FramePosition(1,0),
                    new FramePosition(1,1),
                    new FramePosition(1,2)
                }
            });
            // Always starts Off; the first Update decides whether it should be On.
            PlayAnimation("Off");
            CollisionRectangle = new Rectangle(0, 0, FrameWidth, FrameHeight);

            Enabled = true;
        }

        public override void Update(GameTime gameTime)
        {
            // The jet counts as facing when its angle is within 45° of the camera rotation.
            // Example: Angle 0 and Camera.Rotation 30° give |WrapAngle(−0.524)| = 0.524 < 0.785,
            // so it is On; at 60° it gives 1.047, so it is Off.
            if (Math.Abs(MathHelper.WrapAngle(-Angle - MathHelper.ToRadians(Camera.Rotation))) < MathHelper.Pi/4f)
            {
                // Only Off is promoted to On; a running Acceleration is left alone in both
                // branches, so a camera turn cannot cut it short.
                if (CurrentAnimation == "Off")
                    PlayAnimation("On");
            }
            else if (CurrentAnimation != "Acceleration")
                PlayAnimation("Off");

            // Both timers advance every update regardless of the current animation.
            _frameTimer += (float)gameTime.ElapsedGameTime.TotalSeconds;
            _frameTimerAccel += (float)gameTime.ElapsedGameTime.TotalSeconds;

            // Opacities are recomputed before base.Update, so Draw always sees values matching
            // this frame's timers.
            UpdateOpacity();

            base.Update(gameTime);
        }

        public override void Draw(SpriteBatch spriteBatch, float alpha = 255)
        {
            if (!Enabled)
                return;

            // Nothing is drawn if the current animation name has no strip.
            if (Animations.ContainsKey(CurrentAnimation))
            {
                var effect = SpriteEffects.None;
                if (Flipped)
                    effect = SpriteEffects.FlipHorizontally;

                // One destination rectangle is shared by every stacked layer, so they line up
                // exactly.
                var rectangle = Camera.WorldToScreen(CenterOriginOffset(WorldRectangle, FrameWidth, FrameHeight));

                // Idle flicker: frame (0,2) at the object's Opacity, with (0,1) and (0,0) layered
                // on at the flare opacities.
                if (CurrentAnimation == "On")
                {
                    spriteBatch.Draw(Animations[CurrentAnimation].Texture, rectangle,
                        Animations[CurrentAnimation].GetFrameRectangleByPosition(new FramePosition(0,2)),
                        Color.FromNonPremultiplied(
                            (int)(255 * RedChannel),
                            (int)(255 * GreenChannel),
                            (int)(255 * BlueChannel),
                            (int)(255 * Opacity)), Angle, Origin + DrawOffset, effect, DrawDepth);

                    spriteBatch.Draw(Animations[CurrentAnimation].Texture, rectangle,
                        Animations[CurrentAnimation].GetFrameRectangleByPosition(new FramePosition(0,1)),
                        Color.FromNonPremultiplied(
                            (int)(255 * RedChannel),
                            (int)(255 * GreenChannel),
                            (int)(255 * BlueChannel),
                            (int)(255 * _secondFrameOpacity)), Angle, Origin + DrawOffset, effect, DrawDepth);

                    spriteBatch.Draw(Animations[CurrentAnimation].Texture, rectangle,
                        Animations[CurrentAnimation].GetFrameRectangleByPosition(new FramePosition(0,0)),
                        Color.FromNonPremultiplied(
                            (int)(255 * RedChannel),
                            (int)(255 * GreenChannel),
                            (int)(255 * BlueChannel),
                            (int)(255 * _thirdFrameOpacity)), Angle, Origin + DrawOffset, effect, DrawDepth);
                    // Return early so the generic single-frame draw below is not added on top.
                    return;
                }

                // Acceleration stack: each layer's alpha comes from the current _accelStep
                // cross-fade, so at most two of the four step layers are partly visible at once.
                if (CurrentAnimation == "Acceleration")
                {
                    spriteBatch.Draw(Animations[CurrentAnimation].Texture, rectangle,
                        Animations[CurrentAnimation].GetFrameRectangleByPosition(new FramePosition(0,2)),
                        Color.FromNonPremultiplied(
                            (int)(255 * RedChannel),
                            (int)(255 * GreenChannel),
                            (int)(255 * BlueChannel),
                            (int)(255 * _firstFrameAccelOpacity)), Angle, Origin + DrawOffset, effect, DrawDepth);

                    spriteBatch.Draw(Animations[CurrentAnimation].Texture, rectangle,
                        Animations[CurrentAnimation].GetFrameRectangleByPosition(new FramePosition(1,0)),
                        Color.FromNonPremultiplied(
                            (int)(255 * RedChannel),
                            (int)(255 * GreenChannel),
                            (int)(255 * BlueChannel),
                            (int)(255 * _secondFrameAccelOpacity)), Angle, Origin + DrawOffset, effect, DrawDepth);

                    spriteBatch.Draw(Animations[CurrentAnimation].Texture, rectangle,
                        Animations[CurrentAnimation].GetFrameRectangleByPosition(new FramePosition(1,1)),
                        Color.FromNonPremultiplied(
                            (int)(255 * RedChannel),
                            (int)(255 * GreenChannel),
                            (int)(255 * BlueChannel),
                            (int)(255 * _thirdFrameAccelOpacity)), Angle, Origin + DrawOffset, effect, DrawDepth);

                    spriteBatch.Draw(Animations[CurrentAnimation].Texture, rectangle,
                        Animations[CurrentAnimation].GetFrameRectangleByPosition(new FramePosition(1,2)),
                        Color.FromNonPremultiplied(
                            (int)(255 * RedChannel),
                            (int)(255 * GreenChannel),
                            (int)(255 * BlueChannel),
                            (int)(255 * _fourthFrameAccelOpacity)), Angle, Origin + DrawOffset, effect, DrawDepth);

                    // The Off frame is painted last at full Opacity, so the jet's idle look stays
                    // visible during the acceleration sequence.
                    spriteBatch.Draw(Animations[CurrentAnimation].Texture, rectangle,
                        Animations[CurrentAnimation].GetFrameRectangleByPosition(new FramePosition(0,3)),
                        Color.FromNonPremultiplied(
                            (int)(255 * RedChannel),
                            (int)(255 * GreenChannel),
                            (int)(255 * BlueChannel),
                            (int)(255 * Opacity)), Angle, Origin + DrawOffset, effect, DrawDepth);

                    return;
                }

                // Any other animation (Off) draws just its current frame rectangle.
                spriteBatch.Draw(Animations[CurrentAnimation].Texture, rectangle,
                    Animations[CurrentAnimation].FrameRectangle,
                    Color.FromNonPremultiplied(
                        (int)(255 * RedChannel),
                        (int)(255 * GreenChannel),
                        (int)(255 * BlueChannel),
                        (int)(255 * Opacity)), Angle, Origin + DrawOffset, effect, DrawDepth);
            }
        }

        /// <summary>
        /// The jet does not block anything; player and bullets both pass through its cell.
        /// </summary>
        public TileParameters GetParameters()
        {
            return new TileParameters
            {
                Cell = TileMap.GetCellByPixel(WorldLocation),
                BulletPassable = true,
                PlayerPassable = true
            };
        }

        /// <summary>
        /// Writes the cell and the angle in degrees as a jet element, matching the constructor's
        /// cell and angle arguments.
        /// </summary>
        public override string SerializeState()
        {
            return string.Format("<jet cellX=\"{0}\" cellY=\"{1}\" rotate=\"{2}\" />",
                                 GetCellInMap().X, GetCellInMap().Y, AngleInDegrees(Angle));
        }

        private void UpdateOpacity()
        {
            // Two ramps, each rising over one FrameDelay: the first over 0–2.1 s, the second over
            // 2.1–4.2 s. Example: at t = 3.15 s, first = 1 and third = 0.5.
            var firstFrameOpacity = MathHelper.Clamp(_frameTimer / FrameDelay, 0, 1);
            var thirdFrameOpacity = MathHelper.Clamp((_frameTimer - FrameDelay) / FrameDelay, 0, 1);

            if (_isFlaringUp)
            {
                // Flaring up: the middle layer fades in first, then the top layer.
                _secondFrameOpacity = firstFrameOpacity;
                _thirdFrameOpacity = thirdFrameOpacity;
            }
            else
            {
                // Flaring down reverses the order: the top layer fades out over the first 2.1 s,
                // then the middle layer over the next. At t = 1.05 s this gives second = 1 and
                // third = 0.5.
                _secondFrameOpacity = 1 - thirdFrameOpacity;
                _thirdFrameOpacity = 1 - firstFrameOpacity;
            }

            // Past 4.2 s the timer restarts and the direction flips. The opacities already set
            // this call keep their end values (both 1 or both 0) until the next update.
            if (_frameTimer > 2 * FrameDelay)
            {
                _frameTimer = 0;
                _isFlaringUp = !_isFlaringUp;
            }
            
            // The two values are complementary ramps over 0.3 s (fade-in and fade-out). At
            // _frameTimerAccel = 0.15 both are 0.5; from 0.3 s on they sit at exactly 1 and 0.
            var firstFrameAccelOpacity = MathHelper.Clamp(_frameTimerAccel / FrameDelayAccel, 0, 1);
            var fourthFrameAccelOpacity = MathHelper.Clamp((FrameDelayAccel - _frameTimerAccel) / FrameDelayAccel, 0, 1);

            switch (_accelStep)
            {
                // Step 0 fades the (0,2) layer out while (1,0) fades in; steps 1 and 2 pass the
                // fade along the same way.
                case 0:
                    _firstFrameAccelOpacity = fourthFrameAccelOpacity;
                    _secondFrameAccelOpacity = firstFrameAccelOpacity;

                    // The exact float comparisons hold because MathHelper.Clamp returns the bound
                    // itself once the timer reaches 0.3 s. The timer reset restarts the ramps for
                    // the next step.
                    if (_firstFrameAccelOpacity == 0 && _secondFrameAccelOpacity == 1)
                    {
                        _accelStep++;
                        _frameTimerAccel = 0;
                    }
                    break;

                case 1:
                    _secondFrameAccelOpacity = fourthFrameAccelOpacity;
                    _thirdFrameAccelOpacity = firstFrameAccelOpacity;

                    if (_secondFrameAccelOpacity == 0 && _thirdFrameAccelOpacity == 1)
                    {
                        _accelStep++;
                        _frameTimerAccel = 0;
                    }
                    break;

                case 2:
                    _thirdFrameAccelOpacity = fourthFrameAccelOpacity;
                    _fourthFrameAccelOpacity = firstFrameAccelOpacity;

                    if (_thirdFrameAccelOpacity == 0 && _fourthFrameAccelOpacity == 1)
                    {
                        _accelStep++;
                        _frameTimerAccel = 0;
                    }
                    break;

                // The last step only fades (1,2) out; reaching 0 moves to step 4, where no case
                // runs.
                case 3:
                    _fourthFrameAccelOpacity = fourthFrameAccelOpacity;

                    if (_fourthFrameAccelOpacity == 0)
                    {
                        _accelStep++;
                        _frameTimerAccel = 0;
                    }
                    break;
            }
        }

        #region IGravityRespond
        /// <summary>
        /// Only reacts while the jet is On: the step counter is rewound and the Acceleration strip
        /// starts, which Update will not interrupt.
        /// </summary>
        public void GravityRespond(float newAngel)
        {
            if (CurrentAnimation == "On")
            {
                _accelStep = 0;
                PlayAnimation("Acceleration");
            }
        }
        #endregion
    }
}
