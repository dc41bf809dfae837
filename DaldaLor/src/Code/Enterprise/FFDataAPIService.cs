/*
 * Sends a prepared RestSharp request to the enterprise API, either in a typed form that
 * deserialises the body into T or in an untyped form. Each call builds a client on
 * TenantDetailsManager.EnterpriseEndpoint, adds the api-version and subscription-key headers to
 * the caller's own request object, and executes it synchronously. If that throws, the endpoint is
 * logged as a warning, logs are uploaded under this unit's id and machine name, and the exception
 * is rethrown.
 */
using Newtonsoft.Json;
using RestSharp;
using System;
using DaldaLor.Utils;

namespace DaldaLor.Code.Enterprise
{
    public static class FFDataAPIService
    {
        public static RestResponse<T> SendFFAPIRequest<T>(RestRequest request)
            where T : new()
        {
            try
            {
                var client = new RestClient(TenantDetailsManager.EnterpriseEndpoint);

                request.AddHeader("api-version", "v1");
                request.AddHeader("Ocp-Apim-Subscription-Key", TenantDetailsManager.SubscriptionKey);
                // HTTP error statuses do not reach the catch; they come back in the returned
                // response, and the caller must check them there.
                return client.Execute<T>(request);
            }
            catch (Exception e)
            {
                NLog.LogManager.GetLogger("API call").Warn($"Base URL was null, EnterpriseEndpoint used: {TenantDetailsManager.EnterpriseEndpoint}");
                DaldaLor.Utils.LogsHelper.UploadLogs(DaldaLor.Utils.LicenseSettings.GlobalUnitId, System.Environment.MachineName);
                throw e;
            }
        }

        public static RestResponse SendFFAPIRequest(RestRequest request)
        {
            try
            {
                var client = new RestClient(TenantDetailsManager.EnterpriseEndpoint);

				request.AddHeader("api-version", "v1");
                request.AddHeader("Ocp-Apim-Subscription-Key", TenantDetailsManager.SubscriptionKey);
                return client.Execute(request);
            }
            catch (Exception e)
            {
                NLog.LogManager.GetLogger("API call").Warn($"Base URL was null, EnterpriseEndpoint used: {TenantDetailsManager.EnterpriseEndpoint}");
                DaldaLor.Utils.LogsHelper.UploadLogs(DaldaLor.Utils.LicenseSettings.GlobalUnitId, System.Environment.MachineName);
                throw e;
            }
        }
    }
}
