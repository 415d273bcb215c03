/*
 * Event data that stores the string and flag given to its constructor privately.
 */
using System;

namespace Com.Unity3d.Ads.Android
{
	public class VideoCompletedEventArgs : EventArgs
	{
		public VideoCompletedEventArgs (string p0, bool p1)
		{
			this.p0 = p0;
			this.p1 = p1;
		}

		private string p0;
		private bool p1;
	}
}
