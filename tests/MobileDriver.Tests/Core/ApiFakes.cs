/*
 * Gives tests a SimpleApiClient whose HttpClient never leaves the process. FixedAnswerHandler
 * answers with a fixed status and JSON body and keeps what was sent, so a test can check both the
 * client's handling and its request.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using NorbeVel.Mobile.Core.Services.Http;

namespace MobileDriver.Tests.Core
{
    /// <summary>
    /// Answers every request with one status and body, keeping the last request's address and body.
    /// </summary>
    internal class FixedAnswerHandler : HttpMessageHandler
    {
        private readonly HttpStatusCode _status;
        private readonly string _body;

        public FixedAnswerHandler(HttpStatusCode status, string body)
        {
            _status = status;
            _body = body;
        }

        /// <summary>
        /// This value is overwritten on each send, so after several calls only the last request is
        /// visible.
        /// </summary>
        public Uri RequestUri { get; private set; }

        public string RequestBody { get; private set; }

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            RequestUri = request.RequestUri;
            RequestBody = await request.Content.ReadAsStringAsync();
            return new HttpResponseMessage(_status) { Content = new StringContent(_body, Encoding.UTF8, "application/json") };
        }

        public static SimpleApiClient Client(HttpStatusCode status, string body, out FixedAnswerHandler handler)
        {
            handler = new FixedAnswerHandler(status, body);
            // The base address ends with a slash, so relative request paths resolve under
            // MobileAPI/.
            return new SimpleApiClient(new HttpClient(handler) { BaseAddress = new Uri("http://127.0.0.1/MobileAPI/") });
        }
    }
}
