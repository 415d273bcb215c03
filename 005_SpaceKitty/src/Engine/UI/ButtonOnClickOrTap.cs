/*
 * Parameterless callback type with no return value for a button's click or tap.
 */
namespace SpaceKitty.Engine.UI
{
    public delegate void ButtonOnClickOrTap();
}
