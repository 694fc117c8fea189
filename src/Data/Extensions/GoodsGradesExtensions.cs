using System.Collections.Generic;
using System.Linq;
using Android.Content.Res;

namespace HauRueck.Data.Extensions
{
  // Name space needs to divided into multiple files
  // ReSharper disable CheckNamespace
  internal static class GoodsGradesExtensions
  {
    // ReSharper restore CheckNamespace
    private static Resources Res
    {
      get { return Android.App.Application.Context.Resources; }
    }

    /// <summary>
    /// Returns all abbreviations of every goods grade concatenated and separated by the list join delimiter.
    /// </summary>
    /// <param name="goodsGrades">The goods grades.</param>
    public static string ToStringByResources(this IEnumerable<GoodsGrade> goodsGrades)
    {
      // The delimiter comes from resources so it can be localized. An empty sequence yields an
      // empty string.
      string delimiter = Res.GetString(Resource.String.listJoinDelimiter);
      var goodsGradesAbbreviations = goodsGrades.Select(h => h.Abbreviation).ToArray();
      return string.Join(delimiter, goodsGradesAbbreviations);
    }
  }
}
