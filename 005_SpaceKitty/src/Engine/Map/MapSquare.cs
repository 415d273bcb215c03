/*
 * Holds one map cell: three layer tile numbers filled in background, interactive, foreground
 * order, a code string, and a passability flag that TogglePassable inverts.
 */
namespace SpaceKitty.Engine.Map
{
    public class MapSquare
    {
        public int[] LayerTiles = new int[3];
        public string CodeValue = "";
        public bool Passable = true;

        /// <summary>
        /// Constructor for game action squares.
        /// </summary>
        public MapSquare(int background, int interactive, int foreground, string code, bool passable)
        {
            LayerTiles[0] = background;
            LayerTiles[1] = interactive;
            LayerTiles[2] = foreground;
            CodeValue = code;
            Passable = passable;
        }

        public void TogglePassable()
        {
            Passable = !Passable;
        }
    }
}
