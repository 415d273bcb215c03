/*
 * A tile that blocks the player and bullets while closed and becomes passable, drawn at 0.1
 * opacity, when open. Setting IsOpen stores the wanted state but applies it only when the player
 * is not inside. PlayerActive marks the player as inside for 100 ms, and Update applies any
 * pending state once that window lapses. This keeps the gate from closing on the player.
 */
using SpaceKitty.Engine.Graphics;
using SpaceKitty.Engine.Map;
using SpaceKitty.Engine.Objects;
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace SpaceKitty.Objects.Tile
{
    internal class Gate : GameObject, ITile, IPlayerRespond
    {
        private bool _isOpen;
        private bool _isNeedOpen;

        public bool IsOpen
        {
            get { return _isOpen; }
            set
            {
                _isNeedOpen = value;
                // While the player is inside, the change is only recorded, and Update applies it
                // later.
                if (!IsPlayerBlocking)
                {
                    _isOpen = value;
                }
                // Opacity shows the actual state, not the requested one.
                Opacity = _isOpen ? 0.1f : 1f;
            }
        }
        //блокирует игрока когда находится в нем
        private DateTime _waitOutObject;
        public bool IsPlayerBlocking
        {
            // True only within 100 ms of the last PlayerActive, so contact must keep renewing it.
            get { return _waitOutObject > DateTime.Now; }
            set { _waitOutObject = value ? DateTime.Now.AddMilliseconds(100) : DateTime.Now; }
        }

        public Gate(ContentManager content, int cellX, int cellY, float angel)
        {
            Angle = angel;
            WorldLocation = TileMap.GetCellPosition(cellX, cellY);           
            FrameWidth = 64;
            FrameHeight = 64;

            TileMap.SetTileAtCell(cellX, cellY, this);
            Animations.Add("Gate", new AnimationStrip(content.Load<Texture2D>(@"Sprites\LevelObjects\Gate.dev"), 256, 256, "Gate"));
            PlayAnimation("Gate");

            CollisionRectangle = new Rectangle(0, 0, FrameWidth, FrameHeight);
            Enabled = true;
            // Set after Enabled, so the gate starts closed at full opacity with no pending change.
            IsOpen = false;
        }

        public override void Update(GameTime gameTime)
        {
            // For example, a close requested while the player stands inside takes effect on the
            // first Update 100 ms after the last contact.
            if (IsOpen != _isNeedOpen && !IsPlayerBlocking)
            {
                _isOpen = _isNeedOpen;
                Opacity = _isOpen ? 0.1f : 1f;
            }
            base.Update(gameTime);
        }

        public TileParameters GetParameters()
        {
            return new TileParameters
            {
                PlayerPassable = IsOpen,
                BulletPassable = IsOpen,
                Cell = TileMap.GetCellByPixel(WorldLocation)
            };
        }

        public override string SerializeState()
        {
            return string.Format("<gate cellX=\"{0}\" cellY=\"{1}\" rotate=\"{2}\" />", GetCellInMap().X, GetCellInMap().Y,
                 AngleInDegrees(Angle));
        }

        public void PlayerActive()
        {
            IsPlayerBlocking = true;
        }

        public bool NeedStopPlayer
        {
            get { return false; }
        }
    }
}
