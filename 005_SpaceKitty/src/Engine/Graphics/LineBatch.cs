/*
 * Draws straight lines by stretching and rotating a one-pixel white texture through a SpriteBatch.
 * Init must run before any DrawLine, because it creates the texture that DrawLine fills with white
 * on first use.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace SpaceKitty.Engine.Graphics
{
    public static class LineBatch
    {
        private static Texture2D _whitePixel;
        private static bool _setData;

        public static void Init(GraphicsDevice device)
        {
            _whitePixel = new Texture2D(device, 1, 1);
        }

        public static void DrawLine(SpriteBatch batch, Color color, Vector2 point1, Vector2 point2)
        {
            DrawLine(batch, color, point1, point2, 0);
        }

        public static void DrawLine(SpriteBatch batch, Color color, Vector2 point1, Vector2 point2, float layer)
        {
            if (!_setData)
            {
                _whitePixel.SetData(new[] { Color.White });
                _setData = true;
            }
            var angle =
                (float)
                    Math.Atan2(point2.Y - point1.Y,
                        point2.X - point1.X);

            var length = (point2 - point1).Length();

            // Only point1 is converted to screen space; the scale (length, 1) stretches the pixel
            // along X to one pixel thick, and the Atan2 angle turns it about its top-left toward
            // point2, e.g. (0,0) to (3,4) gives length 5.
            batch.Draw(_whitePixel, Camera.WorldToScreen(point1), null, color,
                                angle, Vector2.Zero, new Vector2(length, 1f),
                                SpriteEffects.None, layer);
        }
    }
}
