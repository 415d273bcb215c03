/*
 * Parameterless callback type that signals the level structure has finished loading.
 */
namespace SpaceKitty.Managers
{
    public delegate void LevelStructLoadCompleted();
}
