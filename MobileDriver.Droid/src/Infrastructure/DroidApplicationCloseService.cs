using NorbeVel.Mobile.Core.Services.Contracts;

namespace NorbeVel.Mobile.Droid.Infrastructure
{
    /// <summary>
    /// The contract asks nothing of the platform yet, so there is nothing to close here.
    /// </summary>
    public class DroidApplicationCloseService : IApplicationCloseService
    {
    }
}
