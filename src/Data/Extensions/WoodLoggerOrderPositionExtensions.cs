/*
 * Formats the solid cubic metre volume of one order position for display. Each single-position
 * method wraps the position in a one-element array to reuse the collection sums, then fills the
 * localized unit format. The variance string stacks the fetched volume over the total.
 */
using Android.Content;
using Android.Content.Res;


namespace HauRueck.Data.Extensions
{
	static class WoodLoggerOrderPositionExtensions
	{
		static Resources Res { get { return Android.App.Application.Context.Resources; } }

		public static string ToFormattedSolidCubicMeterFetchedString (this WoodLoggerOrderPosition orderPosition)
		{
			var sum = new WoodLoggerOrderPosition [] { orderPosition }.ComputeCutPieceSolidCubicMeterFetchedSum ();
			return Res.GetString (Resource.String.SolidCubicMeterUnitFormat, sum);
		}

		public static string ToFormattedSolidCubicMeterAllString (this WoodLoggerOrderPosition orderPosition)
		{
			var sum = new WoodLoggerOrderPosition [] { orderPosition }.ComputeCutPieceSolidCubicMeterAllSum ();
			return Res.GetString (Resource.String.SolidCubicMeterUnitFormat, sum);
		}

		public static string ToFormattedSolidCubicMeterVarianceString (this WoodLoggerOrderPosition orderPosition)
		{
			var f = orderPosition.ToFormattedSolidCubicMeterFetchedString ();
			var a = orderPosition.ToFormattedSolidCubicMeterAllString ();
			// With fetched text F and total text A, the result is "F /", a line break, then "A".
			return f + " /" + System.Environment.NewLine + a;
		}
	}
}
