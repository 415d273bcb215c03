/*
 * Camera action that changes Camera.Zoom at a constant signed rate so that it reaches the end zoom
 * in the given time, snapping once the gap is under one step. Rates below 0.01 per second finish
 * at activation, so a change of 0.005 over one second leaves zoom unchanged.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace SpaceKitty.Engine.Graphics.CameraActions
{
	class ZoomCamera : CameraAction
	{
		#region Fields

		readonly float _endZoom;
		TimeSpan _zoomingTime;
		float _speed;

		#endregion
		#region Construct

		public ZoomCamera(float endZoom, TimeSpan zoomingTime)
		{
			_endZoom = endZoom;
			_zoomingTime = zoomingTime;
		}

		#endregion
		#region Game cycle

		public override void Activating()
		{
			_speed = (float)(Math.Abs(_endZoom - Camera.Zoom) / _zoomingTime.TotalSeconds) * Math.Sign(_endZoom - Camera.Zoom);

			if (Math.Abs(_speed) < 0.01f)
			{
				IsFinished = true;
			}
		}

		public override void Update(GameTime gameTime)
		{
			var elapsed = (float)gameTime.ElapsedGameTime.TotalSeconds;

			Camera.Zoom += _speed * elapsed;

			if (Math.Abs(Camera.Zoom - _endZoom) < Math.Abs(_speed * elapsed))
			{
				Camera.Zoom = _endZoom;
				
				IsFinished = true;
			}
		}

		#endregion
	}
}
