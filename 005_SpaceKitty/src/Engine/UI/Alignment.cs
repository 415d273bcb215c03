/*
 * Bit-flag alignment values; Center is zero, so it means no bit is set, and BotLeft combines Left
 * with Bottom.
 */
using System;

namespace SpaceKitty.Engine.UI
{
    [Flags]
    public enum Alignment
    {
        Center = 0x00,
        Left = 0x01,
        Right = 0x02,
        Top = 0x04,
        Bottom = 0x08,
        BotLeft = Left | Bottom,
        HorizontalCenter = 0x10,
        VerticalCenter = 0x20
    }
}
