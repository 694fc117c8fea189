/*
 * Contract for views that fill themselves from an entity using an activity.
 */
using Android.App;

namespace HauRueck.Adapters
{
    using Data;

    internal interface IEntityPreparable<TEntity> where TEntity : EntityBase
    {
        void Prepare(Activity activity, TEntity entity);
    }
}
