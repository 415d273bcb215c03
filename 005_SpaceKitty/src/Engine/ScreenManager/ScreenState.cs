/*
 * The four lifecycle states of a screen: transitioning on, active, transitioning off and hidden.
 */
namespace SpaceKitty.Engine.ScreenManager
{
    public enum ScreenState
    {
        TransitionOn,
        Active,
        TransitionOff,
        Hidden,
    }
}
