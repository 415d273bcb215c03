/*
 * A Back button that sits at the bottom with left and bottom margins, shrinks on non-wide screens
 * and answers the Escape key. When the loading screen is a SelectLevelScreen it is instead centred
 * and moved into place by margins computed from the viewport. A squeeze effect is built for it but
 * advanced only while NeedSqueezeAnimation is set.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SpaceKitty.Engine.Graphics;
using SpaceKitty.Engine.ScreenManager;
using SpaceKitty.Engine.UI;
using SpaceKitty.Engine.UI.Button;
using SpaceKitty.Engine.UI.Effects;
using SpaceKitty.Screens;

namespace SpaceKitty.Objects.UI
{
    internal class BackButton : SimpleButton
    {
        #region Properties

        public int LeftOffset
        {
            get { return _leftOffset; }
            set
            {
                _leftOffset = value;
                // Changing LeftOffset recomputes the margin, repeating the SelectLevelScreen
                // placement from the constructor.
                Margin = new Offset(_leftOffset, 0, 0, _bottomOffest);

                if (ScreenManager.CurrentInstance.LoadingScreen is SelectLevelScreen)
                {
                    Align = Alignment.Center;
                    // The viewport is converted to unscaled units and halved; e.g. 1280x720 at
                    // scale 1 with the 133.64x104 size gives a top of 360 - 20 - 52 = 288 and a
                    // right of 640 - 40 - 66.82 - 8 = 525.18.
                    Margin = new Offset(0,
                        (int) (Camera.ViewPortHeight/Camera.ResolutionScale)/2 - _bottomOffest - Size.Y/2,
                        (int) (Camera.ViewPortWidth/Camera.ResolutionScale)/2 - _leftOffset - Size.X/2 - 8, 0);
                }
            }
        }

        #endregion

        /// <summary>
        /// Field initialisers run before the constructor body, so the margins there use 40 and 20.
        /// </summary>
        private int _leftOffset = 40;
        private int _bottomOffest = 20;

        public BackButton(ContentManager content, ButtonOnClickOrTap onClick)
            : base(content.Load<Texture2D>("Sprites/Buttons/Back" + SpaceKitty.ResourceSuff), onClick)
        {
            Align = Alignment.Bottom;
            Size = new Vector2(133.64f, 104f);
            Margin = new Offset(_leftOffset, 0, 0, _bottomOffest);
            if (Camera.IsNotWideScreen)
            {
                Size = new Vector2(102f, 81f);
                // Narrow screens use the smaller size and half the left offset (20), while
                // _leftOffset itself stays 40.
                Margin = new Offset((float) (_leftOffset/2), 0, 0, _bottomOffest);
            }

            // Built in every case; advanced in Update only when NeedSqueezeAnimation is true.
            _backEffect = new DeltaStretchingEffect(this, new Vector2(102.8f, 80f), false, false);

            if (ScreenManager.CurrentInstance.LoadingScreen is SelectLevelScreen)
            {
                Align = Alignment.Center;
                Margin = new Offset(0,
                    (int) (Camera.ViewPortHeight / Camera.ResolutionScale) / 2 - _bottomOffest - Size.Y / 2,
                    (int) (Camera.ViewPortWidth / Camera.ResolutionScale) / 2 - _leftOffset - Size.X / 2 - 8, 0);
            }

            ShortCut = Keys.Escape;
        }

        public bool NeedSqueezeAnimation { get; set; }
        
        #region Effect

        private DeltaStretchingEffect _backEffect;

        #endregion

        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);

            if (NeedSqueezeAnimation)
            { 
                _backEffect.Update(gameTime);
            }
        }
    }
}
