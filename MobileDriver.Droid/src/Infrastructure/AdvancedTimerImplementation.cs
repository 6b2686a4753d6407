using System;
using Android.OS;
using NorbeVel.Mobile.Core.Services.Contracts;
using Xamarin.Forms;

namespace NorbeVel.Mobile.Droid.Infrastructure
{
    /// <summary>
    /// IAdvancedTimer over a Handler on the main looper; Elapsed runs on the UI thread.
    /// </summary>
    public class AdvancedTimerImplementation : IAdvancedTimer
    {
        private readonly Handler _handler = new Handler(Looper.MainLooper);
        private Action _tick;
        private int _interval;
        private EventHandler _elapsed;
        private bool _autoReset;

        /// <summary>
        /// Registers the timer so DependencyService.Get&lt;IAdvancedTimer&gt;() finds it.
        /// </summary>
        public static void Init() => DependencyService.Register<IAdvancedTimer, AdvancedTimerImplementation>();

        public bool IsTimerEnabled => _tick != null;

        public void InitTimer(int interval, EventHandler elapsed, bool autoReset)
        {
            StopTimer();
            _interval = interval;
            _elapsed = elapsed;
            _autoReset = autoReset;
        }

        public void StartTimer()
        {
            StopTimer();
            Action tick = null;
            tick = () =>
            {
                // A tick already handed to the looper when the timer stopped is dropped.
                if (_tick != tick)
                    return;
                if (_autoReset)
                    _handler.PostDelayed(tick, _interval);
                else
                    _tick = null;
                _elapsed(this, EventArgs.Empty);
            };
            _tick = tick;
            _handler.PostDelayed(tick, _interval);
        }

        public void StopTimer()
        {
            if (_tick != null)
                _handler.RemoveCallbacks(_tick);
            _tick = null;
        }
    }
}
