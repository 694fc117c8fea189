using Android.Content.Res;
using Util.M4A.MathConverters;

namespace HauRueck.Data.Extensions
{
  // Name space needs to divided into multiple files
  // ReSharper disable CheckNamespace
  internal static class WoodLoggerCutPieceExtensions
  {
    // ReSharper restore CheckNamespace
    private static Resources Res 
    { 
      get { return Android.App.Application.Context.Resources; }
    }

    /// <summary>
    /// Returns a formatted string with this instance's solid cubic meter value: Vm solid %
    /// </summary>
    /// <param name="cutPiece">This instance.</param>
    public static string ToFormattedSolidCubicMeterString(this WoodLoggerCutPiece cutPiece)
    {
      // The volume is shown without unit conversion.
      return Res.GetString(Resource.String.cutPieceSolidCubicMeterFormat, cutPiece.SolidCubicMeter);
    }

    /// <summary>
    /// Returns a formatted string with this instance's amount, length and diameter value: A x L x Ø
    /// </summary>
    /// <param name="cutPiece">This instance.</param>
    public static string ToFormattedAmountLengthDiameterString(this WoodLoggerCutPiece cutPiece)
    {
      // Length is stored in centimetres and shown in metres, so a Length of 400 is formatted as 4.
      // anyAmount x anyLengthInM x anyDiameter
      return Res.GetString(Resource.String.cutPieceAmountLengthDiameterFormat, cutPiece.Amount, ValueConverter.CentimeterToMeter(cutPiece.Length), cutPiece.Diameter);
    }
  }
}
