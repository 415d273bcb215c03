/*
 * Builds a sound button with SoundOn and SoundOff frames that follow SettingsManager's Mute flag;
 * what a tap does comes entirely from the caller's onClick.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using SpaceKitty.Engine.Graphics;
using SpaceKitty.Engine.UI.Button;
using SpaceKitty.Managers;

namespace SpaceKitty.Objects.UI
{
	internal class StartSoundButton : TileButton
	{
		public StartSoundButton(ContentManager content, Engine.UI.ButtonOnClickOrTap onClick)
		{
			OnClickOrTap += onClick;
			var soundOnTexture = content.Load<Texture2D>(@"Sprites/Buttons/SoundOn");
			var soundOffTexture = content.Load<Texture2D>(@"Sprites/Buttons/SoundOff");
			Animations.Add("SoundOn", new AnimationStrip(soundOnTexture, soundOnTexture.Width, soundOnTexture.Height, "SoundOn"));
			Animations.Add("SoundOff", new AnimationStrip(soundOffTexture, soundOffTexture.Width, soundOffTexture.Height, "SoundOff"));
			PlayAnimation(SettingsManager.Instance.Mute ? "SoundOff" : "SoundOn");
			// The frame is set from Mute at construction and again on every SoundChanged event, so
			// it follows mute changes made anywhere.
			SettingsManager.Instance.SoundChanged += (sender, args) => PlayAnimation(SettingsManager.Instance.Mute ? "SoundOff" : "SoundOn");
			Size = new Vector2(200, 150);
		    InputRectangle = new Rectangle(0, 0, (int)Size.X, (int)Size.Y);
            Enabled = true;
		}
	}
}
