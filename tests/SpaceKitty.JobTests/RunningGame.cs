using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using SpaceKitty.Engine.Graphics;
using SpaceKitty.Android;
using SpaceKitty.Engine.ScreenManager;
using SpaceKitty.Screens;
using SpaceKitty.Server;
using Xunit;

// One game runs for the whole test run, so the tests take turns with it.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SpaceKitty.JobTests
{
    /// <summary>
    /// The game as a player starts it: the launcher creates GamePage, whose OnCreate runs the game,
    /// here on a thread of its own. Tests act on the game's thread, between frames.
    /// </summary>
    public static class RunningGame
    {
        private static readonly Lazy<GamePage> Page = new Lazy<GamePage>(Start);

        /// <summary>Gets a line for each request that the stand-in server answers.</summary>
        public static readonly StringWriter ServerLog = new StringWriter();

        /// <summary>
        /// The stand-in server, the game's proxy from its start on: it knows the coupon KITTY1
        /// (100 coins) and serves the videos shipped with it.
        /// </summary>
        private static readonly StubServer Server = StartServer();

        private static readonly ConcurrentQueue<string> Answers = TypeOnConsole();

        private static StubServer StartServer()
        {
            var server = new StubServer(new Dictionary<string, int> { { "KITTY1", 100 } }, 0, null, ServerLog);
            server.Start();
            HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:" + server.Port);
            return server;
        }

        /// <summary>
        /// The next question that the game asks on the console (a dialog, keyboard input) reads
        /// this line; a question with no line queued is cancelled, as at the end of input.
        /// </summary>
        public static void Answer(string line)
        {
            Answers.Enqueue(line);
        }

        private static ConcurrentQueue<string> TypeOnConsole()
        {
            var keyboard = new Keyboard();
            Console.SetIn(keyboard);
            return keyboard.Lines;
        }

        private class Keyboard : TextReader
        {
            public readonly ConcurrentQueue<string> Lines = new ConcurrentQueue<string>();

            public override string ReadLine()
            {
                string line;
                return Lines.TryDequeue(out line) ? line : null;
            }
        }

        private static GamePage Start()
        {
            var data = Path.Combine(Path.GetTempPath(), "spacekitty-jobs-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("ANDROID_APP_DATA", data);
            // Downloaded videos go to the documents folder, which is the home folder here.
            Environment.SetEnvironmentVariable("HOME", data);
            AppDomain.CurrentDomain.ProcessExit += (sender, e) => { if (Directory.Exists(data)) Directory.Delete(data, true); };

            new Thread(() => ActivityLauncher.Run(typeof(GamePage).Assembly)) { IsBackground = true }.Start();
            var clock = DateTime.UtcNow;
            while (GamePage.Instance == null && DateTime.UtcNow - clock < TimeSpan.FromSeconds(60))
                Thread.Sleep(50);
            Assert.NotNull(GamePage.Instance);
            return GamePage.Instance;
        }

        /// <summary>Runs the function on the game's thread and returns what it returns.</summary>
        public static T OnGame<T>(Func<T> function)
        {
            var result = new TaskCompletionSource<T>();
            Page.Value.RunOnUiThread(() =>
            {
                try { result.SetResult(function()); }
                catch (Exception e) { result.SetException(e); }
            });
            Assert.True(result.Task.Wait(TimeSpan.FromSeconds(30)), "the game stopped running");
            return result.Task.Result;
        }

        public static void OnGame(Action action)
        {
            OnGame(() => { action(); return true; });
        }

        /// <summary>Waits, frame by frame, until the condition holds on the game's thread.</summary>
        public static void WaitUntil(Func<bool> condition, int seconds = 30)
        {
            var clock = DateTime.UtcNow;
            while (!OnGame(condition))
            {
                Assert.True(DateTime.UtcNow - clock < TimeSpan.FromSeconds(seconds), "timed out waiting on the game");
                Thread.Sleep(20);
            }
        }

        /// <summary>The screen on top of the stack.</summary>
        public static GameScreen Top
        {
            get { return OnGame(() => ScreenManager.CurrentInstance.CurrentTopScreen); }
        }

        /// <summary>
        /// The back key as the host hands it to the game (GamePage.OnBackPressed), then the frame in
        /// which the top screen acts on it.
        /// </summary>
        public static void Back()
        {
            OnGame(() =>
            {
                Page.Value.OnBackPressed();
                var input = new InputState();
                input.Update();
                ScreenManager.CurrentInstance.CurrentTopScreen.HandleInput(input);
            });
        }

        /// <summary>
        /// A tap (a press, then a release) at a point of the layout given from its centre, as
        /// popups place their buttons; the top screen takes it as one frame's input.
        /// </summary>
        public static void Click(float x, float y)
        {
            OnGame(() =>
            {
                var point = (new Vector2(Camera.ViewPortWidth, Camera.ViewPortHeight) / 2 + new Vector2(x, y) * Camera.ResolutionScale).ToPoint();
                var input = new InputState { CurrentMousePosition = point.ToVector2() };
                input.LastMouseState = new MouseState(point.X, point.Y, 0, ButtonState.Pressed, ButtonState.Released, ButtonState.Released, ButtonState.Released, ButtonState.Released);
                input.CurrentMouseState = new MouseState(point.X, point.Y, 0, ButtonState.Released, ButtonState.Released, ButtonState.Released, ButtonState.Released, ButtonState.Released);
                ScreenManager.CurrentInstance.CurrentTopScreen.HandleInput(input);
            });
        }

        /// <summary>Waits for the start menu, as a fresh start shows it after the splash.</summary>
        public static void AtStartMenu()
        {
            WaitUntil(() => ScreenManager.CurrentInstance != null && ScreenManager.CurrentInstance.CurrentTopScreen is StartScreen, 60);
        }
    }
}
