using System;
using System.Collections.Generic;
using Android.App;
using Com.Flurry.Android;
using SpaceKitty.Analytics;
using SpaceKitty.Engine;
using SpaceKitty.Entity.Progress;

namespace SpaceKitty.Android.Analytics
{
    /// <summary>
    /// Forwards game events to Flurry as named events with string attributes, the same events as
    /// the other trackers send.
    /// </summary>
    internal class FlurryAnalyticsTracker : IAnalyticsTracker
    {
        public const string ApiKey = "YOUR_FLURRY_API_KEY";

        public void OpenSession()
        {
            FlurryAgent.OnStartSession(Application.Context, ApiKey);
        }

        public void CloseSession()
        {
            FlurryAgent.OnEndSession(Application.Context);
        }

        public void Upload()
        {
            //Not required for Flurry, events are sent by the agent itself
        }

        public void TrackNavigation(string screen)
        {
            var attributes = new Dictionary<string, string> { { "Screen", screen } };
            FlurryAgent.LogEvent("Menu", attributes);
        }

        public void TrackInAppPurchaseGame(string lastLevelNumber)
        {
            var attributes = new Dictionary<string, string> { { "Level", AnalyticsHelper.GetLevelNumber(lastLevelNumber) } };

            FlurryAgent.LogEvent("InAppFullGame", attributes);
        }

        public void TrackInAppPurchaseChapter(int chapterNumber, bool isUnlockLevels, string lastLevelNumber)
        {
            var chapter = chapterNumber + 1;

            var attributes = new Dictionary<string, string>();
            attributes.Add("LastLevel", AnalyticsHelper.GetLevelNumber(lastLevelNumber));
            attributes.Add("BuyChapter", chapter.ToString());
            attributes.Add("UnlockLevels", isUnlockLevels.ToString());

            FlurryAgent.LogEvent("InAppChapter", attributes);
        }

        public void TrackLevelRestart(Level level, bool manual)
        {
            if (level.Chapter == "4" || level.Chapter == "5")
            {
                return;
            }

            var eventName = string.Format("{0} - {1} - Restart", level.Chapter, AnalyticsHelper.GetLevelNumber(level.Number));

            var attributes = new Dictionary<string, string>();
            attributes.Add("RestartType", manual ? "Manual" : "AfterDeath");

            FlurryAgent.LogEvent(eventName, attributes);
        }

        public void TrackLevelTime(Level level, TimeSpan time)
        {
            if (level.Chapter == "4" || level.Chapter == "5")
            {
                return;
            }

            var eventName = string.Format("{0} - {1} - FinishedLevel", level.Chapter, AnalyticsHelper.GetLevelNumber(level.Number));
            var levelTime = AnalyticsHelper.GetApproximateLevelTime(time);
            if (string.IsNullOrEmpty(levelTime))
            {
                return;
            }

            var attributes = new Dictionary<string, string> { { "Time", levelTime } };
            FlurryAgent.LogEvent(eventName, attributes);
        }

        public void TrackSession(TimeSpan menuTime, TimeSpan gameTime, int completedLevels)
        {
            var approximateMenuTime = AnalyticsHelper.GetApproximateTime(menuTime);
            var approximateGameTime = AnalyticsHelper.GetApproximateTime(gameTime);
            var approximateTotalTime = AnalyticsHelper.GetApproximateTime(menuTime + gameTime);
            if (string.IsNullOrEmpty(approximateMenuTime) || string.IsNullOrEmpty(approximateGameTime))
            {
                return;
            }

            var attributes = new Dictionary<string, string>();
            attributes.Add("MenuTime", approximateMenuTime);
            attributes.Add("GameTime", approximateGameTime);
            attributes.Add("TotalTime", approximateTotalTime);
            attributes.Add("CompletedLevels", completedLevels.ToString());

            FlurryAgent.LogEvent("GameSession", attributes);
        }

        public void TrackAchievement(IAchievement achievement, Level level, TimeSpan time)
        {
            var approximateTime = AnalyticsHelper.GetApproximateTime(time);

            var attributes = new Dictionary<string, string>();
            attributes.Add("Code", achievement.Code);
            attributes.Add("Level", level.Chapter + " - " + AnalyticsHelper.GetLevelNumber(level.Number));
            attributes.Add("Time", approximateTime);

            FlurryAgent.LogEvent("Achievement", attributes);
        }

        public void TrackDestroyedBlock()
        {
            FlurryAgent.LogEvent("DestroyedBlock", null);
        }

        public void TrackChangedGravitation()
        {
            FlurryAgent.LogEvent("ChangedGravitation", null);
        }

        public void TrackCollectedAlien()
        {
            FlurryAgent.LogEvent("CollectedAlien", null);
        }

        public void TrackVideo(bool forceEnd)
        {
            var attributes = new Dictionary<string, string> { { "ForceSkip", forceEnd.ToString() } };
            FlurryAgent.LogEvent("PlayVideo", attributes);
        }

        public void TrackBadgeSharing(string achievementTitle)
        {
            var attributes = new Dictionary<string, string> { { "Title", achievementTitle } };
            FlurryAgent.LogEvent("BadgeSharing", attributes);
        }

        public void TrackUseSuperskill(int chapterNumber, int levelNumber)
        {
            var chapter = chapterNumber + 1;
            var attributes = new Dictionary<string, string> { { "Level", chapter + " - " + AnalyticsHelper.GetLevelNumber(levelNumber) } };
            FlurryAgent.LogEvent("UseSuperskill", attributes);
        }

        public void TrackBuyCoins(int count)
        {
            var attributes = new Dictionary<string, string> { { "Count", count.ToString() } };
            FlurryAgent.LogEvent("BuyCoins", attributes);
        }

        public void TrackBuySuperskill(int count)
        {
            var attributes = new Dictionary<string, string> { { "Count", count.ToString() } };
            FlurryAgent.LogEvent("BuySuperskill", attributes);
        }

        public void TrackBuyHeart(int count)
        {
            var attributes = new Dictionary<string, string> { { "Count", count.ToString() } };
            FlurryAgent.LogEvent("BuyHeart", attributes);
        }

        public void TrackBuyMaxHeart(int count)
        {
            var attributes = new Dictionary<string, string> { { "Count", count.ToString() } };
            FlurryAgent.LogEvent("BuyMaxHeart", attributes);
        }

        public void TrackEndHeart(int chapterNumber, int levelNumber)
        {
            var chapter = chapterNumber + 1;
            var attributes = new Dictionary<string, string> { { "Level", chapter + " - " + AnalyticsHelper.GetLevelNumber(levelNumber) } };
            FlurryAgent.LogEvent("EndHeart", attributes);
        }

        public void TrackBuyAntiAds(bool withOtherBuy)
        {
            var attributes = new Dictionary<string, string> { { "WithOtherBuy", withOtherBuy.ToString() } };
            FlurryAgent.LogEvent("BuyAntiAds", attributes);
        }

        public void TrackClickBuyFull()
        {
            FlurryAgent.LogEvent("ClickBuyFull", null);
        }
    }
}
