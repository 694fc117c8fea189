using Android.Content.Res;

namespace HauRueck.Data.Extensions
{
  // Name space needs to divided into multiple files
  // ReSharper disable CheckNamespace
  internal static class SizeGradeExtensions
  {
    // ReSharper restore CheckNamespace
    private static Resources Res 
    { 
      get { return Android.App.Application.Context.Resources; }
    }

    /// <summary>
    /// Returns the SizeGrade as a formatted string: Abbr. (Min - Max)
    /// </summary>
    /// <param name="sizeGrade">The size grade.</param>
    public static string ToFormattedAbbreviationFromToString(this SizeGrade sizeGrade)
    {
      // The format string receives Abbreviation, From and To in that order, for example
      // "A (10 - 20)".
      // anyAbbreviation (anyFromValue - anyToValue)
      return Res.GetString(Resource.String.sizeGradeFormattedAbbrFromToFormat, sizeGrade.Abbreviation, sizeGrade.From, sizeGrade.To);
    }
  }
}
