/*
 * Turns Google Play services connection and sign-in failures into recovery steps the user can see.
 * ResolveConnectionFailure either launches the service's resolution activity or shows its error
 * dialog. ShowActivityResultError then picks a dialog for a result code that later comes back to
 * the activity. MakeSimpleDialog builds the plain one-button alerts used for the two codes handled
 * by name.
 */
using Android.App;
using Android.Gms.Common;
using Android.Gms.Common.Apis;

namespace SpaceKitty.Android.GooglePlay.PlayServices {
	public class BaseGameUtils {

		/// <summary>
		/// Returns true only when a resolution activity was started, and that activity's outcome
		/// comes back later as an activity result tagged with requestCode. Returns false when
		/// nothing is pending: either a new connection attempt was started, or at most an error
		/// dialog was shown.
		/// </summary>
		public static bool ResolveConnectionFailure(Activity activity, 
		                                            IGoogleApiClient client,
		                                            ConnectionResult result,
		                                            int requestCode)
		{
			Dialog errorDialog = null;

			if (result.HasResolution) 
			{
				try 
				{
					result.StartResolutionForResult(activity, requestCode);
					return true;
				} 
				catch (global::Android.Content.IntentSender.SendIntentException)
				{
					client.Connect();
					return false;
				}
			} 
			else 
			{
				errorDialog = GooglePlayServicesUtil.GetErrorDialog(result.ErrorCode, activity, requestCode);
				if (errorDialog != null) {
					errorDialog.Show();
				}
				return false;
			}
		}

		public static void ShowActivityResultError(Activity activity, int requestCode, int resultCode) {
			if (activity == null) 
			{
				return;
			}

			Dialog errorDialog;

			// Codes 10002 and 10003 get fixed text. Any other code goes to the services error
			// dialog, which can be null, so the check below covers that case.
			switch (resultCode) 
			{
				case 10002:
					errorDialog = MakeSimpleDialog(activity, "Failed to sign in. Please check your network connection and try again.");
					break;
				case 10003:
					errorDialog = MakeSimpleDialog(activity, "License check failed.");
					break;
				default:
					errorDialog = GooglePlayServicesUtil.GetErrorDialog(resultCode, activity, requestCode, (global::Android.Content.IDialogInterfaceOnCancelListener) null);
					break;
			}

			if (errorDialog != null) 
			{
				errorDialog.Show();
			}
		}

		public static Dialog MakeSimpleDialog(Activity activity, string text) 
		{
			return new AlertDialog.Builder(activity)
				.SetMessage(text)
				.SetNeutralButton("Ok", delegate {	})
				.Create();
		}
	}
}
