/*
 * Shows the cut pieces of the selected working area, grouped by order position, in an expandable
 * list, and lets the user mark each cut piece as fetched or not. A tap on a cut piece row flips
 * its fetch state and saves it through its order position. The tap then updates that row's icon
 * and its group's amount text in place. A long press stores the pressed order position or cut
 * piece in a field and opens a context menu. The chosen menu item then acts on that stored entry.
 * The list is rebuilt on every resume. The map button opens the map view only when online and when
 * some entry has valid coordinates.
 */
namespace HauRueck.Activities.Work
{
  using System;
  using System.Linq;

  using Android.App;
  using Android.Content;
  using Android.OS;
  using Android.Support.V4.App;
  using Android.Views;
  using Android.Widget;

  using HauRueck.Adapters;
  using HauRueck.Data;
  using HauRueck.Data.Extensions;
  using HauRueck.Fragments;
  using HauRueck.Activities.Emergency;
  using HauRueck.Dialogs;

  using Util.M4A.Extensions;

  /// <summary>
  /// Activity for fetching wood.
  /// </summary>
  [Activity]
  internal sealed class FetchWoodListActivity : FragmentActivity
  {
    #region Fields

    /// <summary>
    /// The long-press handler sets at most one of these two fields and clears the other.
    /// OnCreateContextMenu picks the menu by whichever is non-null, and OnContextItemSelected acts
    /// on it.
    /// </summary>
    private WoodLoggerOrderPosition _selectedOrderPosition;
    private WoodLoggerCutPiece _selectedCutPiece;

    #endregion


    #region Resources

    /// <summary>
    /// Looked up through the support fragment manager on every access, so it only resolves after
    /// SetContentView has loaded the layout that declares the fragment.
    /// </summary>
    private WorkingAreaFragment WorkingAreaFragment
    {
      get { return (WorkingAreaFragment)this.SupportFragmentManager.FindFragmentById(Resource.Id.working_area_fragment); }
    }

    /// <summary>
    /// Each of these view properties calls FindViewById on every access instead of caching the
    /// view.
    /// </summary>
    private TextView NoEntriesTextView { get { return this.FindViewById<TextView>(Resource.Id.no_entries_textview); } }
    private ExpandableListView OrderPositionsCutPiecesExpandableListView { get { return this.FindViewById<ExpandableListView>(Resource.Id.order_positions_cutpieces_expandablelistview); } }
    private Button ShowMapButton { get { return this.FindViewById<Button>(Resource.Id.show_map_button); } }

    #endregion

    #region Base Methods

