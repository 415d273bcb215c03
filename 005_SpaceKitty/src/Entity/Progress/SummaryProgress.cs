/*
 * Root object of saved player progress: one LevelProgress per level, counters that achievements
 * read, heart and tutorial state, and the codes of unlocked achievements.
 */
using System;
using System.Collections.Generic;

namespace SpaceKitty.Entity.Progress
{
	public class SummaryProgress
	{
		/// <summary>
		/// Both lists start empty rather than null, so achievement checks can sum or search them
		/// straight away.
		/// </summary>
		public SummaryProgress()
		{
			LevelsProgress = new List<LevelProgress>();
			AchievementCodeUnlock = new List<string>();
		}

		public List<LevelProgress> LevelsProgress { get; set; }
		/// <summary>
		/// Read by the gravity-change achievement, which unlocks at 1000.
		/// </summary>
		public int CountChangedGravitation { get; set; }
		public int CountUsedPortal { get; set; }
		public int CountDestroyedBreakable { get; set; }
		public int CountDestroyedBreakableSwitch { get; set; }
		public int CountDeathOnSpike { get; set; }
		public int CountMoew { get; set; }
		public int SuperSkillCount { get; set; }
		public int CoinsCount { get; set; }
		public int HeartCount { get; set; }
		public int MaxHeartCount { get; set; }
		public bool IsGetGift { get; set; }
		public int SkillTutorialCount { get; set; }
		public int HeartTutorialCount { get; set; }

		public bool IsFirstSocialTap { get; set; }

		public DateTime LastChangeHeart { get; set; }
		public long LastChangeHeartSeconds { get; set; }


		public List<string> AchievementCodeUnlock { get; set; }
	}
}
