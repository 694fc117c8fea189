/*
 * Shows a fixed, inflated layout in a dialog fragment whose only button is Close; the static Show
 * helper adds a new instance to the activity's support fragment manager, tagged with the class
 * name.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;

namespace HauRueck.Dialogs
{
	internal sealed class AbbreviationsDialog : DialogFragment
	{
		public AbbreviationsDialog()
		{ }

		/// <summary>
		/// Returns true in every case.
		/// </summary>
		public static bool Show(FragmentActivity activity)
		{
			new AbbreviationsDialog().Show(activity.SupportFragmentManager, typeof(AbbreviationsDialog).Name);
			return true;
		}

		public override Dialog OnCreateDialog(Bundle savedInstanceState)
		{
			// Inflated with no parent; the builder's SetView attaches it.
			var view = Activity.LayoutInflater.Inflate(Resource.Layout.AbbreviationsDialog, null);

			var dialog =
				new AlertDialog.Builder(Activity)
					.SetIcon(Resource.Drawable.Contact)
					.SetTitle(Resource.String.Abbreviations)
					.SetView(view)
					.SetNegativeButton(Resource.String.Close, (s, ea) => { })
					.Create();

			return dialog;
		}
	}
}
