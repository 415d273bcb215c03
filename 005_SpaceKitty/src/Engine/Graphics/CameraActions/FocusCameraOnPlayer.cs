/*
 * Camera action that re-centres on an ICameraCenter's FocusCenter on every Update. Smooth move is
 * turned on so the Camera eases toward the new centre instead of jumping. Activating turns
 * floating on, then stops it again when LevelScreen.FixScene is set.
 */
using Microsoft.Xna.Framework;
using SpaceKitty.Engine.Graphics;
using SpaceKitty.Screens;
using SpaceKitty.WP8.Engine.Graphics.CameraActions;

namespace SpaceKitty.Engine.Graphics.CameraActions
{
	class FocusCameraOnPlayer : CameraAction
	{
		#region Fields

		readonly ICameraCenter _focusObject;

		#endregion
		#region Construct

		public FocusCameraOnPlayer(ICameraCenter focusObject)
		{
			_focusObject = focusObject;
		}

		#endregion
		#region Game cycle

		public override void Activating()
		{
			Camera.IsSmoothMove = true;

			Camera.IsFloating = true;
			if (LevelScreen.FixScene)
			{
				Camera.StopFlotingEffect();
			}
		}

		public override void Update(Microsoft.Xna.Framework.GameTime gameTime)
		{
			Camera.CenterInPosition(_focusObject.FocusCenter());
		}

		#endregion
	}
}
