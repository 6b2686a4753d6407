/*
 * Response carrying the order counts summary in OrdersData.
 */
using MobileDriver.Models.Order;

namespace MobileDriver.Models.ServerResponse
{
    class TotalOrdersInfoResponse : BaseResponse
    {
        public OrdersInfoData OrdersData { get; set; }
    }
}
