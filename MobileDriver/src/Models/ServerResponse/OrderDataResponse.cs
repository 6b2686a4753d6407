/*
 * Generic response whose Data list holds whatever item type TDataType names, so one class serves
 * several lists.
 */
using System.Collections.Generic;
using MobileDriver.Models.Order;

namespace MobileDriver.Models.ServerResponse
{
    class OrderDataResponse<TDataType> : BaseResponse
    {
        public List<TDataType> Data { get; set; }
    }
}
