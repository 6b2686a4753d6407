using System;
using System.Collections.Generic;

namespace NorbeVel.Mobile.Core.Services.Authentication
{
    /// <summary>
    /// The user fields the login returns; AdditionalProperties holds every field of the response
    /// by name.
    /// </summary>
    public interface IUserData
    {
        string Useruid { get; }
        string SessionUid { get; }
        string Username { get; }
        string Timezonecode { get; }
        string UserTypeLevelNumber { get; }
        string HasTermsAgreed { get; }
        string DistanceForGeoAlert { get; }
        IReadOnlyDictionary<string, string> AdditionalProperties { get; }
    }

    /// <summary>
    /// Who uses the app; the user data may be read only while IsLoggedIn.
    /// </summary>
    public interface IUserIdentity : IUserData
    {
        bool IsLoggedIn { get; }
    }

    public class UserIsNotLoggedInException : Exception
    {
        public UserIsNotLoggedInException(string message) : base(message)
        {
        }
    }
}
