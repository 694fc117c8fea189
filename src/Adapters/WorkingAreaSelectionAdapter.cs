/*
 * Supplies spinner items of working areas. Fill adds a placeholder entry first, then the working
 * areas found in AppHelper.OrderPositions. Collapsed and drop-down rows are both drawn as new
 * WorkingAreaSelectionItemView instances.
 */
using System.Linq;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using HauRueck.Data;
using HauRueck.Views;

namespace HauRueck.Adapters
{
  internal sealed class WorkingAreaSelectionAdapter : ArrayAdapter<WorkingArea>
  {
    public WorkingAreaSelectionAdapter(Activity activity)
      : base(activity, 0)
    { }

    /// <summary>
    /// Items are appended, not cleared, so after a single call the placeholder sits at position 0.
    /// </summary>
    public void Fill()
    {
      // Create null or Default entry
      WorkingArea nullWorkingArea = new WorkingArea { ForestDistrict = Context.Resources.GetString(Resource.String.nullForestDistrict), Section = Context.Resources.GetString(Resource.String.nullForestDistrict) };
      Add(nullWorkingArea);

      // Add real working areas
      var workingAreas = AppHelper.OrderPositions.Select(op => op.WorkingArea).OrderBy(wa => wa.Section).OrderBy(wa => wa.ForestDistrict).Distinct();
      foreach (WorkingArea workingArea in workingAreas) { Add(workingArea); }
    }

    public override View GetDropDownView(int position, View convertView, ViewGroup parent)
    {
      var item = GetItem(position);
      // A new view is created on every call and convertView is not reused.
      return new WorkingAreaSelectionItemView((Activity)Context, item);
    }

    public override View GetView(int position, View convertView, ViewGroup parent)
    {
      // The display Item is equal to the dropdown Item
      return GetDropDownView(position, convertView, parent);
    }
  }
}
