/*
 * Camera action that moves in a straight line at constant speed so that it arrives in about the
 * given time. Activating turns off smooth move and floating so Position writes land directly. It
 * then derives speed from the current distance: 300 pixels over 2 seconds gives 150 per second.
 */
using System;
using Microsoft.Xna.Framework;

namespace SpaceKitty.Engine.Graphics.CameraActions
{
	class MoveCamera : CameraAction
	{
		#region Fields

		readonly Vector2 _endPosition;
		TimeSpan _movingTime;
		float _speed;

		#endregion
		#region Construct

		public MoveCamera(Vector2 center, TimeSpan movingTime)
		{
			// The target is the top-left position that centres the given point, computed against
			// the viewport size at construction.
			_endPosition = Camera.PositionInCenter(center);
			_movingTime = movingTime;
		}

		#endregion
		#region Game cycle

		public override void Activating()
		{
			Camera.IsSmoothMove = false;
			Camera.IsFloating = false;
			_speed = (float)((_endPosition - Camera.Position).Length() / _movingTime.TotalSeconds);
		}

		public override void Update(GameTime gameTime)
		{
			var elapsed = (float)gameTime.ElapsedGameTime.TotalSeconds;
			// The inequality check keeps Normalize from running on a zero vector.
			if (_endPosition != Camera.Position)
			{
				var normal = _endPosition - Camera.Position;
				normal.Normalize();
				normal *= elapsed * _speed;

				Camera.Position += normal;
			}

			// Snaps to the target once the gap is no longer than one frame's step.
			if ((_endPosition - Camera.Position).Length() <= _speed * elapsed)
			{
				Camera.Position = _endPosition;
				IsFinished = true;
			}
		}

		#endregion
	}
}
