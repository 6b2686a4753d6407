/*
 * Response carrying the user profile in Data.
 */
namespace MobileDriver.Models.ServerResponse
{
    class UserProfileResponse : BaseResponse
    {
        public UserProfileData Data { get; set; }
    }
}
