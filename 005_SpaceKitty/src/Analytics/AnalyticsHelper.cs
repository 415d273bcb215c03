/*
 * Produces strings for analytics: a device identifier read from Android secure settings, coarse
 * bucket labels for elapsed times, and level numbers padded to two characters. Each time method
 * walks ordered range checks from the smallest bucket to the largest and returns the first one
 * whose inclusive upper bound holds. Any span past the last bucket yields an empty string. The
 * members share no state and can be called in any order, but the identifier needs the game's
 * activity to exist.
 */
using System;
using Android.Content;
using Android.Net;
using Android.Provider;
using Microsoft.Xna.Framework;

namespace SpaceKitty.Analytics
{
	public static class AnalyticsHelper
	{
		//---------------------------------------------------------
		public static string GUID 
		{
			get
			{
				// Queries the Android ID through the application context's content resolver; if
				// Game.Activity is null at call time this throws a NullReferenceException.
				return Settings.Secure.GetString(Game.Activity.ApplicationContext.ContentResolver, Settings.Secure.AndroidId);
			}
		}

			
		//--------------------------------------------------------------------------
		#region Preformatted timespans

		public static string GetApproximateTime(TimeSpan time)
		{
			// Both totals are fractional doubles, so 3.5 minutes lands in "3-4 min."; the hour
			// checks are reached only once minutes exceed 60, which is the same as hours exceeding
			// 1.
			var minutes = time.TotalMinutes;
			var hours = time.TotalHours;
			// Only an upper bound is tested here, so zero and negative spans also fall into the
			// first bucket; for example 90 seconds gives 1.5 minutes, which returns "1-3 min.".
			if(minutes <= 3)
				return string.Format(@"1-3 min.");
			else if(minutes > 3 && minutes <= 4)
				return string.Format(@"3-4 min.");
			else if(minutes > 4 && minutes <= 5)
				return string.Format(@"4-5 min.");
			else if(minutes > 5 && minutes <= 6)
				return string.Format(@"5-6 min.");
			else if(minutes > 6 && minutes <= 7)
				return string.Format(@"6-7 min.");
			else if(minutes > 7 && minutes <= 8)
				return string.Format(@"7-8 min.");
			else if(minutes > 8 && minutes <= 10)
				return string.Format(@"8-10 min.");
			else if(minutes > 10 && minutes <= 20)
				return string.Format(@"10-20 min.");
			else if(minutes > 20 && minutes <= 40)
				return string.Format(@"20-40 min.");
			else if(minutes > 40 && minutes <= 60)
				return string.Format(@"40-60 min.");
			else if(hours > 1 && hours <= 1.5)
				return string.Format(@"1-1.5 h.");
			else if(hours > 1.5f && hours <= 2)
				return string.Format(@"1.5-2 h.");
			else if(hours > 2 && hours <= 2.5)
				return string.Format(@"2-2.5 h.");
			else if(hours > 2.5 && hours <= 3)
				return string.Format(@"2.5-3 h.");
			else if(hours > 3 && hours <= 4)
				return string.Format(@"3-4 h.");
			else if(hours > 4 && hours <= 5)
				return string.Format(@"4-5 h.");
			else if(hours > 5 && hours <= 6)
				return string.Format(@"5-6 h.");
			else if(hours > 6 && hours <= 7)
				return string.Format(@"6-7 h.");
			else if(hours > 7 && hours <= 8)
				return string.Format(@"7-8 h.");
			else if(hours > 8 && hours <= 9)
				return string.Format(@"8-9 h.");
			else if(hours > 9 && hours <= 10)
				return string.Format(@"9-10 h.");	
			// Reached only for spans longer than 10 hours, so callers receive an empty string
			// rather than a label.
			return string.Empty;
		}

