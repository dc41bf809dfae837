/*
 * Reports this unit's state to a remote health endpoint. It builds a request from the caller's
 * library, license and engine details plus counters, IDs and dates read from the shared settings,
 * then posts it and logs the outcome. Afterwards it stamps the last health check date and saves
 * the group settings file. Exceptions thrown while building, sending or saving are logged and not
 * rethrown.
 */
using NLog;
using RestSharp;
using System;
using System.Net;
using DaldaLor.Code.Entities;
using DaldaLor.Code.Enterprise;
using DaldaLor.Utils;

namespace DaldaLor.Code
{
    /// <summary>
    /// Class to perform health check of a PALIDIN unit
    /// </summary>
    static class UVHealthChecker
    {
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        public static void DoUnitHealthCheck(string assureLibraryVersion, string assureVersion,
            string acuantLicenseKey, string docEngine, DateTime licenseDate)
        {
            DateTime healthCheckDate = DateTime.UtcNow;
            string scannerSerialNo = SettingsManager.SETTINGS.ScannerSerialNo;
            // A serial number of "0" means the scanner did not report one, so it is sent as null.
            if (scannerSerialNo == "0")
            {
                Logger.Info("Scanner Serial Number is not available");
                scannerSerialNo = null;
            }
            try
            {
                var request = new RestRequest("api/units/health", Method.Post);
                // LastHealthCheckAttempt carries the previous check's time, because it is read
                // before the stamp below overwrites it.
                var unitHealthCheckRequest = new UnitHealthCheckRequest()
                {
                    UnitId = QUATAVOUtility.GetPALIDINUnitKey(),
                    AcuantLibVersion = assureLibraryVersion,
                    AcuantVersion = assureVersion,
                    AWSLogGroupName = "",
                    LastHealthCheckAttempt = SettingsManager.TOPSETTINGS.LastHealthCheckDate,
                    LifeSpanCounter = SettingsManager.TOPSETTINGS.TransactionCount,
                    PDVersion = Program.RELEASE_VERSION,
                    SettingsFileId = SettingsManager.TOPSETTINGS.SettingsFileId,
                    AcuantLicenseKey = acuantLicenseKey,
                    AutoUpdateStatus = SettingsManager.SETTINGS.EnableAutoUpdate,
                    AcuantLicenseExpirationDate = licenseDate,
                    DocEngine = docEngine,
                    ScannerSerialNumber = scannerSerialNo
                };

                request.AddJsonBody(unitHealthCheckRequest);
                RestResponse result = FFDataAPIService.SendFFAPIRequest(request);
                // ResponseStatus reports transport failures, where no response arrived. A
                // completed response with a status other than OK matches neither branch and is not
                // logged.
                if (result.ResponseStatus != ResponseStatus.Completed)
                {
                    Logger.Log(LogLevel.Error, result.ErrorException, "Cannot access PALIDIN health check service: " + result.ErrorMessage);
                }
                else if (result.StatusCode == HttpStatusCode.OK)
                {
                    Logger.Log(LogLevel.Info, "PALIDIN health check service call success - " + healthCheckDate);
                }

                // The date is stored even when the call failed, so it records the attempt, not a
                // success. The save passes false, so LastLocalEditDate stays unchanged and later
                // settings downloads are not blocked.
                SettingsManager.TOPSETTINGS.LastHealthCheckDate = healthCheckDate;
                UVSettingMgr.Save(SettingsManager.TOPSETTINGS, false);
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "error in Health Check: " + ex.Message);
            }
        }
    }
}
