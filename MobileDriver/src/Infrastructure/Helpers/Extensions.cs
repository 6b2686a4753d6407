/*
 * Turns a time-of-day string into an hour label by parsing it on today's date with the invariant
 * culture.
 */
using System;
using System.Globalization;

namespace MobileDriver.Infrastructure.Helpers
{
    public static class Extensions
    {
        public static string ToRouteStartTimeValue(this string value)
        {
            DateTime result = DateTime.Parse($"{DateTime.Now.Date:MM/dd/yyyy} {value}", CultureInfo.InvariantCulture);
            // The "h tt" format drops minutes, so "14:30" becomes "2 PM"; input DateTime.Parse
            // cannot read makes it throw FormatException.
            return result.ToString("h tt", CultureInfo.InvariantCulture);
        }
    }
}
