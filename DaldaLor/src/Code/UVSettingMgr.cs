/*
 * Keeps the application's settings as JSON files and syncs the group file, which holds all
 * profiles, with a remote settings API. Saving one profile merges it into the shared group object,
 * copies every SyncSetting-marked property to all profiles, then rewrites the whole group file. A
 * download replaces the local group only when its ID differs and it is not older than the local
 * edit and assignment dates, and it keeps local counters. An upload sends the local group and
 * stores the server's ID. Reads retry on IO errors, and Load falls back to built-in defaults.
 */
using DormeVo;
using NLog;
using Newtonsoft.Json;
using RestSharp;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Text;
using DaldaLor.Code;
using DaldaLor.Code.Entities;
using DaldaLor.Code.Enterprise;
using DaldaLor.Utils;

namespace DaldaLor.Code
{
    static class UVSettingMgr
    {
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();
        private static bool? isUserAdmin = null;
        public static bool IsUserAdmin
        {
            get
            {
                // Cached after the first check, so a change to the user's rights later in the run
                // is not seen.
                if (!isUserAdmin.HasValue)
                {
                    isUserAdmin = QUATAVOUtility.IsCurrentUserAdmin;
                }

                return isUserAdmin.Value;
            }
        }

        /// <summary>
        /// Returns 1 when a downloaded file replaced the local group. Returns 0 when nothing was
        /// replaced: service unreachable, 404, another status, or overwrite refused. Returns -1 for
        /// a download with no profiles and -2 for JSON that cannot be parsed. Other exceptions are
        /// logged as fatal and rethrown.
        /// </summary>
        internal static int GetNewSettingsFile(Guid palidinUnitId)
        {
            bool result = false;

            try
            {
                var request = new RestRequest(string.Format("api/settings/{0}", palidinUnitId), Method.Get);
                var fileResult = FFDataAPIService.SendFFAPIRequest<GetSettingsResponse>(request);
                if (fileResult.ResponseStatus != ResponseStatus.Completed)
                {
                    Logger.Log(LogLevel.Error, fileResult.ErrorException, "Cannot access PALIDIN Settings Service: " + fileResult.ErrorMessage);
                }
                else if (fileResult.StatusCode == HttpStatusCode.OK)
                {
                    UVSettingsGroup apiSettings = new UVSettingsGroup();
                    try
                    {
                        // The response carries the settings as a JSON string in its JSON field,
                        // which is parsed here into a full group.
                        apiSettings = JsonConvert.DeserializeObject<UVSettingsGroup>(fileResult.Data.JSON);
                    }
                    catch (Exception ex)
                    {
                        Logger.Log(LogLevel.Error, "Cannot parse API JSON settings file: " + ex.Message);
                        return -2;
                    }

                    // this is a hard fail as there are no local settings.
                    if (!apiSettings.ProfileList.Any() || !apiSettings.Profiles.Any())
                    {
                        Logger.Log(LogLevel.Error, fileResult.ErrorException, "An outdated settings file was received with no profiles");
                        // Returns before any local file is read or written.
                        return -1;
                    }

                    // something to be mindful of here.  Since the API contract is different, 
                    // we load the existing profiles (which was len 1 in Prod but may be different other places) and then load from Json, 
                    // being mindful of key differences.  
                    UVSettingsGroup groupSettings = LoadGroup();

                    // LoadGroup, called just above, throws ApplicationException when the local
                    // group file cannot be read. The outer catch logs and rethrows it, so no
                    // download is applied without a readable local file.
                    if (apiSettings != null && CanOverwriteLocalSettings(apiSettings.SettingsFileId, fileResult.Data.DateAssigned, groupSettings))
                    {
                        // once we've established that it's OK to overwrite, then do so where appropriate.
                        apiSettings.LastLocalEditDate = groupSettings.LastLocalEditDate;
                        // Local counters and dates are carried over so a download does not reset
                        // them. SettingsFileAssignedDate becomes now, so CanOverwriteLocalSettings
                        // later refuses any file assigned before this moment. Saving with false
                        // writes only the file: the in-memory TOPSETTINGS is not touched by this
                        // method.
                        apiSettings.TransactionCount = groupSettings.TransactionCount;
                        apiSettings.TransactionResetDate = groupSettings.TransactionResetDate;
                        apiSettings.LastHealthCheckDate = groupSettings.LastHealthCheckDate;
                        apiSettings.SettingsFileAssignedDate = DateTime.Now;
                        Save(apiSettings, false);
                        result = true;
                    }
                }
                else if (fileResult.StatusCode == HttpStatusCode.NotFound)
                {
                    result = false;
                    Logger.Trace("No new settings found.");
                }
                else
                {
                    result = false;
                    // Any other status is logged as fatal but still yields 0, not an error code.
                    Logger.Log(LogLevel.Fatal, "Get Settings failed: " + fileResult.StatusDescription + " - " + fileResult.Content);
                }
            }
            catch (Exception ex)
            {
                Logger.Log(LogLevel.Fatal, "Get Settings failed: " + ex.Message);
                throw ex;
            }
            if (!result)
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// Overwrite is allowed only when the IDs differ and neither the last local edit nor the
        /// last assignment is later than the new file's assignment. Missing dates are filled in: no
        /// local edit counts as MinValue, no assignment falls back to the local edit, and no new
        /// date counts as midnight today. Example: local edit at 10:00 today, no assignment date,
        /// new file without a date gives midnight &lt; 10:00, so it is refused.
        /// </summary>
        private static bool CanOverwriteLocalSettings(string newSettingsFileId, DateTime? dateAssigned, UVSettingsGroup currentSettings)
        {
            var lastLocalEdit = (currentSettings.LastLocalEditDate ?? DateTime.MinValue);
            var settingsFileDate = (currentSettings.SettingsFileAssignedDate ?? lastLocalEdit);
            var newSettingsDate = dateAssigned ?? DateTime.Today;
            return currentSettings.SettingsFileId != newSettingsFileId &&
                    lastLocalEdit <= newSettingsDate &&
                    settingsFileDate <= newSettingsDate;
        }

        /// <summary>
        /// Uploads the local group with its SettingsFileId set to the empty GUID. On OK it stores
        /// the server's ID and saves without stamping a manual edit, and on another status it
        /// returns false. An unreachable service throws EnterpriseValidationException, which the
        /// catch logs and rethrows.
        /// </summary>
        internal static bool UploadSettingsFile(string name, string description)
        {
            bool result = true;

            try
            {
                var groupSettings = LoadGroup();
                // The ID is blanked only on the loaded copy; if the upload does not return OK
                // nothing is saved, so the local file keeps its old ID.
                groupSettings.SettingsFileId = Guid.Empty.ToString();
                var uploadRequest = new UploadSettingsRequest()
                {
                    Description = description,
                    Name = name,
                    UserID = QUATAVOUtility.CurrentUserID,
                    UnitID = QUATAVOUtility.GetPALIDINUnitKey().ToString()
                };
                var jsonSettings = JsonConvert.SerializeObject(groupSettings);
                uploadRequest.JSON = jsonSettings;
                var request = new RestRequest("api/settings", Method.Post);
                request.AddJsonBody(uploadRequest);
                var fileResult = FFDataAPIService.SendFFAPIRequest<UploadSettingsResponse>(request);
                if (fileResult.ResponseStatus != ResponseStatus.Completed)
                {
                    Logger.Log(LogLevel.Error, fileResult.ErrorException, "Cannot access PALIDIN Settings Service: " + fileResult.ErrorMessage);
                    throw new EnterpriseValidationException("Cannot access PALIDIN Settings Service: " + fileResult.ErrorMessage, fileResult.ErrorException);
                }
                else if (fileResult.StatusCode == HttpStatusCode.OK)
                {
                    groupSettings.SettingsFileId = fileResult.Data.ID;
                    Save(groupSettings, false);
                }
                else
                {
                    result = false;
                    Logger.Log(LogLevel.Fatal, "Settings Upload failed: " + fileResult.StatusDescription + " - " + fileResult.Content);
                }
            }
            catch (Exception ex)
            {
                Logger.Log(LogLevel.Fatal, "Upload Settings failed: " + ex.Message);
                throw ex;
            }

            return result;
        }

        /// <summary>
        /// isManualEdit defaults to true, so a plain Save(profile) stamps LastLocalEditDate. That
        /// stamp later makes CanOverwriteLocalSettings refuse server files assigned before the
        /// edit.
        /// </summary>
        internal static void Save(UVSettings src, bool isManualEdit = true)
        {
            // this updates the settingsFile directly, for sync to imported profiles.
            DaldaLor.Utils.SettingsManager.TOPSETTINGS.Update(DaldaLor.Utils.SettingsManager.CURRENT_PROFILE, src);

            // copy all the global values all the profiles.
            var CopyPropertyValues = src.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public)
                                            .Where(p => p.GetCustomAttributes(typeof(SyncSetting)).Any())
                                            .ToList();

            // synchronize the global values on all configured profiles.
            foreach (var p in CopyPropertyValues)
            {
                // Each value is read once from src and assigned to every profile, including the
                // one just updated. A reference-type value therefore ends up as the same object in
                // all profiles.
                object valToCopy = p.GetValue(src);
                foreach (var profile in DaldaLor.Utils.SettingsManager.TOPSETTINGS.Profiles)
                {
                    p.SetValue(profile.Value, valToCopy);
                }
            }

            // write the whole settingsFile.
            Save(DaldaLor.Utils.SettingsManager.TOPSETTINGS, isManualEdit);
        }



