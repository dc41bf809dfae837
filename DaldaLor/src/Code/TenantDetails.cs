/*
 * Holds a tenant's settings: an optional tenant id, subscription key, edition and enterprise
 * endpoint.
 */
using System;

namespace DaldaLor.Code
{
    public class TenantDetails
    {
        public Guid? TenantId { get; set; }
        public string SubscriptionKey { get; set; }
        public string Edition { get; set; }
        public string EnterpriseEndpoint { get; set; }
    }
}
