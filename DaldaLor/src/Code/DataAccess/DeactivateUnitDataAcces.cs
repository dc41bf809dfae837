/*
 * Decides from the enterprise API's status code alone whether a tenant's unit must be deactivated.
 * The base address is taken from the argument or from TenantDetailsManager.EnterpriseEndpoint, and
 * CheckStatusCodeMustDeactivateUnit treats 403 Forbidden as the signal to deactivate.
 */
using System;
using System.Net.Http;
using DaldaLor.Utils;

namespace DaldaLor.Code.DataAccess
{
    internal class DeactivateUnitDataAcces
    {
        private readonly HttpClient httpClient;
        private readonly string? apiUrl = "";
        public DeactivateUnitDataAcces(string api = "")
        {
            if (!string.IsNullOrEmpty(api))
            {
                apiUrl = api;
            }
            else
            {
                apiUrl = TenantDetailsManager.EnterpriseEndpoint;
            }
            httpClient = new HttpClient()
            {
                BaseAddress = new Uri(apiUrl)
            };
        }

        public bool CheckStatusCodeMustDeactivateUnit(Guid tenantId)
        {
            try
            {
                httpClient.DefaultRequestHeaders.TryAddWithoutValidation("Ocp-Apim-Subscription-Key", "<subscription-key>");
                httpClient.DefaultRequestHeaders.TryAddWithoutValidation("api-version", "v1");
                // The path starts with a slash, so it resolves against the root of BaseAddress and
                // drops any path segment the base URL carries.
                var resposne = httpClient.GetAsync($"/api/disbaleUnit/{tenantId}").GetAwaiter().GetResult();
                // Only 403 returns true. Every other status, and any exception, returns false.
                if (resposne.StatusCode == System.Net.HttpStatusCode.Forbidden)
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return false;
            }
            return false;
        }
    }
}
