// Stands in for XLabs.Platform's Geolocator. Part 003 only creates one (LinkerFix keeps the type
// from being linked away); positions come through Xamarin.Essentials, so it holds no members.
namespace XLabs.Platform.Services.Geolocation
{
    public class Geolocator
    {
    }
}
