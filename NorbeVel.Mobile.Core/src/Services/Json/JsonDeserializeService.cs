/*
 * Turns JSON text into a requested type on a thread-pool task, handing back the type's default
 * value instead of throwing when the text cannot be read as JSON.
 */
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace NorbeVel.Mobile.Core.Services.Json
{
    public static class JsonDeserializeService
    {
        public static async Task<T> DeserializeAsync<T>(string json)
        {
            return await Task.Run(() =>
            {
                try
                {
                    return JsonConvert.DeserializeObject<T>(json);
                }
                catch (JsonReaderException)
                {
                    // Callers get null for reference types and zero or false for value types.
                    return default(T);
                }
            });
        }
    }
}
