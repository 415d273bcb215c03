/*
 * Event handler signature that passes the sender together with position event arguments.
 */
using System;

namespace SpaceKitty.Engine.UI
{
    public delegate void PositionEventHandler(Object sender, PositionEventArgs args);
}
