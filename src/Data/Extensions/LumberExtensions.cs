/*
 * Builds display values for a Lumber: a name-and-abbreviation string filled into a localized
 * format resource, and a drawable id picked by its tree group. Resources are read from the
 * application context on each call.
 */
using Android.Content;
using Android.Content.Res;


namespace HauRueck.Data.Extensions
{
	static class LumberExtensions
	{
		static Resources Res { get { return Android.App.Application.Context.Resources; } }

		public static string ToFormattedNameAbbreviationString (this Lumber lumber)
		{
			return Res.GetString (Resource.String.LumberFormat, lumber.Name, lumber.Abbreviation);
		}

		public static int ToTreeGroupResourceDrawableId (this Lumber lumber)
		{
			switch (lumber.TreeGroup) {
				case TreeGroupEnum.Unknown:
					return Resource.Drawable.tree_group_unknown;
				case TreeGroupEnum.Broadleaf:
					return Resource.Drawable.ic_tree_group_broadleaf_white_48dp;
				case TreeGroupEnum.Conifer:
					return Resource.Drawable.ic_tree_group_conifer_white_48dp;
				// Any TreeGroup value outside the three listed cases yields 0 instead of an image
				// id.
				default:
					return 0;
			}
		}
	}
}
