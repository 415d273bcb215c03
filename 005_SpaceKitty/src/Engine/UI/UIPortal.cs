/*
 * Portal sprite that plays a single animation keyed "Red", loaded from the PortalBlue texture, and
 * spins continuously.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using SpaceKitty.Engine.Graphics;
using SpaceKitty.Engine.ScreenManager;

namespace SpaceKitty.Engine.UI
{
    internal class UIPortal : UISpriteControl
    {
        #region Public Functions

        public UIPortal(ContentManager content)
        {
            Animations.Add("Red", new AnimationStrip(content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>(@"Sprites\LevelObjects\Portal\PortalBlue"), 256, 256,
                "Red"));
            PlayAnimation("Red");
            Enabled = true;
        }

        #endregion

        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);
            // Adds π/4 radians per second of game time, so one full turn takes eight seconds.
            Angle += (float) (Math.PI/4)*(float)gameTime.ElapsedGameTime.TotalSeconds;
        }
    }
}
