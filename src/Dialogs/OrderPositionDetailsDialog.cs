using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using HauRueck.Data;
using HauRueck.Data.Extensions;
using HauRueck.Extensions;
using Util.M4A.Diagnostics;

namespace HauRueck.Dialogs
{
	/// <summary>
	/// Read-only dialog for one order position; Close is the only way out.
	/// </summary>
	internal sealed class OrderPositionDetailsDialog : DialogFragment
	{
		private readonly WoodLoggerOrderPosition _orderPosition;

		public OrderPositionDetailsDialog(WoodLoggerOrderPosition orderPosition)
		{
			if (orderPosition == null) throw new ArgumentNullException(Member.GetName(() => orderPosition));

			_orderPosition = orderPosition;
		}

		public override Dialog OnCreateDialog(Bundle savedInstanceState)
		{
			var view = Activity.LayoutInflater.Inflate(Resource.Layout.OrderPositionDetailsDialog, null);

			// Shows today or yesterday by word, otherwise a short date, followed by the time.
			view.FindViewById<TextView>(Resource.Id.dateTimeRetrieved).Text = _orderPosition.DateTimeRetrieved.ToUserFriendlyString();
			view.FindViewById<TextView>(Resource.Id.forestHolding).Text = _orderPosition.ForestHolding;
			// WorkingArea, Lumber and SizeGrade are dereferenced without checks, so a position
			// without them throws here.
			view.FindViewById<TextView>(Resource.Id.forestDistrict).Text = _orderPosition.WorkingArea.ForestDistrict;
			view.FindViewById<TextView>(Resource.Id.section).Text = _orderPosition.WorkingArea.Section;
			view.FindViewById<TextView>(Resource.Id.woodType).Text = _orderPosition.Lumber.ToFormattedNameAbbreviationString();
			view.FindViewById<TextView>(Resource.Id.sizeGrade).Text = _orderPosition.SizeGrade.ToFormattedAbbreviationFromToString();
			// A blank note collapses its row; any other text is shown as is.
			if (!string.IsNullOrWhiteSpace(_orderPosition.Note))
			{
				view.FindViewById<TextView>(Resource.Id.note).Text = _orderPosition.Note;
			}
			else
			{
				view.FindViewById<TableRow>(Resource.Id.noteRow).Visibility = ViewStates.Gone;
			}

			var dialog =
				new AlertDialog.Builder(Activity)
					.SetIcon(Resource.Drawable.OrderPosition)
					.SetTitle(Resource.String.OrderPositionDetails)
					.SetView(view)
					.SetNegativeButton(Resource.String.Close, (s, ea) => { })
					.SetCancelable(false)
					.Create();

			return dialog;
		}
	}
}