    protected override void OnCreate(Bundle bundle)
    {
      // Any failure during setup is logged as fatal with its stack trace and shown as a toast. The
      // activity stays open.
      try
      {
        base.OnCreate(bundle);

        this.SetContentView(Resource.Layout.FetchWoodListActivity);

        // Set the currently selected working area as default for the working area view
        this.WorkingAreaFragment.SetWorkingArea(AppHelper.SelectedWorkingArea);

        this.OrderPositionsCutPiecesExpandableListView.ChildClick += (sender, e) =>
          {
            try
            {
              View cutPieceView = e.ClickedView;
              // The adapter is read from the list on every tap because FillExpandableListView
              // installs a new one on each resume.
              var adapter = (FetchWoodAdapter)this.OrderPositionsCutPiecesExpandableListView.ExpandableListAdapter;
              var cutPiece = adapter.GetCutPieceOfChildView(cutPieceView);

              // The flag is flipped in memory and persisted by saving the owning order position,
              // so cut pieces are stored as part of it.
              cutPiece.IsFetched = !cutPiece.IsFetched;
              cutPiece.OwnerOrderPosition.Save();

              var fetchImageView = cutPieceView.FindViewById<ImageView>(Resource.Id.imgCutPieceFetchState);
              int resourceId = cutPiece.IsFetched ? Resource.Drawable.logs_stapled : Resource.Drawable.logs_unstapled;
              fetchImageView.SetImageResource(resourceId);

              // Update the group layout, which shows the current solid cubic metre amount, as well.
              var orderPositionView = (View)adapter.GetGroup(e.GroupPosition);
              var amountShownTextView = orderPositionView.FindViewById<TextView>(Resource.Id.txtCount);
              amountShownTextView.Text = cutPiece.OwnerOrderPosition.ToFormattedSolidCubicMeterVarianceString();
            }
            catch (Exception ex)
            {
              Toast.MakeText(this, ex.Message, ToastLength.Short).Show();
            }
          };

        this.OrderPositionsCutPiecesExpandableListView.ItemLongClick += (sender, e) =>
          {
            try
            {
              var adapter = (FetchWoodAdapter)this.OrderPositionsCutPiecesExpandableListView.ExpandableListAdapter;

              // The event id is a packed position whose type separates cut piece rows (child) from
              // order position rows (group). Any other type matches no case and opens no menu.
              var itemType = ExpandableListView.GetPackedPositionType(e.Id);

              switch (itemType)
              {
                case PackedPositionType.Child:
                  _selectedOrderPosition = null;
                  _selectedCutPiece = adapter.GetCutPieceOfChildView(e.View);
                  // The list is registered only around OpenContextMenu. As a result, the menu
                  // opens only from here, after the selection fields are set, and
                  // OnCreateContextMenu reads them during this call.
                  this.RegisterForContextMenu(this.OrderPositionsCutPiecesExpandableListView);
                  this.OpenContextMenu(this.OrderPositionsCutPiecesExpandableListView);
                  this.UnregisterForContextMenu(this.OrderPositionsCutPiecesExpandableListView);
                  break;

                case PackedPositionType.Group:
                  _selectedOrderPosition = adapter.GetOrderPositionOfGroupView(e.View);
                  _selectedCutPiece = null;
                  this.RegisterForContextMenu(this.OrderPositionsCutPiecesExpandableListView);
                  this.OpenContextMenu(this.OrderPositionsCutPiecesExpandableListView);
                  this.UnregisterForContextMenu(this.OrderPositionsCutPiecesExpandableListView);
                  break;
              }
            }
            catch (Exception ex)
            {
              Toast.MakeText(this, ex.Message, ToastLength.Short).Show();
            }
          };

        this.ShowMapButton.Click += (sender, e) =>
          {
            try
            {
              // Clickable is turned off while the handler runs and restored in finally, including
              // when a check or the start throws.
              this.ShowMapButton.Clickable = false;

              if (!AppHelper.IsOnline)
              {
                Toast.MakeText(this, Resource.String.cannot_open_map_due_to_no_internet, ToastLength.Long).Show();
              }
              else
              {
                // Without active GPS the user is only warned. When online, the map activity is
                // started either way.
                if (!AppHelper.IsGpsActivated)
                {
                  Toast.MakeText(this, Resource.String.cannot_open_map_due_to_inactive_gps, ToastLength.Long).Show();
                }

                this.StartActivity(typeof(FetchWoodMapActivity));
              }
            }
            catch (Exception ex)
            {
              AppHelper.Log.Error(ex.Message);
              Toast.MakeText(this, ex.Message, ToastLength.Short).Show();
            }
            finally
            {
              this.ShowMapButton.Clickable = true;
            }
          };
      }
      catch (Exception ex)
      {
        AppHelper.Log.Fatal(ex.Message);
        AppHelper.Log.Fatal(ex.StackTrace);
        Toast.MakeText(this, ex.Message, ToastLength.Short).Show();
      }
    }

    protected override void OnResume()
    {
      base.OnResume();

      // Rebuilding on every resume picks up fetch states toggled on the map screen, which saves
      // them through the same order positions.
      this.FillExpandableListView();
    }

    public override void OnCreateContextMenu(
      IContextMenu menu,
      View v,
      IContextMenuContextMenuInfo menuInfo)
    {
      base.OnCreateContextMenu(menu, v, menuInfo);

      // The order position is checked first. If neither field is set, no menu items are inflated.
      if (_selectedOrderPosition != null)
      {
        this.MenuInflater.Inflate(Resource.Menu.context_menu_for_order_position, menu);
        menu.SetHeaderTitle(Resource.String.order_position);
      }
      else if (_selectedCutPiece != null)
      {
        this.MenuInflater.Inflate(Resource.Menu.context_menu_for_cut_piece, menu);
        menu.SetHeaderTitle(Resource.String.cut_piece);
      }
    }

