using System;
using Microsoft.Xna.Framework;
using SpaceKitty.Engine.ScreenManager;
using Xunit;

// The game's managers and timers are singletons that ScreenManager.Update ticks.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SpaceKitty.Tests
{
    public class ScreenStackTests : IDisposable
    {
        private class Screen : GameScreen
        {
            public Screen(bool popup = false, double onSeconds = 0, double offSeconds = 0)
            {
                IsPopup = popup;
                TransitionOnTime = TimeSpan.FromSeconds(onSeconds);
                TransitionOffTime = TimeSpan.FromSeconds(offSeconds);
            }

            public override void BackButton()
            {
            }
        }

        /// <summary>
        /// Loads no fonts or textures, so no graphics device is needed.
        /// </summary>
        private class Manager : ScreenManager
        {
            public Manager(Game game) : base(game)
            {
                Initialize();
            }

            protected override void LoadContent()
            {
            }
        }

        private readonly Game _game = new Game();
        private readonly Manager _manager;

        public ScreenStackTests()
        {
            _manager = new Manager(_game);
        }

        public void Dispose()
        {
            _game.Dispose();
        }

        private void Step(int ms = 100)
        {
            _manager.Update(new GameTime(TimeSpan.Zero, TimeSpan.FromMilliseconds(ms)));
        }

        [Fact]
        public void APopupShowsAtOnceOverTheScreensAndOnlyOneAtATime()
        {
            var level = new Screen();
            var pause = new Screen(popup: true);
            var store = new Screen();
            _manager.AddScreen(level);
            Step();
            _manager.AddScreen(pause);
            _manager.AddScreen(new Screen(popup: true));
            Assert.Equal(new GameScreen[] { level, pause }, _manager.GetScreens());

            _manager.AddScreen(store);
            Step();
            Assert.Equal(new GameScreen[] { level, store, pause }, _manager.GetScreens());
            // Covered screens stay active, so they are still drawn under the top one.
            Assert.Equal(ScreenState.Active, level.ScreenState);
        }

        [Fact]
        public void TheTopScreenChangesOnlyOnceItIsActiveAndLeavesAtOnceWithNoTransition()
        {
            var start = new Screen(onSeconds: 0.5);
            var chapters = new Screen();
            _manager.AddScreen(start);
            Step();
            _manager.TryChangeTopScreen(chapters);
            Step();
            Assert.Equal(new GameScreen[] { start }, _manager.GetScreens());

            Step(500);
            Assert.Equal(ScreenState.Active, start.ScreenState);
            _manager.TryChangeTopScreen(chapters);
            Assert.Empty(_manager.GetScreens());
            Step();
            Assert.Equal(new GameScreen[] { chapters }, _manager.GetScreens());
        }

        [Fact]
        public void AnExitingScreenTransitionsOffBeforeTheNextIsShown()
        {
            var splash = new Screen(offSeconds: 0.5);
            var start = new Screen();
            _manager.AddScreen(splash);
            Step();
            _manager.TryChangeTopScreen(start);
            Assert.True(splash.IsExiting);

            Step(300);
            Assert.Equal(new GameScreen[] { splash }, _manager.GetScreens());
            Assert.Equal(ScreenState.TransitionOff, splash.ScreenState);
            Step(300);
            Assert.Equal(new GameScreen[] { start }, _manager.GetScreens());
        }
    }
}
