/*
 * Player sprite built from two 256-pixel-frame sheets with four named animations: a still idle
 * frame, a looping move cycle and a fire sequence. The fire sequence raises OnFire when its first
 * half finishes and then chains back to idle. The chaining relies on each strip's NextAnimation,
 * which UpdateAnimation plays once the current strip reports FinishedPlaying. The control ignores
 * input, so animations are switched from outside through PlayAnimation.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using SpaceKitty.Engine.Graphics;
using SpaceKitty.Engine.Objects;
using SpaceKitty.Engine.ScreenManager;

namespace SpaceKitty.Engine.UI
{
    internal class UIPlayer : UISpriteControl
    {
        #region Fields
        private readonly Texture2D _texture1;
        private readonly Texture2D _texture2;
        private readonly Texture2D _texture3;
        private readonly Texture2D _texture4;
        #endregion

        #region Events

        public event EventHandler OnFire;

        #endregion

        #region Private Function

        #region Public Functions

        public UIPlayer(ContentManager content)
        {

            _texture1 = content.Load<Texture2D>(@"Sprites\Player\Player1");
            _texture2 = content.Load<Texture2D>(@"Sprites\Player\Player2");
            _texture3 = content.Load<Texture2D>(@"Sprites\Player\Player3");
            _texture4 = content.Load<Texture2D>(@"Sprites\Player\Player4");
            // Idle shows a single frame from the second sheet and loops on it, so it stays until
            // another animation is played.
            Animations.Add("idle", new AnimationStrip(_texture2, 256, 256, "idle"));
            Animations["idle"].LoopAnimation = true;
            Animations["idle"].FramePositions = new System.Collections.Generic.List<FramePosition>()
            {
                new FramePosition(0,0),
            };
            Animations.Add("move", new AnimationStrip(_texture1, 256, 256, "move"));
            Animations["move"].LoopAnimation = true;
            // Four frames at 0.04 s each make one move cycle last 0.16 s.
            Animations["move"].FrameLength = 0.04f;
            Animations["move"].FramePositions = new System.Collections.Generic.List<FramePosition>()
            {
                new FramePosition(1,0),
                new FramePosition(1,1),
                new FramePosition(1,2),
                new FramePosition(1,3),
            };
            // Four frames at 0.01 s play once in about 0.04 s. Fire is attached as the finished
            // action, and AfterFire follows.
            Animations.Add("BeforeFire", new AnimationStrip(_texture1, 256, 256, "BeforeFire"));
            Animations["BeforeFire"].LoopAnimation = false;
            Animations["BeforeFire"].FrameLength = 0.01f;
            Animations["BeforeFire"].NextAnimation = "AfterFire";
            Animations["BeforeFire"].FinishedAction = Fire;
            Animations["BeforeFire"].FramePositions = new System.Collections.Generic.List<FramePosition>()
            {
                new FramePosition(2,0),
                new FramePosition(2,1),
                new FramePosition(2,2),
                new FramePosition(2,3),
            };
            // Three frames at 0.05 s, about 0.15 s, play once before returning to idle.
            Animations.Add("AfterFire", new AnimationStrip(_texture2, 256, 256, "AfterFire"));
            Animations["AfterFire"].LoopAnimation = false;
            Animations["AfterFire"].FrameLength = 0.05f;
            Animations["AfterFire"].NextAnimation = "idle";
            Animations["AfterFire"].FramePositions = new System.Collections.Generic.List<FramePosition>()
            {
                new FramePosition(0,1),
                new FramePosition(0,2),
                new FramePosition(0,3),
            };
            PlayAnimation("idle");
            Enabled = true;
        }
        #endregion

        private void Fire()
        {
            // Copying the delegate first means a handler removed between the null check and the
            // call cannot cause a null invocation.
            var @event = OnFire;
            if (@event != null) @event(this, new EventArgs());
        }

        /// <summary>
        /// Left empty so player input has no effect here.
        /// </summary>
        public override void HandleInput(InputState input)
        {
        }

        #endregion
    }
}
