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
		private WoodLoggerOrderPosition _orderPosition;

		/// <summary>
		/// Used by the system when it recreates the dialog; the order position comes from the
		/// arguments.
		/// </summary>
		public OrderPositionDetailsDialog()
		{
		}

		public OrderPositionDetailsDialog(WoodLoggerOrderPosition orderPosition)
		{
			if (orderPosition == null) throw new ArgumentNullException(Member.GetName(() => orderPosition));

			// The arguments are kept when the system recreates the dialog.
			Arguments = new Bundle();
			Arguments.PutString(typeof(WoodLoggerOrderPosition).Name, orderPosition.Serialize());
			// Fragment-level flag, handed on to the dialog; back and outside touch cannot dismiss it.
			Cancelable = false;
		}

		public override Dialog OnCreateDialog(Bundle savedInstanceState)
		{
			// Only shown, so the copy needs no file path.
			_orderPosition = WoodLoggerOrderPosition.Deserialize(Arguments.GetString(typeof(WoodLoggerOrderPosition).Name), null);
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
