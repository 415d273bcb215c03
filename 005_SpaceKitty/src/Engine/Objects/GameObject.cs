/*
 * Base for world objects: holds position, velocity, tint, rotation and named animations, and
 * provides per-frame update and draw. Update returns at once unless Enabled. It advances the
 * current animation, and only for a Player runs movement: acceleration into Velocity and a
 * MaxSpeed clamp. The frame's move is then trimmed by VerticalCollisionTest and then
 * HorizontalCollisionTest against solid tiles found through TileMap, and the result is clamped to
 * the camera's world bounds. Draw renders the current animation frame about its centre with the
 * channel and opacity tint, and EditorHandleInput rotates the object in quarter turns.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SpaceKitty.Engine.Graphics;
using SpaceKitty.Engine.Map;
using SpaceKitty.Engine.ScreenManager;
using SpaceKitty.Objects;

namespace SpaceKitty.Engine.Objects
{
    public abstract class GameObject
    {
        /// <summary>
        /// Added into each frame's move but never stored in Velocity, so it neither accumulates nor
        /// counts toward MaxSpeed.
        /// </summary>
        public Vector2 SystemVelocity = Vector2.Zero;
        /// <summary>
        /// Copy of Velocity taken after the MaxSpeed clamp and before SystemVelocity is added to
        /// the move.
        /// </summary>
        public Vector2 ClearVelocity = Vector2.Zero;
        public Vector2 Velocity;
        protected Vector2 Acceleration;
        /// <summary>
        /// At float.MaxValue the speed clamp in Update never triggers unless a subclass lowers it.
        /// </summary>
        protected float MaxSpeed = float.MaxValue;
        
        protected int FrameWidth;
        protected int FrameHeight;

        private float _angle;
        //PivotPoint
        public Vector2 Origin;

        public bool Flipped;
        protected Vector2 DrawOffset = Vector2.Zero;
        protected bool OnGround;

        private float _opacity = 1f;
        private float _redChannel = 1f;
        private float _greenChannel = 1f;
        private float _blueChannel = 1f;

        /// <summary>
        /// Layer depth passed to SpriteBatch.Draw.
        /// </summary>
        protected float DrawDepth = 1f;
        public int LayerIndex = 2;

        //collisionRectangle offsets - for in-world collisions
        private Rectangle _collisionRectangle;
        protected int CollideWidth, CollideHeight;        
        /// <summary>
        /// TileMap.SetTileAtCell files the object under this index in the third dimension of its
        /// cell array, so it must be 0, 1 or 2; the collision tests look only at layer 0.
        /// </summary>
        public int EditorLayerIndex;
        //Animations
        public string CurrentAnimation;
        public Dictionary<string, AnimationStrip> Animations = new Dictionary<string, AnimationStrip>();

        /// <summary>
        /// False by default, so a new object neither updates nor draws until Enabled is set.
        /// </summary>
        protected bool _enabled;

        private Vector2 _worldLocation;

        public abstract string SerializeState();

        public float Angle
        {
            get { return _angle; }
            // WrapAngle keeps the value within -π..π, so repeated quarter turns never grow without
            // bound.
            set { _angle = MathHelper.WrapAngle(value); }
        }

        public float Opacity
        {
            get { return _opacity; }
            // Tint and opacity are clamped to 0..1 here and scaled by 255 in Draw.
            set { _opacity = MathHelper.Clamp(value, 0f, 1f); }
        }

        public float RedChannel
        {
            get { return _redChannel; }
            set { _redChannel = MathHelper.Clamp(value, 0f, 1f); }
        }
        
        public float GreenChannel
        {
            get { return _greenChannel; }
            set { _greenChannel = MathHelper.Clamp(value, 0f, 1f); }
        }

        public float BlueChannel
        {
            get { return _blueChannel; }
            set { _blueChannel = MathHelper.Clamp(value, 0f, 1f); }
        }

        public bool Enabled
        {
            get { return _enabled; }
            set { _enabled = value; }
        }

        public Vector2 WorldLocation 
        {
            get { return _worldLocation; }
            set { _worldLocation = value; }
        }
        
        public Vector2 WorldCenter 
        { 
            // Location is truncated to whole pixels before half the frame is added; e.g. (100.7,
            // 50.2) with a 64×32 frame gives (132, 66).
            get { return new Vector2((int)_worldLocation.X + (FrameWidth/2), (int)_worldLocation.Y + (FrameHeight/2)); }
        }
        
        public Rectangle WorldRectangle
        {
            get { return new Rectangle((int)_worldLocation.X, (int)_worldLocation.Y, FrameWidth, FrameHeight); }
        }

        /// <summary>
        /// The stored rectangle is an offset relative to WorldRectangle: setting (8, 4, 48, 60) on
        /// an object at (100, 200) reads back as (108, 204, 48, 60). The setter stores the value as
        /// given, so assign offsets, not world coordinates.
        /// </summary>
        public Rectangle CollisionRectangle
        {
            get
            {              
                return new Rectangle(WorldRectangle.X + _collisionRectangle.X, 
                                    WorldRectangle.Y + _collisionRectangle.Y,
                                    _collisionRectangle.Width,
                                    _collisionRectangle.Height);
            }
            set { _collisionRectangle = value; }
        }

        protected Vector2 GetCellInMap()
        {
            // Uses the top-left WorldLocation, not the centre; TileMap subtracts StartOffset
            // before dividing by the tile size, so (1130, 1064) gives cell (2, 1).
            return TileMap.GetCellByPixel(WorldLocation);
        }

        protected void UpdateAnimation(GameTime gameTime)
        {
            if (CurrentAnimation != null && Animations.ContainsKey(CurrentAnimation))
            {
                // A finished strip is not advanced: its FinishedAction runs and NextAnimation
                // starts instead. PlayAnimation ignores a null, empty or unknown name, leaving
                // CurrentAnimation unchanged.
                if (Animations[CurrentAnimation].FinishedPlaying)
                {
                    if (Animations[CurrentAnimation].FinishedAction != null)
                    {
                        Animations[CurrentAnimation].FinishedAction();
                    }
                    PlayAnimation(Animations[CurrentAnimation].NextAnimation);
                }
                else
                    Animations[CurrentAnimation].Update(gameTime);
            }
        }

        /// <summary>
        /// Shifts the rectangle by half the given size and keeps its size. Draw uses it because
        /// Origin is the frame centre, so the sprite's top-left lands back on WorldLocation; e.g.
        /// (100, 200, 64, 64) becomes (132, 232, 64, 64).
        /// </summary>
        public static Rectangle CenterOriginOffset(Rectangle worldRectangle, int width, int height)
        {
            //centers the rectangle for the given width and height
            return new Rectangle(worldRectangle.X + width/2, worldRectangle.Y + height/2, worldRectangle.Width, worldRectangle.Height);
        }

        /// <summary>
        /// Wraps the angle, converts it to degrees and snaps to the nearest multiple of 90: 1.3 rad
        /// ≈ 74.5° gives 90, and -3.0 rad ≈ -171.9° gives -180. Math.Round sends halves to the even
        /// value, so 45° gives 0 and 135° gives 180.
        /// </summary>
        public static int AngleInDegrees(float angel)
        {
            float angle = (MathHelper.ToDegrees(MathHelper.WrapAngle(angel)));
            var angleInDegrees = ((int)Math.Round(angle / 90f)) * 90;
            return angleInDegrees;
        }

        /// <summary>
        /// Trims the X part of a move so the collision rectangle stops at, or is pushed out of, a
        /// solid tile. Four corner probes are checked in the order top-left, bottom-left,
        /// top-right, bottom-right; the first hit wins and zeroes Velocity.X. An empty or disabled
        /// cell falls back to any movable tile under the probe, and every tile found is cast to
        /// GameObject.
        /// </summary>
        private Vector2 HorizontalCollisionTest(Vector2 moveAmount)
        {
            // With no horizontal motion there is nothing to resolve; the epsilon test avoids exact
            // float equality.
            if (Math.Abs(moveAmount.X) < float.Epsilon)
                return moveAmount;
            
            Rectangle futureRect = CollisionRectangle;
            // The rectangle is already shifted by moveAmount, and the probes below add it again,
            // so they sample points two moves ahead of the current rectangle.
            futureRect.Offset((int)moveAmount.X, (int)moveAmount.Y);

            // The probes sit one pixel inside the top and bottom edges, so a floor or ceiling tile
            // touching those edges is not taken for a wall.
            var topLeft = new Vector2(futureRect.Left + moveAmount.X, futureRect.Top + moveAmount.Y + 1);
            var topRight = new Vector2(futureRect.Right + moveAmount.X, futureRect.Top + moveAmount.Y + 1);
            var bottomLeft = new Vector2(futureRect.Left + moveAmount.X, futureRect.Bottom + moveAmount.Y - 1);
            var bottomRight = new Vector2(futureRect.Right + moveAmount.X, futureRect.Bottom + moveAmount.Y - 1);

            var tileTopLeft = TileMap.GetTileAtPixel(topLeft, 0);
            var tileTopRight = TileMap.GetTileAtPixel(topRight, 0);
            var tileBottomLeft = TileMap.GetTileAtPixel(bottomLeft, 0);
            var tileBottomRight = TileMap.GetTileAtPixel(bottomRight, 0);

            // Left-side hit: Normal X > 0 means this object's centre is right of the tile. The
            // move becomes the negative gap to the tile's Right edge, e.g. Left 130 against Right
            // 128 gives -2. If the rectangles already overlap, the sign flips to push out: Left
            // 120 gives -8, then +8.
            if (tileTopLeft != null && !tileTopLeft.GetParameters().PlayerPassable && (Normal(CollisionRectangle, ((GameObject)tileTopLeft).CollisionRectangle).X > 0))
            {
                Rectangle rect = CollisionRectangle;
                moveAmount.X = -Math.Abs(rect.Left - ((GameObject)tileTopLeft).CollisionRectangle.Right);
                if (((GameObject)tileTopLeft).CollisionRectangle.Intersects(CollisionRectangle))
                {
                    moveAmount.X = moveAmount.X * -1;
                }

                Velocity.X = 0;

                return moveAmount;
            }

            if (tileBottomLeft != null && !tileBottomLeft.GetParameters().PlayerPassable && (Normal(CollisionRectangle, ((GameObject)tileBottomLeft).CollisionRectangle).X > 0))
            {
                Rectangle rect = CollisionRectangle;
                moveAmount.X = -Math.Abs(rect.Left - ((GameObject)tileBottomLeft).CollisionRectangle.Right);
                if (((GameObject)tileBottomLeft).CollisionRectangle.Intersects(CollisionRectangle))
                {
                    moveAmount.X = moveAmount.X * -1;
                }

                Velocity.X = 0;

                return moveAmount;
            }

            // Right-side mirror: Normal X < 0 puts the tile on the right, and the move becomes the
            // positive gap from this Right to the tile's Left, flipped negative when they already
            // overlap.
            if (tileTopRight != null && !tileTopRight.GetParameters().PlayerPassable && (Normal(CollisionRectangle, ((GameObject)tileTopRight).CollisionRectangle).X < 0))
            {
                Rectangle rect = CollisionRectangle;
                moveAmount.X = Math.Abs(rect.Right - ((GameObject)tileTopRight).CollisionRectangle.Left);
                if (((GameObject)tileTopRight).CollisionRectangle.Intersects(CollisionRectangle))
                {
                    moveAmount.X = moveAmount.X * -1;
                }

                Velocity.X = 0;

                return moveAmount;
            }

            if (tileBottomRight != null && !tileBottomRight.GetParameters().PlayerPassable && (Normal(CollisionRectangle, ((GameObject)tileBottomRight).CollisionRectangle).X < 0))
            {
                Rectangle rect = CollisionRectangle;
                moveAmount.X = Math.Abs(rect.Right - ((GameObject)tileBottomRight).CollisionRectangle.Left);
                if (((GameObject)tileBottomRight).CollisionRectangle.Intersects(CollisionRectangle))
                {
                    moveAmount.X = moveAmount.X * -1;
                }

                Velocity.X = 0;

                return moveAmount;
            }

            return moveAmount;
        }

        /// <summary>
        /// Same scheme as the horizontal test, for Y. Here the probes are the current rectangle
        /// plus one moveAmount, inset one pixel at left and right so side walls are not taken for a
        /// floor or ceiling.
        /// </summary>
        private Vector2 VerticalCollisionTest(Vector2 moveAmount)
        {
            if (Math.Abs(moveAmount.Y) < float.Epsilon)
                return moveAmount;

            Rectangle futureRect = CollisionRectangle;
            var topLeft = new Vector2(futureRect.Left + moveAmount.X + 1, futureRect.Top + moveAmount.Y);
            var topRight = new Vector2(futureRect.Right + moveAmount.X - 1, futureRect.Top + moveAmount.Y);
            var bottomLeft = new Vector2(futureRect.Left + moveAmount.X + 1, futureRect.Bottom + moveAmount.Y);
            var bottomRight = new Vector2(futureRect.Right + moveAmount.X - 1, futureRect.Bottom + moveAmount.Y);

            var tileTopLeft = TileMap.GetTileAtPixel(topLeft, 0);
            var tileTopRight = TileMap.GetTileAtPixel(topRight, 0);
            var tileBottomLeft = TileMap.GetTileAtPixel(bottomLeft, 0);
            var tileBottomRight = TileMap.GetTileAtPixel(bottomRight, 0);

            // Top Left and Top Right corners

            if (tileTopLeft != null && !tileTopLeft.GetParameters().PlayerPassable && (Normal(CollisionRectangle, ((GameObject)tileTopLeft).CollisionRectangle).Y > 0))
            {
                Rectangle rect = CollisionRectangle;
                // Ceiling: Normal Y > 0 puts this object below the tile, so the move becomes the
                // negative gap up to the tile's Bottom, flipped positive to push down if they
                // already overlap.
                moveAmount.Y = -Math.Abs(rect.Top - ((GameObject)tileTopLeft).CollisionRectangle.Bottom);
                if (((GameObject)tileTopLeft).CollisionRectangle.Intersects(CollisionRectangle))
                {
                    moveAmount.Y = moveAmount.Y * -1;
                }

                Velocity.Y = 0;

                return moveAmount;
            }

            if (tileTopRight != null && !tileTopRight.GetParameters().PlayerPassable && (Normal(CollisionRectangle, ((GameObject)tileTopRight).CollisionRectangle).Y > 0))
            {
                Rectangle rect = CollisionRectangle;
                moveAmount.Y = -Math.Abs(rect.Top - ((GameObject)tileTopRight).CollisionRectangle.Bottom);
                if (((GameObject)tileTopRight).CollisionRectangle.Intersects(CollisionRectangle))
                {
                    moveAmount.Y = moveAmount.Y * -1;
                }

                Velocity.Y = 0;

                return moveAmount;
            }

            // Bottom Left and Bottom Right corners
            if (tileBottomLeft != null && !tileBottomLeft.GetParameters().PlayerPassable && (Normal(CollisionRectangle, ((GameObject)tileBottomLeft).CollisionRectangle).Y < 0))
            {
                Rectangle rect = CollisionRectangle;
                // Floor: Normal Y < 0 puts this object above the tile, so the move becomes the
                // positive gap down to the tile's Top. When they already overlap, e.g. Bottom 1070
                // against Top 1064, the 6 becomes -6 to lift the object out.
                moveAmount.Y = Math.Abs(rect.Bottom - ((GameObject)tileBottomLeft).CollisionRectangle.Top);
                if (((GameObject)tileBottomLeft).CollisionRectangle.Intersects(CollisionRectangle))
                {
                    moveAmount.Y = moveAmount.Y * -1;
                }

                Velocity.Y = 0;

                return moveAmount;
            }

            if (tileBottomRight != null && !tileBottomRight.GetParameters().PlayerPassable && (Normal(CollisionRectangle, ((GameObject)tileBottomRight).CollisionRectangle).Y < 0))
            {
                Rectangle rect = CollisionRectangle;
                moveAmount.Y = Math.Abs(rect.Bottom - ((GameObject)tileBottomRight).CollisionRectangle.Top);
                if (((GameObject)tileBottomRight).CollisionRectangle.Intersects(CollisionRectangle))
                {
                    moveAmount.Y = moveAmount.Y * -1;
                }

                Velocity.Y = 0;

                return moveAmount;
            }

            return moveAmount;
        }

        /// <summary>
        /// Returns the unit axis along which a's centre lies furthest from b's, signed by the
        /// larger difference. Centres (100, 50) and (60, 40) give (1, 0). A tie goes to Y, and
        /// equal centres give (0, 0), which meets none of the collision conditions.
        /// </summary>
        public Vector2 Normal(Rectangle a, Rectangle b)
        {
            var centerA = new Vector2(a.Center.X, a.Center.Y);
            var centerB = new Vector2(b.Center.X, b.Center.Y);
            Vector2 closest = centerA - centerB;

            if (Math.Abs(closest.X) > Math.Abs(closest.Y))
            {
                return new Vector2(Math.Sign(closest.X), 0);
            }
            return new Vector2(0, Math.Sign(closest.Y));
        }

        public virtual void PlayAnimation(string name)
        {
            if (!String.IsNullOrEmpty(name) && Animations.ContainsKey(name))
            {
                CurrentAnimation = name;
                Animations[name].Play();
                // Origin becomes the animation's frame centre, the pivot for rotation and the
                // point CenterOriginOffset compensates for in Draw.
                Origin = new Vector2(Animations[name].FrameWidth/2f, Animations[name].FrameHeight/2f);
            }
        }

        public virtual void Update(GameTime gameTime)
        {
            if (!_enabled)
            {
                return;
            }

            UpdateAnimation(gameTime);

            // Only a Player gets motion and collision here; other objects only animate in this
            // base Update.
            if (this is Player)
            {
                // Get the amount of time that has passed
                float deltaTime = (float)gameTime.ElapsedGameTime.TotalSeconds;

                

                // Adjust the velocity of the Sprite according to the
                // Acceleration of the Sprite
                Velocity += Acceleration * deltaTime;

                // Checks the Class's MaxSpeed variable and if it exceed the MaxSpeed
                // The acceleration is ignored after
                if (Velocity.Length() > MaxSpeed)
                {
                    // Creates ouur Resulting velocity as a holder for the velocity
                    Vector2 resultingVelocity;

                    // Sets the resultingVelocity equal to our current velocity
                    resultingVelocity = Velocity;

                    // normalises the resulting velocity to achive the direction of travel
                    resultingVelocity.Normalize();

                    // The resultingVelocity gets set to the the resultingVelocity times the MaxSpeed
                    Velocity = resultingVelocity * MaxSpeed;

                }

                ClearVelocity = Velocity;

                // Calculate the amount of movement the Sprite will adjust by
                // based on the velocity of the Sprite
                Vector2 moveAmount = (Velocity + SystemVelocity) * deltaTime;

                // Vertical is resolved first, and the horizontal test sees the trimmed Y. E.g. dt
                // 1/60, Velocity (300, 0) and SystemVelocity (0, 60) give a move of (5, 1) before
                // trimming.
                moveAmount = VerticalCollisionTest(moveAmount);
                moveAmount = HorizontalCollisionTest(moveAmount);

                Vector2 newPosition = WorldLocation + moveAmount;
                // X stays within 0 to the camera world width minus the frame width; Y may go up to
                // 128 pixels above the top but not past the height minus the frame height.
                newPosition = new Vector2(
                                MathHelper.Clamp(newPosition.X, 0,
                                    (Camera.WorldRectangle.Width - FrameWidth)),
                                MathHelper.Clamp(newPosition.Y, -128f,
                                    (Camera.WorldRectangle.Height - FrameHeight)));
                WorldLocation = newPosition;
            }
        }

        public virtual void Draw(SpriteBatch spriteBatch, float alpha = 255)
        {
            if (!_enabled) return;
            
            if (CurrentAnimation != null && Animations.ContainsKey(CurrentAnimation))
            {
                SpriteEffects spriteEffect = SpriteEffects.None;
                if (Flipped)
                    spriteEffect = SpriteEffects.FlipHorizontally;

                // The destination is FrameWidth × FrameHeight at the centred offset, converted to
                // screen space by the camera, and the frame rotates by Angle about Origin +
                // DrawOffset.
                Rectangle offset = Camera.WorldToScreen(CenterOriginOffset(WorldRectangle, FrameWidth, FrameHeight));
                // Channels and opacity are scaled from 0..1 to 0..255 and combined as a
                // non-premultiplied colour.
                spriteBatch.Draw(Animations[CurrentAnimation].Texture, offset,
                    Animations[CurrentAnimation].FrameRectangle,
                        Color.FromNonPremultiplied(
                            (int)(255 * RedChannel), 
                            (int)(255 * GreenChannel),
                            (int)(255 * BlueChannel), 
                            (int)(255 * Opacity)), Angle,
                        Origin + DrawOffset, spriteEffect, DrawDepth);
            }
        }

        public virtual void EditorHandleInput(InputState input)
        {
            // && binds tighter than ||, so either a middle-button release or a Space release (down
            // last frame, up now) triggers; only the first keyboard state is read.
            if (input.CurrentMouseState.MiddleButton == ButtonState.Released &&
                input.LastMouseState.MiddleButton == ButtonState.Pressed ||
                (input.CurrentKeyboardStates[0].IsKeyUp(Keys.Space) &&
                 input.LastKeyboardStates[0].IsKeyDown(Keys.Space)))
            {
                // Adds a quarter turn, and the Angle setter wraps it, so four presses bring the
                // angle back near its start.
                Angle += (((float)Math.PI) / 2);
            }
        }
    }
}
