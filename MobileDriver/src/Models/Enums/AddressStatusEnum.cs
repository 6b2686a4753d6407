/*
 * Address status codes with fixed values; Ok is 0, so it is the default.
 */
namespace MobileDriver.Models.Enums
{
    public enum AddressStatusEnum
    {
        Ok = 0,
        FailedGeocodeLocation = 1,
        ApproxGeocodeLocation = 2,
        IsBusinessAddress = 3
    }
}
