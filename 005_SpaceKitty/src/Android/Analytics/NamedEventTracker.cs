using System;
using System.Collections.Generic;
using SpaceKitty.Analytics;
using SpaceKitty.Engine;
using SpaceKitty.Entity.Progress;

namespace SpaceKitty.Android.Analytics
{
    /// <summary>
    /// Shapes game events, in the manner of LocalyticsTracker, as named events with string
    /// attributes; each service's tracker opens its session and sends the events its own way.
    /// </summary>
    internal abstract class NamedEventTracker : IAnalyticsTracker
    {
        public abstract void OpenSession();

        public abstract void CloseSession();

        public abstract void Upload();

        /// <summary>
        /// 'attributes' may be null: the block, gravitation, alien and buy-full events pass no
        /// attributes. Implementations must accept null.
        /// </summary>
        protected abstract void LogEvent(string eventName, Dictionary<string, string> attributes);

        public void TrackNavigation(string screen)
        {
            // A null screen is stored as a null value. Dictionary permits null values, only null
            // keys are rejected.
            var attributes = new Dictionary<string, string> { { "Screen", screen } };
            LogEvent("Menu", attributes);
        }

        public void TrackInAppPurchaseGame(string lastLevelNumber)
        {
            var attributes = new Dictionary<string, string> { { "Level", AnalyticsHelper.GetLevelNumber(lastLevelNumber) } };

            LogEvent("InAppFullGame", attributes);
        }

        public void TrackInAppPurchaseChapter(int chapterNumber, bool isUnlockLevels, string lastLevelNumber)
        {
            // chapterNumber is zero-based but reported one-based. For example, 0 becomes "1".
            var chapter = chapterNumber + 1;

            var attributes = new Dictionary<string, string>();
            attributes.Add("LastLevel", AnalyticsHelper.GetLevelNumber(lastLevelNumber));
            attributes.Add("BuyChapter", chapter.ToString());
            // bool.ToString yields "True" or "False".
            attributes.Add("UnlockLevels", isUnlockLevels.ToString());

            LogEvent("InAppChapter", attributes);
        }

        public void TrackLevelRestart(Level level, bool manual)
        {
            // Chapters "4" and "5" send no restart event. The check compares the chapter string,
            // not a number.
            if (level.Chapter == "4" || level.Chapter == "5")
            {
                return;
            }

            // The chapter value goes into the event name unshifted. For chapter "2" the name reads
            // "2 - <level> - Restart".
            var eventName = string.Format("{0} - {1} - Restart", level.Chapter, AnalyticsHelper.GetLevelNumber(level.Number));

            var attributes = new Dictionary<string, string>();
            attributes.Add("RestartType", manual ? "Manual" : "AfterDeath");

            LogEvent(eventName, attributes);
        }

        public void TrackLevelTime(Level level, TimeSpan time)
        {
            if (level.Chapter == "4" || level.Chapter == "5")
            {
                return;
            }

            var eventName = string.Format("{0} - {1} - FinishedLevel", level.Chapter, AnalyticsHelper.GetLevelNumber(level.Number));
            var levelTime = AnalyticsHelper.GetApproximateLevelTime(time);
            // No event is sent when the approximate time is null or empty.
            if (string.IsNullOrEmpty(levelTime))
            {
                return;
            }

            var attributes = new Dictionary<string, string> { { "Time", levelTime } };
            LogEvent(eventName, attributes);
        }

        public void TrackSession(TimeSpan menuTime, TimeSpan gameTime, int completedLevels)
        {
            var approximateMenuTime = AnalyticsHelper.GetApproximateTime(menuTime);
            var approximateGameTime = AnalyticsHelper.GetApproximateTime(gameTime);
            var approximateTotalTime = AnalyticsHelper.GetApproximateTime(menuTime + gameTime);
            // Only menu and game time gate the event. Total time is not checked.
            if (string.IsNullOrEmpty(approximateMenuTime) || string.IsNullOrEmpty(approximateGameTime))
            {
                return;
            }

            var attributes = new Dictionary<string, string>();
            attributes.Add("MenuTime", approximateMenuTime);
            attributes.Add("GameTime", approximateGameTime);
            attributes.Add("TotalTime", approximateTotalTime);
            attributes.Add("CompletedLevels", completedLevels.ToString());

            LogEvent("GameSession", attributes);
        }

        public void TrackAchievement(IAchievement achievement, Level level, TimeSpan time)
        {
            // The event is sent whatever the approximate time is, including null or empty.
            var approximateTime = AnalyticsHelper.GetApproximateTime(time);

            var attributes = new Dictionary<string, string>();
            attributes.Add("Code", achievement.Code);
            // level.Chapter is used as stored. The int-based trackers below add 1 to the chapter
            // instead.
            attributes.Add("Level", level.Chapter + " - " + AnalyticsHelper.GetLevelNumber(level.Number));
            attributes.Add("Time", approximateTime);

            LogEvent("Achievement", attributes);
        }

        public void TrackDestroyedBlock()
        {
            LogEvent("DestroyedBlock", null);
        }

        public void TrackChangedGravitation()
        {
            LogEvent("ChangedGravitation", null);
        }

        public void TrackCollectedAlien()
        {
            LogEvent("CollectedAlien", null);
        }

        public void TrackVideo(bool forceEnd)
        {
            // Sent as "True" or "False".
            var attributes = new Dictionary<string, string> { { "ForceSkip", forceEnd.ToString() } };
            LogEvent("PlayVideo", attributes);
        }

        public void TrackBadgeSharing(string achievementTitle)
        {
            var attributes = new Dictionary<string, string> { { "Title", achievementTitle } };
            LogEvent("BadgeSharing", attributes);
        }

        public void TrackUseSuperskill(int chapterNumber, int levelNumber)
        {
            // The zero-based chapter is shifted to one-based. For example, chapterNumber 2 gives
            // "3 - ...".
            var chapter = chapterNumber + 1;
            var attributes = new Dictionary<string, string> { { "Level", chapter + " - " + AnalyticsHelper.GetLevelNumber(levelNumber) } };
            LogEvent("UseSuperskill", attributes);
        }

        public void TrackBuyCoins(int count)
        {
            var attributes = new Dictionary<string, string> { { "Count", count.ToString() } };
            LogEvent("BuyCoins", attributes);
        }

        public void TrackBuySuperskill(int count)
        {
            var attributes = new Dictionary<string, string> { { "Count", count.ToString() } };
            LogEvent("BuySuperskill", attributes);
        }

        public void TrackBuyHeart(int count)
        {
            var attributes = new Dictionary<string, string> { { "Count", count.ToString() } };
            LogEvent("BuyHeart", attributes);
        }

        public void TrackBuyMaxHeart(int count)
        {
            var attributes = new Dictionary<string, string> { { "Count", count.ToString() } };
            LogEvent("BuyMaxHeart", attributes);
        }

        public void TrackEndHeart(int chapterNumber, int levelNumber)
        {
            // Same one-based shift as TrackUseSuperskill.
            var chapter = chapterNumber + 1;
            var attributes = new Dictionary<string, string> { { "Level", chapter + " - " + AnalyticsHelper.GetLevelNumber(levelNumber) } };
            LogEvent("EndHeart", attributes);
        }

        public void TrackBuyAntiAds(bool withOtherBuy)
        {
            var attributes = new Dictionary<string, string> { { "WithOtherBuy", withOtherBuy.ToString() } };
            LogEvent("BuyAntiAds", attributes);
        }

        public void TrackClickBuyFull()
        {
            LogEvent("ClickBuyFull", null);
        }
    }
}
