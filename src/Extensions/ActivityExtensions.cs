/*
 * Shows simple modal alert dialogs with a danger icon, a title resource and plain text; the shared
 * builder wraps the text in a new TextView.
 */
using Android.App;
using Android.Widget;

namespace HauRueck.Extensions
{
	internal static class ActivityExtensions
	{
		private static AlertDialog.Builder CreateBuilder(Activity activity, int iconId, int titleId, string text)
		{
			return
				new AlertDialog.Builder(activity)
					.SetIcon(iconId)
					.SetTitle(titleId)
					.SetView(
						new TextView(activity)
						{
							Text = text
						})
					.SetCancelable(false);
		}

		public static void ShowDangerDialog(this Activity activity, int titleId, string text)
		{
			// The OK button only closes the dialog.
			AlertDialog dialog =
				CreateBuilder(activity, Resource.Drawable.Danger, titleId, text)
					.SetNegativeButton(Resource.String.Ok, (s, ea) => { })
					.SetCancelable(false)
					.Create();
			dialog.Show();
		}

		/// <summary>
		/// Looks up the text resource and passes it to the string overload.
		/// </summary>
		public static void ShowDangerDialog(this Activity activity, int titleId, int textId)
		{
			string text = activity.Resources.GetString(textId);
			ShowDangerDialog(activity, titleId, text);
		}
	}
}
