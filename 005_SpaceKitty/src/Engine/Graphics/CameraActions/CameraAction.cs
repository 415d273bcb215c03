/*
 * Base for camera steps: each supplies Activating and a GameTime Update, and signals completion
 * through IsFinished.
 */
namespace SpaceKitty.Engine.Graphics.CameraActions
{
	abstract class CameraAction
	{
		#region Fields

		public bool IsFinished;

		#endregion
		#region Game cycle

		public abstract void Activating();
		public abstract void Update(Microsoft.Xna.Framework.GameTime gameTime);

		#endregion
	}
}
