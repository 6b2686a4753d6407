/*
 * Every response class derives from this and adds its own payload beside the HTTP status code.
 */
using System.Net;

namespace MobileDriver.Models.ServerResponse
{
    public class BaseResponse
    {
        public HttpStatusCode StatusCode { get; set; }
    }
}
