/*
 * Static 2D camera shared by the game: a world-space top-left position clamped to WorldRectangle,
 * plus zoom, rotation in degrees and a floating wobble offset. Setting Position always updates the
 * clamped EndPosition target, but it moves the camera at once only while IsSmoothMove is off; with
 * it on, Update eases toward the target instead. Update also steps a pending smooth rotation
 * toward EndRotation and advances the float offset, under the same lock the Rotation setter takes.
 * TransformMatrix combines these into the draw transform, and ScreenToWorld and
 * RotateWorldToScreen invert parts of it to map points between screen and world.
 */
using System;
using Microsoft.Xna.Framework;
using SpaceKitty.Analytics;
using SpaceKitty.Engine.Audio;
using SpaceKitty.Engine.Graphics.CameraActions;
using SpaceKitty.Managers;
using SpaceKitty.Screens;

namespace SpaceKitty.Engine.Graphics
{
	public static class Camera
	{
		#region Fields

		private static Vector2 _position = Vector2.Zero;
		private static Vector2 _endPosition = Vector2.Zero;
		private static Vector2 _viewPortSize = Vector2.Zero;
		private static Rectangle _worldRectangle = new Rectangle(0, 0, 0, 0);
		/// <summary>
		/// Written on each Update by ProccessFloating and applied as the last translation before
		/// ScreenRotation in TransformMatrix; StopFlotingEffect zeroes it.
		/// </summary>
		public static Vector3 _floatOffset = Vector3.Zero;
		private static Vector2 _floatRadius = Vector2.Zero;
		public static bool IsNotWideScreen = false;

		private static float _zoom = 1;
		public static float MinZoom = 0.1f;
		public static float MaxZoom = 5f;
		public static Matrix ScreenRotation = Matrix.Identity;
		private static float _resolutionScale = 1;

		private const float RotationSpeed = 6.75f;
		public static bool IsSmoothRotation = false;
		public static bool IsSmoothMove = false;
		public static bool IsInMoving = false;
		private static int _floatIncrement;
		private static float _floatSpeed;
		private static float _rotation;

		/// <summary>
		/// Guards _rotation writes in the Rotation setter and the whole of Update and Reset.
		/// </summary>
		private static object _locker = new object();

		/// <summary>
		/// Target angle in degrees, wrapped to the range -180 to 180, set by SmoothRotate and
		/// reached by RotationCheck.
		/// </summary>
		public static float EndRotation;

		#endregion
		#region Properties

		public static Vector2 Position
		{
			get { return _position; }
			set
			{
				EndPosition = value;
				if (!IsSmoothMove)
				{
					// Clamping keeps the view inside the world: with a world 2000 wide at X 0 and
					// a viewport 800 wide, X stays between 0 and 1200.
					_position = new Vector2(
						MathHelper.Clamp(value.X, WorldRectangle.X, WorldRectangle.Right - ViewPortWidth),
						MathHelper.Clamp(value.Y, WorldRectangle.Y, WorldRectangle.Bottom - ViewPortHeight));
				}
			}
		}

		static Vector2 EndPosition
		{
			get { return _endPosition; }
			set
			{
				_endPosition = new Vector2(
						MathHelper.Clamp(value.X, WorldRectangle.X, WorldRectangle.Right - ViewPortWidth),
						MathHelper.Clamp(value.Y, WorldRectangle.Y, WorldRectangle.Bottom - ViewPortHeight));
			}
		}

		public static Rectangle WorldRectangle
		{
			get { return _worldRectangle; }
			set { _worldRectangle = value; }
		}

		public static int ViewPortWidth
		{
			get { return (int)_viewPortSize.X; }
			set { _viewPortSize.X = value; }
		}

		public static int ViewPortHeight
		{
			get { return (int)_viewPortSize.Y; }
			set { _viewPortSize.Y = value; }
		}

		public static float Zoom
		{
			get { return _zoom; }
			set { _zoom = MathHelper.Clamp(value, MinZoom, MaxZoom); }
		}

		public static float ResolutionScale
		{
			get { return _resolutionScale; }
			// Values under 0.1 are raised to 0.1, so 0 becomes 0.1 and the scale in the transform
			// matrices never reaches zero.
			set { _resolutionScale = (value < 0.1f ? 0.1f : value); }
		}

		public static float Rotation
		{
			get { return _rotation; }
			set
			{
				lock (_locker)
				{
					_rotation = value;
					// The angle is wrapped through radians, so setting 270 stores -90.
					_rotation = MathHelper.WrapAngle(MathHelper.ToRadians(_rotation));
					_rotation = MathHelper.ToDegrees(_rotation);
				}
			}
		}

		public static Rectangle ViewPort
		{
			get
			{
				// The float position is truncated to whole pixels, and zoom and rotation are
				// ignored, so ObjectIsVisible tests against the unscaled view size.
				return new Rectangle((int)Position.X, (int)Position.Y, ViewPortWidth, ViewPortHeight);
			}
		}

