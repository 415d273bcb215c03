/*
 * Floor button that opens every Gate in the current level when the player presses it. Plain
 * buttons stay on once pressed. Spring buttons watch IsOut, a short timeout renewed each time
 * PlayerActive runs, and Update closes all gates again once it lapses. In the editor, releasing
 * Tab switches between the two kinds.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using SpaceKitty.Engine.Audio;
using SpaceKitty.Engine.Graphics;
using SpaceKitty.Engine.Map;
using SpaceKitty.Engine.Objects;
using SpaceKitty.Engine.ScreenManager;
using SpaceKitty.Screens;
using Microsoft.Xna.Framework.Input;

namespace SpaceKitty.Objects.Tile
{
    internal class Button : GameObject, ITile, IPlayerRespond
    {
        private DateTime _waitOutObject;
        public bool IsActive;
        public bool IsSpring;

        /// <summary>
        /// Setting true puts the deadline 100 ms ahead, and setting false sets it to now. The
        /// getter is true once the deadline has passed, so a spring button releases about 100 ms
        /// after the last PlayerActive call.
        /// </summary>
        public bool IsOut
        {
            get { return _waitOutObject < DateTime.Now; }
            set { _waitOutObject = value ? DateTime.Now.AddMilliseconds(100) : DateTime.Now; }
        }

        public Button(ContentManager content, int cellX, int cellY, float angel, bool isSpring)
        {
            IsSpring = isSpring;
            Angle = angel;
            WorldLocation = TileMap.GetCellPosition(cellX, cellY);
            FrameWidth = 64;
            FrameHeight = 64;

            TileMap.SetTileAtCell(cellX, cellY, this);

            Animations.Add("Off", new AnimationStrip(content.Load<Texture2D>(@"Sprites\LevelObjects\Button\ButtonOff.dev"), 256, 256, "Off"));
            Animations.Add("On", new AnimationStrip(content.Load<Texture2D>(@"Sprites\LevelObjects\Button\ButtonOn.dev"), 256, 256, "On"));

            Animations.Add("SpringOff", new AnimationStrip(content.Load<Texture2D>(@"Sprites\LevelObjects\Button\ButtonSpringOff.dev"), 256, 256, "SpringOff"));
            Animations.Add("SpringOn", new AnimationStrip(content.Load<Texture2D>(@"Sprites\LevelObjects\Button\ButtonSpringOn.dev"), 256, 256, "SpringOn"));
            PlayAnimation(IsSpring ? "SpringOff" : "Off");

            CollisionRectangle = new Rectangle(0, 0, FrameWidth, FrameHeight);

            Enabled = true;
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

        public override string SerializeState()
        {
            // The spring flag is written with bool.ToString, giving "True" or "False".
            return string.Format("<button cellX=\"{0}\" cellY=\"{1}\" rotate=\"{2}\" spring=\"{3}\" />", GetCellInMap().X, GetCellInMap().Y, AngleInDegrees(Angle), IsSpring.ToString());
        }

        public override void Update(GameTime gameTime)
        {
            // Only spring buttons run this; plain ones never clear IsActive, so their gates stay
            // open.
            if (IsSpring && IsActive && IsOut)
            {
                IsActive = false;

                PlayAnimation(IsSpring ? "SpringOff" : "Off");

                // Gates are not tied to a particular button, so releasing any spring button closes
                // all of them, including gates another button opened.
                foreach (Gate gate in LevelScreen.CurrentLevel.Objects.OfType<Gate>())
                {
                    gate.IsOpen = false;
                }
            }

            base.Update(gameTime);
        }

        public void PlayerActive()
        {
            IsActive = true;
            IsOut = true;

            PlayAnimation(IsSpring ? "SpringOn" : "On");

            foreach (Gate gate in LevelScreen.CurrentLevel.Objects.OfType<Gate>())
            {
                gate.IsOpen = true;
            }
        }

        public bool NeedStopPlayer
        {
            get { return false; }
        }

        public override void EditorHandleInput(InputState input)
        {
            base.EditorHandleInput(input);

            // Fires on release, when Tab was down in the previous state and is up in the current
            // one, so holding the key toggles only once. The sprite is reset to the matching off
            // state.
            if (input.CurrentKeyboardStates[0].IsKeyUp(Keys.Tab) &&
                input.LastKeyboardStates[0].IsKeyDown(Keys.Tab))
            {
                IsSpring = !IsSpring;
                PlayAnimation(IsSpring ? "SpringOff" : "Off");
            }
        }
    }
}
