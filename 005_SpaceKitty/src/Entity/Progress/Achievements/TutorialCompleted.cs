/*
 * Achievement that unlocks once the level stored under one fixed path has been finished at least
 * once.
 */
using System.Linq;
using SpaceKitty.Engine.Graphics;
using SpaceKitty.Managers;

namespace SpaceKitty.Entity.Progress.Achievements
{
	internal class TutorialCompleted : IAchievement
	{
		public string Code
		{
			get
			{
				return "tutorialCompleted";
			}
		}

		public string Title
		{
			get { return LocalizationManager.Instance["EducationAchTitle"]; }
		}

		public string Description
		{
			get { return LocalizationManager.Instance["EducationAchDescripton"]; }
		}

		public FramePosition IconPosition
		{
			get
			{
				return new FramePosition(4, 2);
			}
		}

		public string TestUnlock()
		{
			// The path match is exact and case-sensitive, backslashes included. A missing entry
			// for that path, or a finish count of zero, keeps the achievement locked.
			LevelProgress level =
				ProgressManager.Instance.Summary.LevelsProgress.FirstOrDefault(
					ch => ch.LevelPath == "Content\\Levels\\1\\10.xml");

			if (level == null)
			{
				return null;
			}

			if (level.FinishCount <= 0)
			{
				return null;
			}

			return Code;
		}
	}
}
