/*
 * Describes one installed unit: its machine name, tenant, location, install and removal dates, and
 * the document engine it runs, which is Acuant unless set otherwise.
 */
using System;

using System.Xml.XPath;


namespace DaldaLor
{
    public class PalidinUnit
    {
        public enumEngines Engine { get; set; } = enumEngines.Acuant;
        public PalidinUnit()
        {

        }
        /// <summary>
        /// A call with no arguments picks the parameterless constructor, so every value stays null.
        /// Engine is not a parameter here, so it keeps Acuant.
        /// </summary>
        public PalidinUnit(Guid? id = null, string machineName = null, Guid? tenantId = null, Guid? locationId = null, DateTime? installDate = null, DateTime? dateRemoved = null)
        {
            Id = id;
            MachineName = machineName;
            TenantId = tenantId;
            LocationId = locationId;
            InstallDate = installDate;
            DateRemoved = dateRemoved;
        }

        public Guid? Id { get; set; }
        public string MachineName { get; set; }
        public Guid? TenantId { get; set; }
        public Guid? LocationId { get; set; }
        public DateTime? InstallDate { get; set; }
        public DateTime? DateRemoved { get; set; }
    }
}
