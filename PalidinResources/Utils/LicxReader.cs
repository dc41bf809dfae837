using Newtonsoft.Json;
using PalidinResources.DB;
using System;
using System.Configuration;
using System.IO;

namespace PalidinResources.Utils
{
    /// <summary>
    /// Reads the licence file ZENVILIX.licx beside the executable, as PALIDIN does.
    /// </summary>
    public static class LicxReader
    {
        /// <summary>
        /// Never throws: a missing or unreadable file yields a base-edition model with no endpoint.
        /// An endpoint outside the known ones is replaced in memory by the EnterpriseEndpoint setting.
        /// </summary>
        public static TenantDetails GetPALIDINEndpoint()
        {
            TenantDetails model;
            try
            {
                string tenantString = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ZENVILIX.licx"));
                model = JsonConvert.DeserializeObject<TenantDetails>(tenantString) ?? new TenantDetails();
                if (string.IsNullOrEmpty(model.EnterpriseEndpoint) || (model.EnterpriseEndpoint != "https://api-uk.example"
                    && model.EnterpriseEndpoint != "https://api.example"
                    && model.EnterpriseEndpoint != "https://dataapi-test-us.example"))
                {
                    model.EnterpriseEndpoint = ConfigurationManager.AppSettings["EnterpriseEndpoint"] ?? "https://api.example";
                }
                if (string.IsNullOrEmpty(model.SubscriptionKey))
                {
                    model.SubscriptionKey = "<subscription-key>";
                }
            }
            catch (Exception)
            {
                model = new TenantDetails { Edition = "base" };
            }
            return model;
        }
    }
}
