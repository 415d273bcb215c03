/*
 * Callback type that receives the current GameTime when one tutorial animation step updates.
 */
using Microsoft.Xna.Framework;

namespace SpaceKitty.Entity.TutorialAnimation
{
	public delegate void StepUpdate(GameTime gameTime);
}
