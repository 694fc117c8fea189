/*
 * Shows the license text with the app version, either with a plain Close button or as an
 * accept/decline prompt. A static flag blocks a second dialog until one of the buttons clears it.
 */
using Android.App;
using Android.Text.Method;
using Android.Widget;
using System;
using System.Linq;

namespace HauRueck.Dialogs
{
	internal static class LicenseDialog
	{
		private static bool _isShowing;

		public static bool Show(Activity activity, bool useAcceptDeclineButtons = false)
		{
			// While a dialog is up, further calls do nothing but still return true.
			if (!_isShowing)
			{
				_isShowing = true;

				var view = activity.LayoutInflater.Inflate(Resource.Layout.LicenseDialog, null);
				TextView versionTextView = view.FindViewById<TextView>(Resource.Id.VersionTextView);

				versionTextView.Text = string.Format("{0} {1} ({2})", AppHelper.ApplicationName, AppHelper.VersionName, AppHelper.VersionCode);
				TextView[] linkTextViews = new int[] { Resource.Id.LicenseLinkTextView }.Select(id => view.FindViewById<TextView>(id)).ToArray();
				Array.ForEach(linkTextViews, linkTextView => linkTextView.MovementMethod = LinkMovementMethod.Instance);

				// The dialog cannot be cancelled, so only the buttons close it and reset the flag.
				var builder =
					new AlertDialog.Builder(activity)
						.SetIcon(Resource.Drawable.LicenseMinimal)
						.SetTitle(Resource.String.License)
						.SetView(view)
						.SetCancelable(false);

				AlertDialog dialog;
				if (useAcceptDeclineButtons)
				{
					dialog =
						builder
							.SetNegativeButton(Resource.String.Decline, (s, ea) =>
							{
								_isShowing = false;
								// Declining sends the task to the background and leaves the
								// license flag unset.
								activity.MoveTaskToBack(false);
							})
							.SetPositiveButton(Resource.String.Accept, (s, ea) =>
							{
								_isShowing = false;
								AppHelper.Settings.IsLicenseAccepted = true;
							})
							.Create();
				}
				else
				{
					dialog =
						builder
							.SetNegativeButton(Resource.String.Close, (s, ea) =>
							{
								_isShowing = false;
							})
							.Create();
				}

				dialog.Show();
			}

			return true;
		}
	}
}
