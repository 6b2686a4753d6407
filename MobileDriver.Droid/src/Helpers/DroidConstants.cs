/*
 * Holds the intent action string that the location service filters on.
 */
namespace MobileDriver.Droid.Helpers
{
    class DroidConstants
    {
        public const string BackgroundLocationService = "com.galdavik.mobiledriver_locationbackground";
    }
}
