/*
 * Builds a vertical row that shows a working area's forest district and section, inflating its
 * layout once in the constructor through the given activity.
 */
using Android.App;
using Android.Views;
using Android.Widget;
using HauRueck.Data;

namespace HauRueck.Views
{
    internal sealed class WorkingAreaSelectionItemView : LinearLayout
    {
        public WorkingAreaSelectionItemView(Activity activity, WorkingArea workingArea)
            : base(activity)
        {
            Orientation = Orientation.Vertical;
            // Inflated without a parent, then added as this view's only child.
            var item = activity.LayoutInflater.Inflate(Resource.Layout.WorkingareaSelectionItemLayout, null);
            item.FindViewById<TextView>(Resource.Id.forestDistrictValueTextView).Text = workingArea.ForestDistrict;
            item.FindViewById<TextView>(Resource.Id.sectionValueTextView).Text = workingArea.Section;
            AddView(item);
        }
    }
}
