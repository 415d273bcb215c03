using System;
using SpaceKitty.Entity.Progress;
using SpaceKitty.Managers;
using Xunit;

namespace SpaceKitty.Tests
{
    public class HeartRefillTests
    {
        /// <summary>A progress of its own: a save that another test left running sets the shared one's.</summary>
        private class OwnProgress : ProgressManager
        {
        }

        [Fact]
        public void AHeartSpentWhileAnotherRefillsComesBackWhenTheCountdownEnds()
        {
            var progress = new OwnProgress();
            progress.Summary = new SummaryProgress { HeartCount = 6, MaxHeartCount = 7, LastChangeHeart = DateTime.Now.AddSeconds(-100) };

            progress.UseHeart();
            Assert.Equal(5, progress.HeartCount);
            var left = progress.RemaingNextRestoreHeartSecond();
            Assert.InRange(left, 319, 320);
            Assert.InRange((progress.FullHeartDate - DateTime.Now).TotalSeconds, left + 419, left + 421);

            // The countdown runs out: the refill in progress brings its heart.
            progress.Summary.LastChangeHeart -= TimeSpan.FromSeconds(left + 1);
            Assert.Equal(6, progress.HeartCount);
        }
    }
}
