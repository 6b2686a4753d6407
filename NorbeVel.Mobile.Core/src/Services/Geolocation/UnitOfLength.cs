/*
 * Converts distances given in statute miles into other units by a fixed factor, with one shared
 * instance per unit. For example, 2 miles through Kilometers gives 3.218688.
 */
namespace NorbeVel.Mobile.Core.Services.Geolocation
{
    public class UnitOfLength
    {
        private readonly double _fromMilesFactor;

        private UnitOfLength(double fromMilesFactor)
        {
            _fromMilesFactor = fromMilesFactor;
        }

        public double ConvertFromMiles(double input)
        {
            return input * _fromMilesFactor;
        }

        public static UnitOfLength Kilometers = new UnitOfLength(1.609344);
        public static UnitOfLength NauticalMiles = new UnitOfLength(0.8684);
        public static UnitOfLength Miles = new UnitOfLength(1);
        public static UnitOfLength Feet = new UnitOfLength(5280);
    }
}
