/*
 * Holds a mutable row and column index pair, set by the constructor and changeable afterwards.
 */
namespace SpaceKitty.Engine.Graphics
{
    public class FramePosition
    {
        public int Row { get; set; }
        public int Column { get; set; }

        public FramePosition(int row, int column)
        {
            Row = row;
            Column = column;
        }
    }
}
