/*
 * Carries a named settings entry with its description, JSON text and an optional date it was
 * assigned.
 */
using System;

namespace DaldaLor.Code.Entities
{
    public class GetSettingsResponse
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public string JSON { get; set; }
        public DateTime? DateAssigned { get; set; }
    }
}
