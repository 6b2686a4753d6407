using System;

namespace NorbeVel.Mobile.Core.Infrastructure.Environment
{
    /// <summary>
    /// Which server the app talks to: the live one or the sandbox.
    /// </summary>
    public enum AppMode
    {
        PROD,
        SANDBOX
    }

    public interface IAppEnvironment
    {
        AppMode Mode { get; }

        event EventHandler ModeChanged;

        void SetMode(AppMode mode);

        bool IsDevelopment();
    }

    /// <summary>
    /// Starts in production; ModeChanged fires only when the mode really changes.
    /// </summary>
    public class AppEnvironment : IAppEnvironment
    {
        public AppMode Mode { get; private set; } = AppMode.PROD;

        public event EventHandler ModeChanged;

        public void SetMode(AppMode mode)
        {
            if (Mode == mode)
            {
                return;
            }

            Mode = mode;
            ModeChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Development means the sandbox server.
        /// </summary>
        public bool IsDevelopment() => Mode == AppMode.SANDBOX;
    }
}
