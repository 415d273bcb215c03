using Microsoft.Xna.Framework;

namespace SpaceKitty.Engine.Map
{
    public class TileParameters
    {
        /// <summary>
        /// Whether the tile is passable for the player.
        /// </summary>
        public bool PlayerPassable;

        /// <summary>
        /// Whether the tile is passable for bullets which need to be
        /// destroyed on collisions.
        /// </summary>
        public bool BulletPassable;

        /// <summary>
        /// (-1,-1) marks a cell that was never set; SetTileAtCell ignores it as out of range.
        /// </summary>
        public Vector2 Cell = new Vector2(-1, -1);

        /// <summary>
        /// Movable tiles are kept out of the grid and checked by rectangle instead.
        /// </summary>
        public bool Movable;
    }
}
