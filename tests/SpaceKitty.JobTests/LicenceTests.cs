using System.Collections.Generic;
using System.Linq;
using SpaceKitty.Android.InAppPurchase;
using SpaceKitty.Engine.UI;
using SpaceKitty.Managers;
using SpaceKitty.Objects.UI;
using SpaceKitty.Screens;
using Xunit;

namespace SpaceKitty.JobTests
{
    public class LicenceTests
    {
        [Fact]
        public void BuyingALockedChapterOrItsLevelsAsksButTheUnpaidStoreUnlocksNothing()
        {
            var chapters = Chapters.Open();
            var output = Chapters.CaptureConsole();
            try
            {
                // The second chapter, the locked one.
                var locked = (ChapterButton)Chapters.Field<UIListBox>(chapters, "_chapterList").Items[1];
                // The answer to the purchase prompt is given before the click that asks it.
                Chapters.Answer("1");
                RunningGame.OnGame(() => locked.OnClickOrTap());
                Chapters.Answered();
                // The store never starts, so no purchase can complete.
                Assert.False(RunningGame.OnGame(() => InAppPurchasingManager.Instance.Initialized));
                Assert.False(locked.IsUnlock);
                Assert.False(LicenseManager.Instance.GetChapterPurchased(1));

                // A locked level of the free chapter offers its chapter's levels.
                RunningGame.OnGame(() => chapters.StartSelectChapter(LevelManager.LevelStruct[0]));
                var grid = Chapters.WaitFor<SelectLevelScreen>();
                RunningGame.WaitUntil(() => !Chapters.Field<bool>(grid, "_isLoading"));
                // The last locked level of the free chapter.
                var tile = Chapters.Field<List<IUIObject>>(grid, "_uiObjects").OfType<LevelButton>().Last(t => !t.IsUnlock);
                Chapters.Answer("1");
                RunningGame.OnGame(() => tile.OnClickOrTap());
                Chapters.Answered();
                Assert.Contains(RunningGame.OnGame(() => LocalizationManager.Instance["MessagePurchaseChapterLevels"]), output.ToString());
                Assert.False(tile.IsUnlock);
                Assert.False(LicenseManager.Instance.GetChapterAllLevelPurchased(0));
                Assert.IsType<SelectLevelScreen>(RunningGame.Top);
            }
            finally
            {
                // Put back in finally, before leaving, so a failed assert still restores the
                // console.
                Chapters.RestoreConsole();
                Chapters.Leave();
            }
        }
    }
}
