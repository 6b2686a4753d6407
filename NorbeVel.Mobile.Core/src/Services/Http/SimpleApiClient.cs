/*
 * Plugs into ApiClient's request and response hooks without changing anything, so calls pass
 * through as the base class builds them; only the constructor adds a rule, rejecting an HttpClient
 * with no base address.
 */
using System;
using System.Net.Http;
using System.Text;

using Newtonsoft.Json;

namespace NorbeVel.Mobile.Core.Services.Http
{
    public class SimpleApiClient : ApiClient
    {
        public SimpleApiClient(HttpClient httpClient) : base(httpClient)
        {
            // This check runs after the base constructor has already received the client.
            if (httpClient.BaseAddress == null)
            {
                throw new ArgumentNullException("httpClient base address must bet configured");
            }
        }

        /// <summary>
        /// Leaves the given serializer settings as they are.
        /// </summary>
        protected override void UpdateJsonSerializerSettings(JsonSerializerSettings settings)
        {
        }

        protected override void PrepareRequest(HttpClient client, HttpRequestMessage request, string url)
        {
        }

        protected override void PrepareRequest(HttpClient client, HttpRequestMessage request, StringBuilder urlBuilder)
        {
        }

        protected override void ProcessResponse(HttpClient client, HttpResponseMessage response)
        {
        }

    }
}
