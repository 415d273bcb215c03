/*
 * One-shot camera action: Activating sets Camera.MinZoom from the current level screen, and the
 * first Update marks it finished.
 */
using Microsoft.Xna.Framework;
using SpaceKitty.Screens;

namespace SpaceKitty.Engine.Graphics.CameraActions
{
	class SetZoomMinCamera : CameraAction
	{
		#region Public methods
		
		public override void Activating()
		{
			Camera.MinZoom = LevelScreen.CurrentScreen.ProcessCameraMin();
		}

		public override void Update(GameTime gameTime)
		{
			IsFinished = true;
		}

		#endregion
	}
}
