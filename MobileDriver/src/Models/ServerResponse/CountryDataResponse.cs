/*
 * Response carrying a list of country records in Data.
 */
using System.Collections.Generic;

namespace MobileDriver.Models.ServerResponse
{
    class CountryDataResponse : BaseResponse
    {
        public List<CountryData> Data { get; set; }
    }
}
