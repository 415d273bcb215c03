/*
 * Exposes a read-only sound tag string that each implementer supplies.
 */
namespace SpaceKitty.Engine.Map
{
    interface INeedBackgroundSound
    {
        string SoundTag { get; }
    }
}
