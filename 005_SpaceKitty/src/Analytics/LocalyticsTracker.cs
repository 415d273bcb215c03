/*
 * Sends gameplay, navigation and purchase events to a Localytics session through the
 * IAnalyticsTracker interface. A single shared tracker is created lazily through Instance and owns
 * one LocalyticsSession; OpenSession, CloseSession and Upload hand session control straight to it.
 * Each Track method builds a string-to-string attribute dictionary, often formatting level numbers
 * and durations through AnalyticsHelper, and tags one named event. Several methods send nothing
 * when chapter "4" or "5" is involved or when a duration cannot be turned into a text value.
 */
namespace SpaceKitty.Analytics
{
    using System;
    using System.Collections.Generic;
    using SpaceKitty.Engine;
    using SpaceKitty.Entity.Progress;

    internal class LocalyticsTracker : IAnalyticsTracker
    {
        /// <summary>
        /// Passed to the LocalyticsSession constructor, so every event from this tracker goes to
        /// the application identified by this key.
        /// </summary>
        public const string AppKey = "PASTE_YOUR_KEY_FROM_LOCALYTICS";

        /// <summary>
        /// Created once in the constructor and used by every method, so all events share one
        /// session.
        /// </summary>
        private readonly LocalyticsSession _localyticsSession;

        private static IAnalyticsTracker _instance;

        /// <summary>
        /// Private, so the only way to get a tracker is through Instance.
        /// </summary>
        private LocalyticsTracker()
        {
            _localyticsSession = new LocalyticsSession(AppKey);
        }

        public static IAnalyticsTracker Instance
        {
            get
            {
                // The first read creates the tracker and its session and stores it; every later
                // read returns that same object.
                return _instance ?? (_instance = new LocalyticsTracker());
            }
        }

        public void OpenSession()
        {
            _localyticsSession.Open();
        }

        public void CloseSession()
        {
            _localyticsSession.Close();
        }

        public void Upload()
        {
            _localyticsSession.Upload();
        }

        public void TrackNavigation(string screen)
        {
            // Tagged as a "Menu" event, with the screen name kept exactly as passed in.
            var attributes = new Dictionary<string, string> { { "Screen", screen } };
            _localyticsSession.TagEvent("Menu", attributes);
        }

        public void TrackInAppPurchaseGame(string lastLevelNumber)
        {
            var attributes = new Dictionary<string, string> { { "Level", AnalyticsHelper.GetLevelNumber(lastLevelNumber) } };

            _localyticsSession.TagEvent("InAppFullGame", attributes);
        }

        public void TrackInAppPurchaseChapter(int chapterNumber, bool isUnlockLevels, string lastLevelNumber)
        {
            // The chapter index is shifted by one before it is reported, so a chapterNumber of 0
            // is sent as "1" and 2 as "3".
            var chapter = chapterNumber + 1;

            var attributes = new Dictionary<string, string>();
            attributes.Add("LastLevel", AnalyticsHelper.GetLevelNumber(lastLevelNumber));
            attributes.Add("BuyChapter", chapter.ToString());
            // bool.ToString gives "True" or "False", so the attribute holds one of those two
            // strings.
            attributes.Add("UnlockLevels", isUnlockLevels.ToString());

            _localyticsSession.TagEvent("InAppChapter", attributes);
        }

        public void TrackLevelRestart(Level level, bool manual)
        {
            // Chapter is compared as a string, and restarts in chapters "4" and "5" send no event
            // at all.
            if (level.Chapter == "4" || level.Chapter == "5")
            {
                return;
            }

            // The chapter and level are part of the event name, so each level gets its own event,
            // for example "2 - X - Restart" where X is whatever GetLevelNumber returns for
            // level.Number.
            var eventName = string.Format("{0} - {1} - Restart", level.Chapter, AnalyticsHelper.GetLevelNumber(level.Number));

            var attributes = new Dictionary<string, string>();
            attributes.Add("RestartType", manual ? "Manual" : "AfterDeath");

            _localyticsSession.TagEvent(eventName, attributes);
        }

        public void TrackLevelTime(Level level, TimeSpan time)
        {
            if (level.Chapter == "4" || level.Chapter == "5")
            {
                return;
            }

            var eventName = string.Format("{0} - {1} - FinishedLevel", level.Chapter, AnalyticsHelper.GetLevelNumber(level.Number));
            var levelTime = AnalyticsHelper.GetApproximateLevelTime(time);
            // When the helper cannot turn the time into a value (null or empty), the finish is not
            // reported.
            if (string.IsNullOrEmpty(levelTime))
            {
                return;
            }

			var attributes = new Dictionary<string, string> { { "Time", levelTime } };
            _localyticsSession.TagEvent(eventName, attributes);
		}

