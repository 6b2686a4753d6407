using System;

namespace NorbeVel.Mobile.Core.Infrastructure.Notifications
{
    /// <summary>
    /// The platform's busy indicator.
    /// </summary>
    public interface ILoadingService
    {
        void Show();

        void Hide();

        /// <summary>
        /// Called when the activity that shows the indicator is being destroyed.
        /// </summary>
        void PrepareForDestruction();
    }

    public interface ILoadingNotificationService
    {
        /// <summary>
        /// Shows the busy indicator until the returned handle is disposed.
        /// </summary>
        IDisposable GetLoadingHandle();
    }

    /// <summary>
    /// Keeps the indicator up while any handle is open, so nested handles do not hide it early.
    /// </summary>
    public class LoadingNotificationService : ILoadingNotificationService
    {
        private readonly ILoadingService _loadingService;
        private readonly object _lock = new object();
        private int _openHandles;

        public LoadingNotificationService(ILoadingService loadingService)
        {
            _loadingService = loadingService;
        }

        public IDisposable GetLoadingHandle()
        {
            lock (_lock)
            {
                if (_openHandles++ == 0)
                {
                    _loadingService?.Show();
                }
            }

            return new LoadingHandle(this);
        }

        private void Release()
        {
            lock (_lock)
            {
                if (--_openHandles == 0)
                {
                    _loadingService?.Hide();
                }
            }
        }

        private class LoadingHandle : IDisposable
        {
            private LoadingNotificationService _owner;

            public LoadingHandle(LoadingNotificationService owner)
            {
                _owner = owner;
            }

            public void Dispose()
            {
                // A second Dispose does nothing, so one handle never releases twice.
                System.Threading.Interlocked.Exchange(ref _owner, null)?.Release();
            }
        }
    }
}
