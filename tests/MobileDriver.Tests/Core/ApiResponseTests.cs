/*
 * IsSuccess holds when returnMessageType is success in any letter case, whatever returnVal is, or
 * when returnVal is positive. Error with 0, a null type, or the text 1 with 0 all fail.
 */
using NorbeVel.Mobile.Core.Services.Http;
using Xunit;

namespace MobileDriver.Tests.Core
{
    public class ApiResponseTests
    {
        [Theory]
        [InlineData("success", 0, true)]
        [InlineData("SUCCESS", -1, true)]
        [InlineData("error", 1, true)]
        [InlineData("error", 0, false)]
        [InlineData(null, 0, false)]
        [InlineData("1", 0, false)]
        public void Success_is_a_success_message_type_or_a_positive_value(string messageType, int returnVal, bool success)
        {
            var response = new ApiResponse { returnMessageType = messageType, returnVal = returnVal };

            Assert.Equal(success, response.IsSuccess);
        }
    }
}
