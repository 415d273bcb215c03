/*
 * Achievement that unlocks once the shared progress summary has counted 1000 gravity changes. The
 * unlock test, the percentage and the step count all read that one counter on
 * ProgressManager.Instance.Summary, so they agree at any moment.
 */
using Microsoft.Xna.Framework;
using SpaceKitty.Engine.Graphics;
using SpaceKitty.Managers;

namespace SpaceKitty.Entity.Progress.Achievements
{
	internal class ThousandSwitched : IAchievement, IProgressAchievement
	{
		public string Code
		{
			get{ return "1000Switched";}
		}

		public string Title
		{
			get { return LocalizationManager.Instance["ThousandSwitchedAchievementTitle"]; }
		}

		public string Description
		{
			get { return LocalizationManager.Instance["ThousandSwitchedAchievementDescription"]; }
		}

		public FramePosition IconPosition
		{
			get
			{
				return new FramePosition(3, 2);
			}
		}

		public string TestUnlock()
		{
			if (ProgressManager.Instance.Summary.CountChangedGravitation < 1000)
			{
				return null;
			}

			return Code;
		}

		public float GetProcentageProgress()
		{
			// Example: 250 changes gives 250 / 1000 * 100 = 25, and anything above 1000 clamps to
			// 100.
			return MathHelper.Clamp(ProgressManager.Instance.Summary.CountChangedGravitation / 1000.0f * 100.0f, 0, 100);
		}

		public int GetStepsProgress()
		{
			// Clamps the counter to 0..1000, so a negative value reports 0.
			if(ProgressManager.Instance.Summary.CountChangedGravitation <= 0)
				return 0;

			if(ProgressManager.Instance.Summary.CountChangedGravitation >= 1000)
				return 1000;

			return ProgressManager.Instance.Summary.CountChangedGravitation;
		}
	}
}
