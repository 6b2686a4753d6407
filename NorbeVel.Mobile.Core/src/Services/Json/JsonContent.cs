using System.Net.Http;
using System.Text;
using Newtonsoft.Json;

namespace NorbeVel.Mobile.Core.Services.Json
{
    /// <summary>
    /// A request body holding the value as UTF-8 JSON.
    /// </summary>
    public class JsonContent : StringContent
    {
        public JsonContent(object value) : base(JsonConvert.SerializeObject(value), Encoding.UTF8, "application/json")
        {
        }
    }
}
