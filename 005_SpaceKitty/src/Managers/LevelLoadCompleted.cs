/*
 * Callback type that receives the Level once it has finished loading.
 */
using SpaceKitty.Engine;

namespace SpaceKitty.Managers
{
    public delegate void LevelLoadCompleted(Level level);
}
