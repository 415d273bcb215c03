/*
 * Scrolls a grid of copies of one texture down the screen, wrapping each copy back to the top
 * after it passes the bottom, and shifts the grid sideways by AccelerometerOffset. Update moves
 * the tiles and Draw renders them.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace SpaceKitty.Objects
{
	class LoopBackground
	{
		private readonly Texture2D _texture;
		private readonly List<Vector2> _startPoints;
		private readonly List<Vector2> _initialStartPoints; 
		private readonly float _speed;
		private readonly float _minY;
		private readonly float _maxY;

		private float _keepOffset = 0;

		public LoopBackground(Texture2D texture, int screenWidth, int screenHeight, float speed)
		{
			_texture = texture;
			_speed = speed;
			_startPoints = new List<Vector2>();
			_initialStartPoints = new List<Vector2>();
			_minY = -texture.Height;

			var height = _minY;
			// Rows run from one texture height above the screen to the first row past
			// screenHeight, which becomes _maxY; e.g. 100 px tiles on a 480 px screen give rows
			// -100 to 400 and _maxY 500.
			for (; height <= screenHeight; height += texture.Height)
				for (var width = 0; width <= screenWidth; width += texture.Width)
				{
					_startPoints.Add(new Vector2(width, height));
					_initialStartPoints.Add(new Vector2(width, height));
				}

			_maxY = height;
		}

		public Vector2 AccelerometerOffset { get; set; }

		public void Update(GameTime gameTime)
		{
			var elapsedTime = (float)gameTime.ElapsedGameTime.TotalSeconds;

			_keepOffset += _speed*elapsedTime;
			// Tiles move a fixed 0.5 px once enough speed has built up, and X is rebuilt from the
			// start point, so tilt never accumulates.
			if (_keepOffset < 0.5)
				return;

			for(var i =0;i<_startPoints.Count; i++)
			{
				_startPoints[i] = new Vector2(_initialStartPoints[i].X - AccelerometerOffset.X/1.5f, 
					_startPoints[i].Y + .5f);

				// Subtracting the span (600 in the example) returns the tile to the top row.
				if (_startPoints[i].Y >= _maxY)
					_startPoints[i] = new Vector2(_initialStartPoints[i].X - AccelerometerOffset.X / 1.5f,
						_startPoints[i].Y - (_maxY - _minY));
			}

			_keepOffset = 0;
		}

		public void Draw(SpriteBatch spriteBatch)
		{
			foreach (var startPoint in _startPoints)
				spriteBatch.Draw(_texture, startPoint, Color.White);
		}
	}
}
