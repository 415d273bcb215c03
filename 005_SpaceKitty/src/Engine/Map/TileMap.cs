using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SpaceKitty.Engine.Graphics;
using SpaceKitty.Engine.Objects;

namespace SpaceKitty.Engine.Map
{
    /// <summary>
    /// Static class for working with a tile map, which is like a two dimensional array of "cells". Note that all the
    /// numbers given in this class, if they refer to a printable location, are in pixels. All numbers that
    /// represent cell locations (indexes) are just that.
    /// </summary>
    public static class TileMap
    {
        // The width and height of a tile in pixels.
        public const int TileWidth = 64;
        public const int TileHeight = 64;

        // Map Width and Height (in tiles)
        public static int MapWidth = 160;
        public static int MapHeight = 120;
        public const int StartOffset = 1000;
        // The 2D array of cell locations, thus _mapCells[x, y]
        private static ITile[,,] _mapCells = new ITile[MapWidth, MapHeight, 3];

        // sprite font
        public static SpriteFont SpriteFont;

        // A list of tiles that are movable, and can't be
        // stored on any particular map cell
        public static List<ITile> MovableTile = new List<ITile>();

        public static bool EditorMode = false;

        /// <summary>
        /// Clear all items from the grid.
        /// </summary>
        public static void Initialize(int width, int height)
        {
            // Replaces the grid and the movable list, discarding every tile placed before.
            MapWidth = width;
            MapHeight = height;
            _mapCells = new ITile[MapWidth, MapHeight, 3];
            MovableTile = new List<ITile>();
        }

        public static void BindingLevel(Level level)
        {
            // The grid is always 100x100 here, whatever the level size, and SetTileAtCell drops
            // cells outside it.
            Initialize(100, 100);

            // Tiles are stored at the layer given by GameObject.EditorLayerIndex, not by Cell.
            foreach (ITile gameObject in level.Objects.OfType<ITile>().Where(t => !t.GetParameters().Movable).Select(gameObject => gameObject))
            {
                SetTileAtCell((int)gameObject.GetParameters().Cell.X, (int)gameObject.GetParameters().Cell.Y, gameObject);
            }
            // Movable tiles are kept only in the list; they are never put on the grid.
            MovableTile.AddRange(level.Objects.OfType<ITile>().Where(t => t.GetParameters().Movable));
        }

        /// <summary>
        /// Returns a cell index that refers to the cell that contains the passed in pixel number.
        /// </summary>
        public static int GetCellByPixelX(int pixelX)
        {
            // The offset to the top left corner of the tile grid
            return ((pixelX - StartOffset) / TileWidth);
        }

        public static int GetCellByPixelY(int pixelY)
        {
            // The offset to the top left corner of the tile grid
            return ((pixelY - StartOffset) / TileHeight);
        }

        /// <summary>
        /// Given a pixel location, return the cell location. Same as above, but does both x and y at once,
        /// and returns a Vector2
        /// </summary>
        public static Vector2 GetCellByPixel(Vector2 pixelLocation)
        {
            return new Vector2(GetCellByPixelX((int)pixelLocation.X), GetCellByPixelY((int)pixelLocation.Y));
        }

        /// <summary>
        /// Turn a cell location into a pixel location. This returns the center corresponding
        /// with cell x,y
        /// </summary>
        public static Vector2 GetCellCenter(int cellX, int cellY)
        {
            // For example, cell (2,3) has its center at (1000+128+32, 1000+192+32) = (1160, 1224).
            return new Vector2( (cellX * TileWidth) + StartOffset + (TileWidth/2), (cellY * TileHeight) + StartOffset + (TileHeight/2) );
        }

        public static Vector2 GetCellPosition(int cellX, int cellY)
        {
            return new Vector2((cellX*TileWidth) + StartOffset, (cellY*TileHeight) + StartOffset);
        }

        public static Vector2 GetCellCenter(Vector2 cell)
        {
            return GetCellCenter((int)cell.X, (int)cell.Y);
        }

