/*
 * Camera action that stores a target angle, given at construction, in _endAngel, alongside a
 * RotationSpeed constant of 2.5.
 */
using Microsoft.Xna.Framework;

namespace SpaceKitty.Engine.Graphics.CameraActions
{
	class SmoothRotation : CameraAction
	{
		#region Fields

		readonly float _endAngel;
		const float RotationSpeed = 2.5f;

		#endregion
		#region Construct

		public SmoothRotation(float endAngel)
		{
			_endAngel = endAngel;
		}

		#endregion
		#region Game cycle

		public override void Activating()
		{
		}

		public override void Update(GameTime gameTime)
		{
			
		}

		#endregion
	}
}
