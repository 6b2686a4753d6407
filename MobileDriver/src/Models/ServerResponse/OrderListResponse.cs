/*
 * Response carrying a list of orders in Orders.
 */
using System.Collections.Generic;
using MobileDriver.Models.Order;

namespace MobileDriver.Models.ServerResponse
{
    class OrderListResponse : BaseResponse
    {
        public List<OrderData> Orders { get; set; }
    }
}
