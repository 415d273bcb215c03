/*
 * Camera action that only waits: Activating sets a wall-clock deadline of now plus the hold span,
 * and Update finishes once DateTime.Now passes it, whatever GameTime reports.
 */
using System;
using Microsoft.Xna.Framework;

namespace SpaceKitty.Engine.Graphics.CameraActions
{
	class HoldCamera : CameraAction
	{
		#region Fields

		readonly TimeSpan _holdSpan;
		DateTime _unholdTime;

		#endregion
		#region Construct

		public HoldCamera(TimeSpan holdSpan)
		{
			_holdSpan = holdSpan;
		}

		#endregion
		#region Game cycle

		public override void Activating()
		{
			_unholdTime = DateTime.Now.Add(_holdSpan);
		}

		public override void Update(GameTime gameTime)
		{
			if(DateTime.Now > _unholdTime)
			{
				IsFinished = true;
			}
		}

		#endregion
	}
}
