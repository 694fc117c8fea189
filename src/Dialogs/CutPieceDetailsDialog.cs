using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using HauRueck.Data;
using HauRueck.Data.Extensions;
using Util.M4A.Diagnostics;

namespace HauRueck.Dialogs
{
	/// <summary>
	/// Read-only dialog for one cut piece; cannot be dismissed except by Close.
	/// </summary>
	internal sealed class CutPieceDetailsDialog : DialogFragment
	{
		private WoodLoggerCutPiece _cutPiece;

		/// <summary>
		/// Used by the system when it recreates the dialog; the cut piece comes from the arguments.
		/// </summary>
		public CutPieceDetailsDialog()
		{
		}

		public CutPieceDetailsDialog(WoodLoggerCutPiece cutPiece)
		{
			if (cutPiece == null) throw new ArgumentNullException(Member.GetName(() => cutPiece));

			// The arguments are kept when the system recreates the dialog.
			Arguments = new Bundle();
			Arguments.PutString(typeof(WoodLoggerCutPiece).Name, new WoodLoggerCutPieces { WoodLoggerCutPiece = { cutPiece } }.Serialize());
			// Fragment-level flag, handed on to the dialog; back and outside touch cannot dismiss it.
			Cancelable = false;
		}

		public override Dialog OnCreateDialog(Bundle savedInstanceState)
		{
			_cutPiece = WoodLoggerCutPieces.Deserialize(Arguments.GetString(typeof(WoodLoggerCutPiece).Name)).WoodLoggerCutPiece[0];
			var view = Activity.LayoutInflater.Inflate(Resource.Layout.CutPieceDetailsDialog, null);

			view.FindViewById<TextView>(Resource.Id.number).Text = _cutPiece.Number.ToString();
			view.FindViewById<TextView>(Resource.Id.goodsGrade).Text = _cutPiece.GoodsGrade.ToString();
			view.FindViewById<TextView>(Resource.Id.amountLengthDiameter).Text = _cutPiece.ToFormattedAmountLengthDiameterString();
			// An empty or whitespace-only note hides the whole row instead of showing a blank
			// label.
			if (!string.IsNullOrWhiteSpace(_cutPiece.Note))
			{
				view.FindViewById<TextView>(Resource.Id.note).Text = _cutPiece.Note;
			}
			else
			{
				// Gone rather than Invisible so the row takes no space in the table.
				view.FindViewById<TableRow>(Resource.Id.noteRow).Visibility = ViewStates.Gone;
			}

			var dialog =
				new AlertDialog.Builder(Activity)
					.SetIcon(Resource.Drawable.Cutpiece)
					.SetTitle(Resource.String.CutPieceDetails)
					.SetView(view)
					.SetNegativeButton(Resource.String.Close, (s, ea) => { })
					.SetCancelable(false)
					.Create();

			return dialog;
		}
	}
}
