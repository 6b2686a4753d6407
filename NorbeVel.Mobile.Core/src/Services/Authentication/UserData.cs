/*
 * Immutable bundle of the fields that a successful login reply yields. LoginService builds it, and
 * LoggedInUser copies its values. The mutable Dictionary passed in is exposed only through the
 * read-only interface.
 */
using System.Collections.Generic;

namespace NorbeVel.Mobile.Core.Services.Authentication
{
    public class UserData : IUserData
    {
        public string Useruid { get; }
        public string SessionUid { get; }
        public string Username { get; }
        public string Timezonecode { get; }
        public string UserTypeLevelNumber { get; }
        public string HasTermsAgreed { get; }

        public string DistanceForGeoAlert { get; }
        public IReadOnlyDictionary<string, string> AdditionalProperties { get; }

        /// <summary>
        /// LoginService passes these arguments by position, and all of them except the last are
        /// strings. A swapped pair, such as sessionUid and username, would still compile and
        /// silently store the wrong values.
        /// </summary>
        public UserData(
            string useruid,
            string sessionUid,
            string username,
            string timezonecode,
            string userTypeLevelNumber,
            string hasTermsAgreed,
            string distanceForGeoAlert,
            Dictionary<string, string> additionalProperties)
        {
            Useruid = useruid;
            SessionUid = sessionUid;
            Username = username;
            Timezonecode = timezonecode;
            UserTypeLevelNumber = userTypeLevelNumber;
            HasTermsAgreed = hasTermsAgreed;
            DistanceForGeoAlert = distanceForGeoAlert;
            AdditionalProperties = additionalProperties;
        }
    }
}
