/*
 * Asks the enterprise API whether a scanner serial number is recognised and reduces the answer to
 * a boolean. The constructor fixes the base address from the given URL or from
 * TenantDetailsManager.EnterpriseEndpoint, and CheckForWis1000 then makes a blocking GET under
 * that address.
 */
using System;
using System.Net.Http;
using DaldaLor.Utils;

namespace DaldaLor.Code.DataAccess
{
    public class CheckForWis1000DataAcces
    {
        private readonly HttpClient httpClient;
        private readonly string? apiUrl = "";
        /// <summary>
        /// A null or empty api falls back to the tenant endpoint. new Uri throws if the chosen
        /// value is not a valid absolute URI, so a bad address fails at construction rather than on
        /// the first request.
        /// </summary>
        public CheckForWis1000DataAcces(string api = "")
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

        public bool CheckForWis1000(string serialNo)
        {
            // A null or empty serial number returns false without any network call.
            if (serialNo != null  && !string.IsNullOrEmpty(serialNo))
            {
                try
                {

                    httpClient.DefaultRequestHeaders.TryAddWithoutValidation("Ocp-Apim-Subscription-Key", "<subscription-key>");
                    httpClient.DefaultRequestHeaders.TryAddWithoutValidation("api-version", "v1");
                    // Blocks the calling thread until the response arrives. Any status other than
                    // 200, including other 2xx codes, yields false.
                    var response = httpClient.GetAsync("api/checkScannerName/" + serialNo).GetAwaiter().GetResult();
                    if (response.StatusCode == System.Net.HttpStatusCode.OK)
                    {
                        return true;
                    }
                    return false;
                }
                catch (Exception ex)
                {
                    // Errors are written to the console and reported as false, so a failed call
                    // looks the same to the caller as a negative answer.
                    Console.WriteLine(ex.Message);
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
    }
}
