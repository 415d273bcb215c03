/*
 * A square sound toggle button that always shows the current sound setting. It loads one
 * single-frame strip for each state, shows the matching strip at construction, and switches strips
 * whenever SettingsManager raises SoundChanged. The click handler is supplied by the caller.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using SpaceKitty.Engine.Graphics;
using SpaceKitty.Engine.UI;
using SpaceKitty.Engine.UI.Button;
using SpaceKitty.Managers;

namespace SpaceKitty.Objects.UI
{
    class PauseSoundButton : TileButton
    {

        public PauseSoundButton(ContentManager content, ButtonOnClickOrTap onClick)
        {

            OnClickOrTap += onClick;
            var onTexture = content.Load<Texture2D>("Sprites/Buttons/PopupButton/SoundOn" + SpaceKitty.ResourceSuff);
            var offTexture = content.Load<Texture2D>("Sprites/Buttons/PopupButton/SoundOff" + SpaceKitty.ResourceSuff);
            Animations.Add("SoundOn", new AnimationStrip(onTexture, onTexture.Width, onTexture.Height, "SoundOn"));
            Animations.Add("SoundOff", new AnimationStrip(offTexture, offTexture.Width, offTexture.Height, "SoundOff"));
            PlayAnimation(SettingsManager.Instance.SoundOn ? "SoundOn" : "SoundOff");
            // Subscribing here keeps the icon in sync however the setting changes, including
            // changes made through the caller's onClick.
            SettingsManager.Instance.SoundChanged += (sender, args) =>
            PlayAnimation(SettingsManager.Instance.SoundOn ? "SoundOn" : "SoundOff");
            Size = new Vector2(138, 138);
            InputRectangle = new Rectangle(0, 0, (int)Size.X, (int)Size.Y);
            Enabled = true;
        }
    }
}