        internal static void Save(UVSettingsGroup groupSettings, bool isManualEdit = true)
        {
            try
            {
                if (isManualEdit)
                {
                    // Only manual edits stamp this date. Sync, counter and download saves pass
                    // false so they do not block later downloads.
                    groupSettings.LastLocalEditDate = DateTime.Now;
                }
                // Any write failure is logged and rethrown to the caller.
                DoStreamWriteGroup(groupSettings);
            }
            catch (Exception ex)
            {
                Logger.Error("Error saving group settings : " + ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// doNotSuffix true keeps the fixed file name instead of choosing a numbered free one, and
        /// the settings folder is created if missing.
        /// </summary>
        private static void DoStreamWriteGroup(UVSettingsGroup groupSettings)
        {
            // Set the file information.
            var fiOutfile = FileName.PrepareDirectoryAndFilename(SettingsManager.AppSettingsFolder, SettingsManager.AppSettingFileName_Group, true);
            // Save the JSON to the stream
            string jsonSettings = JsonConvert.SerializeObject(groupSettings);
            // FileMode.Create replaces the whole file, so the group is fully rewritten rather than
            // merged. Other handles may only read it while it is open.
            using (FileStream outputStream = new FileStream(fiOutfile.FullName, FileMode.Create, FileAccess.Write, FileShare.Read))
            {
                // UTF-8 matches the StreamReader default used by the readers, so non-ASCII
                // text round-trips.
                StreamWriter StreamWrite = new StreamWriter(outputStream, new UTF8Encoding(false));
                StreamWrite.Write(jsonSettings);
                // Close flushes the writer's buffer into the stream. The using block disposes only
                // the FileStream, so without this call buffered JSON could be lost.
                StreamWrite.Close();
            }
        }

        /// <summary>
        /// Makes up to 11 attempts, sleeping 200 ms after each IOException, including a missing
        /// file. After the last failure it throws ApplicationException. JSON errors are not
        /// retried; the outer catch wraps them in ApplicationException.
        /// </summary>
        internal static UVSettingsGroup LoadGroup()
        {
            UVSettingsGroup settings;
            try
            {
                FileInfo fiInfile = FileName.PrepareDirectoryAndFilename(SettingsManager.AppSettingsFolder, SettingsManager.AppSettingFileName_Group, true);
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        using (FileStream fsJson = new FileStream(fiInfile.FullName, FileMode.Open))
                        using (StreamReader streamReader = new StreamReader(fsJson))
                        {
                            settings = JsonConvert.DeserializeObject<UVSettingsGroup>(streamReader.ReadToEnd());
                        }
                        break;
                    }
                    catch (IOException ex)
                    {
                        retryCount++;
                        System.Threading.Thread.Sleep(200);
                        if (retryCount > 10)
                        {
                            Logger.Error(ex, "Group Settings file not found after retries.");
                            throw new ApplicationException("Group Settings file not found after retries.", ex);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Lets the retries-exhausted ApplicationException through instead of wrapping it a
                // second time.
                if (ex is ApplicationException)
                    throw ex;
                Logger.Error(ex, "Group Settings file load error.");
                throw new ApplicationException("Group Settings file load error " + ex.Message + ".", ex);
            }
            return settings;
        }
        /// <summary>
        /// Reads the UVSettings file with the same retry rule, and when every attempt fails it
        /// builds settings from the defaults below. Errors other than IOException, such as
        /// malformed JSON, skip the defaults: they are logged as fatal and rethrown.
        /// </summary>
        internal static UVSettings Load()
        {
            var jsonDict = new Dictionary<string, object>();
            try
            {
                FileInfo fiInfile = FileName.PrepareDirectoryAndFilename(SettingsManager.AppSettingsFolder, SettingsManager.AppSettingFileName_Orig, true);
                // isRetry is never cleared, so the loop ends only by returning or throwing.
                bool isRetry = true;
                int retryCount = 0;
                while (isRetry)
                {
                    try
                    {
                        using (FileStream fsJson = new FileStream(fiInfile.FullName, FileMode.Open))
                        using (StreamReader streamReader = new StreamReader(fsJson))
                            return JsonConvert.DeserializeObject<UVSettings>(streamReader.ReadToEnd());
                    }
                    catch (IOException)
                    {
                        retryCount++;
                        System.Threading.Thread.Sleep(200);
                        if (retryCount > 10)
                        {
                            // Thrown inside the outer try so that the ApplicationException handler
                            // below switches to the defaults.
                            throw new ApplicationException();
                        }
                    }
                }
            }
            catch (ApplicationException ex)
            {
                Logger.Error(ex, "Settings file not found. This is OK on application first run.");
                // Int32Converter makes the numeric defaults Int32 instead of Int64. Booleans,
                // strings and nulls keep the serializer's usual types, and the array is read by
                // the serializer.
                jsonDict = JsonConvert.DeserializeObject<Dictionary<string, object>>(@"{""allowAnyUserToModify"":false,
                        ""autoClearTransactionResult"":120,
                        ""enableAutoClearTransactionResult"":false,
                        ""enableContactlessChipCapture"":true,
                        ""enableDuplexCapture"":true,
                        ""promptRetryOnScanFail"":false,
                        ""launchAtWindowsStartup"":false,
                        ""transactionHistorySaveLevel"":0,
                        ""doHistoryPurge"":false,
                        ""transactionHistoryRange"":90,
                        ""transactionHistoryRangeType"":0,
                        ""scannerUsageThreshold"":10000,
                        ""authenticationSensitivity"":1,
                        ""reportAttentionResultsAsPassOrFail"":0,
                        ""showPassAuthInDetails"":false,
                        ""historyFields"":1048068,
                        ""acceptExpiredId"":false,
                        ""expiredIdAcceptRange"":null,
                        ""expiredIdAcceptRangeType"":0,
                        ""reportExpiringId"":false,
                        ""expiringIdReportRange"":null,
                        ""expiringIdReportRangeType"":0,
                        ""expiringIdReportStatusValue"":0,
                        ""ProfileDescription"":"""",
                        ""reportOnAgeLimit"":false,
                        ""reportAgeLimitValue"":null,
                        ""reportAgeAsStatus"":4,

                        ""enablePopup"":false,
                        ""popupEventTrigger"":0,
                        ""popupAutoHideDuration"":null,

                        ""selectedDisplayFields"":134660,
                        ""selectedReportFields"":450052,

                        ""enableSampleCollection"":false,
                        ""sampleAutoCollect"":false,
                        ""sampleFilters"":0,
                        ""sampleSaveToPath"":"""",

                        ""enableReportCollection"":false,
                        ""reportAutoCollect"":false,
                        ""reportFilters"":0,
                        ""reportSaveToPath"":"""",
                        ""reportNamingElements"":[""Result"",""Surname"",""Issuing State Name""],
                        ""useEncryptedPDF"":false,
                        ""pdfPassword"":"""",
                        ""enableAutoUpdate"":true
                        }", new Int32Converter());
            }
            catch (Exception ex)
            {
                Logger.Fatal(ex, "Unexpected error in Load Settings");
                throw ex;
            }

            // Reached only on the defaults path, because a successful read returns from inside the
            // loop.
            return new UVSettings(jsonDict);
        }
    }
}
