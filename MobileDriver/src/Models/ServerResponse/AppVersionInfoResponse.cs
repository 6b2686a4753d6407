/*
 * Response carrying app version info in Data, beside the status code.
 */
using MobileDriver.Models.Order;

namespace MobileDriver.Models.ServerResponse
{
    class AppVersionInfoResponse : BaseResponse
    {
        public MobileAppVersionInfoData Data { get; set; }
    }
}
