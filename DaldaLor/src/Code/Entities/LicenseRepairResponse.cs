/*
 * Carries only a tenant Guid in reply to a license repair.
 */
using System;

namespace DaldaLor.Code.Entities
{
    public class LicenseRepairResponse
    {
        public Guid TenantId { get; set; }
    }
}
