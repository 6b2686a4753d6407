/*
 * Delivery time status codes with fixed values 0 to 5; Ok, being 0, is the default.
 */
namespace MobileDriver.Models.Enums
{
    public enum DeliveryTimeStatusEnum
    {
        Ok = 0,
        IsTimeStop = 1,
        WithinDeliveryTime = 2,
        DelayedDeliveryTime = 3,
        PastDeliveryTime = 4,
        PastDelayedDeliveryTime = 5
    }
}
