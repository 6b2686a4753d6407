/*
 * Checks Location.DistanceTo and the UnitOfLength conversions against known great-circle figures.
 */
using NorbeVel.Mobile.Core.Services.Geolocation;
using Xamarin.Essentials;
using Xunit;

namespace MobileDriver.Tests.Core
{
    public class DistanceTests
    {
        [Theory]
        [InlineData(0, 0, 0, 1, 111.19)]
        [InlineData(52.2297, 21.0122, 52.4064, 16.9252, 278.44)]
        public void Distance_is_the_great_circle_in_kilometres(double lat1, double lon1, double lat2, double lon2, double km)
        {
            Assert.Equal(km, new Location(lat1, lon1).DistanceTo(new Location(lat2, lon2)), 2);
        }

        [Fact]
        public void Units_convert_from_statute_miles()
        {
            // The kilometre factor is exact: one statute mile is 1.609344 km.
            Assert.Equal(16.09344, UnitOfLength.Kilometers.ConvertFromMiles(10), 6);
            Assert.Equal(8.684, UnitOfLength.NauticalMiles.ConvertFromMiles(10), 6);
            Assert.Equal(52800, UnitOfLength.Feet.ConvertFromMiles(10), 6);
            // One degree of longitude on the equator is 111.19 km, which is 69.09 statute miles at
            // 1.609344 km per mile.
            Assert.Equal(69.09, new Location(0, 0).DistanceTo(new Location(0, 1), UnitOfLength.Miles), 2);
        }
    }
}
