// Stands in for Android.OS.Looper and Handler: the app's main (UI) thread, which runs posted work one
// item at a time in order. Its SynchronizationContext makes awaits on the main thread come back to
// it, and IsIdle tells the phone program when the work a command started has run out. Delayed work
// falls due on the phone's clock: real time, which the phone can also move on (Advance).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Android.OS
{
    public sealed class Looper
    {
        public static Looper MainLooper { get; } = new Looper();

        readonly BlockingCollection<Action> _queue = new BlockingCollection<Action>();
        readonly Thread _thread;
        int _pending;

        public SynchronizationContext SynchronizationContext { get; }

        Looper()
        {
            SynchronizationContext = new LooperSynchronizationContext(this);
            _thread = new Thread(Loop) { IsBackground = true, Name = "main" };
            _thread.Start();
        }

        public bool IsCurrentThread => Thread.CurrentThread == _thread;

        /// <summary>True when nothing is queued or running on the main thread.</summary>
        public bool IsIdle => Volatile.Read(ref _pending) == 0;

        public void Post(Action action)
        {
            Interlocked.Increment(ref _pending);
            _queue.Add(action);
        }

        sealed class Delayed
        {
            public long Due;
            public Action Action;
            public Timer Timer;
        }

        readonly List<Delayed> _delayed = new List<Delayed>();
        readonly Stopwatch _uptime = Stopwatch.StartNew();
        long _skipped;

        /// <summary>The phone's clock: milliseconds since it started, plus the time it was moved on.</summary>
        public long UptimeMillis
        {
            get
            {
                lock (_delayed)
                    return _uptime.ElapsedMilliseconds + _skipped;
            }
        }

        internal void PostAt(Action action, long due)
        {
            lock (_delayed)
            {
                var delayed = new Delayed { Due = due, Action = action };
                _delayed.Add(delayed);
                delayed.Timer = new Timer(_ => PostDue(), null, Math.Max(0, due - UptimeMillis), Timeout.Infinite);
            }
        }

        internal void Remove(Action action)
        {
            lock (_delayed)
            {
                foreach (var delayed in _delayed.Where(d => d.Action == action))
                    delayed.Timer.Dispose();
                _delayed.RemoveAll(d => d.Action == action);
            }
        }

        /// <summary>Delayed work is gone with the app's process.</summary>
        internal void RemoveAllDelayed()
        {
            lock (_delayed)
            {
                _delayed.ForEach(d => d.Timer.Dispose());
                _delayed.Clear();
            }
        }

        void PostDue()
        {
            lock (_delayed)
            {
                foreach (var delayed in _delayed.Where(d => d.Due <= UptimeMillis).OrderBy(d => d.Due).ToList())
                {
                    _delayed.Remove(delayed);
                    delayed.Timer.Dispose();
                    Post(delayed.Action);
                }
            }
        }

        /// <summary>
        /// Moves the clock on to the first delayed work due by <paramref name="until"/> and posts it;
        /// with none left, moves it on to <paramref name="until"/> and returns false.
        /// </summary>
        public bool Advance(long until)
        {
            lock (_delayed)
            {
                var next = _delayed.OrderBy(d => d.Due).FirstOrDefault();
                var posted = next != null && next.Due <= until;
                _skipped += Math.Max(0, (posted ? next.Due : until) - UptimeMillis);
                PostDue();
                return posted;
            }
        }

        public Task RunAsync(Action action) => RunAsync(() => { action(); return Task.CompletedTask; });

        /// <summary>Runs the work on the main thread; the task ends when it (and its awaits) end.</summary>
        public Task RunAsync(Func<Task> work)
        {
            var done = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
            Post(async () =>
            {
                try
                {
                    await work();
                    done.SetResult(true);
                }
                catch (Exception e)
                {
                    done.SetException(e);
                }
            });
            return done.Task;
        }

        void Loop()
        {
            SynchronizationContext.SetSynchronizationContext(SynchronizationContext);
            foreach (var action in _queue.GetConsumingEnumerable())
            {
                try
                {
                    action();
                }
                catch (Exception e)
                {
                    // Android would end the app here; the stand-in reports it and goes on.
                    Console.Error.WriteLine("FATAL EXCEPTION: main " + e);
                }
                finally
                {
                    Interlocked.Decrement(ref _pending);
                }
            }
        }

        sealed class LooperSynchronizationContext : SynchronizationContext
        {
            readonly Looper _looper;

            public LooperSynchronizationContext(Looper looper) => _looper = looper;

            public override void Post(SendOrPostCallback d, object state) => _looper.Post(() => d(state));

            public override void Send(SendOrPostCallback d, object state)
            {
                if (_looper.IsCurrentThread)
                    d(state);
                else
                    _looper.RunAsync(() => d(state)).Wait();
            }

            public override SynchronizationContext CreateCopy() => this;
        }
    }

    public class Handler : Java.Lang.Object
    {
        readonly Looper _looper;

        public Handler(Looper looper) => _looper = looper;

        public bool PostDelayed(Action action, long delayMillis)
        {
            _looper.PostAt(action, _looper.UptimeMillis + delayMillis);
            return true;
        }

        public void RemoveCallbacks(Action action) => _looper.Remove(action);
    }
}
