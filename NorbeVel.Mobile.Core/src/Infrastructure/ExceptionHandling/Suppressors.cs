using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace NorbeVel.Mobile.Core.Infrastructure.ExceptionHandling
{
    /// <summary>
    /// Marks handled, and so keeps from the log, the known harmless errors raised inside a given
    /// platform class, found by name in the stack trace of the exception or of one it wraps.
    /// </summary>
    public abstract class StackTraceSuppressor : IExceptionHandler
    {
        private readonly string _source;

        protected StackTraceSuppressor(string source)
        {
            _source = source;
        }

        public bool Handle(ExceptionWrap exceptionWrap)
        {
            if (!Flatten(exceptionWrap.Exception).Any(e => Matches(e) && (e.StackTrace?.Contains(_source) ?? false)))
            {
                return false;
            }

            exceptionWrap.MarkHandled();
            return true;
        }

        protected abstract bool Matches(Exception exception);

        private static IEnumerable<Exception> Flatten(Exception exception)
        {
            if (exception == null)
            {
                yield break;
            }

            yield return exception;

            IEnumerable<Exception> inner = exception is AggregateException aggregate
                ? aggregate.InnerExceptions
                : new[] { exception.InnerException };
            foreach (var nested in inner.SelectMany(Flatten))
            {
                yield return nested;
            }
        }
    }

    /// <summary>
    /// iOS's NSUrlSessionHandler cancels its tasks when a request is dropped.
    /// </summary>
    public class NSUrlSessionHandlerTaskCanceledExceptionSuppressor : StackTraceSuppressor
    {
        public NSUrlSessionHandlerTaskCanceledExceptionSuppressor() : base("NSUrlSessionHandler")
        {
        }

        protected override bool Matches(Exception exception) => exception is TaskCanceledException;
    }

    /// <summary>
    /// Mono's TLS stream, MobileAuthenticatedStream, throws on a connection closed under it.
    /// </summary>
    public class MobileAuthenticatedStreamSuppressor : StackTraceSuppressor
    {
        public MobileAuthenticatedStreamSuppressor() : base("MobileAuthenticatedStream")
        {
        }

        protected override bool Matches(Exception exception) => true;
    }
}
