using SpaceKitty.Android.GooglePlay.PlayServices;
using SpaceKitty.Entity.Progress;
using Xunit;

namespace SpaceKitty.Tests
{
    public class AchievementCodesTests
    {
        [Fact]
        public void EveryAchievementInPlayHasAnOnlineId()
        {
            foreach (var achievement in AchievementsFactory.GetList())
            {
                // The code is the failure message, so a failure names the achievement with no
                // online id.
                Assert.True(AchievementCodesConverter.ContainsCode(achievement.Code), achievement.Code);
            }
        }
    }
}
