/*
 * Wraps two enterprise API lookups: the engine update payload for a unit, returned as raw text,
 * and whether a tenant's registration is an enterprise edition. Both methods share one HttpClient
 * whose base address is fixed in the constructor, from the argument or
 * TenantDetailsManager.EnterpriseEndpoint. Both block on the request. Both return null for an
 * empty id, for an unaccepted response and for any exception, so callers cannot tell these cases
 * apart.
 */
#nullable enable
using System;
using System.Net.Http;
using Newtonsoft.Json;
using DaldaLor.Code.Entities;
using DaldaLor.Utils;

namespace DaldaLor.Code.DataAccess
{
    internal class EngineService
    {
        private readonly HttpClient httpClient;
        private readonly string? apiUrl = "";
        public EngineService(string api = "")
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

        public string? CheckEngineByApi(Guid unitId)
        {
            // Guid.Empty is rejected up front and returns null with no request made.
            if (unitId != default)
            {
                try
                {
                    httpClient.DefaultRequestHeaders.TryAddWithoutValidation("Ocp-Apim-Subscription-Key", "<subscription-key>");
                    httpClient.DefaultRequestHeaders.TryAddWithoutValidation("api-version", "v1");
                    var response = httpClient.GetAsync($"api/updates/unit/engine/{unitId}").GetAwaiter().GetResult();
                    // Any 2xx status counts as success here, unlike CheckUnitEdition, which
                    // accepts only 200. The body is returned without deserialization.
                    if (response != null && response.IsSuccessStatusCode)
                    {
                        return response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                    return null;
                }
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Returns three states: true or false from IsEnterprise in the response, or null when the
        /// edition could not be determined.
        /// </summary>
        public bool? CheckUnitEdition(Guid tenantId)
        {
            if (tenantId != default)
            {
                try
                {
                    httpClient.DefaultRequestHeaders.TryAddWithoutValidation("Ocp-Apim-Subscription-Key", "<subscription-key>");
                    httpClient.DefaultRequestHeaders.TryAddWithoutValidation("api-version", "v1");
                    var response = httpClient.GetAsync($"api/units/registration/{tenantId}").GetAwaiter().GetResult();
                    if (response != null && response.StatusCode == System.Net.HttpStatusCode.OK)
                    {
                        var result = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
                        // JSON errors are caught by this inner handler. Malformed JSON, or a body
                        // that deserializes to no object, yields null here rather than reaching
                        // the outer catch.
                        try
                        {
                            var unit = JsonConvert.DeserializeObject<CustomerUnitEditionModel>(result);
                            return unit.IsEnterprise;
                        }
                        catch (Exception e)
                        {
                            Console.WriteLine(e.Message);
                            return null;
                        }
                    }
                    return null;
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                    return null;
                }
            }
            else
            {
                return null;
            }
        }
    }
}
