/*
 * Keeps the player's persistent progress (coins, hearts, super skills, per-level results, unlocked
 * achievements and tutorial counters) in one SummaryProgress object, reached through a lazily
 * created singleton and written as XML to a private app file after changes. Initialization loads
 * that file and then pushes the unlocked achievement codes to Play Services. Purchases look up a
 * price from parallel pack and cost lists, check the coin balance, deduct, save, raise a change
 * event and play a sound. Hearts are never ticked by a timer: the current count is derived on each
 * read from the stored count plus one per 420 seconds since LastChangeHeart, capped at
 * MaxHeartCount. Int32.MaxValue marks unlimited hearts or super skills throughout.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Serialization;
using Android.App;
using Android.Content;
using SpaceKitty.Analytics;
using SpaceKitty.Android.GooglePlay.PlayServices;
using SpaceKitty.Android.Managers;
using SpaceKitty.Engine;
using SpaceKitty.Engine.Audio;
using SpaceKitty.Entity.Progress;
using SpaceKitty.Screens;
using System.Collections.Generic;


namespace SpaceKitty.Managers
{
    /// <summary>
    /// Every member reads and mutates the shared Summary, so callers must go through Instance to
    /// see the same state.
    /// </summary>
    class ProgressManager
    {

        /// <summary>
        /// Name of the file in the app's private storage, read by GetSummaryProgressAsync and
        /// overwritten whole by SaveSummaryProgressAsync.
        /// </summary>
        private const string EventListPath = "progress.xml";
        public const bool HeartEnable = true;
        /// <summary>
        /// Seconds per restored heart: 420 s, so one heart every seven minutes.
        /// </summary>
        public const int HeartRestoreSecond = 420;
        /// <summary>
        /// Paired by index with SuperSkillCostList: the position of a pack size picks its price,
        /// e.g. 15 sits at index 1, which costs 300 coins. The Int32.MaxValue pack buys unlimited
        /// use for 1300.
        /// </summary>
        public static List<int> SuperSkillList = new List<int>() { 3, 15, 30, Int32.MaxValue };
        public static List<int> SuperSkillCostList = new List<int>() { 140, 300, 490, 1300 };
        /// <summary>
        /// Paired by index with CoinInAppList; the 35-coin entry pairs with "FREE" rather than a
        /// store product id.
        /// </summary>
        public static List<int> CoinList = new List<int>() { 35, 210, 770, 2000 };
        public static List<string> CoinInAppList = new List<string>() { "FREE", "coins210", "coins770", "coins2000" };
        /// <summary>
        /// Paired by index with HeartCostList, e.g. 20 hearts cost 140 coins; Int32.MaxValue buys
        /// unlimited hearts for 700.
        /// </summary>
        public static List<int> HeartList = new List<int>() { 7, 20, 50, Int32.MaxValue };
        public static List<int> HeartCostList = new List<int>() { 70, 140, 280, 700 };
        /// <summary>
        /// Reset to false by ClearProgress.
        /// </summary>
        public static bool AllUnlocked = false;

        private static ProgressManager _instance;
        /// <summary>
        /// Replaced by the loaded object on startup and by whatever object each save is given.
        /// </summary>
        public SummaryProgress Summary = new SummaryProgress();

        protected ProgressManager() { }
        public static ProgressManager Instance
        {
            get { return _instance ?? (_instance = new ProgressManager()); }

        }
        private List<string> ChapterPurchased { get; set; }

        /// <summary>
        /// Being async void, it can't be awaited; until the load assigns Summary, readers see the
        /// field's initial empty SummaryProgress.
        /// </summary>
        public async void Initialization()
        {
            Summary = await GetSummaryProgressAsync();
            // Runs after the load so codes restored from the file reach Play Services.
            GooglePlayServicesUpdate();
        }

        public void GooglePlayServicesUpdate()
        {
            // An exception from any unlock ends the loop and is swallowed, so codes after it are
            // not sent on this call.
            try
            {
                foreach (var achievementCode in Summary.AchievementCodeUnlock)
                {
                    PlayServicesManager.Instance.UnlockAchievement(achievementCode);
                }
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// count must be one of the SuperSkillList values; any other gives IndexOf -1 and the list
        /// indexer throws. Returns true without charging when skills are already unlimited, and
        /// false after raising NotEnoughCoins when coins fall short.
        /// </summary>
        public async Task<bool> AddSuperSkill(int count)
        {
            if (Summary.SuperSkillCount == Int32.MaxValue)
            {
                return true;
            }
            var cost = SuperSkillCostList[SuperSkillList.IndexOf(count)];

            if (Summary.CoinsCount < cost)
            {
                RaiseNotEnoughCoins();
                return false;
            }

            // A finite pack adds to a finite stock, e.g. 5 owned plus a 3-pack gives 8 and costs
            // 140; buying the unlimited pack sets the stock to Int32.MaxValue.
            if (count != Int32.MaxValue && Summary.SuperSkillCount != Int32.MaxValue)
            {
                try
                {
                    Summary.CoinsCount -= cost;
                    Summary.SuperSkillCount += count;
                }
                catch (Exception)
                {
                    return false;
                }
            }
            else
            {
                try
                {
                    Summary.CoinsCount -= cost;
                    Summary.SuperSkillCount = Int32.MaxValue;
                }
                catch (Exception)
                {
                    return false;
                }
            }

            AnalyticsTracker.Instance.TrackBuySuperskill(count);
            // SaveSummaryProgressAsync has no await inside, so the file is written before this
            // line returns; an exception it throws is stored in the returned Task, which is not
            // awaited here.
            SaveSummaryProgressAsync(Summary);
            RaiseChangeSuperSkillCountEvent();
            AudioManager.PlaySound("Money");
            return true;
        }


        /// <summary>
        /// Goes through the SuperSkillCount property, so on the level that property treats as
        /// unlimited nothing is deducted.
        /// </summary>
        public void UseSuperSkill()
        {
            if (SuperSkillCount == Int32.MaxValue)
            {
                return;
            }
            Summary.SuperSkillCount -= 1;
            SaveSummaryProgressAsync(Summary);
            RaiseChangeSuperSkillCountEvent();
            AnalyticsTracker.Instance.TrackUseSuperskill(LevelManager.GetChapterNumber(LevelScreen.CurrentLevel), LevelManager.GetLevelNumber(LevelScreen.CurrentLevel));
        }


        /// <summary>
        /// Sets the one-time gift flag that AddCoins checks before granting a free 70 coins.
        /// </summary>
        public void UseGift()
        {
            Summary.IsGetGift = true;
            SaveSummaryProgressAsync(Summary);
        }

        #region SuperSkill

        public int SuperSkillCount
        {
            get
            {
                // While the current level's path contains that fragment, the count reads as
                // unlimited whatever is stored; with no current level the stored count is used.
                if (LevelScreen.CurrentLevel == null || !LevelScreen.CurrentLevel.Path.Contains(@"\1\7.xml"))
                    return Summary.SuperSkillCount;

                return Int32.MaxValue;

            }
        }

        public string SuperSkillCountString
        {
            get
            {
                if (SuperSkillCount == Int32.MaxValue)
                {
                    // Display text for the unlimited value.
                    return @"8";
                }
                return SuperSkillCount.ToString();
            }
        }


        public event EventHandler ChangeSuperSkillCount;

        /// <summary>
        /// Subscribers are called synchronously on the calling thread.
        /// </summary>
        public void RaiseChangeSuperSkillCountEvent()
        {
            if (ChangeSuperSkillCount != null)
            {
                ChangeSuperSkillCount(this, new EventArgs());
            }
        }

        #endregion

        #region Coins

        public string CoinsCountString
        {
            get
            {
                return Summary.CoinsCount.ToString();
            }
        }

        public int CoinsCount
        {
            get { return Summary.CoinsCount; }
        }

        /// <summary>
        /// Free grants change Summary here; paid ones only return the result of
        /// AndroidLicenseManager.BuyCoins and leave Summary untouched. A free 70 without social is
        /// the one-time gift: the second such request returns false, while a social 70 is always
        /// added and leaves the flag as it was. Other free amounts are always added.
        /// </summary>
        public async Task<bool> AddCoins(int count, bool free, bool social = false)
        {
            if (free)
            {
                if (count == 70 && Summary.IsGetGift && !social)
                {
                    return false;
                }
                if (count == 70 && !social)
                {
                    Summary.IsGetGift = true;
                }
                Summary.CoinsCount += count;
                SaveSummaryProgressAsync(Summary);
                RaiseCoinsCountEvent();
                // Only the 70 and 35 grants play the sound.
                if (count == 70 || count == 35)
                {
                    AudioManager.PlaySound("Money");
                }
                return true;
            }
            try
            {
                // Any exception from the purchase flow gives false.
                return AndroidLicenseManager.Instance.BuyCoins(count);
            }
            catch (Exception)
            {
                return false;
            }


        }

        public event EventHandler ChangeCoinsCount;

        public void RaiseCoinsCountEvent()
        {
            if (ChangeCoinsCount != null)
            {
                ChangeCoinsCount(this, new EventArgs());
            }
        }

        #endregion

        #region Heart

        public int HeartCount
        {
            // Recomputed from elapsed time on every read; reading it never changes Summary.
            get { return ProcessCurrentHeart(); }
        }

        public string HeartCountString
        {
            get
            {
                if (HeartCount == Int32.MaxValue)
                {
                    return @"8";
                }
                return HeartCount.ToString();
            }
        }

        /// <summary>
        /// Empty when no refill is pending; mm:ss fits because the remaining time is always under
        /// 420 s.
        /// </summary>
        public string RemaingNextRestoreHeartString
        {
            get
            {
                var remain = RemaingNextRestoreHeart();
                if (remain == TimeSpan.Zero)
                {
                    return String.Empty;
                }
                else
                {
                    return remain.ToString(@"mm\:ss");
                }

            }
        }

        /// <summary>
        /// Adds one heart per full 420 s since LastChangeHeart and caps at MaxHeartCount. For
        /// example, 3 stored, cap 7 and 1000 s elapsed give 1000 / 420 = 2, so 5. Math.Abs makes a
        /// clock set back still count as elapsed time, and the Min against int.MaxValue keeps the
        /// long-to-int cast in range.
        /// </summary>
        public int ProcessCurrentHeart()
        {
            var heart = Summary.HeartCount;
            // An unlimited stock is Int32.MaxValue, which passes this check and is returned as is.
            if (heart >= Summary.MaxHeartCount)
            {
                return heart;
            }
            var second = (long)Math.Abs((DateTime.Now - Summary.LastChangeHeart).TotalSeconds);
            var addHeart = (int)Math.Min(second / HeartRestoreSecond, int.MaxValue);
            return Math.Min(heart + addHeart, Summary.MaxHeartCount);
        }

        /// <summary>
        /// Returns the seconds until the next heart. The empty loop subtracts 420 until the value
        /// drops to zero or below and the negation gives the rest: 1000 s elapsed goes 580, 160,
        /// -260, so 260. An exact multiple of 420, or no time elapsed, gives 0.
        /// </summary>
        public int RemaingNextRestoreHeartSecond()
        {
            if (Summary.HeartCount == Int32.MaxValue)
            {
                return 0;
            }
            var heart = ProcessCurrentHeart();
            if (heart >= Summary.MaxHeartCount)
            {
                // Reaching the cap folds the restored hearts into Summary and restarts the clock,
                // so the refill count starts fresh when a heart is next used; this changes memory
                // only and does not write the file.
                Summary.LastChangeHeart = DateTime.Now;
                Summary.HeartCount = heart;
                return 0;
            }
            int second = (int)(DateTime.Now - Summary.LastChangeHeart).TotalSeconds;
            for (; second > 0; second -= HeartRestoreSecond)
            {
            }
            return -second;
        }

        public TimeSpan RemaingNextRestoreHeart()
        {
            var remaingSecond = RemaingNextRestoreHeartSecond();
            return TimeSpan.FromSeconds(remaingSecond);
        }

        /// <summary>
        /// DateTime.MinValue when already full. Otherwise the missing hearts after the next one
        /// take 420 s each plus the time to the next: 5 of 7 with 260 s left gives (7 - 5 - 1) *
        /// 420 + 260 = 680 s from now.
        /// </summary>
        public DateTime FullHeartDate
        {
            get
            {
                if (ProcessCurrentHeart() >= Summary.MaxHeartCount)
                {
                    return DateTime.MinValue;
                }
                else
                {
                    var now = DateTime.Now;
                    return now.AddSeconds((Summary.MaxHeartCount - ProcessCurrentHeart() - 1) * HeartRestoreSecond + RemaingNextRestoreHeart().TotalSeconds);

                }
            }
        }

        /// <summary>
        /// Does nothing for an unlimited stock or when no heart is available; otherwise folds
        /// refills earned so far into the stored count before taking one.
        /// </summary>
        public async void UseHeart()
        {
            if (Summary.HeartCount != Int32.MaxValue)
            {
                var heart = ProcessCurrentHeart();
                if (heart > 0)
                {

                    Summary.HeartCount = heart - 1;
                    int second = (int)(DateTime.Now - Summary.LastChangeHeart).TotalSeconds;
                    while (second >= HeartRestoreSecond)
                    {
                        second -= HeartRestoreSecond;
                    }

                    // The loop leaves the time already spent on the refill in progress, so this
                    // moves LastChangeHeart to that refill's start and the countdown goes on. For
                    // example, 1000 s elapsed leaves 160, and LastChangeHeart lands 160 s before now.
                    Summary.LastChangeHeart = DateTime.Now.Subtract(TimeSpan.FromSeconds(second));
                    await SaveSummaryProgressAsync(Summary);
                    PushNotificationManager.UpdateNotificationLanguage();
                }
            }
        }

        /// <summary>
        /// Can push the count above MaxHeartCount; ProcessCurrentHeart then returns the stored
        /// value unchanged until it falls below the cap. Passing Int32.MaxValue makes both count
        /// and cap unlimited.
        /// </summary>
        public async void AddFreeHeart(int count)
        {
            if (Summary.HeartCount != Int32.MaxValue)
            {
                var heart = ProcessCurrentHeart();
                if (count != Int32.MaxValue && heart != Int32.MaxValue)
                {
                    Summary.HeartCount = heart + count;
                }
                else
                {
                    Summary.HeartCount = Int32.MaxValue;
                    Summary.MaxHeartCount = Int32.MaxValue;
                }

                // Resetting the clock drops any partial progress toward the next refill.
                Summary.LastChangeHeart = DateTime.Now;

                await SaveSummaryProgressAsync(Summary);
                RaiseHeartCountEvent();
                PushNotificationManager.UpdateNotificationLanguage();
            }
        }

        /// <summary>
        /// count must be one of the HeartList values, or the lookup throws. Returns true without
        /// charging when hearts are already unlimited, e.g. buying 7 hearts costs 70 coins and adds
        /// to the current derived count.
        /// </summary>
        public async Task<bool> AddHeart(int count)
        {
            if (Summary.HeartCount != Int32.MaxValue)
            {
                var cost = HeartCostList[HeartList.IndexOf(count)];
                if (Summary.CoinsCount < cost)
                {
                    RaiseNotEnoughCoins();
                    return false;
                }

                var heart = ProcessCurrentHeart();
                if (count != Int32.MaxValue && heart != Int32.MaxValue)
                {
                    Summary.HeartCount = heart + count;
                    Summary.CoinsCount -= cost;
                }
                else
                {
                    Summary.HeartCount = Int32.MaxValue;
                    Summary.MaxHeartCount = Int32.MaxValue;
                    Summary.CoinsCount -= cost;
                }
                AnalyticsTracker.Instance.TrackBuyHeart(count);

                Summary.LastChangeHeart = DateTime.Now;

                await SaveSummaryProgressAsync(Summary);
                RaiseHeartCountEvent();
                AudioManager.PlaySound("Money");
                PushNotificationManager.UpdateNotificationLanguage();
                return true;
            }
            return true;
        }

        /// <summary>
        /// Costs a fixed 560 coins whatever count is, raises the cap by count and fills hearts to
        /// the new cap: 3 hearts with cap 7 and count 1 give cap 8 and 8 hearts.
        /// </summary>
        public async Task<bool> AddMaxHeart(int count)
        {
            if (Summary.HeartCount != Int32.MaxValue)
            {
                const int cost = 560;
                if (Summary.CoinsCount < cost)
                {
                    RaiseNotEnoughCoins();
                    return false;
                }

                var heart = ProcessCurrentHeart();
                Summary.MaxHeartCount += count;
                Summary.HeartCount = Math.Max(heart, Summary.MaxHeartCount);

                Summary.LastChangeHeart = DateTime.Now;

                Summary.CoinsCount -= cost;
                AnalyticsTracker.Instance.TrackBuyMaxHeart(count);

                await SaveSummaryProgressAsync(Summary);
                RaiseHeartCountEvent();
                AudioManager.PlaySound("Money");
                PushNotificationManager.UpdateNotificationLanguage();
                return true;
            }
            return true;
        }

        public event EventHandler ChangeHeartCount;

        public void RaiseHeartCountEvent()
        {
            if (ChangeHeartCount != null)
            {
                ChangeHeartCount(this, new EventArgs());
            }
        }

        public event EventHandler NotEnoughCoins;

        public void RaiseNotEnoughCoins()
        {
            if (NotEnoughCoins != null)
            {
                NotEnoughCoins(this, new EventArgs());
            }
        }
        public bool FirstSocialTap
        {
            get { return Summary.IsFirstSocialTap; }

        }

        /// <summary>
        /// Every assignment writes the whole progress file.
        /// </summary>
        public int HeartTutorialCount
        {
            get { return Summary.HeartTutorialCount; }
            set
            {
                Summary.HeartTutorialCount = value;
                SaveSummaryProgressAsync(Summary);

            }
        }

        public int SkillTutorialCount
        {
            get { return Summary.SkillTutorialCount; }
            set
            {
                Summary.SkillTutorialCount = value;
                SaveSummaryProgressAsync(Summary);
            }
        }


        #endregion

        #region Serializer

        /// <summary>
        /// A missing or unreadable file leaves a fresh SummaryProgress, since the exception is
        /// swallowed. Because nothing is awaited, the method runs to completion synchronously.
        /// </summary>
        public async Task<SummaryProgress> GetSummaryProgressAsync()
        {
            var data = new SummaryProgress();
            try
            {
                using (var stream = Application.Context.OpenFileInput(EventListPath))
                {
                    var serializer = new XmlSerializer(typeof(SummaryProgress), new[] { typeof(SummaryProgress) });
                    data = (SummaryProgress)serializer.Deserialize(stream);

                }
            }
            catch (Exception)
            {

            }
            // Any saved level path containing "Free" discards the loaded progress and starts over.
            if (data.LevelsProgress.Any(p => p.LevelPath.Contains("Free")))
            {
                data = new SummaryProgress();
            }
            // A CountChangedGravitation of zero is treated as a new player: tutorial counters are
            // zeroed, then starter values are applied (7 of 7 hearts, one super skill, gift
            // available).
            if (data.CountChangedGravitation == 0)
            {
                data.HeartTutorialCount = 0;
                data.SkillTutorialCount = 0;
            }
            // data and Summary now refer to the same object, so the starter values below also
            // reach the returned value.
            Summary = data;
            if (Summary.CountChangedGravitation == 0)
            {
                Summary.MaxHeartCount = 7;
                Summary.HeartCount = 7;
                Summary.LastChangeHeart = DateTime.Now;
                Summary.IsGetGift = false;
                Summary.SuperSkillCount = 1;
            }


            // Every load ends with a cap of 7, whatever the file held.
            Summary.MaxHeartCount = 7;
            return data;
        }

        public async Task SaveSummaryProgressAsync(SummaryProgress progress)
        {
            Summary = progress;
            // Mirrors LastChangeHeart as its ToBinary long, which keeps both ticks and
            // DateTimeKind, and is written with the rest.
            Summary.LastChangeHeartSeconds = (Summary.LastChangeHeart).ToBinary();
            // Private mode overwrites the whole file on every save. One save writes at a time:
            // the background saves and the game thread's own would otherwise interleave in it.
            lock (this)
            using (Stream fileStream = Application.Context.OpenFileOutput(EventListPath, FileCreationMode.Private))
            {
                var serializer = new XmlSerializer(typeof(SummaryProgress), new[] { typeof(SummaryProgress) });
                serializer.Serialize(fileStream, progress);


            }
        }


        #endregion

        #region LevelProgress

        /// <summary>
        /// Creates a level's record on its first result. Alien count and best time only improve on
        /// a win: stored 2 aliens, a win with 3 stores 3, but a loss with 5 keeps 2. Wins add to
        /// FinishCount and losses to DeathCount.
        /// </summary>
        public void AddResultAsync(string levelPath, bool isWin, TimeSpan time, int alienCount, int keyCount)
        {
            var progress = Summary;


            var levelProgress = progress.LevelsProgress.FirstOrDefault(l => l.LevelPath == levelPath);
            if (levelProgress == null)
            {
                levelProgress = new LevelProgress(levelPath);
                progress.LevelsProgress.Add(levelProgress);
            }
            levelProgress.AlienCount = levelProgress.AlienCount < alienCount && isWin != false ? alienCount : levelProgress.AlienCount;
            levelProgress.BestTime = (levelProgress.BestTime > time && isWin != false) ? time : levelProgress.BestTime;
            if (isWin)
            {
                levelProgress.FinishCount++;
            }
            else
            {
                levelProgress.DeathCount++;
            }
            var nextLevelPath = LevelManager.GetNextLevel(new Level { Path = levelPath }).Path;
            // When GetNextLevel returns the same path, there is no next level to add.
            if (nextLevelPath != levelPath)
            {
                if (progress.LevelsProgress.All(l => l.LevelPath != nextLevelPath))
                {
                    // Only a win gives the next level an empty record, and only if it has none
                    // yet.
                    if (isWin)
                    {
                        progress.LevelsProgress.Add(new LevelProgress(nextLevelPath));
                    }
                }
            }

            // New achievement codes enter Summary before the background save below writes it.
            TestAchievements();

            lock (this)
            {
                // The write itself runs on the thread pool, under the same lock.
                Task.Factory.StartNew(() => SaveSummaryProgressAsync(progress));
            }
        }

        /// <summary>
        /// Tests only achievements whose code is not yet unlocked; TestUnlock returns the code to
        /// store, or null. Each new one is tracked and shown in a popup. If any unlocked, all codes
        /// are sent to Play Services again and the progress is saved on the thread pool.
        /// </summary>
        public void TestAchievements()
        {
            var progress = Summary;
            var iAchievements = AchievementsFactory.GetList()
                .Where(a => progress.AchievementCodeUnlock.All(str => str != a.Code));

            var isChanged = false;
            foreach (var iAchievement in iAchievements)
            {
                var code = iAchievement.TestUnlock();
                if (code != null)
                {
                    progress.AchievementCodeUnlock.Add(code);
                    isChanged = true;

                    AnalyticsTracker.Instance.TrackAchievement(iAchievement, LevelScreen.CurrentLevel, AnalyticsTimer.Instance.TotalTime);
                    Screens.Popup.AchievementPopup.Instance.ShowAchievement(iAchievement);
                }
            }
            if (isChanged)
            {
                GooglePlayServicesUpdate();
                lock (this)
                {
                    Task.Factory.StartNew(() => SaveSummaryProgressAsync(progress));
                }
            }
        }

        /// <summary>
        /// Exact, case-sensitive match against the stored codes.
        /// </summary>
        public bool IsUnlock(string achievemntCode)
        {
            var progress = Summary;
            return progress.AchievementCodeUnlock.Any(a => a == achievemntCode);
        }

        /// <summary>
        /// A level with no record gets a new LevelProgress that is not added to Summary, so the
        /// result is not saved.
        /// </summary>
        public LevelProgress GetLevelProgress(string levelPath)
        {
            var progress = Summary;
            return progress.LevelsProgress.FirstOrDefault(l => l.LevelPath == levelPath)
                   ?? new LevelProgress(levelPath);
        }

        public int CollectedAliens
        {
            get
            {
                // Levels with no record add nothing to the sum.
                return Summary.LevelsProgress.Sum(levelProgress => levelProgress.AlienCount);
            }
        }


        /// <summary>
        /// Only levels of the chapter that already have a record count.
        /// </summary>
        public int CollectedAliensInChapter(Chapter chapter)
        {
            var count = 0;
            foreach (var level in chapter.Levels)
            {
                var availabe = Summary.LevelsProgress.FirstOrDefault(l => l.LevelPath == level.Path);
                if (availabe != null)
                {
                    count += availabe.AlienCount;
                }
            }
            return count;
        }

        public int CountCompletedLevel
        {
            get
            {
                var list = Summary.LevelsProgress;
                // A record created only because the previous level was won has no finish yet, so
                // it is not counted.
                return list.Count(level => level.FinishCount > 0);
            }
        }

        public int CountAllLevel
        {
            // Counts every level in LevelManager's chapter structure, whether played or not.
            get { return LevelManager.LevelStruct.Sum(chapter => chapter.Levels.Count); }
        }

        #endregion

        /// <summary>
        /// Keeps achievements, coins, hearts, super skills and the heart cap; every other field,
        /// including level records and tutorial counters, takes whatever a new SummaryProgress
        /// holds.
        /// </summary>
        public void ClearProgress()
        {
            var newProgress = new SummaryProgress()
            {
                AchievementCodeUnlock = Summary.AchievementCodeUnlock,
                CoinsCount = Summary.CoinsCount,
                HeartCount = Summary.HeartCount,
                SuperSkillCount = Summary.SuperSkillCount,
                MaxHeartCount = Summary.MaxHeartCount,
            };
            // Saving also makes the new object the shared Summary.
            SaveSummaryProgressAsync(newProgress);
            AllUnlocked = false;
        }

        private void UpdateStartTile()
        {
        }


    }
}
