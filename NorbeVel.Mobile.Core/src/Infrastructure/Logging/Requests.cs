using System;
using System.Diagnostics;
using System.Net;

namespace NorbeVel.Mobile.Core.Infrastructure.Logging
{
    public class LoggedRequest
    {
        public LoggedRequest(string uri, HttpStatusCode statusCode)
        {
            Uri = uri;
            StatusCode = statusCode;
            Time = DateTime.Now;
        }

        public string Uri { get; }

        public HttpStatusCode StatusCode { get; }

        public DateTime Time { get; }
    }

    /// <summary>
    /// Writes each request the app made, with its status, to the debug log.
    /// </summary>
    public static class Requests
    {
        public static void LogRequest(LoggedRequest request)
        {
            Debug.WriteLine($"{request.Time:O} {(int)request.StatusCode} {request.Uri}");
        }
    }
}
