using NorbeVel.Mobile.Core.Infrastructure.Notifications;

namespace NorbeVel.Mobile.Droid.Infrastructure
{
    /// <summary>
    /// The phone's text screen draws no busy overlay, so this only keeps whether one is up.
    /// </summary>
    public class DroidLoadingService : ILoadingService
    {
        public bool IsShowing { get; private set; }

        public void Show() => IsShowing = true;

        public void Hide() => IsShowing = false;

        /// <summary>
        /// The indicator goes with the activity, so it must not stay up.
        /// </summary>
        public void PrepareForDestruction() => Hide();
    }
}
