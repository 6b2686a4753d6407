namespace MobileDriver.Models
{
    /// <summary>
    /// The newest app version the server offers for each platform, with where to get it.
    /// </summary>
    public class MobileAppVersionInfoData
    {
        [Newtonsoft.Json.JsonProperty("mobile_driver_app_version_android")]
        public string AppVersionAndroid { get; set; }

        [Newtonsoft.Json.JsonProperty("mobile_driver_app_version_ios")]
        public string AppVersionIOS { get; set; }

        [Newtonsoft.Json.JsonProperty("mobile_driver_app_url_android")]
        public string AndroidUpdateUrl { get; set; }

        [Newtonsoft.Json.JsonProperty("mobile_driver_app_url_ios")]
        public string IOSUpdateUrl { get; set; }
    }
}
