/*
 * Represents a user who has not logged in. IsLoggedIn is false, and every other identity or data
 * property throws UserIsNotLoggedInException when it is read, so callers must check IsLoggedIn
 * first. UserService assigns it on logout, and LoginResult.Failure carries it as its Data.
 */
using System.Collections.Generic;

namespace NorbeVel.Mobile.Core.Services.Authentication
{
    public class AnonymousUser : IUserIdentity, IUserData
    {
        public bool IsLoggedIn => false;

        public string Useruid => throw new UserIsNotLoggedInException("User is not logged in");

        public string Username => throw new UserIsNotLoggedInException("User is not logged in");

        public string Timezonecode => throw new UserIsNotLoggedInException("User is not logged in");

        public string UserTypeLevelNumber => throw new UserIsNotLoggedInException("User is not logged in");

        public string HasTermsAgreed => throw new UserIsNotLoggedInException("User is not logged in");

        public string DistanceForGeoAlert => throw new UserIsNotLoggedInException("User is not logged in");

        /// <summary>
        /// The dictionary read throws like the string properties do; an empty dictionary is not
        /// returned instead.
        /// </summary>
        public IReadOnlyDictionary<string, string> AdditionalProperties => throw new UserIsNotLoggedInException("User is not logged in");

        public string SessionUid => throw new UserIsNotLoggedInException("User is not logged in");
    }
}
