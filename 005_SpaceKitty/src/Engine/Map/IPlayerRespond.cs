/*
 * Declares a PlayerActive callback and a read-only NeedStopPlayer flag for implementers.
 */
namespace SpaceKitty.Engine.Map
{
    interface IPlayerRespond
    {
        void PlayerActive();
        bool NeedStopPlayer { get; }
    }
}
