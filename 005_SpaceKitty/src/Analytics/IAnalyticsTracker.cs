/*
 * Declares the analytics operations the game reports through: opening and closing a session, an
 * upload call, and tracking calls for navigation, purchases, level restarts and times, session
 * totals, achievements, in-game actions, video, sharing and store buys. As an interface it holds
 * no state and fixes no call order; any ordering comes from the implementing class.
 */
using System;
using SpaceKitty.Engine;
using SpaceKitty.Entity.Progress;

namespace SpaceKitty.Analytics
{
    interface IAnalyticsTracker
    {
        void OpenSession();
        void CloseSession();

        void Upload();
        void TrackNavigation(string screen);
        void TrackInAppPurchaseGame(string lastLevelNumber);
        void TrackInAppPurchaseChapter(int chapterNumber, bool isUnlockLevels, string lastLevelNumber);

        void TrackLevelRestart(Level level, bool manual);
        void TrackLevelTime(Level level, TimeSpan time);
        void TrackSession(TimeSpan menuTime, TimeSpan gameTime, int completedLevels);
        void TrackAchievement(IAchievement achievement, Level level, TimeSpan time);

        void TrackDestroyedBlock();

        void TrackChangedGravitation();
        void TrackCollectedAlien();

        void TrackVideo(bool forceEnd);
        void TrackBadgeSharing(string achievementTitle);
        void TrackUseSuperskill(int chapterNumber, int levelNumber);

        void TrackBuyCoins(int count);
        void TrackBuySuperskill(int count);
        void TrackBuyHeart(int count);
        void TrackBuyMaxHeart(int count);
        void TrackEndHeart(int chapterNumber, int levelNumber);
        void TrackBuyAntiAds(bool withOtherBuy);
        void TrackClickBuyFull();
    }
}
