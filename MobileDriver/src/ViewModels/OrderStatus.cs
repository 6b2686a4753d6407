/*
 * Two view-layer enums with explicit values, separate from Models.Enums.OrderStatusEnum; each
 * defaults to 0 (None, Inactive).
 */
namespace MobileDriver.ViewModels
{
    public enum OrderReturnStatus
    {
        None = 0,
        Merge = 1,
        Exchange = 2,
        Return = 3
    }

    public enum OrderStatus
    {
        Inactive = 0,
        Active = 1,
        CustomerSigned = 2,
        Failed = 3,
        Cancelled = 4,
        PhotoProofSent = 5
    }
}
