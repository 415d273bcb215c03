/*
 * Bit-flag mouse gesture kinds; each is a power of two so several can combine, and None is zero.
 */
using System;

namespace SpaceKitty.Engine.ScreenManager
{
    [Flags]
    public enum MouseGestureType
    {
        None = 0,
        LeftClick = 1,
        DragComplete = 2,
        FreeDrag = 4,
        Move = 8
    }
}
