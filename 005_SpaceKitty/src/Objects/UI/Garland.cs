/*
 * Shows a top-centred garland image that cycles through five colour textures, switching every 1.5
 * s through a timer that each switch schedules again.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using SpaceKitty.Engine;
using SpaceKitty.Engine.Graphics;
using SpaceKitty.Engine.UI;

namespace SpaceKitty.Objects.UI
{
    class Garland: UIImage
    {
        private int _currentIndex = 1; 

        public Garland(ContentManager content)
            : base(content.Load<Texture2D>("Sprites/Garland/Garland1"))
        {   
            // Registers Garland1 to Garland5 under the same names ChangeColor passes to
            // PlayAnimation.
            for (int i = 1; i < 6;i++)
            {
                Texture2D texture = content.Load<Texture2D>("Sprites/Garland/Garland"+i);
                Animations.Add("Garland" + i, new AnimationStrip(texture, texture.Width, texture.Height, "Garland" + i));
                
            }

            Engine.GameTimer.Timer.Instance.AddTimer(System.TimeSpan.FromSeconds(1.5), () => ChangeColor(), "");

            Align = Alignment.Top | Alignment.HorizontalCenter;
            Size = new Vector2(747, 384);
            Margin = new Offset(0,0,0,0);
        }

        private void ChangeColor()
        {
            _currentIndex++;
            // Steps through 1 to 5 and skips 0: from 5, 6 % 6 = 0 becomes 1, so after the first
            // texture the order is 2, 3, 4, 5, 1, 2 and so on.
            _currentIndex %= 6;
            if (_currentIndex == 0)
            {
                _currentIndex++;
            }
            PlayAnimation("Garland" + _currentIndex);
            Engine.GameTimer.Timer.Instance.AddTimer(System.TimeSpan.FromSeconds(1.5), () => ChangeColor(), "");
        }
    }
}
