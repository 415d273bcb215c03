/*
 * Four-sided float offset (left, top, right, bottom) used as control margins, with a uniform
 * constructor and component-wise addition.
 */
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace SpaceKitty.Engine.UI
{
    public struct Offset
    {

        #region Props
        public float Top;
        public float Left;
        public float Right;
        public float Bottom;
        #endregion

        #region Construcors

        /// <summary>
        /// Parameter order is left, top, right, bottom even though Top is declared first; right and
        /// bottom default to zero.
        /// </summary>
        public Offset(float left, float top, float right = 0, float bottom = 0)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }

        public Offset(float value)
        {
            Left = value;
            Top = value;
            Right = value;
            Bottom = value;
        }
        #endregion

        #region + Operator
        public static Offset operator +(Offset a, Offset b) => new Offset(a.Left + b.Left, a.Top + b.Top, a.Right + b.Right, a.Bottom + b.Bottom);
        #endregion
    }
}
