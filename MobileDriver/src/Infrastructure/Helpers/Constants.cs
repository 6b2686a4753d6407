/*
 * App-wide static values shared by the rest of the app: an icon file name, the header name used
 * for the session id, the default culture, a geolocation ping interval and three colors built from
 * hex strings.
 */
using Xamarin.Forms;

namespace MobileDriver.Infrastructure.Helpers
{
    public static class Constants
    {
        // Resources

        public static readonly string AppIcon = "icon.png";
     
        // Tag used to set the session id to the header

        public static readonly string TokenHeaderName = "sessionuid";

        //Settings

        public static readonly string DefaultCulture = "en-US";

        public static readonly int GeolocationPingInterval = 15;

        public static Color Blue = Color.FromHex("2B6292");

        public static Color Green = Color.FromHex("5cb85c");

        public static Color Grey = Color.FromHex("cccccc");
    }
}
