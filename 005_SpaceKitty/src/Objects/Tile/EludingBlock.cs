/*
 * A 64x64 tile that registers itself in its TileMap cell and blocks both the player and bullets
 * while enabled. Each Update it tests one point against the player's collision rectangle. That
 * point lies one frame height from the block's centre, along (0,-FrameHeight) rotated by the
 * negated camera rotation. When the player covers it and the camera is not smoothly rotating, the
 * block starts its non-looping Melt animation and plays the Melting sound. When Melt finishes, the
 * block disables itself, so GetParameters reports it passable and Draw skips it.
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

namespace SpaceKitty.Objects.Tile
{
    internal class EludingBlock : GameObject, ITile 
    {
        private static readonly TimeSpan FadingTime = new TimeSpan(0, 0, 0, 1);
        private bool _isFading;
        private DateTime _startFading;
        private DateTime _endFading;

        public EludingBlock(ContentManager content, int cellX, int cellY)
        {
            WorldLocation = TileMap.GetCellPosition(cellX, cellY);
            FrameWidth = 64;
            FrameHeight = 64;

            // The block must be registered in its cell, or the map's queries won't see it.
            TileMap.SetTileAtCell(cellX, cellY, this);

            var texture = content.Load<Texture2D>(@"Sprites\LevelObjects\EludingBlock");
            Animations.Add("Idle", new AnimationStrip(texture, 256, 204, "Idle"));
            // Idle shows only the first frame position, (0,0).
            Animations["Idle"].FramePositions = new System.Collections.Generic.List<FramePosition>
            {
                new FramePosition(0, 0)
            };

            PlayAnimation("Idle");

            Animations.Add("Melt", new AnimationStrip(texture, 256, 204, "Melt"));
            // 20 frames at a FrameLength of 0.0625 each, 1.25 in total. With looping off,
            // FinishedPlaying can become true and end the block.
            Animations["Melt"].FrameLength = 0.0625f;
            Animations["Melt"].LoopAnimation = false;
            Animations["Melt"].FramePositions = new System.Collections.Generic.List<FramePosition>
            {
                new FramePosition(0, 0),
                new FramePosition(0, 1),
                new FramePosition(0, 2),
                new FramePosition(0, 3),

                new FramePosition(1, 0),
                new FramePosition(1, 1),
                new FramePosition(1, 2),
                new FramePosition(1, 3),

                new FramePosition(2, 0),
                new FramePosition(2, 1),
                new FramePosition(2, 2),
                new FramePosition(2, 3),

                new FramePosition(3, 0),
                new FramePosition(3, 1),
                new FramePosition(3, 2),
                new FramePosition(3, 3),

                new FramePosition(4, 0),
                new FramePosition(4, 1),
                new FramePosition(4, 2),
                new FramePosition(4, 3)
            };

            // Collision covers the whole 64x64 frame.
            CollisionRectangle = new Rectangle(0, 0, FrameWidth, FrameHeight);
            Enabled = true;
        }

        public override void Update(GameTime gameTime)
        {
            // The probe point turns with the camera, so the tested side follows the current
            // rotation and not the block's own Angle.
            float referenceAngle = MathHelper.ToRadians(-Camera.Rotation);
            Vector2 worldCenter = WorldCenter +
                                  Vector2.Transform(new Vector2(0, -FrameHeight), Matrix.CreateRotationZ(referenceAngle));

            // _isFading latches, so the melt, sound and animation switch happen only once. Touches
            // made during a smooth camera rotation are ignored.
            if (!_isFading && !Camera.IsSmoothRotation)
            {
                if (LevelScreen.CurrentLevel.Player.CollisionRectangle.Contains((int) worldCenter.X, (int) worldCenter.Y))
                {
                    _isFading = true;
                    PlayAnimation("Melt");
                    AudioManager.PlaySound("Melting");
                }
            }
            // Disabling here is what makes the block passable and invisible from the next frame
            // on.
            if (CurrentAnimation == "Melt" && Animations[CurrentAnimation].FinishedPlaying)
            {
                Enabled = false;
            }
            base.Update(gameTime);
        }

        public override void Draw(SpriteBatch spriteBatch, float alpha = 255)
        {
            // A disabled block draws nothing at all.
            if (!_enabled)
                return;
            if (CurrentAnimation != null && Animations.ContainsKey(CurrentAnimation))
            {
                var spriteEffects = SpriteEffects.None;
                if (Flipped)
                    spriteEffects = SpriteEffects.FlipHorizontally;
                var destRectangle = Camera.WorldToScreen(CenterOriginOffset(WorldRectangle, FrameWidth, FrameHeight));
                // Melt frames use the same negated camera rotation as the probe. All other
                // animations use the block's Angle.
                if (CurrentAnimation == "Melt")
                {
                    spriteBatch.Draw(Animations[CurrentAnimation].Texture,
                        destRectangle,
                        Animations[CurrentAnimation].FrameRectangle,
                        Color.FromNonPremultiplied((int) (255*RedChannel), 
                            (int) (255*GreenChannel), (int) (255*BlueChannel), (int) (255*Opacity)),
                        MathHelper.ToRadians(-Camera.Rotation),
                        Origin + DrawOffset,
                        spriteEffects,
                        DrawDepth);
                    return;
                }
                spriteBatch.Draw(Animations[CurrentAnimation].Texture,
                    destRectangle,
                    Animations[CurrentAnimation].FrameRectangle,
                    Color.FromNonPremultiplied((int)(255 * RedChannel),
                        (int)(255 * GreenChannel), (int)(255 * BlueChannel), (int)(255 * Opacity)),
                    Angle,
                    Origin + DrawOffset,
                    spriteEffects,
                    DrawDepth);
            }
        }

        public TileParameters GetParameters()
        {
            // Passability follows Enabled: solid until the melt has finished, then open to both
            // the player and bullets.
            return new TileParameters
            {
                PlayerPassable = !Enabled,
                BulletPassable = !Enabled,
                Cell = TileMap.GetCellByPixel(WorldLocation)
            };
        }

        public override string SerializeState()
        {
            // Only the cell is saved, so a reloaded block starts unmelted.
            return string.Format("<eluding_block cellX=\"{0}\" cellY=\"{1}\"  />", GetCellInMap().X, GetCellInMap().Y);
        }
    }
}
