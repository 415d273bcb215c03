using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using SpaceKitty.Engine.Graphics;
using SpaceKitty.Engine.ScreenManager;

namespace SpaceKitty.Engine.UI
{
    /// <summary>
    /// Base for sprite-based UI objects: holds named animations, layout rectangle and input
    /// rectangle.
    /// </summary>
    public abstract class UISceneObject : IUIObject
    {
        #region Fields

        /// <summary>
        /// Private Vector2 field to hold a local location of UIElement.
        /// </summary>
        private Vector2 _layoutLocation;

        /// <summary>
        /// Dictionary of all Animations. Animations can be chenged by their name.
        /// </summary>
        protected Dictionary<string, AnimationStrip> Animations = new Dictionary<string, AnimationStrip>();
        
        /// <summary>
        /// FrameWidth to recttangle of sprite.
        /// </summary>
        protected int FrameWidth;

        /// <summary>
        /// FrameHeight to recttangle of sprite (or AnimationStrip).
        /// </summary>
        protected int FrameHeight;

        /// <summary>
        /// Angle of object
        /// </summary>
        public float Angel;

        /// <summary>
        /// Origin of AnimationStrip
        /// </summary>
        protected Vector2 Origin;

        /// <summary>
        /// Gets or sets bool that identifies whether a object can respond to user input and be
        /// drawn to the screen.
        /// </summary>
        public bool Enabled 
        {
            get { return _enabled; }
            set
            {
                _enabled = value;
            }
        }

        private bool _enabled;

        protected bool Flipped;

        protected bool OnGround;
        
        #endregion 
        #region Properties

        /// <summary>
        /// Gets or sets layout location.
        /// </summary>
        public Vector2 LayoutLocation
        {
            get { return _layoutLocation; }
            set { _layoutLocation = value; }
        }

        /// <summary>
        ///  Gets layout center of UIElement.
        /// </summary>
        public Vector2 LayoutCenter
        {
            get
            {
                // Centre uses the frame size and truncates the location to whole pixels first.
                return new Vector2(((int)_layoutLocation.X + FrameWidth / 2),
                    ((int)_layoutLocation.Y + FrameHeight / 2));
            }
        }

        /// <summary>
        ///  Gets layout rectangle of UIElement.
        /// </summary>
        public Rectangle LayoutRectangle
        {
            get
            {
                return new Rectangle((int)_layoutLocation.X, (int)_layoutLocation.Y, FrameWidth, FrameHeight);
            }
        }

        /// <summary>
        /// Gets or sets/set input rectangle.
        /// </summary>
        public Rectangle InputRectangle
        {
            // The stored input rectangle is relative; this adds the layout location to give screen
            // coordinates.
            get { return new Rectangle(LayoutRectangle.X + _inputRectangle.X, LayoutRectangle.Y + _inputRectangle.Y, _inputRectangle.Width, _inputRectangle.Height); }
            set { _inputRectangle = value; }
        }

        #endregion

        /// <summary>
        /// Field that holds a current animation.
        /// </summary>
        protected string CurrentAnimation;
        #region Private Functions

        /// <summary>
        /// Update current animation frame.
        /// </summary>
        /// <param name="gameTime"></param>
        protected void UpdateAnimation(GameTime gameTime)
        {
            // A finished strip hands over to its NextAnimation; an unknown current name skips
            // updating.
            if (Animations.ContainsKey(CurrentAnimation))
                if (Animations[CurrentAnimation].FinishedPlaying)
                    PlayAnimation(Animations[CurrentAnimation].NextAnimation);
                else
                    Animations[CurrentAnimation].Update(gameTime);
        }

        #endregion  

        #region Public Functions
        Rectangle CenterOriginOffset(Rectangle worldRectangle, int width, int height)
        {
            // Moves the rectangle by half a frame so drawing with a centred origin lands on the
            // layout rectangle.
            return new Rectangle(worldRectangle.X + width/2, worldRectangle.Y + height/2, worldRectangle.Width,
                worldRectangle.Height);
        }


        /// <summary>
        /// Plays animation with specified name.
        /// </summary>
        /// <param name="name">Name of animation</param>
        public void PlayAnimation(string name)
        {
            // Names that are null or not registered are ignored, so the current animation keeps
            // playing.
            if(name is string && Animations.ContainsKey(name))
            {
                CurrentAnimation = name;
                Animations[name].Play();
                // Origin is half the whole texture, not half a frame.
                Origin = new Vector2(Animations[name].Texture.Width/2f, Animations[name].Texture.Height/2f);
            }
        }

        /// <summary>
        /// Updates UIElement object.
        /// </summary>
        public virtual void Update(GameTime gameTime)
        {
            if (!_enabled)
                return;

            UpdateAnimation(gameTime);
        }
        /// <summary>
        /// Draws UIElement object.
        /// </summary>
        public virtual void Draw(SpriteBatch spriteBatch)
        {
            if (!_enabled)
                return;


            if (Animations.ContainsKey(CurrentAnimation))
            {

                SpriteEffects effects = SpriteEffects.None;
                if (Flipped)
                    effects = SpriteEffects.FlipHorizontally;

                spriteBatch.Draw(
                        Animations[CurrentAnimation].Texture,
                        Camera.WorldToScreen(CenterOriginOffset(LayoutRectangle, FrameWidth, FrameHeight)),
                        Animations[CurrentAnimation].FrameRectangle,
                        Color.FromNonPremultiplied(255, 255, 255, (int)(255 * Opacity)),
                        Angel,
                        new Vector2(Animations[CurrentAnimation].FrameRectangle.Width / 2f, Animations[CurrentAnimation].FrameRectangle.Height / 2f),
                        effects,
                        DrawDepth);
            }
        }

        public bool InScene => false;


        /// <summary>
        /// Amount of opacity.
        /// </summary>
        protected float Opacity = 1;
        protected float DrawDepth = 1;

        /// <summary>
        /// Handles user input.
        /// </summary>
        public abstract void HandleInput(InputState input);

        #endregion

        #region Private Fields


        private Rectangle _inputRectangle;

        #endregion

        /// <summary>
        /// Determines on which layer does a control is.
        /// </summary>
        public int LayerIndex;

    }
}
