using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Microsoft.Xna.Framework.Input;
using SpaceKitty.Engine.ScreenManager;
using SpaceKitty.Managers;
using SpaceKitty.Objects.UI;
using SpaceKitty.Screens;
using Xunit;

namespace SpaceKitty.JobTests
{
    public class ChapterTests
    {
        [Fact]
        public void TheListScrollsFromTheFreeChapterPastLockedOnesToTheRateUsCard()
        {
            var screen = Chapters.Open();
            var list = Chapters.Field<UIListBox>(screen, "_chapterList");
            var output = Chapters.CaptureConsole();
            try
            {
                for (var i = 0; i < list.Items.Count; i++)
                    Chapters.Release(screen, Keys.Left);
                Assert.True(((ChapterButton)list.Items[0]).IsUnlock);

                // The next chapter is locked: tapping it asks to buy it.
                Chapters.Release(screen, Keys.Right);
                var locked = (ChapterButton)list.Items[1];
                Assert.True(locked.IsFocused);
                Assert.False(locked.IsUnlock);
                Chapters.Answer("2");
                RunningGame.OnGame(() => locked.OnClickOrTap());
                var question = RunningGame.OnGame(() => LocalizationManager.Instance["MessagePurchaseChapter"]);
                RunningGame.WaitUntil(() => output.ToString().Contains(question));

                // The list ends with the card of chapters to come, which asks for a rating.
                for (var i = 1; i < list.Items.Count; i++)
                    Chapters.Release(screen, Keys.Right);
                var soon = Assert.IsType<FakeChapterButton>(list.Items.Last());
                Assert.True(soon.IsFocused);
                RunningGame.OnGame(() => soon.OnClickOrTap());
                Assert.Contains("market://details?id=", output.ToString());
            }
            finally
            {
                Chapters.RestoreConsole();
                Chapters.Leave();
            }
        }
    }

    /// <summary>The way to the chapter list and back, and input as the screens read it.</summary>
    internal static class Chapters
    {
        private static TextWriter _console;
        private static TextReader _answers;

        /// <summary>Opens the chapter list from the start menu, as its Play button does once a level was played.</summary>
        public static SelectChapterScreen Open()
        {
            RunningGame.AtStartMenu();
            RunningGame.WaitUntil(() => ScreenManager.CurrentInstance.CurrentTopScreen.ScreenState == ScreenState.Active);
            RunningGame.OnGame(() =>
            {
                SelectChapterScreen.FromStartScreen = true;
                ScreenManager.CurrentInstance.TryChangeTopScreen(new SelectChapterScreen());
            });
            return WaitFor<SelectChapterScreen>();
        }

        /// <summary>Back to the start menu from whatever screen the test left on top.</summary>
        public static void Leave()
        {
            RunningGame.WaitUntil(() => ScreenManager.CurrentInstance.CurrentTopScreen.ScreenState == ScreenState.Active);
            RunningGame.OnGame(() => ScreenManager.CurrentInstance.TryChangeTopScreen(StartScreen.CurrentInstance));
            RunningGame.AtStartMenu();
        }

        public static T WaitFor<T>() where T : GameScreen
        {
            RunningGame.WaitUntil(() => ScreenManager.CurrentInstance.CurrentTopScreen is T
                                        && ScreenManager.CurrentInstance.CurrentTopScreen.ScreenState == ScreenState.Active);
            return (T)RunningGame.Top;
        }

        /// <summary>The screen sees the key let go, as HandleInput reads a key press.</summary>
        public static void Release(GameScreen screen, Keys key)
        {
            RunningGame.OnGame(() =>
            {
                var input = new InputState();
                input.Update();
                input.LastKeyboardStates[0] = new KeyboardState(key);
                input.CurrentKeyboardStates[0] = new KeyboardState();
                screen.HandleInput(input);
            });
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>The line typed for the next dialog's question.</summary>
        public static void Answer(string line)
        {
            Console.SetIn(new StringReader(line + Environment.NewLine));
        }

        /// <summary>Waits until the dialog took its answer and the game ran what the answer clicked.</summary>
        public static void Answered()
        {
            RunningGame.WaitUntil(() => Console.In.Peek() == -1);
            System.Threading.Thread.Sleep(200);
            RunningGame.OnGame(() => { });
        }

        public static StringWriter CaptureConsole()
        {
            _console = Console.Out;
            _answers = Console.In;
            var output = new StringWriter();
            Console.SetOut(output);
            return output;
        }

        public static void RestoreConsole()
        {
            Console.SetOut(_console);
            Console.SetIn(_answers);
        }
    }
}
