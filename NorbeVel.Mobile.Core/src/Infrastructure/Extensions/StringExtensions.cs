namespace NorbeVel.Mobile.Core.Infrastructure.Extensions
{
    public static class StringExtensions
    {
        /// <summary>
        /// The server's flags: "1" or "true" in any case is true; anything else, null included, is
        /// false.
        /// </summary>
        public static bool ToBool(this string value)
        {
            return value == "1" || (bool.TryParse(value, out var result) && result);
        }
    }
}
