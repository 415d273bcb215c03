/*
 * A non-interactive sprite control that shows a single 256x256 cell of an icon sheet, chosen by
 * the frame position it is built with and changeable later through FramePosition.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SpaceKitty.Engine.Graphics;
using SpaceKitty.Engine.ScreenManager;
using SpaceKitty.Engine.UI;

namespace SpaceKitty.Objects.UI
{
    internal class AchievementIcon : UISpriteControl
    {
        public AchievementIcon(Texture2D texture, FramePosition framePosition)
        {
            Animations.Add("Idle",
                new AnimationStrip(texture, 256, 256, "Idle"));

            Animations["Idle"].FramePositions = new List<FramePosition>
            {
                framePosition
            };

            PlayAnimation("Idle");

            Size = new Vector2(256,256);
            Margin = new Offset(0,0,0,0);
            Enabled = true;
        }

        public FramePosition FramePosition
        {
            // Reads the one frame held by the Idle strip.
            get { return Animations["Idle"].FramePositions[0]; }
            set
            {
                // Replaces the list with a new one-element list, so the strip keeps exactly one
                // frame.
                Animations["Idle"].FramePositions = new List<FramePosition>
                {
                    value
                };
            }
        }


        /// <summary>
        /// Left empty, so the icon reacts to no input.
        /// </summary>
        public override void HandleInput(InputState input)
        {
        }
    }
}
