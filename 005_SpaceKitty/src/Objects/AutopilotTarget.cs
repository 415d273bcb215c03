/*
 * Shows an autopilot marker on a target cell and a trail of path-cell sprites leading from the
 * player toward it. SetPosition places the marker and lays one cell per 64-pixel step along the
 * player's facing, turned by the sign of direction.X. Each Update then disables cells the player
 * has drawn level with on the axis of travel. Update and Draw only touch the player through the
 * path cells, so nothing is used before SetPosition has built a trail.
 */
using System;
using System.Collections.Generic;
using SpaceKitty.Engine.Map;
using SpaceKitty.Engine.Objects;
using SpaceKitty.Objects.Weapon;
using SpaceKitty.Screens;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using SpaceKitty.Engine.Graphics;

namespace SpaceKitty.Objects
{
    class AutopilotTarget : Particle
    {
        private int _cellX;
        private int _cellY;
        readonly Texture2D _pathCellTexture;
        readonly List<AutopilotPathCell> _pathCells;
        private Player _player;
        private bool isXdirection;
        private Vector2 _direction;

        public AutopilotTarget(ContentManager content)
            : base()
        {
            FrameWidth = 64;
            FrameHeight = 64;

            _pathCellTexture = content.Load<Texture2D>(@"Sprites\Effects\PathCell");
            _pathCells = new List<AutopilotPathCell>();

            Animations.Add("idle", new AnimationStrip(content.Load<Texture2D>(@"Sprites\Effects\AutopilotTarget"), 256, 256, "idle"));
            PlayAnimation("idle");

            CollisionRectangle = new Rectangle(0, 0, FrameWidth, FrameHeight);
            Enabled = true;
        }

        public override void Update(GameTime gameTime)
        {
            foreach (AutopilotPathCell cell in _pathCells)
            {

                // A cell counts as reached when its centre is within 32 pixels, half a cell, of
                // the player's centre on the axis of travel.
                if (!isXdirection && Math.Abs(cell.WorldCenter.Y - _player.WorldCenter.Y) < 32)
                    cell.Enabled = false;

                if (isXdirection && Math.Abs(cell.WorldCenter.X - _player.WorldCenter.X) < 32)
                    cell.Enabled = false;
            }

        }

        public override void Draw(SpriteBatch spriteBatch, float alpha = 255)
        {
            base.Draw(spriteBatch, alpha);
            foreach (AutopilotPathCell cell in _pathCells)
                cell.Draw(spriteBatch, alpha);
        }

        public void SetPosition(int x, int y, Vector2 direction)
        {
            // A direction with no horizontal component is ignored and the previous trail and
            // position are kept.
            if (Math.Abs(direction.X) < 0.001f)
                return;

            _player = LevelScreen.CurrentLevel.Player;
            _direction = direction;
            _cellX = x;
            _cellY = y;
            WorldLocation = TileMap.GetCellPosition(x, y);
            
            _pathCells.Clear();

            // The step is 64 pixels rotated by the player's angle; at angle 0 it lies on X, and at
            // a quarter turn its X part is near zero, so travel is treated as vertical.
            isXdirection = Math.Abs(Vector2.Transform(new Vector2(64 * Math.Sign(_direction.X), 0), Matrix.CreateRotationZ(_player.Angle)).X) > 0.01f;

            var point = TileMap.GetCellByPixel(_player.WorldCenter + Vector2.Transform(new Vector2(64 * Math.Sign(_direction.X), 0), Matrix.CreateRotationZ(_player.Angle))) * new Vector2(64, 64) + new Vector2(1000, 1000) + new Vector2(32, 32);
            var dist = Vector2.Distance(point, WorldCenter);
            // Adds cells while each step brings the point no farther from the target and it stays
            // more than 32 pixels away. For example, starting 256 pixels away and closing 64 per
            // step adds cells at 256, 192, 128 and 64, then stops at 0.
            while (dist >= Vector2.Distance(point, WorldCenter) && Vector2.Distance(point, WorldCenter) > 32)
            {
                dist = Vector2.Distance(point, WorldCenter);

                var cell = TileMap.GetCellByPixel(point);
                var tile = TileMap.GetTileAtPixel(point, 0);
                // Stops at the first tile the player can't pass, keeping the cells added so far.
                if (tile != null && !tile.GetParameters().PlayerPassable)
                    return;
                // Cells get the player's angle, plus a half turn when moving in negative X, so
                // they face the way of travel.
                _pathCells.Add(new AutopilotPathCell(_pathCellTexture, (int)cell.X,
                    (int)cell.Y,
                    _player.Angle + (_direction.X > 0 ? 0 : (float)Math.PI)));

                 point = TileMap.GetCellByPixel(point + Vector2.Transform(new Vector2(64 * Math.Sign(_direction.X), 0), Matrix.CreateRotationZ(_player.Angle))) * new Vector2(64, 64) + new Vector2(1000, 1000) + new Vector2(32, 32);
            }


        }
    }

    class AutopilotPathCell : Particle
    {
        public AutopilotPathCell(Texture2D texture, int x, int y, float angle)
        {

            FrameWidth = 64;
            FrameHeight = 64;

            Animations.Add("idle", new AnimationStrip(texture, 256, 256, "idle"));
            PlayAnimation("idle");

            CollisionRectangle = new Rectangle(0, 0, FrameWidth, FrameHeight);

            WorldLocation = TileMap.GetCellPosition(x,y);
            Angle = angle;

            Enabled = true;

        }

        /// <summary>
        /// Left empty so path cells stay fixed; AutopilotTarget switches them off.
        /// </summary>
        public override void Update(GameTime gameTime)
        {
        }
    }
}
