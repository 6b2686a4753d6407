/*
 * Response carrying an order's package pieces as an enumerable in Data.
 */
using System.Collections.Generic;
using MobileDriver.Models.Order;

namespace MobileDriver.Models.ServerResponse
{
    public class GetOrderPackagePieceResponse : BaseResponse
    {
        public IEnumerable<OrderPackagePieceData> Data { get; set; }
    }
}
