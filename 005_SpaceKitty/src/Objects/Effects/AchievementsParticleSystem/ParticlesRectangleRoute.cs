/*
 * Walks the perimeter of a rectangle at 0.8 units per elapsed millisecond. It goes along the top
 * edge left to right, down the right edge, back along the bottom and up the left edge. After one
 * full lap it returns (−1, −1) for good. The mirror variant advances the same distance and
 * reflects the point through the rectangle's centre.
 */
using Microsoft.Xna.Framework;

namespace SpaceKitty.Objects.Effects.AchievementsParticleSystem
{
  public class ParticlesRectangleRoute : IParticlesRoute
  {
    private Rectangle _routeRectangle;

    private readonly float _step;
    private float _currentX;
    private float _currentY;
    private float _distance;
    private readonly float _totalDistance;


    public ParticlesRectangleRoute(Rectangle rectangle)
    {
      _routeRectangle = rectangle;
      _step = 0.8f;
      _currentX = _routeRectangle.X;
      _currentY = _routeRectangle.Y;

      _totalDistance = _routeRectangle.Width*2 + _routeRectangle.Height*2;
    }


    public Vector2 GetNextPosition(GameTime gameTime)
    {
      // Distance accumulates across calls and is never reset, so each route instance covers one
      // lap only.
      _distance += _step * (float) gameTime.ElapsedGameTime.TotalMilliseconds;

      _currentX = _routeRectangle.X;
      _currentY = _routeRectangle.Y;

      // Each clamp covers one edge. For a rectangle at (0,0) of 100×50 with distance 200: x = 100,
      // y = 50, x −= 50, y −= 0, giving (50, 50) on the bottom edge.
      _currentX += MathHelper.Clamp(_distance, 0, _routeRectangle.Width);
      _currentY += MathHelper.Clamp(_distance - _routeRectangle.Width, 0, _routeRectangle.Height);
      _currentX -= MathHelper.Clamp(_distance - _routeRectangle.Width - _routeRectangle.Height, 0,_routeRectangle.Width);
      _currentY -= MathHelper.Clamp(_distance - _routeRectangle.Width*2 - _routeRectangle.Height, 0,_routeRectangle.Height);

      if (_distance < _totalDistance)
      {
        return new Vector2(_currentX, _currentY);
      }
      return new Vector2(-1,-1);
    }

    public Vector2 GetNextMirrorPosition(GameTime gameTime)
    {
      var origPos = GetNextPosition(gameTime);

      if (origPos.X < 0)
      {
        return origPos;
      }

      // Point reflection through the centre: (2X + W − x, 2Y + H − y).
      float x = _routeRectangle.X * 2 + _routeRectangle.Width - _currentX;
      float y = _routeRectangle.Y * 2 + _routeRectangle.Height - _currentY;

      return new Vector2(x, y);
    }
  }
}
