/*
 * Saved per-level record that is written and read through XmlSerializer, which needs the
 * parameterless constructor and the public setters.
 */
using System;
using System.Linq;
using System.Xml.Serialization;

namespace SpaceKitty.Entity.Progress
{
	public class LevelProgress
	{
		public LevelProgress() { }

		public LevelProgress(string levelPath)
		{
			LevelPath = levelPath;
			AlienCount = 0;
			Score = 0;
			DeathCount = 0;
			FinishCount = 0;
			// MaxValue marks that no best time has been recorded yet.
			BestTime = TimeSpan.MaxValue;
		}

		public string LevelPath { get; set; }
		public int AlienCount { get; set; }
		public int Score { get; set; }
		public int DeathCount { get; set; }
		public int FinishCount { get; set; }

		[XmlIgnore]
		public string Number
		{
			get
			{
				// Example: Content\Levels\1\10.xml splits to 10.xml and yields 10.
				string filename = LevelPath.Split('\\').Last();
				return filename.Replace(".xml", string.Empty);
			}
		}
		[XmlIgnore]
		public TimeSpan BestTime { get; set; }
		/// <summary>
		/// BestTime is written to XML as its string form and parsed back on load.
		/// </summary>
		[XmlElement("BestTime")]
		public string XmlBestTime
		{
			get { return BestTime.ToString(); }
			set { BestTime = TimeSpan.Parse(value); }
		}
	}
}
