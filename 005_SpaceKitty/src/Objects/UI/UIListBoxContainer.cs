/*
 * Wraps one list item so the list box can position it through this wrapper's Margin. The wrapper
 * becomes the item's parent and passes input, update and drawing on to it, drawing its own base
 * first.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SpaceKitty.Engine.ScreenManager;
using SpaceKitty.Engine.UI;

namespace SpaceKitty.Objects.UI
{
	public class UIListBoxContainer : UIControl
	{
		public UIControl Control;

		public UIListBoxContainer(UIControl control)
		{
			Control = control;
			Control.Parent = this;
		}

		public override void HandleInput(InputState input)
		{
			Control.HandleInput(input);
		}

		public override void Update(GameTime gameTime)
		{
			Control.Update(gameTime);
		}

		public override void Draw(SpriteBatch spriteBatch)
		{
			base.Draw(spriteBatch);
			Control.Draw(spriteBatch);
		}
	}
}
