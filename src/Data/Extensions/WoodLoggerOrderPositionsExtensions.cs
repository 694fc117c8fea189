/*
 * Sums the cut-piece volumes over a set of order positions, counting either only the fetched
 * pieces or all of them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Content.Res;

namespace HauRueck.Data.Extensions
{
	static class WoodLoggerOrderPositionsExtensions
	{
		static Resources Res { get { return Android.App.Application.Context.Resources; } }

		public static double ComputeCutPieceSolidCubicMeterFetchedSum (this IEnumerable<WoodLoggerOrderPosition> orderPositions)
		{
			// The raw per-piece values are summed first and scaled once by π/4 · 10⁻⁶, so a raw
			// sum of 1,000,000 gives about 0.785. Empty input, or no fetched piece, yields 0.
			return Math.PI / 4.0 * 1E-06 * orderPositions.SelectMany (op => op.WoodLoggerCutPieces).Where (cp => cp.IsFetched).Select (cp => cp.SolidCubicMeterWithoutFactor_PI_BY_4E6).Sum ();
		}

		public static double ComputeCutPieceSolidCubicMeterAllSum (this IEnumerable<WoodLoggerOrderPosition> orderPositions)
		{
			return Math.PI / 4.0 * 1E-06 * orderPositions.SelectMany (op => op.WoodLoggerCutPieces).Select (cp => cp.SolidCubicMeterWithoutFactor_PI_BY_4E6).Sum ();
		}
	}
}
