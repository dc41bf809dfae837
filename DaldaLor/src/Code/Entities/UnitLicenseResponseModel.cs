/*
 * Links a unit Guid to an optional tenant and location, with the location name and a DMV-check
 * flag.
 */
using System;

namespace DaldaLor.Code.Entities
{
    public class UnitLicenseResponseModel
    {
        public Guid PalidinUnitId { get; set; }
        public Guid? TenantId { get; set; }
        public bool DMVCheckEnabled { get; set; }
        public string LocationName { get; set; }
        public Guid? LocationId { get; set; }
    }
}
