/*
 * Builds a modal about dialog that shows the application name, version name and version code, plus
 * a set of text views whose links can be tapped. Show creates a fresh instance and adds it with
 * the class name as its tag.
 */
using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Android.Text.Method;
using Android.Views;
using Android.Widget;

namespace HauRueck.Dialogs
{
    internal sealed class InfoAboutDialog : DialogFragment
    {
        public InfoAboutDialog()
        {
            // Fragment-level flag, handed on to the dialog; back and outside touch cannot dismiss it.
            Cancelable = false;
        }

        public static bool Show(FragmentActivity activity)
        {
            new InfoAboutDialog().Show(activity.SupportFragmentManager, typeof(InfoAboutDialog).Name);
            return true;
        }

        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            var view = Activity.LayoutInflater.Inflate(Resource.Layout.InfoAboutDialog, null);
            TextView versionTextView = view.FindViewById<TextView>(Resource.Id.VersionTextView);

            // Example: name App, version name 1.2 and code 12 give "App 1.2 (12)".
            versionTextView.Text = string.Format("{0} {1} ({2})", AppHelper.ApplicationName, AppHelper.VersionName, AppHelper.VersionCode);
            // Each of the seven ids is looked up in the inflated view, so all of them must exist
            // in the layout; a missing one gives null, and the next line then throws.
            TextView[] linkTextViews = new int[] { Resource.Id.GoogleCodeLinkTextView, Resource.Id.XamarinComponentsLinkTextView, Resource.Id.GitHubLinkTextView, Resource.Id.GitHubAuthorLinkTextView, Resource.Id.calteDorLinkTextView, Resource.Id.XamarinLinkTextView, Resource.Id.QualeLiaLinkTextView }.Select(id => view.FindViewById<TextView>(id)).ToArray();
            // LinkMovementMethod makes the links in the text respond to taps.
            Array.ForEach(linkTextViews, linkTextView => linkTextView.MovementMethod = LinkMovementMethod.Instance);

            var dialog =
                new AlertDialog.Builder(Activity)
                    .SetIcon(Resource.Drawable.HauRueck)
                    .SetTitle(Resource.String.About)
                    .SetView(view)
                    .SetNegativeButton(Resource.String.Close, (s, ea) => { })
                    .SetCancelable(false)
                    .Create();

            return dialog;
        }
    }
}
