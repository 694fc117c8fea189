using Android.Content.Res;

namespace HauRueck.Data.Extensions
{
  // Name space needs to divided into multiple files
  // ReSharper disable CheckNamespace
  internal static class RescuePointExtensions
  {
    // ReSharper restore CheckNamespace
    private static Resources Res
    {
      // Resources are read on each access from the application context.
      get { return Android.App.Application.Context.Resources; }
    }

    /// <summary>
    /// Returns the Id and the Description of this rescue point: Id - Description
    /// </summary>
    /// <param name="rescuePoint">The rescue point.</param>
    public static string ToFormattedIdDescriptionString(this RescuePoint rescuePoint)
    {
      // The format string takes Id first and Description second.
      // anyRescuePointId? - anyRescuePointText?
      return Res.GetString(Resource.String.rescuePointIdDescriptionFormat, rescuePoint.Id, rescuePoint.Description);
    }
  }
}
