using System;
using Microsoft.Xna.Framework;
using SpaceKitty.Engine.GameTimer;
using Xunit;

namespace SpaceKitty.Tests
{
    public class TimerTests
    {
        private static GameTime Step(int ms) { return new GameTime(TimeSpan.Zero, TimeSpan.FromMilliseconds(ms)); }

        [Fact]
        public void OneShotFiresOnceWhenItsTimeRunsOutAndIntervalNamesStayUnique()
        {
            var timer = Timer.Instance;
            int shots = 0, ticks = 0;
            timer.AddTimer(TimeSpan.FromMilliseconds(30), () => shots++, "shot");
            Assert.True(timer.AddIntervalTimer("tick", TimeSpan.FromMilliseconds(20), () => ticks++));
            Assert.False(timer.AddIntervalTimer("tick", TimeSpan.FromMilliseconds(5), () => ticks += 100));

            timer.Update(Step(20));
            Assert.Equal((0, 1), (shots, ticks));
            timer.Update(Step(20));
            Assert.Equal((1, 2), (shots, ticks));
            Assert.False(timer.TimerExists("shot"));
            timer.Update(Step(20));
            Assert.Equal((1, 3), (shots, ticks));

            Assert.True(timer.RemoveIntervalTimer("tick"));
            Assert.False(timer.RemoveIntervalTimer("tick"));
        }

        [Fact]
        public void AOneShotThatRemovesAnEarlierOneLeavesTheOthersToFire()
        {
            var timer = Timer.Instance;
            int shots = 0;
            timer.AddTimer(TimeSpan.FromMilliseconds(30), () => shots++, "kept");
            timer.AddTimer(TimeSpan.FromMilliseconds(30), () => shots += 100, "removed");
            timer.AddTimer(TimeSpan.Zero, () => timer.RemoveTimer("removed"), "remover");

            timer.Update(Step(20));
            timer.Update(Step(20));
            Assert.Equal(1, shots);
        }
    }
}
