/*
 * Lists order positions in a modal dialog and lets the user toggle rows; on Ready it saves the
 * checked ones and tells a callback whether any were saved. The constructor copies the positions
 * into a private list, and FillListView binds that list to the list view. The positive button
 * reads the IsChecked flags of those same objects, so toggling and saving act on one set of
 * instances.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using HauRueck.Adapters;
using HauRueck.Data;
using HauRueck.Views;
using Util.M4A.Diagnostics;

namespace HauRueck.Dialogs
{
	internal sealed class DublicateOrderPositionsDialog : DialogFragment
	{
		private readonly List<WoodLoggerOrderPosition> _orderPositions;
		private readonly Action<bool> _readyAction;

		public DublicateOrderPositionsDialog(IEnumerable<WoodLoggerOrderPosition> orderPositions, Action<bool> readyAction)
		{
			if (orderPositions == null) throw new ArgumentNullException(Member.GetName(() => orderPositions));
			if (readyAction == null) throw new ArgumentNullException(Member.GetName(() => readyAction));

			// The list is a copy of the sequence, so later changes to the caller's collection do
			// not change what is listed or saved.
			_orderPositions = new List<WoodLoggerOrderPosition>(orderPositions);
			_readyAction = readyAction;
			Cancelable = false;
		}

		private void FillListView(ListView listView)
		{
			var adapter = new EntityArrayAdapter<WoodLoggerOrderPosition, OrderPositionDublicateItemView>(Activity);
			adapter.AddAll(_orderPositions);
			listView.Adapter = adapter;

			listView.ItemClick += (s, e) =>
			{
				OrderPositionDublicateItemView view = (OrderPositionDublicateItemView)e.View;
				view.SwitchCheckedState();
			};
		}

		public override Dialog OnCreateDialog(Bundle savedInstanceState)
		{
			var view = Activity.LayoutInflater.Inflate(Resource.Layout.DublicateOrderPositionsDialog, null);
			ListView listView = view.FindViewById<ListView>(Resource.Id.OrderPositionsListView);

			FillListView(listView);

			var dialog =
				new AlertDialog.Builder(Activity)
					.SetIcon(Resource.Drawable.WoodLoggerOrder)
					.SetTitle(Resource.String.DublicateOrderPositions)
					.SetView(view)
					.SetPositiveButton(Resource.String.Ready, (s, ea) =>
					{
						// Example: three positions with two checked gives two saves, both flags
						// reset to false, and a callback of true; with none checked nothing is
						// saved and the callback gets false.
						var checkedOrderPositions = _orderPositions.Where(op => op.IsChecked).ToArray();
						var orderHasChanged = false;
						if (checkedOrderPositions.Any())
						{
							foreach (var orderPosition in checkedOrderPositions)
							{
								orderPosition.IsChecked = false;
								orderPosition.Save();
							}
							orderHasChanged = true;
						}
						_readyAction(orderHasChanged);
					})
					.SetCancelable(false)
					.Create();

			return dialog;
		}
	}
}
