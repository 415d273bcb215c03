/*
 * Shows a cancelable alert with a title, a message and an Ok button that only closes it. The alert
 * is built on the activity held by the XNA Game class, so that activity must already exist.
 */
using Android.Content;
using Android.Runtime;
using Android.Widget;
using Android.App;
using Microsoft.Xna.Framework;

namespace SpaceKitty.Android.Helpers
{
	public class MessageHelper
	{
		public static void ShowMessage(string title, string message)
		{
			var dialog = new AlertDialog.Builder (Microsoft.Xna.Framework.Game.Activity);
			dialog.SetTitle (title);
			dialog.SetMessage (message);
			dialog.SetCancelable (true);
			dialog.SetPositiveButton ("Ok", delegate {});

			var alert = dialog.Create ();
			alert.Show ();
		}
	}
}
