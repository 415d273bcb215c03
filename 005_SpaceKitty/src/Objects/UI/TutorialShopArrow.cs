/*
 * Animates a tutorial arrow that bounces in one direction: it moves about 30 units out at 100 per
 * second, comes back, snaps to its starting margin, waits half a second on a timer, then repeats.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using SpaceKitty.Engine.GameTimer;
using SpaceKitty.Engine.UI;

namespace SpaceKitty.Objects.UI
{
    class TutorialShopArrow : UIImage
    {
        float _moveSpeed = 100;
        float _moveOffset;
        AnimationDirection _direction;
        Offset _originalMargin;
   
        public TutorialShopArrow(ContentManager content, AnimationDirection direction) : base(content.Load<Texture2D>(@"Sprites\Tutorial\ShopArrow"))
        {            
            Size = new Vector2(128, 128);
            _direction = direction;
            Opacity = 1;
        }

        public override void Update(GameTime gameTime)
        {
            var elapsed = (float)(gameTime.ElapsedGameTime.TotalSeconds);
            // Whenever _moveOffset is exactly zero, including during the pause, the current margin
            // is taken as the resting position.
            if (_moveOffset == 0)
                _originalMargin = Margin;
            _moveOffset += _moveSpeed*elapsed;
            if (_moveOffset > 30)
                _moveSpeed *= -1f;
            if (_moveOffset < 0 && _moveSpeed < 0)
            {
                // Speed is zeroed so the arrow stays still until the timer named TutorialArrow
                // sets it back to 100 after 0.5 s.
                Timer.Instance.AddTimer(TimeSpan.FromSeconds(.5), () => { _moveSpeed = 100; }, "TutorialArrow");
                _moveSpeed = 0;
                Margin = _originalMargin;
                _moveOffset = 0;
            }
            // Up and Left grow the Bottom and Right margins, Down and Right grow Top and Left; a
            // negative speed moves the arrow back.
            switch (_direction)
            {
                case AnimationDirection.Up:
                    Margin = new Offset(Margin.Left, Margin.Top, Margin.Right, Margin.Bottom + _moveSpeed * elapsed);
                    break;
                case AnimationDirection.Down:
                    Margin = new Offset(Margin.Left, Margin.Top + _moveSpeed * elapsed, Margin.Right, Margin.Bottom);
                    break;
                case AnimationDirection.Left:
                    Margin = new Offset(Margin.Left, Margin.Top, Margin.Right + _moveSpeed * elapsed, Margin.Bottom);
                    break;
                case AnimationDirection.Right:
                    Margin = new Offset(Margin.Left + _moveSpeed * elapsed, Margin.Top, Margin.Right, Margin.Bottom);
                    break;
            }
            base.Update(gameTime);
        }
    }
}
