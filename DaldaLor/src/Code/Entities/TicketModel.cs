/*
 * Carries one support ticket: ticket, tenant and unit ids, contact details, version and machine
 * info, log text and raw log file bytes.
 */
using System;

namespace DaldaLor.Code.Entities
{
    class TicketModel
    {
        public Guid TicketId { get; set; }
        public Guid TenantId { get; set; }
        public Guid PalidinUnitKey { get; set; }
        public string CustomerEmail { get; set; }
        public string DocAuthLicense { get; set; }
        public string Description { get; set; }
        public string Type { get; set; }
        public string PalidinVersion { get; set; }
        public string DocAuthVersion { get; set; }
        public string DocAuthLibrary { get; set; }
        public string PalidinLogs { get; set; }
        public string DocAuthEngLogs { get; set; }
        public string MachineName { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string PhoneNumber { get; set; }
        /// <summary>
        /// LicenseExpDate is kept as a string, so its format is not checked here, unlike
        /// TicketCreationDate.
        /// </summary>
        public string LicenseExpDate { get; set; }
        public DateTime TicketCreationDate { get; set; }
        /// <summary>
        /// The byte arrays hold file content directly and stay null until they are set.
        /// </summary>
        public byte[] PalidinLogsZip { get; set; }
        public byte[] DocAuthEngZip { get; set; }
    }
}
