/*
 * Sprite control for a laser shot, with two strips cut from one texture in 128x128 cells. The
 * constructor starts a one-shot "Fire" strip of frames (0,0)-(0,3), which is followed by a looping
 * "Fly" strip of frames (1,0)-(1,3). The OnFly event is raised when Fire finishes.
 */
using Microsoft.Xna.Framework.Graphics;
using SpaceKitty.Engine.Graphics;
using SpaceKitty.Engine.Objects;
using SpaceKitty.Engine.UI;
using System;
using System.Collections.Generic;

namespace SpaceKitty.Objects.Weapon
{
	internal class UILaser : UISpriteControl
	{
        #region Events
        public event EventHandler OnFly;
        #endregion

        #region Public methods
        public UILaser(Texture2D texture)
        {
            Animations.Add("Fire", new AnimationStrip(texture, 128, 128, "Fire"));

            Animations["Fire"].FrameLength = 0.05f;

            Animations["Fire"].LoopAnimation = false;

            Animations["Fire"].NextAnimation = "Fly";

            // Four 0.05 s frames make Fire last 0.2 s. When it ends, NextAnimation hands over to
            // Fly, and this handler lets OnFly subscribers react.
            Animations["Fire"].FinishedAction += Fly;

            Animations["Fire"].FramePositions = new List<FramePosition>
            {
                new FramePosition(0, 0),
                new FramePosition(0, 1),
                new FramePosition(0, 2),
                new FramePosition(0, 3)
            };

            Animations.Add("Fly", new AnimationStrip(texture, 128, 128, "Fly"));

            Animations["Fly"].FrameLength = 0.05f;

            Animations["Fly"].LoopAnimation = true;

            Animations["Fly"].FramePositions = new List<FramePosition>
            {
                new FramePosition(1, 0),
                new FramePosition(1, 1),
                new FramePosition(1, 2),
                new FramePosition(1, 3)
            };

            PlayAnimation("Fire");

            Enabled = true;
        }
        #endregion
        #region Private methods
        private void Fly()
        {
            // With no subscribers the event is null and nothing is raised.
            if (OnFly != null) 
                OnFly(this, new EventArgs());
        }
        #endregion
    }
}
