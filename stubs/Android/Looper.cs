// Stands in for Android.OS.Looper: the app's main (UI) thread, which runs posted work one item at a
// time in order. Its SynchronizationContext makes awaits on the main thread come back to it, and
// IsIdle tells the phone program when the work a command started has run out.
using System;
using System.Collections.Concurrent;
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
}
