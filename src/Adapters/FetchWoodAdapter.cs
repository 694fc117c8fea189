/*
 * Builds every group and child row of an expandable list in advance and keeps them in memory. Each
 * call to AddOrderPositionGroup inflates one group view for an order position and one child view
 * per cut piece. It appends them at the same index of two parallel lists, so group position N
 * addresses both. Two dictionaries map each view back to its data object. The base-adapter
 * overrides only index these lists. OnGroupExpanded collapses the previously expanded group
 * whenever a different one opens.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Views;
using Android.Widget;
using HauRueck.Data;
using HauRueck.Data.Extensions;
using HauRueck.Extensions;

namespace HauRueck.Adapters
{
  internal sealed class FetchWoodAdapter : BaseExpandableListAdapter
  {
    /// <summary>
    /// Needed only by OnGroupExpanded, which asks this list view to collapse the previously
    /// expanded group.
    /// </summary>
    private readonly ExpandableListView _expandableListView;

    /// <summary>
    /// Parallel with _cutPiecesChildViews: index i of both lists belongs to the same order
    /// position, because AddOrderPositionGroup appends to each exactly once per call.
    /// </summary>
    private readonly List<View> _orderPositionGroupViews;
    private readonly List<View[]> _cutPiecesChildViews;

    /// <summary>
    /// Reverse lookups from a view created here to its data; the getters below use the dictionary
    /// indexer, so a view from elsewhere throws KeyNotFoundException.
    /// </summary>
    private readonly Dictionary<View, WoodLoggerOrderPosition> _groupViewToOrderPositionMappings;
    private readonly Dictionary<View, WoodLoggerCutPiece> _childViewToCutPieceMappings;

    /// <summary>
    /// -1 means no group has been expanded yet.
    /// </summary>
    private int _lastExpandedGroupPosition;

    public FetchWoodAdapter(ExpandableListView expandableListView)
    {
      if (expandableListView == null) { throw new ArgumentNullException(Util.M4A.Diagnostics.Member.GetName(() => expandableListView)); }
      _expandableListView = expandableListView;

      _orderPositionGroupViews = new List<View>();
      _cutPiecesChildViews = new List<View[]>();

      _groupViewToOrderPositionMappings = new Dictionary<View, WoodLoggerOrderPosition>();
      _childViewToCutPieceMappings = new Dictionary<View, WoodLoggerCutPiece>();

      _lastExpandedGroupPosition = -1;
    }

    public WoodLoggerOrderPosition GetOrderPositionOfGroupView(View orderPositionsGroupsView)
    {
      return _groupViewToOrderPositionMappings[orderPositionsGroupsView];
    }

    public WoodLoggerCutPiece GetCutPieceOfChildView(View cutPiecesChildView)
    {
      return _childViewToCutPieceMappings[cutPiecesChildView];
    }

    /// <summary>
    /// The new group lands at the end, so its group position equals GroupCount before the call; the
    /// method itself does not raise NotifyDataSetChanged.
    /// </summary>
    public void AddOrderPositionGroup(WoodLoggerOrderPosition orderPosition, LayoutInflater layoutInflater)
    {
      #region Inflate Order-Position-View and Fill with Data

      // Here's a hack: we have to pass "null" as parent because the view would break otherwise
      View orderPositionView = layoutInflater.Inflate(Resource.Layout.FetchWoodPositionGroup, null);
      orderPositionView.FindViewById<ImageView>(Resource.Id.imgTreeGroup).SetImageResource(orderPosition.Lumber.ToTreeGroupResourceDrawableId());
      orderPositionView.FindViewById<TextView>(Resource.Id.txtDateTimeRetrieved).Text = orderPosition.DateTimeRetrieved.ToUserFriendlyString();
      orderPositionView.FindViewById<TextView>(Resource.Id.txtKind).Text = orderPosition.Lumber.ToString();
      orderPositionView.FindViewById<TextView>(Resource.Id.txtCount).Text = orderPosition.ToFormattedSolidCubicMeterVarianceString();
      orderPositionView.FindViewById<TextView>(Resource.Id.txtForestHolding).Text = orderPosition.ForestHolding;
      orderPositionView.FindViewById<TextView>(Resource.Id.txtSizeGrade).Text = orderPosition.SizeGrade.ToFormattedAbbreviationFromToString();
      // The location icon is swapped only for valid coordinates; otherwise whatever the layout
      // defines stays.
      if (orderPosition.RescuePoint.HasValidGeoCoordinates) { orderPositionView.FindViewById<ImageView>(Resource.Id.imgLocation).SetImageDrawable(layoutInflater.Context.Resources.GetDrawable(Resource.Drawable.ic_cut_piece_used_with_location_bw)); }
      orderPositionView.FindViewById<TextView>(Resource.Id.txtRescuePointDistrict).Text = orderPosition.RescuePoint.District;
      orderPositionView.FindViewById<TextView>(Resource.Id.txtRescuePointNumber).Text = orderPosition.RescuePoint.Number.ToString();

      // The group is stored before its children, and the child array below is added even when
      // empty, keeping both lists the same length.
      _orderPositionGroupViews.Add(orderPositionView);
      _groupViewToOrderPositionMappings.Add(orderPositionView, orderPosition);

      // Fill Cut-Pieces data
      var cutPieceViews = new List<View>();
      foreach (WoodLoggerCutPiece cutPiece in orderPosition.WoodLoggerCutPieces)
      {
        View cutPieceView = layoutInflater.Inflate(Resource.Layout.FetchWoodCutPieceChild, null);
        cutPieceView.FindViewById<TextView>(Resource.Id.txtSolidCubicMeter).Text = cutPiece.ToFormattedSolidCubicMeterString();
        cutPieceView.FindViewById<TextView>(Resource.Id.txtCutPieceNumber).Text = cutPiece.Number.ToString();
        cutPieceView.FindViewById<TextView>(Resource.Id.txtGoodsGrade).Text = cutPiece.GoodsGrade.ToString();
        cutPieceView.FindViewById<TextView>(Resource.Id.txtCutPieceLengthDiameterAmount).Text = cutPiece.ToFormattedAmountLengthDiameterString();

        var imgCutPieceFetchState = cutPieceView.FindViewById<ImageView>(Resource.Id.imgCutPieceFetchState);
        // Every cut piece gets one of two fetch-state icons, so a row always shows its state.
        if (cutPiece.IsFetched) { imgCutPieceFetchState.SetImageDrawable(layoutInflater.Context.Resources.GetDrawable(Resource.Drawable.ic_cut_piece_used_bw)); }
        else { imgCutPieceFetchState.SetImageDrawable(layoutInflater.Context.Resources.GetDrawable(Resource.Drawable.ic_cut_piece_not_used_bw)); }

        if (cutPiece.HasValidGeoCoordinates) { cutPieceView.FindViewById<ImageView>(Resource.Id.imgLocation).SetImageDrawable(layoutInflater.Context.Resources.GetDrawable(Resource.Drawable.ic_cut_piece_used_with_location_bw)); }

        cutPieceViews.Add(cutPieceView);
        _childViewToCutPieceMappings.Add(cutPieceView, cutPiece);
      }

      // An order position without cut pieces yields an empty array, and GetChildrenCount then
      // returns 0 for it.
      _cutPiecesChildViews.Add(cutPieceViews.ToArray());

      #endregion
    }

    public override void OnGroupExpanded(int groupPosition)
    {
      // Re-expanding the group already recorded skips the collapse; any other group closes the
      // recorded one first.
      if (groupPosition != _lastExpandedGroupPosition) { _expandableListView.CollapseGroup(_lastExpandedGroupPosition); }
      base.OnGroupExpanded(groupPosition);
      // Recorded after the base call so the next expansion knows which group to collapse.
      _lastExpandedGroupPosition = groupPosition;
    }

    #region Overridden Base Properties and Methods

    public override Java.Lang.Object GetChild(int groupPosition, int childPosition)
    {
      // Returns the same prebuilt view object that GetChildView hands to the list.
      return _cutPiecesChildViews[groupPosition][childPosition];
    }

    public override long GetChildId(int groupPosition, int childPosition)
    {
      // Child positions serve as ids; they stay stable because children are never reordered or
      // removed here.
      return childPosition;
    }

    public override View GetChildView(int groupPosition, int childPosition, bool isLastChild, View convertView, ViewGroup parent)
    {
      // convertView is ignored: every row already exists, so recycling would show another row's
      // content.
      return _cutPiecesChildViews[groupPosition][childPosition];
    }

    public override int GetChildrenCount(int groupPosition)
    {
      return _cutPiecesChildViews[groupPosition].Length;
    }

    public override Java.Lang.Object GetGroup(int groupPosition)
    {
      return _orderPositionGroupViews[groupPosition];
    }

    public override long GetGroupId(int groupPosition)
    {
      // Group ids are positions; groups are only appended, never removed or reordered, so ids
      // match HasStableIds.
      return groupPosition;
    }

    public override View GetGroupView(int groupPosition, bool isExpanded, View convertView, ViewGroup parent)
    {
      return _orderPositionGroupViews[groupPosition];
    }

    public override int GroupCount
    {
      get { return _orderPositionGroupViews.Count; }
    }

    public override bool HasStableIds
    {
      get { return true; }
    }

    public override bool IsChildSelectable(int groupPosition, int childPosition)
    {
      // All child items are selectable because the user can get GPS positions about every cut piece or just look at them. 
      return true;
    }

    #endregion
  }
}
