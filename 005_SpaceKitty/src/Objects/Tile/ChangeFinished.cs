/*
 * Parameterless callback type with no return value for when a tile change finishes.
 */
namespace SpaceKitty.Objects.Tile
{
    public delegate void ChangeFinished();
}
