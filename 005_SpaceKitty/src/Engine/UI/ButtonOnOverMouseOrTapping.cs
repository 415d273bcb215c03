/*
 * Parameterless callback type with no return value for when the mouse or a touch is over a button.
 */
namespace SpaceKitty.Engine.UI
{
    public delegate void ButtonOnOverMouseOrTapping();
}
