/*
 * Response carrying state and province records in Data.
 */
using System.Collections.Generic;

namespace MobileDriver.Models.ServerResponse
{
    class StateProvinceDataResponse : BaseResponse
    {
        public List<StateProvinceData> Data { get; set; }
    }
}
