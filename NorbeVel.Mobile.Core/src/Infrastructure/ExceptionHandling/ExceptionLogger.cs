using System;
using Microsoft.AppCenter.Crashes;

namespace NorbeVel.Mobile.Core.Infrastructure.ExceptionHandling
{
    /// <summary>
    /// Reports the exception to App Center and the console; it claims every exception, so it goes
    /// last.
    /// </summary>
    public class ExceptionLogger : IExceptionHandler
    {
        public bool Handle(ExceptionWrap exceptionWrap)
        {
            Console.WriteLine("Unhandled exception: " + exceptionWrap.Exception);
            Crashes.TrackError(exceptionWrap.Exception);
            return true;
        }
    }
}
