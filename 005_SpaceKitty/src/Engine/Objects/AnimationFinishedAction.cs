/*
 * Parameterless callback type with no return value, used to signal that an animation has finished.
 */
namespace SpaceKitty.Engine.Objects
{
    public delegate void AnimationFinishedAction();
}
