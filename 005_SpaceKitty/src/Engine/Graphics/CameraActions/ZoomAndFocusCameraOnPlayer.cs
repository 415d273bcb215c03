/*
 * Camera action that changes zoom linearly to a target over a given time while re-centring on the
 * player with smooth move on. Activating turns floating on unless LevelScreen.FixScene stops it,
 * then sets a signed rate: going from zoom 1 to 2 over 0.5 seconds gives +2 per second. A zero
 * rate finishes at once.
 */
using System;
using Microsoft.Xna.Framework;
using SpaceKitty.Objects;
using SpaceKitty.Screens;

namespace SpaceKitty.Engine.Graphics.CameraActions
{
	class ZoomAndFocusCameraOnPlayer : CameraAction
	{
		#region Fields

		readonly Player _focusObject;
		readonly float _zoom;
		TimeSpan _timeZooming;
		float _speed;

		#endregion
		#region Construct

		public ZoomAndFocusCameraOnPlayer(Player focusObject, float zoom, TimeSpan timeZooming)
		{
			_focusObject = focusObject;
			_zoom = zoom;
			_timeZooming = timeZooming;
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

			_speed = (float)(Math.Abs(_zoom - Camera.Zoom) / _timeZooming.TotalSeconds) * Math.Sign(_zoom - Camera.Zoom);

			if (Math.Abs(_speed) < Single.Epsilon)
			{
				IsFinished = true;
			}
		}

		public override void Update(GameTime gameTime)
		{
			var elapsed = (float)gameTime.ElapsedGameTime.TotalSeconds;

			Camera.Zoom += _speed * elapsed;

			// Snaps to the target once the remaining gap is smaller than this frame's step, so
			// zoom does not overshoot.
			if (Math.Abs(Camera.Zoom - _zoom) < Math.Abs(_speed * elapsed))
			{
				Camera.Zoom = _zoom;

				IsFinished = true;
			}

			Camera.CenterInPosition(_focusObject.FocusCenter());
		}

		#endregion
	}
}