        public void TrackSession(TimeSpan menuTime, TimeSpan gameTime, int completedLevels)
        {
            var approximateMenuTime = AnalyticsHelper.GetApproximateTime(menuTime);
            var approximateGameTime = AnalyticsHelper.GetApproximateTime(gameTime);
            // Only the menu and game values decide whether the event is sent; the total from their
            // sum is added without a check of its own.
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

            _localyticsSession.TagEvent("GameSession", attributes);
        }

        public void TrackAchievement(IAchievement achievement, Level level, TimeSpan time)
        {
            // Unlike TrackLevelTime, an empty approximate time does not stop this event; the value
            // is sent as it is.
            var approximateTime = AnalyticsHelper.GetApproximateTime(time);

            var attributes = new Dictionary<string, string>();
            attributes.Add("Code", achievement.Code);
            // level.Chapter is used as stored, with no +1, while TrackUseSuperskill and
            // TrackEndHeart add one to their integer chapter index.
            attributes.Add("Level", level.Chapter + " - " + AnalyticsHelper.GetLevelNumber(level.Number));
            attributes.Add("Time", approximateTime);

            _localyticsSession.TagEvent("Achievement", attributes);
        }

        public void TrackDestroyedBlock()
        {
            // Simple counter events like this one pass null instead of an attribute dictionary.
            _localyticsSession.TagEvent("DestroyedBlock", null);
        }

        public void TrackChangedGravitation()
        {
            _localyticsSession.TagEvent("ChangedGravitation", null);
        }

        public void TrackCollectedAlien()
        {
            _localyticsSession.TagEvent("CollectedAlien", null);
        }

        public void TrackVideo(bool forceEnd)
        {
            // The forceEnd flag is reported under the attribute name "ForceSkip".
            var attributes = new Dictionary<string, string> { { "ForceSkip", forceEnd.ToString() } };
            _localyticsSession.TagEvent("PlayVideo", attributes);
        }

        public void TrackBadgeSharing(string achievementTitle)
        {
            var attributes = new Dictionary<string, string> { { "Title", achievementTitle } };
            _localyticsSession.TagEvent("BadgeSharing", attributes);
        }

        public void TrackUseSuperskill(int chapterNumber, int levelNumber)
        {
            var chapter = chapterNumber + 1;
            // The chapter is reported one higher than the index passed in, so chapterNumber 0 with
            // a given level gives "1 - X", where X is what GetLevelNumber returns for levelNumber.
            var attributes = new Dictionary<string, string> { { "Level", chapter + " - " + AnalyticsHelper.GetLevelNumber(levelNumber) } };
            _localyticsSession.TagEvent("UseSuperskill", attributes);
        }

        public void TrackBuyCoins(int count)
        {
            // The purchased count is sent as its decimal string, for example 5 becomes "5".
            var attributes = new Dictionary<string, string> { { "Count", count.ToString() } };
            _localyticsSession.TagEvent("BuyCoins", attributes);
        }

        public void TrackBuySuperskill(int count)
        {
            var attributes = new Dictionary<string, string> { { "Count", count.ToString() } };
            _localyticsSession.TagEvent("BuySuperskill", attributes);
        }

        public void TrackBuyHeart(int count)
        {
            var attributes = new Dictionary<string, string> { { "Count", count.ToString() } };
            _localyticsSession.TagEvent("BuyHeart", attributes);
        }

        public void TrackBuyMaxHeart(int count)
        {
            var attributes = new Dictionary<string, string> { { "Count", count.ToString() } };
            _localyticsSession.TagEvent("BuyMaxHeart", attributes);
        }

        public void TrackEndHeart(int chapterNumber, int levelNumber)
        {
            var chapter = chapterNumber + 1;
            // Uses the same "chapter - level" format and +1 chapter shift as TrackUseSuperskill.
            var attributes = new Dictionary<string, string> { { "Level", chapter + " - " + AnalyticsHelper.GetLevelNumber(levelNumber) } };
            _localyticsSession.TagEvent("EndHeart", attributes);
        }

        public void TrackBuyAntiAds(bool withOtherBuy)
        {
            // Records whether this purchase came with another purchase, as "True" or "False".
            var attributes = new Dictionary<string, string> { { "WithOtherBuy", withOtherBuy.ToString() } };
            _localyticsSession.TagEvent("BuyAntiAds", attributes);
        }

        public void TrackClickBuyFull()
        {
            // No attributes; only the click itself is counted.
            _localyticsSession.TagEvent("ClickBuyFull", null);
        }
    }
}