		public static bool IsFloating { get; set; }

		#endregion
		#region Public methods

		public static void Move(Vector2 offset)
		{
			Position += offset;
		}

		public static void MoveInProjection(Vector2 offset)
		{
			// The offset is rotated by the negative camera angle so that a screen-space move maps
			// onto world axes: at 90 degrees, (10, 0) becomes about (0, -10).
			Position += Vector2.Transform(offset, Matrix.CreateRotationZ(MathHelper.ToRadians(-Rotation)));
		}

		public static void CenterInPosition(Vector2 worldLocation)
		{
			IsInMoving = true;
			// Subtracting half the viewport turns a world point into the top-left position that
			// centres it; the Position setter then clamps it.
			Position = worldLocation - new Vector2(ViewPortWidth / 2f, ViewPortHeight / 2f);
		}

		public static Vector2 PositionInCenter(Vector2 worldLocation)
		{
			return worldLocation - new Vector2(ViewPortWidth / 2f, ViewPortHeight / 2f);
		}

		public static bool ObjectIsVisible(Rectangle bounds)
		{
			return ViewPort.Intersects(bounds);
		}

		public static Vector2 WorldToScreen(Vector2 worldLocation)
		{
			// Only the position is subtracted; zoom, rotation and float offset are not applied,
			// unlike in RotateWorldToScreen.
			return worldLocation - _position;
		}

		public static Vector2 RotateWorldToScreen(Vector2 worldLocation)
		{
			// Multiplying by the inverse of ScreenMatrix cancels ScreenRotation, the last factor
			// of TransformMatrix, and the final inverse divides out the resolution scale.
			return Vector2.Transform(worldLocation - _position, TransformMatrix() *
				Matrix.Invert(ScreenMatrix()) *
				Matrix.Invert(Matrix.CreateScale(_resolutionScale, _resolutionScale, 1))
				);
		}

		public static Rectangle WorldToScreen(Rectangle worldRectangle)
		{
			return new Rectangle(
				worldRectangle.Left - (int)_position.X,
				worldRectangle.Top - (int)_position.Y,
				worldRectangle.Width,
				worldRectangle.Height);
		}

		public static Vector2 ScreenToWorld(Vector2 screenLocation)
		{
			// After the trailing ScreenRotation is cancelled, the remaining matrix is inverted,
			// undoing the centring, rotation, zoom and float steps before the camera position is
			// added back.
			var m = TransformMatrix() * Matrix.Invert(ScreenMatrix());
			var invM = Matrix.Invert(m);

			var v = Vector2.Transform(screenLocation, invM) + _position;
			return v;
		}

		public static Rectangle ScreenToWorld(Rectangle screenRectangle)
		{
			return new Rectangle(
				screenRectangle.Left + (int)_position.X,
				screenRectangle.Top + (int)_position.Y,
				screenRectangle.Width,
				screenRectangle.Height
				);
		}

		public static Matrix ScreenMatrix()
		{
			return ScreenRotation;
		}

		public static float GetZoom()
		{
			return _zoom;
		}

		public static Matrix TransformMatrix()
		{
			Matrix centreToOrigin = Matrix.CreateTranslation(
					-ViewPortWidth / 2f, -ViewPortHeight / 2f, 0f);
			Matrix rotationMatrix = Matrix.CreateRotationZ(
				MathHelper.ToRadians(_rotation));
			Matrix scaleMatrix = Matrix.CreateScale(
				_zoom * _resolutionScale, _zoom * _resolutionScale, 1);
			Matrix originToCentre = Matrix.CreateTranslation(
				ViewPortWidth / 2f, ViewPortHeight / 2f, 0f);
			Matrix floatingMatrix = Matrix.CreateTranslation(_floatOffset);

			// Row vectors apply these left to right, so rotation and zoom pivot on the viewport
			// centre; the camera position is not part of this matrix and callers subtract it
			// separately.
			Matrix matrix = centreToOrigin * rotationMatrix * scaleMatrix *
						originToCentre * floatingMatrix *
						ScreenRotation;

			return matrix;
		}

		public static Matrix SpaceTransformMatrix()
		{
			Matrix centreToOrigin = Matrix.CreateTranslation(
					-ViewPortWidth / 2f, -ViewPortHeight / 2f, 0f);
			Matrix scaleMatrix = Matrix.CreateScale(
				_zoom * _resolutionScale * 0.3f, _zoom * _resolutionScale * 0.3f, 1);
			Matrix originToCentre = Matrix.CreateTranslation(
				ViewPortWidth / 2f, ViewPortHeight / 2f, 0f);

			// Uses the same centred scaling as TransformMatrix but at 0.3 of the zoom, with no
			// rotation or float offset.
			Matrix matrix = centreToOrigin * scaleMatrix *
						originToCentre * ScreenRotation;

			return matrix;
		}

