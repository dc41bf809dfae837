using PalidinResources.Utils;
using System;
using System.Net.Http;

namespace PalidinResources.DB
{
    /// <summary>
    /// Asks the enterprise API which document engine is assigned to a unit.
    /// </summary>
    public class EngineService
    {
        private readonly HttpClient httpClient;

        public EngineService(string api)
        {
            httpClient = new HttpClient()
            {
                BaseAddress = new Uri(api)
            };
        }

        /// <summary>
        /// Returns the response body whatever its status (the caller validates it), or null on failure.
        /// </summary>
        public string CheckEngineByApi(Guid unitId, LogWriter writer)
        {
            if (unitId != default)
            {
                try
                {
                    httpClient.DefaultRequestHeaders.TryAddWithoutValidation("Ocp-Apim-Subscription-Key", "<subscription-key>");
                    httpClient.DefaultRequestHeaders.TryAddWithoutValidation("api-version", "v1");
                    var response = httpClient.GetAsync($"api/updates/unit/engine/{unitId}").GetAwaiter().GetResult();
                    if (response != null)
                    {
                        return response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
                    }
                    return null;
                }
                catch (Exception ex)
                {
                    writer.LogWrite("[ERROR] [CheckEngineByApi] " + ex.Message);
                    return null;
                }
            }
            return null;
        }
    }
}
