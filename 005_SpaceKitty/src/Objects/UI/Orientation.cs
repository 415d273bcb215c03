/*
 * Layout orientation, which is either horizontal or vertical.
 */
namespace SpaceKitty.Objects.UI
{
    public enum Orientation
    {
        Horizontal,
        Vertical
    }
}
