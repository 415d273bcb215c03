using System.Threading;
using Microsoft.Xna.Framework.Input;
using SpaceKitty.Engine.ScreenManager;
using SpaceKitty.Managers;
using SpaceKitty.Objects.Tile;
using SpaceKitty.Screens;
using Xunit;

namespace SpaceKitty.JobTests
{
    public class EditorTests
    {
        [Fact]
        public void EOnTheChapterScreenOpensTheFirstLevelInTheEditor()
        {
            var chapters = Chapters.Open();
            Chapters.Release(chapters, Keys.E);
            var screen = Chapters.WaitFor<LevelScreen>();
            try
            {
                var first = RunningGame.OnGame(() => LevelManager.LevelStruct[0].Levels[0]);
                // The editor is checked only once loading is done and the first level has its
                // player.
                RunningGame.WaitUntil(() => !Chapters.Field<bool>(screen, "_isLoading")
                                            && LevelScreen.CurrentLevel.Path == first.Path && LevelScreen.CurrentLevel.Player != null);
                Assert.True(EditorManager.IsActive);

                // The editor takes the level's keys: 1 picks a block to place.
                RunningGame.OnGame(() =>
                {
                    // The key is set after Update, so the state handed to the screen holds D1.
                    var input = new InputState();
                    input.Update();
                    input.CurrentKeyboardStates[0] = new KeyboardState(Keys.D1);
                    screen.HandleInput(input);
                });
                Assert.IsType<Block>(EditorManager.CreatedObject);
                // It keeps drawing the level with its grid and shortcuts.
                Thread.Sleep(300);
                Assert.Same(screen, RunningGame.Top);
            }
            finally
            {
                RunningGame.OnGame(() =>
                {
                    // Both flags are reset so later tests play levels outside the editor.
                    EditorManager.IsActive = false;
                    EditorManager.RepeatLevel = false;
                });
                Chapters.Leave();
            }
        }
    }
}
