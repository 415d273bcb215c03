/*
 * Contract for supplying the Vector2 point that the camera should keep centred.
 */
using Microsoft.Xna.Framework;

namespace SpaceKitty.WP8.Engine.Graphics.CameraActions
{
    interface ICameraCenter
    {
        Vector2 FocusCenter();
    }
}
