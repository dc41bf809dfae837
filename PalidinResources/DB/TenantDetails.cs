using System;

namespace PalidinResources.DB
{
    /// <summary>
    /// Content of the licence file ZENVILIX.licx; TenantId is nullable so an unassigned tenant stays distinct.
    /// </summary>
    public class TenantDetails
    {
        public Guid? TenantId { get; set; }

        public string SubscriptionKey { get; set; }

        public string Edition { get; set; }

        public string EnterpriseEndpoint { get; set; }
    }
}
