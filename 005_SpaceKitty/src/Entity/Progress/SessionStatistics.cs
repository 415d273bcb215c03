/*
 * Plain data holder for one level attempt: its path, whether it was won, the aliens and keys
 * collected, and the elapsed time.
 */
using System;

namespace SpaceKitty.Entity.Progress
{
	public class SessionStatistics
	{
		public string LevelPath { get; set; }
		public bool IsWin { get; set; }
		public int AlienCollectCount { get; set; }
		public int KeyCollectCount { get; set; }
		public TimeSpan Time { get; set; }
	}
}
