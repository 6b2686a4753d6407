namespace MobileDriver.Models
{
    /// <summary>
    /// The newest app version the server offers for each platform, with where to get it.
    /// </summary>
    public class MobileAppVersionInfoData
    {
        public string AppVersionAndroid { get; set; }

        public string AppVersionIOS { get; set; }

        public string AndroidUpdateUrl { get; set; }

        public string IOSUpdateUrl { get; set; }
    }
}
