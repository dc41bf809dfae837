/*
 * Reports a unit's state for a health check: its versions, log group, license key and expiry,
 * settings id, update status, document engine and scanner serial number.
 */
using System;

namespace DaldaLor.Code.Entities
{
    public class UnitHealthCheckRequest
    {
        public Guid UnitId { get; set; }
        // Palidin engine version
        public string PDVersion { get; set; }
        // COR acuant version
        public string AcuantVersion { get; set; }
        // acuant library version
        public string AcuantLibVersion { get; set; }
        // log group path
        public string AWSLogGroupName { get; set; }
        /// <summary>
        /// LifeSpanCounter is a plain int and defaults to 0, while the nullable fields below can be
        /// left absent.
        /// </summary>
        public int LifeSpanCounter { get; set; }
        public DateTime? LastHealthCheckAttempt { get; set; }

        public string SettingsFileId { get; set; }

        public string AcuantLicenseKey { get; set; }

        public bool? AutoUpdateStatus { get; set; }

        public DateTime? AcuantLicenseExpirationDate { get; set; }

        public string DocEngine { get; set; }

        public string ScannerSerialNumber { get; set; }
    }
}