		/// <summary>
		/// Finer buckets than GetApproximateTime: exact seconds up to 30, then 30-60 seconds,
		/// one-minute steps up to 30 minutes, five-minute steps up to an hour, and half-hour steps
		/// up to 6 hours.
		/// </summary>
		public static string GetApproximateLevelTime(TimeSpan time)
		{
			// Seconds are truncated to int while minutes and hours stay fractional, so 30.9
			// seconds prints "30 sec." and 60.5 seconds truncates to 60, returning "30-60 sec."
			// even though minutes is already about 1.008.
			var seconds = (int)time.TotalSeconds;
			var minutes = time.TotalMinutes;
			var hours = time.TotalHours;
			// A negative span passes this test and prints its value, so minus 5 seconds becomes
			// "-5 sec.".
			if(seconds <= 30)
				return string.Format(@"{0} sec.",seconds);
			else if(seconds > 30 && seconds <= 60)
				return string.Format(@"30-60 sec.");
			else if(minutes > 1 && minutes <= 2)
				return string.Format(@"1-2 min.");
			else if(minutes > 2 && minutes <= 3)
				return string.Format(@"2-3 min.");
			else if(minutes > 3 && minutes <= 4)
				return string.Format(@"3-4 min.");
			else if(minutes > 4 && minutes <= 5)
				return string.Format(@"4-5 min.");
			else if(minutes > 5 && minutes <= 6)
				return string.Format(@"5-6 min.");
			else if(minutes > 6 && minutes <= 7)
				return string.Format(@"6-7 min.");
			else if(minutes > 7 && minutes <= 8)
				return string.Format(@"7-8 min.");
			else if(minutes > 8 && minutes <= 9)
				return string.Format(@"8-9 min.");
			else if(minutes > 9 && minutes <= 10)
				return string.Format(@"9-10 min.");
			else if(minutes > 10 && minutes <= 11)
				return string.Format(@"10-11 min.");
			else if(minutes > 11 && minutes <= 12)
				return string.Format(@"11-12 min.");
			else if(minutes > 12 && minutes <= 13)
				return string.Format(@"12-13 min.");
			else if(minutes > 13 && minutes <= 14)
				return string.Format(@"13-14 min.");
			else if(minutes > 14 && minutes <= 15)
				return string.Format(@"14-15 min.");
			else if(minutes > 15 && minutes <= 16)
				return string.Format(@"15-16 min.");
			else if(minutes > 16 && minutes <= 17)
				return string.Format(@"16-17 min.");
			else if(minutes > 17 && minutes <= 18)
				return string.Format(@"17-18 min.");
			else if(minutes > 18 && minutes <= 19)
				return string.Format(@"18-19 min.");
			else if(minutes > 19 && minutes <= 20)
				return string.Format(@"19-20 min.");
			else if(minutes > 20 && minutes <= 21)
				return string.Format(@"20-21 min.");
			else if(minutes > 21 && minutes <= 22)
				return string.Format(@"21-22 min.");
			else if(minutes > 22 && minutes <= 23)
				return string.Format(@"22-23 min.");
			else if(minutes > 23 && minutes <= 24)
				return string.Format(@"23-24 min.");
			else if(minutes > 24 && minutes <= 25)
				return string.Format(@"24-25 min.");
			else if(minutes > 25 && minutes <= 26)
				return string.Format(@"25-26 min.");
			else if(minutes > 26 && minutes <= 27)
				return string.Format(@"26-27 min.");
			else if(minutes > 27 && minutes <= 28)
				return string.Format(@"27-28 min.");
			else if(minutes > 28 && minutes <= 29)
				return string.Format(@"28-29 min.");
			else if(minutes > 29 && minutes <= 30)
				return string.Format(@"29-30 min.");
			else if(minutes > 30 && minutes <= 35)
				return string.Format(@"30-35 min.");
			else if(minutes > 35 && minutes <= 40)
				return string.Format(@"35-40 min.");
			else if(minutes > 40 && minutes <= 45)
				return string.Format(@"40-45 min.");
			else if(minutes > 45 && minutes <= 50)
				return string.Format(@"45-50 min.");
			else if(minutes > 50 && minutes <= 55)
				return string.Format(@"50-55 min.");
			else if(minutes > 55 && minutes <= 60)
				return string.Format(@"55-60 min.");
			else if(hours > 1 && hours <= 1.5)
				return string.Format(@"1-1.5 h.");
			else if(hours > 1.5f && hours <= 2)
				return string.Format(@"1.5-2 h.");
			else if(hours > 2 && hours <= 2.5)
				return string.Format(@"2-2.5 h.");
			else if(hours > 2.5 && hours <= 3)
				return string.Format(@"2.5-3 h.");
			else if(hours > 3 && hours <= 3.5)
				return string.Format(@"3-3.5 h.");
			else if(hours > 3.5 && hours <= 4)
				return string.Format(@"3.5-4 h.");
			else if(hours > 4 && hours <= 4.5)
				return string.Format(@"4-4.5 h.");
			else if(hours > 4.5 && hours <= 5)
				return string.Format(@"4.5-5 h.");
			else if(hours > 5 && hours <= 5.5)
				return string.Format(@"5-5.5 h.");
			else if(hours > 5.5 && hours <= 6)
				return string.Format(@"5.5-6 h.");
			// Spans longer than 6 hours match no bucket and return an empty string.
			return string.Empty;
		}

		#endregion

		/// <summary>
		/// Pads only one-character results with a single leading zero: 7 gives "07", 0 gives "00",
		/// 12 stays "12", and -5 stays "-5" because it is already two characters long.
		/// </summary>
		public static string GetLevelNumber(int level)
		{
			var leveString = level.ToString();
			if (leveString.Length == 1)
				return "0" + leveString;
			return leveString;
		}

		/// <summary>
		/// Same padding for a level that is already text; an empty string comes back unchanged, and
		/// a null argument throws when Length is read.
		/// </summary>
		public static string GetLevelNumber(string level)
		{
			if (level.Length == 1)
				return "0" + level;
			return level;
		}
	}
}
