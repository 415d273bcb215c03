/*
 * Achievement that unlocks once the aliens summed over every saved level entry reach 300. Each
 * method recomputes that sum from ProgressManager.Instance.Summary.LevelsProgress on every call,
 * so its result reflects the list as it is at that moment.
 */
using Microsoft.Xna.Framework;
using SpaceKitty.Engine.Graphics;
using SpaceKitty.Managers;
using System.Linq;

namespace SpaceKitty.Entity.Progress.Achievements
{
	internal class ThreeHundredAliens : IAchievement, IProgressAchievement
	{
		public string Code
		{
			get
			{
				return "300aliens";
			}
		}

		public string Title
		{
			get { return LocalizationManager.Instance["ThreeHundredAliensAchievementTitle"]; }
		}

		public string Description
		{
			get { return LocalizationManager.Instance["ThreeHundredAliensAchievementDescription"]; }
		}

		public FramePosition IconPosition
		{
			get
			{
				return new FramePosition(1, 2);
			}
		}

		public string TestUnlock()
		{
			// No unlock is reported while LevelManager.LevelStruct holds fewer than two entries,
			// whatever the alien total.
			if (LevelManager.LevelStruct.Count < 2)
			{
				return null;
			}

			if (ProgressManager.Instance.Summary.LevelsProgress.Sum(l => l.AlienCount) < 300)
			{
				return null;
			}

			return Code;
		}

		public float GetProcentageProgress()
		{
			return MathHelper.Clamp(ProgressManager.Instance.Summary.LevelsProgress.Sum(l=>l.AlienCount) / 300.0f * 100.0f, 0, 100);
		}

		public int GetStepsProgress()
		{
			// The step count is the total clamped to 0..300: for example, 120 aliens returns 120
			// and 450 returns 300.
			int countAlien = ProgressManager.Instance.Summary.LevelsProgress.Sum(l => l.AlienCount);
			if(countAlien <= 0)
				return 0;

			if(countAlien >= 300)
				return 300;

			return ProgressManager.Instance.Summary.LevelsProgress.Sum(l=>l.AlienCount);
		}
	}
}
