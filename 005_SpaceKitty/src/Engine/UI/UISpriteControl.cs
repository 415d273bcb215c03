/*
 * Adds named animations, an enable flag and a hit rectangle to UIControl. Controls start disabled,
 * so Update and Draw do nothing until Enabled is set. UpdateAnimation advances the current strip;
 * once it finishes, it runs the strip's FinishedAction one time and switches to NextAnimation. The
 * first enabled Draw only measures and draws children; the sprite itself is drawn from the next
 * call.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SpaceKitty.Engine.Graphics;
using SpaceKitty.Engine.ScreenManager;

namespace SpaceKitty.Engine.UI
    {
    public abstract class UISpriteControl : UIControl
        {
        public float Angle;
        public Vector2 Origin;
        public float Opacity = 1F;
        /// <summary>
        /// Disabled by default, so Update, Draw and UIButton input handling are skipped until
        /// Enabled is set.
        /// </summary>
        private bool _enabled = false;
        public bool Flipped;
        public Dictionary<string, AnimationStrip> Animations = new Dictionary<string, AnimationStrip>();
        private bool _firstUpdate = true;
        private bool _finishedHandled = false;
        public bool Enabled { get {return _enabled;} set {_enabled = value;} }
        /// <summary>
        /// In layout units, relative to LayoutLocation.
        /// </summary>
        protected Rectangle InputRectangle;
        protected string CurrentAnimation;
        
        /// <remarks>
        /// Ignoring Rotation and Movement etc. use for base class collision detection
        /// </remarks>
        public Rectangle ScreenInputRectangle
            {
            get
                {
                // Example: location (100, 50), InputRectangle (0, 0, 40, 20) and scale 1.5 give
                // (150, 75, 60, 30).
                return new Rectangle((int)((LayoutLocation.X + InputRectangle.X) * Camera.ResolutionScale),
                    (int)((LayoutLocation.Y + InputRectangle.Y) * Camera.ResolutionScale),
                    (int)(InputRectangle.Width * Camera.ResolutionScale),
                    (int)(InputRectangle.Height * Camera.ResolutionScale));
                }
            }

        protected UISpriteControl () { }

        protected void UpdateAnimation (GameTime gameTime)
            {
            if (CurrentAnimation != null && Animations.ContainsKey(CurrentAnimation) == true)
                {
                if (Animations[CurrentAnimation].FinishedPlaying == true)
                    {
                    // The latch makes the finish handling run once per PlayAnimation.
                    if (_finishedHandled == false)
                        {
                        _finishedHandled = true;
                        if (Animations[CurrentAnimation].FinishedAction != null)
                            {
                            Animations[CurrentAnimation].FinishedAction();
                            }
                        // PlayAnimation ignores null or unknown names, in which case the finished
                        // strip stays current and the latch stays set.
                        PlayAnimation(Animations[CurrentAnimation].NextAnimation);
                        }
                    }
                else
                    {
                    Animations[CurrentAnimation].Update(gameTime);
                    }
                }
            }

        private Rectangle CenterOriginOffset (Rectangle worldRectangle, int width, int height)
            {
            // Moves the rectangle by half its size because Origin sits at the frame centre, so the
            // sprite's top-left lands at ScreenRectangle's corner.
            return new Rectangle(worldRectangle.X + width / 2, worldRectangle.Y + height / 2, worldRectangle.Width, worldRectangle.Height);
            }

        
        public void PlayAnimation (string name)
            {
            if (string.IsNullOrEmpty(name) == false && Animations.ContainsKey(name) == true)
                {
                CurrentAnimation = name;
                _finishedHandled = false;
                Animations[name].Play();
                // Places the origin one pixel past the frame centre, e.g. a 64x32 frame gives (33,
                // 17), in source-texture pixels.
                Origin = new Vector2((Animations[name].FrameWidth / 2F) + 1, (Animations[name].FrameHeight / 2F) + 1);
                }
            }

        public override void Update (GameTime gameTime)
            {
            // A disabled control returns early, so it neither measures nor updates its children.
            if (_enabled == false) { return; }
            base.Update(gameTime);
            UpdateAnimation(gameTime);
            if (_firstUpdate == true)
                {
                Measure();
                _firstUpdate = false;
                }
            }

        public override void Draw (SpriteBatch spriteBatch)
            {
            if (_enabled == false) { return; }
            Measure();
            // The first Draw skips the sprite, so a control's first visible frame shows only its
            // children.
            if (_firstUpdate == true)
                {
                _firstUpdate = false;
                base.Draw(spriteBatch);
                return;
                }

            if (CurrentAnimation != null && Animations.ContainsKey(CurrentAnimation) == true)
                {
                var flip = SpriteEffects.None;
                if (Flipped == true) { flip = SpriteEffects.FlipHorizontally; }

                var worldRectangle = CenterOriginOffset(ScreenRectangle, (int)(Size.X * Camera.ResolutionScale), (int)(Size.Y * Camera.ResolutionScale));
                // Opacity is scaled to a 0-255 alpha, e.g. 0.5 gives 127, and is applied as
                // non-premultiplied white.
                spriteBatch.Draw(Animations[CurrentAnimation].Texture,
                    worldRectangle,
                    Animations[CurrentAnimation].FrameRectangle, Color.FromNonPremultiplied(255, 255, 255, (int)(255 * Opacity)), Angle, Origin, flip, 0);
                }
            base.Draw(spriteBatch);
            }
        }
    }