    public override bool OnContextItemSelected(IMenuItem item)
    {
      try
      {
        // The first three cases use _selectedOrderPosition and the last uses _selectedCutPiece,
        // matching the menu that OnCreateContextMenu inflated.
        switch (item.ItemId)
        {
          case Resource.Id.context_menu_show_order_position_details:
            var orderPositionDetailsDialog = new OrderPositionDetailsDialog(_selectedOrderPosition);
            orderPositionDetailsDialog.Show(this.SupportFragmentManager, typeof(OrderPositionDetailsDialog).Name);
            return true;
          case Resource.Id.context_menu_show_order_position_rescue_point:
            // The rescue point and each contact are passed serialized, keyed by their type names.
            // SingleTop reuses the details activity if it is already at the top of the stack.
            var intent = new Intent(this, typeof(DetailedRescuePointInfoActivity))
                                                .AddFlags(ActivityFlags.SingleTop)
                                                .PutExtra(typeof(RescuePoint).Name, 
                                                          _selectedOrderPosition.RescuePoint.Serialize())
                                                .PutExtra(typeof(Contacts).Name, 
                                                          _selectedOrderPosition.Contacts.Select(c => c.Serialize()).ToArray());
            this.StartActivity(intent);
            return true;
          case Resource.Id.context_menu_delete_order_position:
            var deleteOrderPositionDialog = new AlertDialog.Builder(this)
                                                .SetIcon(Resource.Drawable.delete)
                                                .SetTitle(Resource.String.question)
                                                .SetMessage(Resource.String.question_delete_order_position)
                                                .SetPositiveButton(Resource.String.yes, (s, ea) =>
                                                  {
                                                    // The position is removed through AppHelper before
                                                    // its entity is deleted. The list is then rebuilt so
                                                    // the group disappears.
                                                    AppHelper.RemoveOrderPositions(_selectedOrderPosition);
                                                    _selectedOrderPosition.Delete();
                                                    _selectedOrderPosition = null;
                                                    Toast.MakeText(this, Resource.String.deleted, ToastLength.Short).Show();
                                                    this.FillExpandableListView();
                                                  })
                                                .SetNegativeButton(Resource.String.no, (s, ea) =>
                                                  {
                                                    // Cancelling only clears the selection; no data is
                                                    // touched.
                                                    _selectedOrderPosition = null;
                                                  })
                                                  .Create()
                                                  .SetButtonImage(DialogButtonType.Negative, this.Resources.GetDrawable(Resource.Drawable.cancel))
                                                  .SetButtonImage(DialogButtonType.Positive, this.Resources.GetDrawable(Resource.Drawable.accept));
           deleteOrderPositionDialog.Show();
                                                  
            return true;
          case Resource.Id.context_menu_show_cut_piece_details:
            var cutPieceDetailsDialog = new CutPieceDetailsDialog(_selectedCutPiece);
            cutPieceDetailsDialog.Show(this.SupportFragmentManager, typeof(CutPieceDetailsDialog).Name);
            return true;
          default:
            return base.OnContextItemSelected(item);
        }
      }
      catch (Exception ex)
      {
        Toast.MakeText(this, ex.Message, ToastLength.Short).Show();
        // After showing the error, false reports the item as not handled.
        return false;
      }
    }

    #endregion

    #region Methods

    /// <summary>
    /// Fills the expandable list with existing order positions
    /// and their cut pieces of the selected working area.
    /// </summary>
    private void FillExpandableListView()
    {
      WoodLoggerOrderPosition[] orderPositions =  AppHelper.GetOrderPositionsOfSelectedWorkingArea();

      // With no order positions the list gets an empty adapter, the map button is hidden and the
      // empty text is shown.
      if (orderPositions.Length > 0)
      {
        this.NoEntriesTextView.Visibility = ViewStates.Gone;

        ExpandableListView expListView = this.OrderPositionsCutPiecesExpandableListView;
        // A new adapter is created on each fill, so groups from an earlier fill are never kept or
        // added twice.
        var adapter = new FetchWoodAdapter(expListView);
        expListView.SetAdapter(adapter);

        foreach (var orderPosition in orderPositions)
        {
          adapter.AddOrderPositionGroup(orderPosition, this.LayoutInflater);
        }

        // Show or hide 'ShowMap'-Button
        bool atLeastOneRpValid = orderPositions.Any(op => op.RescuePoint.HasValidGeoCoordinates);
        // The button shows when at least one rescue point or cut piece has valid geo coordinates.
        // The map screen applies the same check before drawing entries.
        bool atLeastOneCpValid = orderPositions.Any(op => op.WoodLoggerCutPieces.Any(cp => cp.HasValidGeoCoordinates));
        this.ShowMapButton.Visibility = atLeastOneRpValid || atLeastOneCpValid ? ViewStates.Visible : ViewStates.Gone;
      }
      else
      {
        this.NoEntriesTextView.Visibility = ViewStates.Visible;
        // An empty adapter still replaces the old one, so stale groups from an earlier fill
        // disappear.
        this.OrderPositionsCutPiecesExpandableListView.SetAdapter(new FetchWoodAdapter(this.OrderPositionsCutPiecesExpandableListView));
        this.ShowMapButton.Visibility = ViewStates.Gone;
      }
    }

    #endregion
  }
}
