using System;
using System.Collections.Generic;
using Android.App;
using Com.Garnerio;
using Org.Json;
using SpaceKitty.Analytics;
using SpaceKitty.Engine;
using SpaceKitty.Entity.Progress;

namespace SpaceKitty.Android.Analytics
{
    /// <summary>
    /// Forwards game events to the mobile app tracker as named events with string attributes, the
    /// same events as the other trackers send. Sessions are measured when they open.
    /// </summary>
    internal class MatTracker : Java.Lang.Object, IAnalyticsTracker, IMATResponse
    {
        public const string AdvertiserId = "YOUR_MAT_ADVERTISER_ID";
        public const string ConversionKey = "YOUR_MAT_CONVERSION_KEY";

        private readonly MobileAppTracker _mobileAppTracker;

        public MatTracker()
        {
            _mobileAppTracker = MobileAppTracker.Init(Application.Context, AdvertiserId, ConversionKey);
            _mobileAppTracker.SetMATResponse(this);
        }

        public void OpenSession()
        {
            _mobileAppTracker.MeasureSession();
        }

        public void CloseSession()
        {
            //Not required for MAT, a session is measured when it opens
        }

        public void Upload()
        {
            //Not required for MAT, events are sent by the tracker itself
        }

        public void TrackNavigation(string screen)
        {
            var attributes = new Dictionary<string, string> { { "Screen", screen } };
            _mobileAppTracker.MeasureEvent("Menu", attributes);
        }

        public void TrackInAppPurchaseGame(string lastLevelNumber)
        {
            var attributes = new Dictionary<string, string> { { "Level", AnalyticsHelper.GetLevelNumber(lastLevelNumber) } };

            _mobileAppTracker.MeasureEvent("InAppFullGame", attributes);
        }

        public void TrackInAppPurchaseChapter(int chapterNumber, bool isUnlockLevels, string lastLevelNumber)
        {
            var chapter = chapterNumber + 1;

            var attributes = new Dictionary<string, string>();
            attributes.Add("LastLevel", AnalyticsHelper.GetLevelNumber(lastLevelNumber));
            attributes.Add("BuyChapter", chapter.ToString());
            attributes.Add("UnlockLevels", isUnlockLevels.ToString());

            _mobileAppTracker.MeasureEvent("InAppChapter", attributes);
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

            _mobileAppTracker.MeasureEvent(eventName, attributes);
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
            _mobileAppTracker.MeasureEvent(eventName, attributes);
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

            _mobileAppTracker.MeasureEvent("GameSession", attributes);
        }

        public void TrackAchievement(IAchievement achievement, Level level, TimeSpan time)
        {
            var approximateTime = AnalyticsHelper.GetApproximateTime(time);

            var attributes = new Dictionary<string, string>();
            attributes.Add("Code", achievement.Code);
            attributes.Add("Level", level.Chapter + " - " + AnalyticsHelper.GetLevelNumber(level.Number));
            attributes.Add("Time", approximateTime);

            _mobileAppTracker.MeasureEvent("Achievement", attributes);
        }

        public void TrackDestroyedBlock()
        {
            _mobileAppTracker.MeasureEvent("DestroyedBlock", null);
        }

        public void TrackChangedGravitation()
        {
            _mobileAppTracker.MeasureEvent("ChangedGravitation", null);
        }

        public void TrackCollectedAlien()
        {
            _mobileAppTracker.MeasureEvent("CollectedAlien", null);
        }

        public void TrackVideo(bool forceEnd)
        {
            var attributes = new Dictionary<string, string> { { "ForceSkip", forceEnd.ToString() } };
            _mobileAppTracker.MeasureEvent("PlayVideo", attributes);
        }

        public void TrackBadgeSharing(string achievementTitle)
        {
            var attributes = new Dictionary<string, string> { { "Title", achievementTitle } };
            _mobileAppTracker.MeasureEvent("BadgeSharing", attributes);
        }

        public void TrackUseSuperskill(int chapterNumber, int levelNumber)
        {
            var chapter = chapterNumber + 1;
            var attributes = new Dictionary<string, string> { { "Level", chapter + " - " + AnalyticsHelper.GetLevelNumber(levelNumber) } };
            _mobileAppTracker.MeasureEvent("UseSuperskill", attributes);
        }

        public void TrackBuyCoins(int count)
        {
            var attributes = new Dictionary<string, string> { { "Count", count.ToString() } };
            _mobileAppTracker.MeasureEvent("BuyCoins", attributes);
        }

        public void TrackBuySuperskill(int count)
        {
            var attributes = new Dictionary<string, string> { { "Count", count.ToString() } };
            _mobileAppTracker.MeasureEvent("BuySuperskill", attributes);
        }

        public void TrackBuyHeart(int count)
        {
            var attributes = new Dictionary<string, string> { { "Count", count.ToString() } };
            _mobileAppTracker.MeasureEvent("BuyHeart", attributes);
        }

        public void TrackBuyMaxHeart(int count)
        {
            var attributes = new Dictionary<string, string> { { "Count", count.ToString() } };
            _mobileAppTracker.MeasureEvent("BuyMaxHeart", attributes);
        }

        public void TrackEndHeart(int chapterNumber, int levelNumber)
        {
            var chapter = chapterNumber + 1;
            var attributes = new Dictionary<string, string> { { "Level", chapter + " - " + AnalyticsHelper.GetLevelNumber(levelNumber) } };
            _mobileAppTracker.MeasureEvent("EndHeart", attributes);
        }

        public void TrackBuyAntiAds(bool withOtherBuy)
        {
            var attributes = new Dictionary<string, string> { { "WithOtherBuy", withOtherBuy.ToString() } };
            _mobileAppTracker.MeasureEvent("BuyAntiAds", attributes);
        }

        public void TrackClickBuyFull()
        {
            _mobileAppTracker.MeasureEvent("ClickBuyFull", null);
        }

        /// <summary>
        /// The tracker's reply once it has attributed the install; the game keeps nothing of it.
        /// </summary>
        public void DidSucceedWithData(JSONObject data)
        {
        }
    }
}
