/*
 * Places an invisible turn marker on the map grid. Its Angle is the direction a MoveBlock adopts
 * when it reaches the marker's cell. It blocks neither players nor bullets and is drawn only while
 * the editor is active.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using SpaceKitty.Engine.Map;
using SpaceKitty.Engine.Objects;
using SpaceKitty.Managers;

namespace SpaceKitty.Objects.Tile
{
    class MoveReturn : GameObject, ITile
    {
        public MoveReturn(ContentManager content, int cellX, int cellY, float angel)
        {
            Angle = angel;

            WorldLocation = TileMap.GetCellPosition(cellX, cellY);

            FrameWidth = 64;
            FrameHeight = 64;
            // Both the game and editor layer indices are 1.
            LayerIndex = 1;
            EditorLayerIndex = 1;

            TileMap.SetTileAtCell(cellX, cellY, this);
            
            CollisionRectangle = new Rectangle(0, 0, FrameWidth, FrameHeight);

            Enabled = true;
        }
        
        public override string SerializeState()
        {
            return string.Format("<move_return cellX=\"{0}\" cellY=\"{1}\" rotate=\"{2}\" />",
                                 GetCellInMap().X, GetCellInMap().Y, AngleInDegrees(Angle));
        }

        public TileParameters GetParameters()
        {
            return new TileParameters
            {
                PlayerPassable = true,
                BulletPassable = true,
                Cell = TileMap.GetCellByPixel(WorldLocation)
            };
        }

        /// <summary>
        /// In play the marker is invisible; only the editor shows it, through the base draw.
        /// </summary>
        public override void Draw(SpriteBatch spriteBatch, float alpha = 255)
        {
            if (EditorManager.IsActive)
                base.Draw(spriteBatch, alpha);
        }
    }
}
