using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework.Input;
using SpaceKitty.Engine.ScreenManager;
using SpaceKitty.Engine.UI;
using SpaceKitty.Engine.UI.Button;
using SpaceKitty.Managers;
using SpaceKitty.Objects.UI;
using SpaceKitty.Screens;
using SpaceKitty.Screens.Popup;
using Xunit;

namespace SpaceKitty.JobTests
{
    public class PauseTests
    {
        [Fact]
        public void TheBackKeyPausesTheLevelAndResumesIt()
        {
            var level = Levels.Open();
            try
            {
                Levels.Pause(level);
                // Back on the pause popup resumes rather than leaving the level.
                RunningGame.Back();
                Assert.Same(level, RunningGame.Top);
                Assert.False(level.IsPause);
            }
            finally
            {
                Levels.Leave();
            }
        }

        [Fact]
        public void ThePauseButtonsToggleTheSoundOpenTheShopRestartAndGoBackToTheLevels()
        {
            var level = Levels.Open();
            try
            {
                var pause = Levels.Pause(level);
                var sound = RunningGame.OnGame(() => SettingsManager.Instance.SoundOn);
                // Pressed twice so the sound ends as it started, for the tests after this one.
                Press(Buttons(pause).OfType<PauseSoundButton>().Single());
                Assert.NotEqual(sound, RunningGame.OnGame(() => SettingsManager.Instance.SoundOn));
                Press(Buttons(pause).OfType<PauseSoundButton>().Single());
                Assert.Equal(sound, RunningGame.OnGame(() => SettingsManager.Instance.SoundOn));

                Press(Button(pause, Shop));
                Assert.IsType<GeneralStoreScreen>(RunningGame.Top);
                // Leaving the shop returns straight to the level, with the pause popup gone.
                RunningGame.Back();
                Assert.Same(level, RunningGame.Top);

                // The pause is opened again because the shop closed it.
                pause = Levels.Pause(level);
                var played = RunningGame.OnGame(() => LevelScreen.CurrentLevel);
                // Its key restarts the level, and only that.
                RunningGame.OnGame(() =>
                {
                    var input = new InputState();
                    input.Update();
                    input.CurrentKeyboardStates[0] = new KeyboardState(Keys.R);
                    pause.HandleInput(input);
                });
                // The same level screen stays on top; only the level inside it is reloaded, from
                // the same path.
                Assert.Same(level, RunningGame.Top);
                RunningGame.WaitUntil(() => LevelScreen.CurrentLevel != played && LevelScreen.CurrentLevel.Player != null);
                Assert.Equal(played.Path, RunningGame.OnGame(() => LevelScreen.CurrentLevel.Path));
                Assert.False(level.IsPause);

                pause = Levels.Pause(level);
                Press(Button(pause, SelectLevel));
                Chapters.WaitFor<SelectLevelScreen>();
            }
            finally
            {
                Levels.Leave();
            }
        }

        // The popup's buttons in its order: resume, back to the levels, restart and shop.
        private const int SelectLevel = 1, Shop = 3;

        private static List<IUIObject> Buttons(GameScreen screen)
        {
            // Reads the screen's private field by name.
            return RunningGame.OnGame(() => Chapters.Field<List<IUIObject>>(screen, "_uiObjects"));
        }

        private static SimpleButton Button(GameScreen screen, int index)
        {
            return Buttons(screen).OfType<SimpleButton>().ElementAt(index);
        }

        private static void Press(UIButton button)
        {
            RunningGame.OnGame(() => button.OnClickOrTap());
        }
    }

    /// <summary>A level played from its chapter's grid, as a player opens it.</summary>
    internal static class Levels
    {
        /// <summary>Opens the fourth level of the first chapter: free, and with no tutorial.</summary>
        public static LevelScreen Open()
        {
            var chapters = Chapters.Open();
            var chapter = RunningGame.OnGame(() => LevelManager.LevelStruct[0]);
            RunningGame.OnGame(() => chapters.StartSelectChapter(chapter));
            var grid = Chapters.WaitFor<SelectLevelScreen>();
            RunningGame.WaitUntil(() => !Chapters.Field<bool>(grid, "_isLoading"));
            RunningGame.OnGame(() => grid.StartSelectLevel(chapter.Levels[3]));
            var level = Chapters.WaitFor<LevelScreen>();
            // A level counts as open only when loading is over and its player exists.
            RunningGame.WaitUntil(() => !Chapters.Field<bool>(level, "_isLoading") && LevelScreen.CurrentLevel.Player != null);
            return level;
        }

        public static PauseScreen Pause(LevelScreen level)
        {
            // Back on a running level opens the pause popup.
            RunningGame.Back();
            var pause = Assert.IsType<PauseScreen>(RunningGame.Top);
            Assert.True(level.IsPause);
            return pause;
        }

        /// <summary>Closes a popup left open, then goes back to the start menu.</summary>
        public static void Leave()
        {
            RunningGame.OnGame(() =>
            {
                // A popup is closed first, so Chapters.Leave starts from the screen under it.
                if (ScreenManager.CurrentInstance.CurrentTopScreen.IsPopup)
                    ScreenManager.CurrentInstance.CurrentTopScreen.ExitScreen();
            });
            Chapters.Leave();
        }
    }
}
