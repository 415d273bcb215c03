/*
 * Level exit tile built from three layers: a DoorBacking behind, two sliding DoorPart halves, and
 * the door's own lock sprite, with a fading effect drawn last. Update unlocks the door once no Key
 * in the level is still uncollected, opening both halves. When the player then activates it, the
 * door stops the player and runs a timed exit. After 0.3 seconds the player leaves, and after
 * another 0.6 seconds the halves close. When the first half reports its change finished, the level
 * restarts if EditorManager.RepeatLevel is set, and otherwise ends with scoring.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using SpaceKitty.Engine.Audio;
using SpaceKitty.Engine.GameTimer;
using SpaceKitty.Engine.Graphics;
using SpaceKitty.Engine.Graphics.Effects;
using SpaceKitty.Engine.Map;
using SpaceKitty.Engine.Objects;
using SpaceKitty.Managers;
using SpaceKitty.Screens;

namespace SpaceKitty.Objects.Tile
{
    internal class Door : GameObject, ITile, IPlayerRespond
    {
        private const float AnimationSpeed = 1f;

        private FadingEffect _fadingEffect;

        private readonly List<DoorPart> _parts;
        private readonly DoorBacking _doorBacking;
        
        public bool IsOpen { get; private set; }
        public bool IsUsed { get; private set; }

        public Door(ContentManager content, int cellX, int cellY, float angel)
        {
            Angle = angel;
            WorldLocation = TileMap.GetCellPosition(cellX, cellY);
            FrameWidth = 64;
            FrameHeight = 64;

            TileMap.SetTileAtCell(cellX, cellY, this);

            Animations.Add("Locked", new AnimationStrip(content.Load<Texture2D>(@"Sprites\LevelObjects\Door\Locked"), 256, 256, "Locked"));
            Animations["Locked"].FrameLength = AnimationSpeed;
            // "Locked" cycles two frames of the sheet, skipping frame 1, each lasting one
            // FrameLength; "Unlocked" below plays frames 0 to 2.
            Animations["Locked"].FramePositions = new List<FramePosition> { new FramePosition(0, 0), new FramePosition(0, 2) };

            Animations.Add("Unlocked", new AnimationStrip(content.Load<Texture2D>(@"Sprites\LevelObjects\Door\Unlocked"), 256, 256, "Unlocked"));
            Animations["Unlocked"].FrameLength = AnimationSpeed;
            Animations["Unlocked"].FramePositions = new List<FramePosition> { new FramePosition(0, 0), new FramePosition(0, 1), new FramePosition(0, 2) };
            PlayAnimation("Locked");

            CollisionRectangle = new Rectangle(0, 0, FrameWidth, FrameHeight);

            Enabled = true;

            IsOpen = false;
            IsUsed = false;

            _doorBacking = new DoorBacking(content, cellX, cellY, angel);

            _parts = new List<DoorPart>
                {
                    new DoorPart(content.Load<Texture2D>(@"Sprites\LevelObjects\Door\Left"), DoorPartType.Left, TimeSpan.FromMilliseconds(500)),
                    new DoorPart(content.Load<Texture2D>(@"Sprites\LevelObjects\Door\Right"), DoorPartType.Right, TimeSpan.FromMilliseconds(500))
                };

            // Both halves start closed, so the door only opens visibly once it is unlocked.
            foreach(var part in _parts)
            {
                part.Close();
            }

            UpdateFadingEffect();
        }

        /// <summary>
        /// Update and Draw use the fading effect without a check, so the constructor must call this
        /// before the first frame. Later calls swap in a fresh 1000 ms effect.
        /// </summary>
        public void UpdateFadingEffect()
        {
            _fadingEffect = new FadingEffect(this)
            {
                FadingTime = new TimeSpan(0, 0, 0, 0, 1000)
            };
        }

        public override void Update(GameTime gameTime)
        {
            if (!IsOpen)
            {
                // When the level holds no Key objects at all, the list is empty and the door
                // unlocks on its first Update. IsOpen never goes back to false, so this check
                // stops running once it passes.
                var notAppliedKeys = LevelScreen.CurrentLevel.Objects.OfType<Key>().Where(key => !key.IsGet).ToList();
                if (notAppliedKeys.Count == 0)
                {
                    IsOpen = true;
                    foreach (var part in _parts)
                        part.Open();

                    PlayAnimation("Unlocked");
                }
            }

            _doorBacking.Update(gameTime);
            foreach (var part in _parts)
                part.Update(gameTime);

            base.Update(gameTime);

            _fadingEffect.Update();
        }

        public override void Draw(SpriteBatch spriteBatch, float alpha = 255)
        {
            if (!Enabled)
                return;

            _doorBacking.Draw(spriteBatch, alpha);

            foreach (var part in _parts)
                part.Draw(spriteBatch, WorldRectangle, Angle);

            base.Draw(spriteBatch, alpha);

            _fadingEffect.Draw(spriteBatch);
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
            return string.Format("<door cellX=\"{0}\" cellY=\"{1}\" rotate=\"{2}\" />", GetCellInMap().X, GetCellInMap().Y, AngleInDegrees(Angle));
        }

        public void PlayerActive()
        {
            // IsUsed makes entry happen once; later contacts return here, even while the exit
            // sequence is running.
            if (!IsOpen || !Enabled || IsUsed)
                return;

            IsUsed = true;

            LevelScreen.CurrentLevel.Player.Stoped();
            LevelScreen.CurrentLevel.Player.TryJoy(); //To prevent further movement in the joystick

            // The named "EnterInDoor" timer delays Finish by 0.3 seconds.
            Timer.Instance.AddTimer(TimeSpan.FromSeconds(0.3), Finish, "EnterInDoor");
        }

        public bool NeedStopPlayer
        {
            get { return false; }
        }

        private void Finish()
        {

            SuperSkillManager.Instance.Deactive(false);

            CameraDirector.Instance.Clear();
            LevelScreen.CurrentLevel.Player.Out(true);
            LevelScreen.CurrentLevel.Player.SuperSkillEffect.IsEnabled = false;
            AudioManager.PlaySound("Finish");
            Timer.Instance.AddTimer(TimeSpan.FromSeconds(0.6), () =>
                {
                    // The player is disabled just before the halves close over the doorway.
                    LevelScreen.CurrentLevel.Player.Enabled = false;
                  // The handler is attached to the first part, the Left half, before either half
                  // starts closing. Both halves were given the same 500 ms duration.
                  _parts.FirstOrDefault().ChangeFinished += () =>
                            {
                                if (EditorManager.RepeatLevel)
                                {
                                    LevelScreen.CurrentScreen.RestartLevel(true, false);
                                    return;
                                }
                                ScoreManager.EndLevel(true);
                                LevelScreen.CurrentScreen.EndLevel();
                            };
                    foreach (var part in _parts)
                        part.Close();
                }, "EnterInDoor");
        }
    }
}
