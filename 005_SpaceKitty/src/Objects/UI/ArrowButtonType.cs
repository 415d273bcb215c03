/*
 * Chooses whether an arrow button is the left-facing or the right-facing variant.
 */
namespace SpaceKitty.Objects.UI
{
    public enum ArrowButtonType
    {
        Left,
        Right
    }
}
