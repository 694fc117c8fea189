/*
 * Shows one wood logger order position as a vertical row by inflating a layout and filling its
 * text fields from the entity's forest holding, working area, lumber, size grade, goods grades and
 * volume. Prepare must run before SwitchCheckedState, because it stores the position whose
 * IsChecked flag the toggle flips and copies onto the inflated check box.
 */
using System.Linq;
using Android.App;
using Android.Views;
using Android.Widget;
using HauRueck.Adapters;
using HauRueck.Data;
using HauRueck.Data.Extensions;

namespace HauRueck.Views
{
    internal sealed class OrderPositionDublicateItemView : LinearLayout, IEntityPreparable<WoodLoggerOrderPosition>
    {
        private WoodLoggerOrderPosition _orderPosition;

        public OrderPositionDublicateItemView()
            : base(Application.Context)
        {
            Orientation = Orientation.Vertical;
        }

        /// <summary>
        /// Looks the check box up on each access among the children added by Prepare; before
        /// Prepare no such child exists.
        /// </summary>
        private CheckBox AssumeCheckBox
        {
            get { return FindViewById<CheckBox>(Resource.Id.assumeCheckBox); }
        }

        public void Prepare(Activity activity, WoodLoggerOrderPosition entity)
        {
            _orderPosition = entity;
            var item = activity.LayoutInflater.Inflate(Resource.Layout.OrderPositionDublicateItemLayout, null);
            item.FindViewById<TextView>(Resource.Id.forestHoldingValueTextView).Text = entity.ForestHolding;
            item.FindViewById<TextView>(Resource.Id.forestDistrictValueTextView).Text = entity.WorkingArea.ForestDistrict;
            item.FindViewById<TextView>(Resource.Id.sectionValueTextView).Text = entity.WorkingArea.Section;
            item.FindViewById<TextView>(Resource.Id.lumberValueTextView).Text = entity.Lumber.ToFormattedNameAbbreviationString();
            item.FindViewById<TextView>(Resource.Id.sizeGradeValueTextView).Text = entity.SizeGrade.ToFormattedAbbreviationFromToString();
            // Lists each goods grade of the cut pieces once, sorted by abbreviation; for example,
            // grades B, A, B yield A then B.
            item.FindViewById<TextView>(Resource.Id.goodsGradesValueTextView).Text = entity.WoodLoggerCutPieces
                .Select(cp => cp.GoodsGrade)
                .Distinct()
                .OrderBy(gg => gg.Abbreviation)
                .ToStringByResources();
            item.FindViewById<TextView>(Resource.Id.solidCubicMeterValueTextView).Text = entity.ToFormattedSolidCubicMeterAllString();
            AddView(item);
        }

        public void SwitchCheckedState()
        {
            var isChecked = !_orderPosition.IsChecked;
            // The model flag and the check box are written from the same value, so they stay
            // equal.
            _orderPosition.IsChecked = isChecked;
            AssumeCheckBox.Checked = isChecked;
        }
    }
}
