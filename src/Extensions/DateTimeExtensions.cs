/*
 * Formats a timestamp as a day label followed by the time in 24-hour form.
 */
using System;
using Android.App;

namespace HauRueck.Extensions
{
	internal static class DateTimeExtensions
	{
		public static string ToUserFriendlyString(this DateTime dateTime)
		{
			string dateString;

			if (dateTime.Date == DateTime.Today)
			{
				dateString = Application.Context.ApplicationContext.GetString(Resource.String.DateToday);
			}
			else if (dateTime.Date == DateTime.Today.AddDays(-1))
			{
				dateString = Application.Context.ApplicationContext.GetString(Resource.String.DateYesterday);
			}
			else
			{
				dateString = dateTime.ToShortDateString();
			}

			// Example: yesterday at 7:05:03 gives the yesterday string, then ", 07:05:03" and a
			// fixed suffix; older dates use the culture's short date.
			return string.Format("{0}, {1:HH:mm:ss} Uhr", dateString, dateTime);
		}
	}
}
