/*
 * Forwards every analytics call to a fixed list of three trackers: FlurryAnalyticsTracker,
 * MatTracker and the shared GameHudTracker instance. Each call reaches the trackers one after
 * another in list order, with the arguments unchanged. Callers use the lazily created Instance,
 * which is typed as the interface, so this class can be used wherever a single tracker could.
 * Apart from the list it keeps no state. Session handling lives in the individual trackers:
 * GameHudTracker tags its events with the id it creates in OpenSession, so events sent before
 * OpenSession or after CloseSession carry an empty id.
 */
using System;
using System.Collections.Generic;
using SpaceKitty.Android.Analytics;
using SpaceKitty.Engine;
using SpaceKitty.Entity.Progress;

namespace SpaceKitty.Analytics
{
    internal class AnalyticsTracker : IAnalyticsTracker
    {
        /// <summary>
        /// Filled once in the constructor and never changed afterwards, so which trackers are
        /// included, and their order, stay fixed for the life of the process.
        /// </summary>
        private readonly List<IAnalyticsTracker> _trackers;
        private static IAnalyticsTracker _instance;

        private AnalyticsTracker()
        {
            // The calls are made one at a time with no catch around them. If one tracker throws,
            // the trackers after it in this list do not receive that call.
            _trackers = new List<IAnalyticsTracker>
            {
                new FlurryAnalyticsTracker(),
                new MatTracker(),
                GameHudTracker.Instance
            };
        }

        public static IAnalyticsTracker Instance
        {
            // The ?? creates the instance only on the first read, and every later read returns the
            // same object.
            get { return _instance ?? (_instance = new AnalyticsTracker()); }
        }

        /// <summary>
        /// For GameHudTracker this generates a fresh session id, which is attached to every event
        /// it posts until CloseSession clears it.
        /// </summary>
        public void OpenSession()
        {
            foreach (var tracker in _trackers)
                tracker.OpenSession();
        }

        public void CloseSession()
        {
            foreach (var tracker in _trackers)
                tracker.CloseSession();
        }

        /// <summary>
        /// GameHudTracker does nothing here because it posts each event as soon as it is tracked.
        /// </summary>
        public void Upload()
        {
            foreach (var tracker in _trackers)
                tracker.Upload();
        }

        public void TrackNavigation(string screen)
        {
            foreach (var tracker in _trackers)
                tracker.TrackNavigation(screen);
        }

        /// <summary>
        /// GameHudTracker's version of this method, like most of its Track methods, returns
        /// immediately, so only the other two trackers can record this event.
        /// </summary>
        public void TrackInAppPurchaseGame(string lastLevelNumber)
        {
            foreach (var tracker in _trackers)
                tracker.TrackInAppPurchaseGame(lastLevelNumber);
        }

        public void TrackInAppPurchaseChapter(int chapterNumber, bool isUnlockLevels, string lastLevelNumber)
        {
            foreach (var tracker in _trackers)
                tracker.TrackInAppPurchaseChapter(chapterNumber, isUnlockLevels, lastLevelNumber);
        }

        public void TrackLevelRestart(Level level, bool manual)
        {
            foreach (var tracker in _trackers)
                tracker.TrackLevelRestart(level, manual);
        }        

        public void TrackLevelTime(Level level, TimeSpan time)
        {
            foreach (var tracker in _trackers)
                tracker.TrackLevelTime(level, time);
        }

        /// <summary>
        /// GameHudTracker drops this event entirely when either the menu time or the game time
        /// approximates to a null or empty string.
        /// </summary>
        public void TrackSession(TimeSpan menuTime, TimeSpan gameTime, int completedLevels)
        {
            foreach (var tracker in _trackers)
                tracker.TrackSession(menuTime, gameTime, completedLevels);
        }

        /// <summary>
        /// This is the only method here that checks its arguments before forwarding.
        /// </summary>
        public void TrackAchievement(IAchievement achievement, Level level, TimeSpan time)
        {
            // A null level means no tracker is called at all, whereas the other methods pass null
            // arguments through unchanged.
            if (level == null)
                return;

            foreach (var tracker in _trackers)
                tracker.TrackAchievement(achievement, level, time);
        }

        public void TrackDestroyedBlock()
        {
            foreach (var tracker in _trackers)
                tracker.TrackDestroyedBlock();
        }

        public void TrackChangedGravitation()
        {
            foreach (var tracker in _trackers)
                tracker.TrackChangedGravitation();
        }

        public void TrackCollectedAlien()
        {
            foreach (var tracker in _trackers)
                tracker.TrackCollectedAlien();
        }

        /// <summary>
        /// forceEnd is passed through as given. Its meaning is left to each tracker.
        /// </summary>
        public void TrackVideo(bool forceEnd)
        {
            foreach (var tracker in _trackers)
                tracker.TrackVideo(forceEnd);
        }

        public void TrackBadgeSharing(string achievementTitle)
        {
            foreach (var tracker in _trackers)
                tracker.TrackBadgeSharing(achievementTitle);
        }

        public void TrackUseSuperskill(int chapterNumber, int levelNumber)
        {
            foreach (var tracker in _trackers)
                tracker.TrackUseSuperskill(chapterNumber, levelNumber);
        }

        public void TrackBuyCoins(int count)
        {
            foreach (var tracker in _trackers)
                tracker.TrackBuyCoins(count);
        }

        public void TrackBuySuperskill(int count)
        {
            foreach (var tracker in _trackers)
                tracker.TrackBuySuperskill(count);
        }

        public void TrackBuyHeart(int count)
        {
            foreach (var tracker in _trackers)
                tracker.TrackBuyHeart(count);
        }

        public void TrackBuyMaxHeart(int count)
        {
            foreach (var tracker in _trackers)
                tracker.TrackBuyMaxHeart(count);
        }

        public void TrackEndHeart(int chapterNumber, int levelNumber)
        {
            foreach (var tracker in _trackers)
                tracker.TrackEndHeart(chapterNumber, levelNumber);
        }


        /// <summary>
        /// Forwarded like the others; GameHudTracker ignores it.
        /// </summary>
        public void TrackBuyAntiAds(bool withOtherBuy)
        {
            foreach (var tracker in _trackers)
            {
                tracker.TrackBuyAntiAds(withOtherBuy);
            }
        }


        public void TrackClickBuyFull()
        {
            foreach (var tracker in _trackers)
            {
                tracker.TrackClickBuyFull();
            }
        }
    }
}
