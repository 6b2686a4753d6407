/*
 * Computes the great-circle distance between two Xamarin.Essentials locations with the spherical
 * law of cosines. The result comes out in miles and is converted to the requested unit, kilometres
 * by default.
 */
using Xamarin.Essentials;

namespace NorbeVel.Mobile.Core.Services.Geolocation
{
    public static class CoordinatesDistanceExtensions
    {
        public static double DistanceTo(this Location baseCoordinates, Location targetCoordinates)
        {
            return DistanceTo(baseCoordinates, targetCoordinates, UnitOfLength.Kilometers);
        }

        public static double DistanceTo(this Location baseCoordinates, Location targetCoordinates, UnitOfLength unitOfLength)
        {
            var baseRad = System.Math.PI * baseCoordinates.Latitude / 180;
            var targetRad = System.Math.PI * targetCoordinates.Latitude / 180;
            var theta = baseCoordinates.Longitude - targetCoordinates.Longitude;
            var thetaRad = System.Math.PI * theta / 180;

            // This is the cosine of the central angle between the two points. For example, two
            // points on the equator one degree of longitude apart give cos(1°).
            double dist =
                System.Math.Sin(baseRad) * System.Math.Sin(targetRad) + System.Math.Cos(baseRad) *
                System.Math.Cos(targetRad) * System.Math.Cos(thetaRad);
            // Rounding can push the value slightly above 1, as for two identical points, where Acos
            // would yield NaN; it is kept within Acos' range.
            dist = System.Math.Acos(System.Math.Max(-1, System.Math.Min(1, dist)));

            // The angle is converted to degrees. Each degree is then 60 nautical miles times
            // 1.1515 statute miles, about 69.09 miles; after conversion to kilometres, one degree
            // is about 111.2 km.
            dist = dist * 180 / System.Math.PI;
            dist = dist * 60 * 1.1515;

            return unitOfLength.ConvertFromMiles(dist);
        }
    }
}
