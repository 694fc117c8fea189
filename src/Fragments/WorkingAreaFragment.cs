/*
 * Shows a working area's forest district and section in a fragment built from the selection-item
 * layout. OnCreateView inflates the layout first; SetWorkingArea then writes into its two text
 * views and shows the localized ALL string in both when it gets null.
 */
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using HauRueck.Data;

namespace HauRueck.Fragments
{
    #region class WorkingAreaFragment

    internal sealed class WorkingAreaFragment : Android.Support.V4.App.Fragment
    {
        #region private

        #region properties

        /// <summary>
        /// The view is looked up on View at each access, so this and SectionTextView only work
        /// after OnCreateView has returned a view.
        /// </summary>
        private TextView ForestDistrictTextView
        {
            get { return View.FindViewById<TextView>(Resource.Id.ForestDistrictTextView); }
        }

        private TextView SectionTextView
        {
            get { return View.FindViewById<TextView>(Resource.Id.SectionTextView); }
        }

        #endregion

        #endregion

        #region public

        #region methods

        public override View OnCreateView(LayoutInflater inflater,
            ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            // attachToRoot is false because the fragment manager adds the returned view to
            // container itself.
            var view = inflater.Inflate(Resource.Layout.Adapter_WorkingAreaSelectionItem,
                container, attachToRoot: false);

            return view;
        }

        public void SetWorkingArea(WorkingArea workingArea)
        {
            if (workingArea != null)
            {
                ForestDistrictTextView.Text = workingArea.ForestDistrict;
                SectionTextView.Text = workingArea.Section;
            }
            else
            {
                ForestDistrictTextView.Text = Activity.Resources.GetString(Resource.String.ALL);
                SectionTextView.Text = Activity.Resources.GetString(Resource.String.ALL);
            }
        }

        #endregion

        #endregion
    }

    #endregion
}
