/*
 * Models the common fields of an API reply and derives a typed message type and a success flag
 * from them, while ResponseBase carries the HTTP status code.
 */
using System.Net;
using NorbeVel.Mobile.Core.Infrastructure.Helpers;
using LanguageExt;

namespace NorbeVel.Mobile.Core.Services.Http
{
    public class ApiResponse : ResponseBase
    {
        public string returnMessage { get; set; }
        public int returnVal { get; set; }
        public string returnMessageType { get; set; }
        
        /// <summary>
        /// A missing or unparseable message type falls back to None rather than throwing.
        /// </summary>
        public ReturnMessageType ReturnMessageType =>
            new EnumParser<ReturnMessageType>(returnMessageType)
                .Parse()
                .IfNone(ReturnMessageType.None);

        /// <summary>
        /// Either test is enough, so a reply with returnVal 1 and an unknown message type still
        /// counts as a success.
        /// </summary>
        public bool IsSuccess =>
            ReturnMessageType == ReturnMessageType.Success ||
            returnVal > 0;
    }
    public class ResponseBase
    {
        public HttpStatusCode StatusCode { get; set; }
    }
}
