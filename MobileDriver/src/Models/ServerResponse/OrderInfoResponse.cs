/*
 * Response carrying a single order in OrderData.
 */
using MobileDriver.Models.Order;

namespace MobileDriver.Models.ServerResponse
{
    class OrderInfoResponse : BaseResponse
    {
        public OrderData OrderData { get; set; }
    }
}
