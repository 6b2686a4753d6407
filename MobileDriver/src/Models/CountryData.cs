namespace MobileDriver.Models
{
    /// <summary>
    /// One country as the server lists it for the profile's country choice.
    /// </summary>
    public class CountryData
    {
        public string CountryCode { get; set; }

        public string CountryName { get; set; }
    }
}
