/*
 * Holds the role name that UserService sends with every login request.
 */
namespace NorbeVel.Mobile.Core.Services.Authentication.UserService
{
    public class UserServiceOptions
    {
        public string PreferredUserRole { get; }

        public UserServiceOptions(string preferredUserRole)
        {
            PreferredUserRole = preferredUserRole;
        }
    }
}
