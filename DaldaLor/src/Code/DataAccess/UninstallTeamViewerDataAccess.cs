using System;
using System.Net;
using System.Net.Http;
using DaldaLor.Utils;

namespace DaldaLor.Code.DataAccess
{
    /// <summary>
    /// Asks the portal whether this unit may offer remote support (TeamViewer).
    /// </summary>
    internal class UninstallTeamViewerDataAccess
    {
        private readonly HttpClient httpClient;

        /// <summary>
        /// An empty api uses the tenant's enterprise endpoint.
        /// </summary>
        public UninstallTeamViewerDataAccess(string api = "")
        {
            string apiUrl = string.IsNullOrEmpty(api) ? TenantDetailsManager.EnterpriseEndpoint : api;
            httpClient = new HttpClient()
            {
                BaseAddress = new Uri(apiUrl)
            };
            httpClient.DefaultRequestHeaders.TryAddWithoutValidation("Ocp-Apim-Subscription-Key", TenantDetailsManager.SubscriptionKey);
            httpClient.DefaultRequestHeaders.TryAddWithoutValidation("api-version", "v1");
        }

        /// <summary>
        /// Only an explicit 401 answer forbids it; an unknown unit or an unreachable portal allows it.
        /// </summary>
        public bool CheckIfTeamViewerIsAllowed(Guid unitId)
        {
            if (unitId == Guid.Empty)
            {
                return true;
            }

            try
            {
                HttpResponseMessage result = httpClient.GetAsync($"doc/router/api/disableTeamViewer/{unitId}").GetAwaiter().GetResult();
                return result.StatusCode != HttpStatusCode.Unauthorized;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return true;
            }
        }
    }
}
