using System;

namespace NorbeVel.Mobile.Core.Infrastructure.Utils
{
    public static class ZeroComparisonUtil
    {
        private const double Tolerance = 0.000001;

        /// <summary>
        /// True for a value within a millionth of zero, so a rounding remainder counts as zero.
        /// </summary>
        public static bool IsZero(this double value) => Math.Abs(value) < Tolerance;
    }
}
