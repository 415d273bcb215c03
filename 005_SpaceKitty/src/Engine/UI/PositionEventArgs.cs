using System;
using Microsoft.Xna.Framework;

namespace SpaceKitty.Engine.UI
{
    /// <summary>
    /// Carries the mouse or touch position for input events.
    /// </summary>
    public class PositionEventArgs : EventArgs
    {
        #region Fields

        /// <summary>
        /// Prop of PositionEventArgs object that holds mouse or touch position.
        /// </summary>
        public Vector2 Position;

        #endregion
    }
}
