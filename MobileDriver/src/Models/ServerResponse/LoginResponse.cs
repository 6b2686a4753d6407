/*
 * Response carrying the login reply under LoginData.
 */
namespace MobileDriver.Models.ServerResponse
{
    class LoginResponse : BaseResponse
    {
        public UserLoginData LoginData { get; set; }
    }
}
