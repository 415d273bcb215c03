/*
 * An image that drifts at constant speed from a start point toward an end point, positioned by its
 * margin from the centre. Each Update moves it by speed times elapsed seconds and sets its
 * rotation from the speed components.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SpaceKitty.Engine.UI;


namespace SpaceKitty.Objects.UI
{
    class MovingImage : UIImage
    {
        private readonly Vector2 _startPoint;
        private readonly Vector2 _endPoint;
        public Vector2 _speed; 

        public MovingImage(Texture2D texture, Vector2 startPoint, Vector2 endPoint, float speed)
            : base(texture)
        {

            Margin = new Offset(startPoint.X, startPoint.Y);
            Align = Alignment.Center;
            _startPoint = startPoint;
            _endPoint = endPoint;
            // Velocity points from the end toward the start, so Update subtracts it to move toward
            // the end point. Its length is the given speed in units per second.
            _speed = Vector2.Normalize(startPoint - endPoint)*speed;
            // A positive X component means the image travels leftward, and in that case the
            // texture is flipped.
            if (_speed.X > 0)
            {
                Flipped = true;
            }
        }
        public override void Update(GameTime gameTime)
        {
             float seconds = (float)gameTime.ElapsedGameTime.TotalSeconds;
            var X = Margin.Left - _speed.X * seconds;
            var Y = Margin.Top - _speed.Y * seconds;
            Margin = new Offset(X, Y);
            Angle = (float)Math.Asin(_speed.Y / _speed.X);
            base.Update(gameTime);
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            base.Draw(spriteBatch);
        }
    }
}
