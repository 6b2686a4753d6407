using System;
using System.Linq;

namespace MobileDriver.Infrastructure.Helpers
{
    /// <summary>
    /// A dotted version such as "1.0.3", compared part by part as numbers, so "1.0.10" is newer
    /// than "1.0.9". A missing part counts as 0 ("1.2" equals "1.2.0"), and so does a part that
    /// does not start with digits.
    /// </summary>
    public class AppVersion : IComparable<AppVersion>
    {
        private readonly int[] _parts;

        public AppVersion(string version)
        {
            _parts = (version ?? string.Empty).Split('.').Select(ParsePart).ToArray();
        }

        public int CompareTo(AppVersion other)
        {
            for (var i = 0; i < Math.Max(_parts.Length, other._parts.Length); i++)
            {
                var result = PartAt(i).CompareTo(other.PartAt(i));
                if (result != 0)
                {
                    return result;
                }
            }
            return 0;
        }

        public static bool operator <(AppVersion left, AppVersion right) => left.CompareTo(right) < 0;

        public static bool operator >(AppVersion left, AppVersion right) => left.CompareTo(right) > 0;

        private int PartAt(int index) => index < _parts.Length ? _parts[index] : 0;

        /// <summary>
        /// Reads the part's leading digits: "3 beta" gives 3.
        /// </summary>
        private static int ParsePart(string part)
        {
            var digits = new string(part.Trim().TakeWhile(char.IsDigit).ToArray());
            return int.TryParse(digits, out var number) ? number : 0;
        }
    }
}
