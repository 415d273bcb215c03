/*
 * Bit-flag sources of movement; keyboard, touch and autopilot can be combined, and None is zero.
 */
using System;

namespace SpaceKitty.Objects
{
    [Flags]
    public enum MoveSender
    {
        None = 0x00,
        Keyboard = 0x01,
        Touch = 0x02,
        Autopilot = 0x04
    }
}
