using System;
using System.Linq;
using Microsoft.Xna.Framework;
using SpaceKitty.Entity.TutorialAnimation;
using SpaceKitty.Entity.TutorialScenario;
using SpaceKitty.Engine.ScreenManager;
using SpaceKitty.Engine.UI.Button;
using SpaceKitty.Managers;
using SpaceKitty.Objects.UI;
using SpaceKitty.Screens;
using SpaceKitty.Screens.Popup;
using Xunit;

namespace SpaceKitty.JobTests
{
    /// <summary>
    /// xUnit calls Dispose after each test, so every test goes back to the start even when it
    /// fails.
    /// </summary>
    public class TutorialTests : IDisposable
    {
        public void Dispose()
        {
            LevelPlay.BackToStart();
        }

        private static void WaitStep<T>() where T : ITutorialScenario
        {
            // The is check also accepts a scenario derived from T.
            RunningGame.WaitUntil(() => TutorialManager.Instance.CurrentScenario is T);
        }

        private static void Popup<T>() where T : TutorialAnimationBase
        {
            RunningGame.WaitUntil(() => ScreenManager.CurrentInstance.CurrentTopScreen is TutorialScreen);
            // Exactly one animation of type T must be on the tutorial screen.
            Assert.Single(RunningGame.OnGame(() => LevelPlay.Controls<T>(ScreenManager.CurrentInstance.CurrentTopScreen)));
        }

        [Fact]
        public void TheFirstLevelTutorialWaitsForEachStepOfTheCatOnItsWayToTheDoor()
        {
            LevelPlay.Start(1, 1);
            WaitStep<RotateTouchTutorial>();
            // Shots at the switches turn gravity twice: the cat falls up and back.
            LevelPlay.Launch();
            // WaitCell takes the cat's grid cell as x, y.
            LevelPlay.WaitCell(6, 2);
            LevelPlay.Launch();
            WaitStep<MoveTapTutorial>();
            LevelPlay.WaitCell(6, 4);

            LevelPlay.Tap(4, 4);
            // After the tap the tutorial waits for the aim before the next launch.
            WaitStep<AngleWaiter>();
            LevelPlay.Launch();
            WaitStep<MoveTapTutorial>();
            LevelPlay.WaitCell(3, 4);
            LevelPlay.Tap(3, 7);
            // No scenario left means the tutorial has ended; the cat must then rest on cell (3,
            // 7).
            RunningGame.WaitUntil(() => TutorialManager.Instance.CurrentScenario == null);
            Assert.Equal(new Vector2(3, 7), RunningGame.OnGame(LevelPlay.Cell));

            // The last tap reaches the door, which ends the level with the score board.
            LevelPlay.Tap(3, 8);
            RunningGame.WaitUntil(() => ScreenManager.CurrentInstance.CurrentTopScreen is ScoreBoardScreen);
        }

        [Fact]
        public void TheSuperSkillLevelOpensItsAnimationAndItsStepsTakeTheCatThroughAPortalOnlyOnTheMarkedCells()
        {
            LevelPlay.Start(1, 7);
            Popup<SuperSkillLevelAnimation>();
            // BackButton closes the animation popup before the level can be played.
            RunningGame.OnGame(() => RunningGame.Top.BackButton());
            RunningGame.WaitUntil(LevelPlay.Ready);
            WaitStep<ClickSuperSkillTutorial>();
            // Tapping the HUD super skill button is what this tutorial step waits for.
            RunningGame.OnGame(() => LevelScreen.CurrentScreen.HUD.OfType<SuperSkillButton>().Single().OnClickOrTap());
            WaitStep<MoveSuperSkillTutorial>();

            // Off the marked cells the portal can't be taken, though the cell is free.
            LevelPlay.Drag(6, 3);
            LevelPlay.Launch();
            // The launch was refused: the skill is still active and the step has not moved on.
            Assert.True(RunningGame.OnGame(() => SuperSkillManager.Instance.IsActive));
            Assert.IsType<MoveSuperSkillTutorial>(RunningGame.OnGame(() => TutorialManager.Instance.CurrentScenario));

            LevelPlay.Drag(4, 4);
            WaitStep<OkSuperSkillTutorial>();
            LevelPlay.Launch();
            LevelPlay.WaitCell(4, 4);
            // On this level the skill costs nothing.
            Assert.Equal(int.MaxValue, RunningGame.OnGame(() => ProgressManager.Instance.SuperSkillCount));
        }

        [Fact]
        public void TheTutorialButtonOfTheThirdTutorialLevelShowsItsAnimationAgain()
        {
            LevelPlay.Start(1, 6);
            // The tutorial button is taken as the last SimpleButton of the HUD, so HUD order
            // matters.
            RunningGame.OnGame(() => LevelScreen.CurrentScreen.HUD.OfType<SimpleButton>().Last().OnClickOrTap());
            Popup<ThirdLevelAnimation>();
        }
    }
}
