/*
 * Static holder for license values shared across the process. GlobalUnitId is sent with the
 * uploaded logs when Main catches a critical error.
 */
using System;

namespace DaldaLor.Utils
{
    internal static class LicenseSettings
    {
        public static DateTime AcuantLicenseKeyExpirationDateGlobal { get; set; }


        public static int AcuantLicenseKeyScanCounter { get; set; }

        public static string AcuantLicenseKey { get; set; }

        public static Guid GlobalUnitId { get; set; }
    }


}
