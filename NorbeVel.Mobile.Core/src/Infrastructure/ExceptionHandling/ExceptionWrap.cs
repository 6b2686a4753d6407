using System;

namespace NorbeVel.Mobile.Core.Infrastructure.ExceptionHandling
{
    /// <summary>
    /// An unhandled exception with the way to mark it handled where its source allows that (an
    /// unobserved task exception can be set observed).
    /// </summary>
    public class ExceptionWrap
    {
        private readonly Action _markHandled;

        public ExceptionWrap(Exception exception) : this(() => { }, exception)
        {
        }

        public ExceptionWrap(Action markHandled, Exception exception)
        {
            _markHandled = markHandled;
            Exception = exception;
        }

        public Exception Exception { get; }

        public void MarkHandled() => _markHandled();
    }

    public interface IExceptionHandler
    {
        /// <summary>
        /// True when the exception was dealt with and later handlers need not see it.
        /// </summary>
        bool Handle(ExceptionWrap exceptionWrap);
    }
}