        /// <summary>
        /// Returns a rectangle representing the world area that the cell consumes.
        /// </summary>
        public static Rectangle CellWorldRectangle(int cellX, int cellY)
        {
            return new Rectangle((cellX * TileWidth) + StartOffset, (cellY * TileHeight) + StartOffset, TileWidth, TileHeight);
        }

        public static Rectangle CellWorldRectangle(Vector2 cell)
        {
            return CellWorldRectangle((int)cell.X, (int)cell.Y);
        }

        public static Rectangle CellScreenRectangle(int cellX, int cellY)
        {
            return Camera.WorldToScreen(CellWorldRectangle(cellX, cellY));
        }

        /// <summary>
        /// Same as CellScreenRectangle, taking a Vector2.
        /// </summary>
        public static Rectangle CellSreenRectangle(Vector2 cell)
        {
            return CellScreenRectangle((int)cell.X, (int)cell.Y);
        }

        /// <summary>
        /// Tests whether the cell at the provided cell index is passable.
        /// </summary>
        public static bool CellIsPassable(int cellX, int cellY)
        {
            // Only layer 0 is consulted; an empty cell or a cell outside the map counts as
            // passable.
            ITile tile = GetTileAtCell(cellX, cellY, 0);
            
            return tile == null || tile.GetParameters().PlayerPassable;
        }

        public static bool CellIsPassable(Vector2 cell)
        {
            return CellIsPassable((int)cell.X, (int)cell.Y);
        }

        /// <summary>
        /// Whether a world pixel position is passable, meaning no walls in the way, etc.
        /// </summary>
        public static bool CellIsPassableByPixel(Vector2 pixelLocation)
        {
            return CellIsPassable(GetCellByPixelX((int)pixelLocation.X), GetCellByPixelY((int)pixelLocation.Y));
        }

        // Gets the tile at a location in cell space, or null if the location is off the grid.
        public static ITile GetTileAtCell(int tileX, int tileY, int layer = 0)
        {
            if ((tileX >= 0) && (tileX < MapWidth) && (tileY >= 0) && (tileY < MapHeight))
            {
                // layer must be 0 to 2 or the array access throws; only x and y are
                // bounds-checked.
                return _mapCells[tileX, tileY, layer];
            }
            
            return null;
        }

        public static void SetTileAtCell(int tileX, int tileY, ITile tile)
        {
            if ((tileX >= 0) && (tileX < MapWidth) && (tileY >= 0) && (tileY < MapHeight))
            {
                var gameObject = tile as GameObject;
                // Tiles that are not GameObjects are dropped without notice.
                if (gameObject != null)
                    _mapCells[tileX, tileY, gameObject.EditorLayerIndex] = tile;
            }
        }

        // Get the tile in pixel space, falling back to the movable tiles if the cell is empty or disabled
        public static ITile GetTileAtPixel(int pixelX, int pixelY, int layer)
        {
            ITile tileAtCell = GetTileAtCell(GetCellByPixelX(pixelX), GetCellByPixelY(pixelY), layer);
            // A disabled grid tile is treated as empty. The casts throw if a tile is not a
            // GameObject.
            if (tileAtCell == null || !((GameObject)tileAtCell).Enabled)
            {
                tileAtCell =
                    MovableTile.FirstOrDefault(tile => ((GameObject)tile).CollisionRectangle.Contains(pixelX, pixelY));
            }
            return tileAtCell;
        }

        public static ITile GetTileAtPixel(Vector2 pixelLocation, int layer = 0)
        {
            return GetTileAtPixel((int)pixelLocation.X, (int)pixelLocation.Y, layer);
        }

        /// <summary>
        /// sets the tile matrix to empty again
        /// </summary>
        public static void ClearMap()
        {
            // Keeps the current size and empties every cell and the movable list.
            Initialize(MapWidth, MapHeight);
        }
    }
}
