/*
 * Parameterless callback type with no return value for a click on the back button.
 */
namespace SpaceKitty.Objects.UI
{
    public delegate void BackButtonOnClick();
}
