using System;
using System.Globalization;

namespace NorbeVel.Mobile.Core.Infrastructure.Utils
{
    public static class DateTimeUtil
    {
        /// <summary>
        /// Joins a date, such as "2024-03-05", and a time of day, such as "14:30", read in the
        /// invariant culture; DateTime.MinValue when either cannot be read.
        /// </summary>
        public static DateTime Parse(string date, string time)
        {
            if (DateTime.TryParse(date, CultureInfo.InvariantCulture, DateTimeStyles.None, out var day)
                && TimeSpan.TryParse(time, CultureInfo.InvariantCulture, out var timeOfDay))
            {
                return day.Date + timeOfDay;
            }

            return DateTime.MinValue;
        }
    }
}
