/*
 * Pins how AppVersion orders version strings: parts are compared one by one as numbers, so 1.0.9
 * comes before 1.0.10, and a missing trailing part counts as zero.
 */
using MobileDriver.Infrastructure.Helpers;
using Xunit;

namespace MobileDriver.Tests.App
{
    public class AppVersionTests
    {
        [Theory]
        [InlineData("1.0.9", "1.0.10")]
        [InlineData("1.2", "1.2.1")]
        [InlineData("1.9.9", "2.0")]
        public void Versions_compare_part_by_part_as_numbers(string older, string newer)
        {
            Assert.True(new AppVersion(older) < new AppVersion(newer));
            Assert.True(new AppVersion(newer) > new AppVersion(older));
        }

        [Fact]
        public void A_missing_part_counts_as_zero()
        {
            // 1.2 against 1.2.0 is neither less nor greater, so the two rank equal.
            Assert.False(new AppVersion("1.2") < new AppVersion("1.2.0"));
            Assert.False(new AppVersion("1.2") > new AppVersion("1.2.0"));
        }
    }
}
