/*
 * Holds a nullable tenant Guid plus the subscription key, edition and enterprise endpoint as
 * strings.
 */
using System;

namespace PalidinMiddleWare.Models
{
    public class TenantDetails
    {
        public Guid? TenantId { get; set; }

        public string SubscriptionKey { get; set; }

        public string Edition { get; set; }

        public string EnterpriseEndpoint { get; set; }
    }
}
