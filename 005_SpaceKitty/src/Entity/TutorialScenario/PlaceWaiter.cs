/*
 * Waits until the player's cell is one of three fixed map cells, then queues a looping
 * FlipTutorial in the TutorialManager and finishes. Cells (14, 7) and (10, 7) queue one with
 * needLeft true, and cell (7, 4) queues one with needLeft false. Update checks the position on
 * every frame, and nothing is drawn.
 */
namespace SpaceKitty.Entity.TutorialScenario
{
    using global::SpaceKitty.Engine.Map;
    using global::SpaceKitty.Engine.ScreenManager;
    using global::SpaceKitty.Managers;
    using global::SpaceKitty.Screens;

    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Content;
    using Microsoft.Xna.Framework.Graphics;

    internal class PlaceWaiter : ITutorialScenario
    {
        public bool IsFinished { get; private set; }

        private readonly float _angle;

        private int _level;

        public void Activating(ContentManager content)
        {
            IsFinished = false;
        }

        public PlaceWaiter(int level = 0)
        {
            _level = level;
        }

        public void Update(GameTime gameTime)
        {
            var pos = TileMap.GetCellByPixel(LevelScreen.CurrentLevel.Player.WorldCenter);
            // A given position can match only one of the three checks, so at most one FlipTutorial
            // is queued per Update call.
            if (pos == new Vector2(14, 7))
            {
                TutorialManager.Instance.AddTutorialScenario(new FlipTutorial(true, true));
                IsFinished = true;
            }
            if (pos == new Vector2(7, 4))
            {
                TutorialManager.Instance.AddTutorialScenario(new FlipTutorial(false, true));
                IsFinished = true;
            }
            if (pos == new Vector2(10, 7))
            {
                TutorialManager.Instance.AddTutorialScenario(new FlipTutorial(true, true));
                IsFinished = true;
            }
        }

        public void Draw(SpriteBatch spriteBatch) {}

        public bool HandleInput(InputState input)
        {
            return true;
        }
    }
}
