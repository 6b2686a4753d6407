using System;
using System.Timers;
using NorbeVel.Mobile.Core.Services.Contracts;
using Xamarin.Forms;

namespace NorbeVel.Mobile.Droid.Infrastructure
{
    /// <summary>
    /// IAdvancedTimer over System.Timers.Timer; Elapsed runs on a pool thread, not the UI thread.
    /// </summary>
    public class AdvancedTimerImplementation : IAdvancedTimer
    {
        private Timer _timer;

        /// <summary>
        /// Registers the timer so DependencyService.Get&lt;IAdvancedTimer&gt;() finds it.
        /// </summary>
        public static void Init() => DependencyService.Register<IAdvancedTimer, AdvancedTimerImplementation>();

        public bool IsTimerEnabled => _timer != null && _timer.Enabled;

        public void InitTimer(int interval, EventHandler elapsed, bool autoReset)
        {
            _timer?.Dispose();
            _timer = new Timer(interval) { AutoReset = autoReset };
            _timer.Elapsed += (sender, e) => elapsed(sender, e);
        }

        public void StartTimer() => _timer?.Start();

        public void StopTimer() => _timer?.Stop();
    }
}
