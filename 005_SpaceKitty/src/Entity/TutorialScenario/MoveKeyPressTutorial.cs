/*
 * Shows an on-screen key hint that blinks between a neutral key image and a right-key image every
 * half second, until the player's cell reaches a target cell. Activating starts the blink with a
 * named Timer, and OnPress and OffOutTap each schedule the other, so the cycle sustains itself.
 * Update also resets the player's allowed actions every frame. On reaching the target it removes
 * both named timers, so no blink callback is left scheduled after the scenario finishes.
 */
namespace SpaceKitty.Entity.TutorialScenario
{
    using System;

    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Content;
    using Microsoft.Xna.Framework.Graphics;

    using global::SpaceKitty.Engine.GameTimer;
    using global::SpaceKitty.Engine.Map;
    using global::SpaceKitty.Engine.ScreenManager;
    using global::SpaceKitty.Engine.UI;
    using global::SpaceKitty.Objects;
    using global::SpaceKitty.Screens;

    internal class MoveKeyPressTutorial : ITutorialScenario
    {
        private UIImage _noneKey, _rightKey, _leftKey;

        private readonly int _aimX;

        private readonly int _aimY;

        public bool IsFinished { get; private set; }

        public MoveKeyPressTutorial(int aimX, int aimY)
        {
            _aimX = aimX;
            _aimY = aimY;
        }

        public void Activating(ContentManager content)
        {
            IsFinished = false;

            _noneKey =
                new UIImage(content.Load<Texture2D>(@"Sprites\Tutorial\NoneKey"))
                {
                    Align = Alignment.Right | Alignment.Bottom,
                    Margin = new Offset(0, 0, 50, 50),
                    Size = new Vector2(300f, 200f),
                    Opacity = 1
                };

            _rightKey =
                new UIImage(content.Load<Texture2D>(@"Sprites\Tutorial\RightKey"))
                {
                    Align = Alignment.Right | Alignment.Bottom,
                    Margin = new Offset(0, 0, 50, 50), 
                    Size = new Vector2(300f, 200f), 
                    Opacity = 0
                };

            _leftKey =
                new UIImage(content.Load<Texture2D>(@"Sprites\Tutorial\LeftKey"))
                {
                    Align = Alignment.Right | Alignment.Bottom,
                    Margin = new Offset(0, 0, 50, 50),
                    Size = new Vector2(300f, 200f),
                    Opacity = 0
                };

            // The timer names here must match the ones Update removes on finishing.
            Timer.Instance.AddTimer(TimeSpan.FromSeconds(0.5f), OnPress, "TutorialOnTap");
        }

        private void OnPress()
        {
            _noneKey.Opacity = 0;

            // With no current level or player, the right key is not shown and OffOutTap is not
            // scheduled, so the blink stops with every key image hidden.
            if (LevelScreen.CurrentLevel == null || LevelScreen.CurrentLevel.Player == null)
            {
                return;
            }

            _rightKey.Opacity = 1;
            Timer.Instance.AddTimer(TimeSpan.FromSeconds(0.5f), OffOutTap, "TutorialOffOutTap");
        }

        private void OffOutTap()
        {
            _rightKey.Opacity = 0;
            _leftKey.Opacity = 0;
            _noneKey.Opacity = 1;

            Timer.Instance.AddTimer(TimeSpan.FromSeconds(0.5f), OnPress, "TutorialOnTap");
        }

        public void Update(GameTime gameTime)
        {
            // Reassigned every frame, overriding any other value set on the player while this
            // scenario runs.
            LevelScreen.CurrentLevel.Player.AvaibleAction = AvaibleAction.StepLeft | AvaibleAction.StepRight
                                                            | AvaibleAction.Fire | AvaibleAction.FlipLeft
                                                            | AvaibleAction.FlipRight;

            var pos = TileMap.GetCellByPixel(LevelScreen.CurrentLevel.Player.WorldCenter);
            // Finishes only when the cell of the player's world centre equals the target exactly.
            if (pos == new Vector2(_aimX, _aimY))
            {
                Timer.Instance.RemoveTimer("TutorialOnTap");
                Timer.Instance.RemoveTimer("TutorialOffOutTap");
                IsFinished = true;
            }
        }

        public void Draw(SpriteBatch spriteBatch)
        {
            _noneKey.Draw(spriteBatch);
            _rightKey.Draw(spriteBatch);
            _leftKey.Draw(spriteBatch);
        }

        public bool HandleInput(InputState input)
        {
            return false;
        }
    }
}
