/*
 * Holds the data of a logged-in user, taken once from an IUserData when the object is built;
 * IsLoggedIn is always true. UserService builds one from the data that a successful LoginService
 * call returns.
 */
using System.Collections.Generic;

namespace NorbeVel.Mobile.Core.Services.Authentication
{
    public class LoggedInUser : IUserIdentity, IUserData
    {

        public bool IsLoggedIn => true;

        public string Useruid { get; }

        public string Username { get; }

        public string Timezonecode { get; }

        public string UserTypeLevelNumber { get; }

        public string HasTermsAgreed { get; }

        public string DistanceForGeoAlert { get; }

        public IReadOnlyDictionary<string, string> AdditionalProperties { get; }
        public string SessionUid { get; } 

        

        /// <summary>
        /// data must not be null. Each value is read once here and never refreshed, and
        /// AdditionalProperties keeps the same dictionary reference that data exposes.
        /// </summary>
        public LoggedInUser(IUserData data)
        {
            Useruid = data.Useruid;
            Username = data.Username;
            Timezonecode = data.Timezonecode;
            UserTypeLevelNumber = data.UserTypeLevelNumber;
            HasTermsAgreed = data.HasTermsAgreed;
            DistanceForGeoAlert = data.DistanceForGeoAlert;
            SessionUid = data.SessionUid;
            AdditionalProperties = data.AdditionalProperties;
        }
    }
}
