namespace HauRueck.Adapters
{
  using System;

  using Android.App;
  using Android.Content;
  using Android.Views;
  using Android.Widget;

  using HauRueck.Data;

  /// <summary>
  /// Array adapter for generic entity representation.
  /// </summary>
  sealed class EntityArrayAdapter<TEntity, TItemView> : ArrayAdapter<TEntity>
          where TEntity : EntityBase
          where TItemView : View, IEntityPreparable<TEntity>, new()
  {
    /// <summary>
    /// Provides a new adapter instance.
    /// </summary>
    /// <param name="activity">The activity to work on.</param>
    public EntityArrayAdapter(Activity activity)
      : base(activity, 0)
    {
    }

    #region Base Method

    /// <summary>
    /// Gets a initialized view of the <b>TItemView</b>-Instance.
    /// </summary>
    /// <param name="position">The position within the list.</param>
    /// <param name="convertView">The converted view.</param>
    /// <param name="parent">The parent view.</param>
    /// <returns>The initialized <b>TItemView</b>-Instance as view.</returns>
    public override View GetView(int position, View convertView, ViewGroup parent)
    {      
      // A new item view is created for every row and convertView is never reused, so TItemView
      // needs a parameterless constructor.
      var itemView = new TItemView();
      itemView.Prepare((Activity)this.Context, this.GetItem(position));

      return itemView;
    }

    #endregion
  }
}