		public static bool NeedSmoothRotate(float endAngel)
		{
			if (IsSmoothRotation) return false;

			// endAngel is in radians; after wrapping, 3pi/2 becomes -90 degrees, and a target
			// within 0.0001 of EndRotation starts nothing.
			var end = MathHelper.ToDegrees(MathHelper.WrapAngle(endAngel));

			if (Math.Abs(EndRotation - end) < 0.0001)
				return false;

			return true;
		}

		/// <summary>
		/// Each accepted request also counts a gravity change for analytics and progress, checks
		/// achievements and plays the ChangeGravity sound.
		/// </summary>
		public static void SmoothRotate(float endAngel)
		{
			if (!NeedSmoothRotate(endAngel))
				return;

			EndRotation = MathHelper.ToDegrees(MathHelper.WrapAngle(endAngel));

			IsSmoothRotation = true;
			// настраиваем трекеры
			AnalyticsTracker.Instance.TrackChangedGravitation();
			ProgressManager.Instance.Summary.CountChangedGravitation++;
			ProgressManager.Instance.TestAchievements();
			AudioManager.PlaySound("ChangeGravity");
		}

		public static void StartFloatingEffect(Vector2 radius, float speed)
		{
			IsFloating = true;
			_floatRadius = radius;
			_floatSpeed = speed;
		}

		public static void StopFlotingEffect()
		{
			IsFloating = false;
			_floatOffset = Vector3.Zero;
		}

		#endregion
		#region Game cycle

		/// <summary>
		/// Rotation, floating and smooth move each advance by a fixed amount per call, not by
		/// elapsed time.
		/// </summary>
		public static void Update(GameTime gameTime)
		{
			lock (_locker)
			{
				if (IsSmoothRotation)
				{
					RotationCheck();
				}

				if (IsFloating)
				{
					ProccessFloating();
				}

				if (IsSmoothMove)
				{
					ProccessSmoothMove(gameTime);
				}
			}
		}

		private static void ProccessSmoothMove(GameTime gameTime)
		{
			// Each call closes 5 percent of the remaining gap: moving from 0 toward 100, X goes to
			// 5, then 9.75, approaching the target without landing on it exactly.
			_position.X = MathHelper.Lerp(_position.X, _endPosition.X, 0.05f);
			_position.Y = MathHelper.Lerp(_position.Y, _endPosition.Y, 0.05f);
		}

		private static void ProccessFloating()
		{
			// Two cosines an eighth of a turn apart in phase trace a tilted oval scaled by
			// _floatRadius; the angle grows by _floatSpeed times 0.001 radians per call, and
			// Math.Min(1, Zoom) shrinks the wobble below zoom 1.
			_floatOffset.X = _floatRadius.X * (float)Math.Cos(_floatIncrement * _floatSpeed * 0.001f) * Math.Min(1, Zoom);
			_floatOffset.Y = _floatRadius.Y * (float)Math.Cos(MathHelper.PiOver4 + _floatIncrement * _floatSpeed * 0.001f) * Math.Min(1, Zoom);

			_floatIncrement++;
		}

		private static void RotationCheck()
		{
			// если доехал до конца, то завершим
			if (Math.Abs(MathHelper.WrapAngle(MathHelper.ToRadians(EndRotation - _rotation))) < 0.1f)
			{
				_rotation = EndRotation;
				IsSmoothRotation = false;
			}
			// если нет, то поворачиваем
			else
			{
				float partOfRotate = EndRotation - _rotation;
				partOfRotate = MathHelper.WrapAngle(MathHelper.ToRadians(partOfRotate));
				partOfRotate = MathHelper.ToDegrees(partOfRotate);

				// The sign of the wrapped difference picks the shorter way: from 170 to -170 the
				// difference wraps to +20, so each step adds 6.75 through 180 rather than turning
				// back 340.
				Rotation += Math.Sign(partOfRotate) * RotationSpeed;
			}
		}

		public static void Reset()
		{
			lock (_locker)
			{
				// Smooth move goes off first, or the setter below would move only the target.
				IsSmoothMove = false;
				Position = new Vector2(0, 0);
				EndPosition = new Vector2(0f, 0f);
				EndRotation = 0;
				IsSmoothRotation = false;
				Rotation = 0;
				// Zoom = 1 is clamped by whatever limits are in force before they are restored on
				// the next lines.
				Zoom = 1;
				MaxZoom = 5;
				MinZoom = 0.1f;
				StopFlotingEffect();
				// WorldRectangle becomes the current view rectangle, so later Position writes
				// clamp to that spot until a larger world is assigned.
				WorldRectangle = ViewPort;
			}
		}

		#endregion
	}
}
