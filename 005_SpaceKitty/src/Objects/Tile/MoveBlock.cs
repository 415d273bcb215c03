/*
 * Drives a moving enemy block that travels across the tile grid in the direction of MoveAngle at
 * Speed pixels per second. Turn markers redirect it when it reaches them, pausing it briefly.
 * While passing the cell centre it fires a laser at most every half second, from whichever flank
 * is nearer the player. Its drawn Angle turns toward MoveAngle in fixed steps. The sprite is drawn
 * at double size and mirrored vertically for some camera orientations. In the editor the block
 * stands still, and space or a middle click turns its direction a quarter turn.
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
using SpaceKitty.Screens;

namespace SpaceKitty.Objects.Tile
{
    class MoveBlock : GameObject, ITile
    {
        /// <summary>
        /// Travel direction in radians; velocity points along MoveAngle + π/2, so 0 moves the block
        /// toward +Y. It can grow past 2π through editor turns; users wrap it where needed.
        /// </summary>
        public float MoveAngle;
        private bool _verticalFlip;
        /// <summary>
        /// Travel speed in world pixels per second.
        /// </summary>
        public float Speed = 50f;
        /// <summary>
        /// Time of the last laser shot; used to keep shots at least 0.5 s apart.
        /// </summary>
        private DateTime _lastFire = DateTime.Now;

        /// <summary>
        /// While this lies in the future, Update returns immediately, freezing movement, firing and
        /// animation.
        /// </summary>
        public DateTime _waiter = DateTime.Now;

        public MoveBlock(ContentManager content, int cellX, int cellY, float moveAngle)
        {
            MoveAngle = moveAngle;

            WorldLocation = TileMap.GetCellPosition(cellX, cellY);

            FrameWidth = 64;
            FrameHeight = 64;

            TileMap.SetTileAtCell(cellX, cellY, this);

            Animations.Add("BadGuy", new AnimationStrip(content.Load<Texture2D>("Sprites\\LevelObjects\\BadGuy"), 256, 256, "BadGuy")
            {
                LoopAnimation = true,
                FrameLength = 0.09f,
                FramePositions = new List<FramePosition> 
                {
                    new FramePosition(0,0),
                    new FramePosition(0,1),
                    new FramePosition(0,2),
                    new FramePosition(0,3),
                    new FramePosition(1,0),
                    new FramePosition(1,1),
                    new FramePosition(1,2),
                    new FramePosition(1,3),
                    new FramePosition(2,0),
                    new FramePosition(2,1)
                }
            });
            PlayAnimation("BadGuy");

            CollisionRectangle = new Rectangle(0, 0, FrameWidth, FrameHeight);

            LayerIndex = 3;
            Enabled = true;
        }

        public override void Update(GameTime gameTime)
        {
            if (_waiter > DateTime.Now)
                return;

            // Looks for a turn marker at the block's current position.
            var tileFront = TileMap.GetTileAtPixel(WorldLocation, 1);
            if (tileFront is MoveReturn)
            {
                var v = (tileFront as MoveReturn).WorldLocation - WorldLocation;
                // Redirect only within 5 px of the marker. The angle-difference test stops the
                // block re-triggering on the same marker once it has adopted that marker's angle
                // and is still over it.
                if (v.Length() < 5)
                {
                    if (Math.Abs((tileFront as MoveReturn).Angle - MoveAngle) > 1f)
                    {
                        // Snaps exactly onto the marker so the new direction starts from the
                        // cell's grid position, then pauses 10 ms with no velocity.
                        WorldLocation = (tileFront as MoveReturn).WorldLocation;
                        MoveAngle = (tileFront as MoveReturn).Angle;
                        _waiter = DateTime.Now.AddSeconds(0.01);
                        Velocity = Vector2.Zero;
                        return;
                    }
                }
            }

            // Firing-point offsets into the cell, chosen by the current drawn Angle (±0.01 rad).
            // Example: Angle = π/2 shifts the point 36 px in X; Angle = 0 shifts it 29 px in Y.
            // Other angles use the bare cell centre.
            int offsetByX = 0, offsetByY = 0;
            if (Math.Abs(Angle - MathHelper.PiOver2) < 0.01)
                offsetByX = 36;
            else if (Math.Abs(Angle - -MathHelper.PiOver2) < 0.01)
                offsetByX = 29;
            else if (Math.Abs(Angle - 0) < 0.01)
                offsetByY = 29;
            else if (Math.Abs(Angle - MathHelper.Pi) < 0.01)
                offsetByY = 36;

            var cellCenter = TileMap.GetCellCenter(TileMap.GetCellByPixel(WorldLocation)) +
                new Vector2(offsetByX, offsetByY);

            // Shots happen only while the block's centre is within 5 px of that point and at least
            // 0.5 s have passed since the last shot.
            if ((cellCenter - WorldCenter).Length() < 5f)
            {
                var deltaTime = DateTime.Now - _lastFire;
                if (deltaTime.TotalSeconds > 0.5f)
                {
                    // pv and pv2 run from the player to points half a frame width out on opposite
                    // flanks of the block. With MoveAngle = 0 those points sit 32 px to −X and +X
                    // of the centre.
                    var pv = LevelScreen.CurrentLevel.Player.WorldCenter - (WorldCenter +
                        Vector2.Transform(new Vector2(0, FrameWidth/2f), Matrix.CreateRotationZ(MoveAngle + MathHelper.PiOver2)));

                    var pv2 = LevelScreen.CurrentLevel.Player.WorldCenter -
                        (WorldCenter + Vector2.Transform(new Vector2(0, FrameWidth/2f),
                        Matrix.CreateRotationZ(MoveAngle + MathHelper.PiOver2+MathHelper.Pi)));

                    // Muzzle offset (37, 32) in the block's local space. It is mirrored to (−27,
                    // 32) under the same camera condition that flips the sprite in Draw, so the
                    // shot follows the drawn image.
                    var offsetVector = new Vector2(FrameWidth/2f + 5, FrameWidth / 2f);

                    if (!Camera.NeedSmoothRotate(-MoveAngle + MathHelper.Pi))
                    {
                        offsetVector = new Vector2(-FrameWidth / 2f + 5, FrameWidth / 2f);
                    }
                    // Fires from the flank nearer the player: toward MoveAngle + π from the first
                    // flank, toward MoveAngle from the second.
                    if (pv.LengthSquared() - pv2.LengthSquared() < 0)
                        WeaponManager.FireLaser(WorldCenter +
                        Vector2.Transform(offsetVector,
                        Matrix.CreateRotationZ(MoveAngle + MathHelper.PiOver2)), MoveAngle + MathHelper.Pi, this);
                    else
                        WeaponManager.FireLaser(WorldCenter +
                        Vector2.Transform(offsetVector,
                        Matrix.CreateRotationZ(MoveAngle + MathHelper.PiOver2 + MathHelper.Pi)), MoveAngle, this);

                    _lastFire = DateTime.Now;
                }
            }

            // In the editor the block keeps turning and animating but does not move.
            if (EditorManager.IsActive)
                Velocity = Vector2.Zero;
            else
                Velocity = Vector2.Transform(new Vector2(Speed, 0), Matrix.CreateRotationZ(MathHelper.WrapAngle(MoveAngle + MathHelper.PiOver2)));

            // Turns the drawn Angle toward MoveAngle by 0.1 rad per update along the shorter way,
            // snapping once within 0.1 rad. A quarter turn (1.571 rad) takes 15 steps plus the
            // final snap.
            if (Math.Abs(MathHelper.WrapAngle(MoveAngle - Angle)) > 0.1f)
            {
                var delta = MoveAngle - Angle;
                delta = MathHelper.WrapAngle(delta);
                Angle += Math.Sign(delta) * 0.1f;
            }
            else
                Angle = MoveAngle;

            UpdateAnimation(gameTime);

            var elapsed = (float)gameTime.ElapsedGameTime.TotalSeconds;
            // Position integrates the block's own velocity plus SystemVelocity, scaled by the
            // frame time.
            var velocity = (Velocity + SystemVelocity) * elapsed;
            
            WorldLocation += velocity;
        }

        public override void Draw(SpriteBatch spriteBatch, float alpha = 255)
        {
            if (!_enabled)
                return;

            if (CurrentAnimation != null && Animations.ContainsKey(CurrentAnimation))
            {
                var effect = SpriteEffects.None;
                if (Flipped)
                    effect = SpriteEffects.FlipHorizontally;

                // When the camera reports no smooth rotation is needed for the reversed travel
                // angle, the sprite is mirrored vertically. This replaces any horizontal flip.
                _verticalFlip = !Camera.NeedSmoothRotate(-MoveAngle + MathHelper.Pi);
                if (_verticalFlip)
                    effect = SpriteEffects.FlipVertically;

                // The sprite is drawn at twice the 64 px frame size.
                var rectangle = Camera.WorldToScreen(CenterOriginOffset(WorldRectangle, FrameWidth * 2, FrameHeight * 2));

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
        /// Returns a rectangle twice the size of the given one, shifted by a quarter of the passed
        /// width and height. With the 128 × 128 passed from Draw, the shift is 32 px each way.
        /// </summary>
        public static Rectangle CenterOriginOffset(Rectangle worldRectangle, int width, int height)
        {
            return new Rectangle(worldRectangle.X + width / 4, worldRectangle.Y + height / 4,
                worldRectangle.Width * 2, worldRectangle.Height * 2);
        }

        /// <summary>
        /// Passable for player and bullets; Movable marks this tile as one that changes cell over
        /// time.
        /// </summary>
        public TileParameters GetParameters()
        {
            return new TileParameters
            {
                PlayerPassable = true,
                BulletPassable = true,
                Cell = TileMap.GetCellByPixel(WorldLocation),
                Movable = true
            };
        }

        public override string SerializeState()
        {
            return string.Format("<move_block cellX=\"{0}\" cellY=\"{1}\" move_angle=\"{2}\" />",
                                 GetCellInMap().X, GetCellInMap().Y, AngleInDegrees(Angle));
        }

        /// <summary>
        /// A middle-button or space release (pressed last frame, up now) adds a quarter turn to
        /// MoveAngle; Update then turns the drawn Angle toward it.
        /// </summary>
        public override void EditorHandleInput(InputState input)
        {
            if ((input.CurrentMouseState.MiddleButton == ButtonState.Released &&
                input.LastMouseState.MiddleButton == ButtonState.Pressed) ||
                (input.CurrentKeyboardStates[0].IsKeyUp(Keys.Space) &&
                input.LastKeyboardStates[0].IsKeyDown(Keys.Space)))
                MoveAngle += MathHelper.PiOver2;
        }
    }
}
