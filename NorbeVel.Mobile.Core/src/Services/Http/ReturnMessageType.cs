using NorbeVel.Mobile.Core.Infrastructure.Helpers;
using LanguageExt;

namespace NorbeVel.Mobile.Core.Services.Http
{
    /// <summary>
    /// The server's returnMessageType, read without regard to case.
    /// </summary>
    public enum ReturnMessageType
    {
        None,
        Success,
        Error
    }

    public static class DefaultResponseExtensions
    {
        /// <summary>
        /// The same rule as ApiResponse.IsSuccess: a success message type or a positive returnVal.
        /// </summary>
        public static bool IsSuccess(this DefaultResponse response) =>
            new EnumParser<ReturnMessageType>(response.ReturnMessageType).Parse()
                .IfNone(ReturnMessageType.None) == ReturnMessageType.Success ||
            response.ReturnVal > 0;
    }
}
