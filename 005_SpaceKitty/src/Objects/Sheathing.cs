/*
 * Defines a level decoration whose numbered variant picks its texture and whose scale sets its
 * frame and collision size. Textures load on demand per type into the Animations dictionary. Frame
 * size is the texture size times the scale, and times a per-type factor when the background
 * resources use the WVGA suffix. Stored positions carry a 1000-unit offset that SerializeState
 * removes, so saved coordinates round-trip to the constructor's x and y. In the editor, keyboard
 * input cycles the type and nudges the scale.
 */
using System;
using System.Globalization;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SpaceKitty.Engine;
using SpaceKitty.Engine.Graphics;
using SpaceKitty.Engine.ScreenManager;

namespace SpaceKitty.Objects
{
    internal class Sheathing:Engine.Objects.GameObject
    {
        private float _scale = 1;

        /// <summary>
        /// Clamped to at least 0.1. Setting it needs CurrentAnimation to name a loaded strip,
        /// because it recomputes the frame and collision sizes from that strip.
        /// </summary>
        public float Scale
        {
            get { return _scale; }
            set
            {
                _scale = value > 0.1f ? value : 0.1f;
                FrameHeight = (int)(Animations[CurrentAnimation].FrameHeight * GetQualityScale(Type) * _scale);
                FrameWidth = (int)(Animations[CurrentAnimation].FrameWidth * GetQualityScale(Type) * _scale);
                CollisionRectangle = new Rectangle(0, 0, FrameWidth, FrameHeight);
            }
        }

        public int Type = 1;

        private ContentManager _content;


        /// <summary>
        /// Type values of the form 3n+2 become 3n+1 first, so 2 becomes 1 and 5 becomes 4. The
        /// initial frame size is computed at scale 1, then the Scale assignment at the end
        /// recomputes it at 0.5.
        /// </summary>
        public Sheathing(ContentManager content, int x, int y, float angel, int type = 1)
        {
            if (type%3==2) type--;
            Type = type;
            _content = content;
            Angle = angel;
            // The +1000 shift is undone in SerializeState.
            WorldLocation = new Vector2(x + 1000, y + 1000);
            LayerIndex = 0;
            EditorLayerIndex = 2;
            // Only the texture for the starting type is loaded here; ChangeType loads the others.
            EnsureAnimation(type);
            PlayAnimation("Type" + Type);
            FrameHeight = (int)(Animations[CurrentAnimation].FrameHeight * GetQualityScale(type) * _scale);
            FrameWidth = (int)(Animations[CurrentAnimation].FrameWidth * GetQualityScale(type) * _scale);
            CollisionRectangle = new Rectangle(0, 0, FrameWidth, FrameHeight);
            Enabled = true;
            Scale = 0.5f;

        }

        /// <summary>
        /// Cycles through types 1 to 19: 5 becomes 6, and 19 becomes 0 and then 1.
        /// </summary>
        public void ChangeType()
        {
           
            Type %= 19;
            Type++;
            EnsureAnimation(Type);
            PlayAnimation("Type" + Type);
            FrameHeight = (int)(Animations[CurrentAnimation].FrameHeight * _scale);
            FrameWidth = (int)(Animations[CurrentAnimation].FrameWidth * _scale);
            CollisionRectangle = new Rectangle(0, 0, FrameWidth, FrameHeight);
        }
        /// <summary>
        /// The modulo keeps the index in 0 to 18, so an input of 19 loads "Type0".
        /// </summary>
        public void ChangeType(int typeIndex)
        {
            Type = typeIndex;
            Type %= 19;
            EnsureAnimation(Type);
            PlayAnimation("Type" + Type);
            FrameHeight = (int)(Animations[CurrentAnimation].FrameHeight * _scale * GetQualityScale(Type));
            FrameWidth = (int)(Animations[CurrentAnimation].FrameWidth * _scale * GetQualityScale(Type));
            CollisionRectangle = new Rectangle(0, 0, FrameWidth, FrameHeight);
        }
        

        /// <summary>
        /// Loads each type's texture once and registers it as a single-frame strip covering the
        /// whole texture, keyed "Type" plus the number.
        /// </summary>
        private void EnsureAnimation(int type)
        {
            if (Animations.ContainsKey("Type" + type)) return;
            var texture = _content.Load<Texture2D>(@"Sprites\LevelObjects\Sheathing\Type" + type + SpaceKitty.BackgroundResourceSuff);
            Animations.Add("Type" + type, new AnimationStrip(texture, texture.Width, texture.Height, "Type" + type));
        }

        /// <summary>
        /// A fixed "." separator keeps the scale readable regardless of culture. The angle is
        /// written as whole degrees, so fractions are truncated, and the 1000 offset is subtracted
        /// to restore the original coordinates.
        /// </summary>
        public override string SerializeState()
        {
            NumberFormatInfo formatterScale = new NumberFormatInfo() { NumberDecimalSeparator = "." };
            return string.Format("<sheathing x=\"{0}\" y=\"{1}\" rotate=\"{2}\" scale=\"{3}\" type=\"{4}\" />",
               
                (int)(WorldLocation.X-1000),
                (int)(WorldLocation.Y - 1000),
                (int)MathHelper.ToDegrees(Angle),
                Scale.ToString(formatterScale),
                Type);
        }

        public override void EditorHandleInput(InputState input)
        {
            base.EditorHandleInput(input);
            // Fires on Tab release, when it was down last frame and is up now, so holding Tab
            // changes the type only once.
            if (input.CurrentKeyboardStates[0].IsKeyUp(Keys.Tab) && input.LastKeyboardStates[0].IsKeyDown(Keys.Tab))
            {
                ChangeType();
            }
            // While the key is held, the scale changes by 0.01 on every input pass.
            if (input.LastKeyboardStates[0].IsKeyDown(Keys.PageUp))
            {
                Scale += 0.01f;
            }

            if (input.LastKeyboardStates[0].IsKeyDown(Keys.PageDown))
            {
                Scale -= 0.01f;
            }
        }

        /// <summary>
        /// Returns 1 unless the WVGA suffix is active and the type has a listed factor.
        /// </summary>
        private float GetQualityScale(int type)
        {
            if (SpaceKitty.BackgroundResourceSuff == ".WVGA")
            {
                switch (type)
                {
                    case 1:
                        return 1.6230469f;
                    case 3:
                        return 2.5390625f;
                    case 4:
                        return 2.6953125f;
                    case 6:
                        return 2.125f;
                    case 7:
                    case 9:
                        return 2.2011719f;
                    case 10:
                        return 1.5449219f;
                    case 12:
                        return 2.7558594f;
                }
            }
            return 1f;
        }
    }
}
