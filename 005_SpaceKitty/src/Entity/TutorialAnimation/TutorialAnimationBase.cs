/*
 * Composite UI object for tutorial animations: subclasses add children to UiObjects, and Update
 * and Draw pass through to each child in list order. HandleInput does nothing, so these animations
 * ignore input.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using SpaceKitty.Engine.ScreenManager;
using SpaceKitty.Engine.UI;

namespace SpaceKitty.Entity.TutorialAnimation
{
	public abstract class TutorialAnimationBase : IUIObject
	{
		protected List<IUIObject> UiObjects;

		protected TutorialAnimationBase()
		{
			UiObjects = new List<IUIObject>();
		}

		public virtual void Update(GameTime gameTime)
		{
			foreach (IUIObject uiObject in UiObjects)
			{
				uiObject.Update(gameTime);
			}
		}

		public void Draw(SpriteBatch spriteBatch)
		{
			foreach (IUIObject uiObject in UiObjects)
			{
				uiObject.Draw(spriteBatch);
			}
		}

		public void HandleInput(InputState input)
		{
		}
	}
}
