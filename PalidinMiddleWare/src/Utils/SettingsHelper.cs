/*
 * Moves the locally stored group settings file to a remote settings service. UploadSettingsFile
 * reads the JSON file through LoadGroup, clears its settings id, posts it through
 * SendLANNORENRequest and, on an OK reply, writes the returned id back through Save. LoadGroup and
 * DoStreamWriteGroup use the same fixed file path, and LoadGroup retries while that file is
 * missing or locked. Upload outcomes are written both to the LogWriterMW passed in and to a remote
 * logger.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PalidinMiddleWare.Models;
using PalidinMiddleWare.Entities;
using PalidinResources.Utils;
using RestSharp;
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Text.Json;

namespace PalidinMiddleWare.Utils
{
    public class SettingsHelper
    {
        private readonly HttpClient httpClient;
       
        private readonly string apiUrl = "";
        private DataDogLogger loggerDog = new DataDogLogger("PALIDIN-Middleware");

        public SettingsHelper(string api)
        {
            apiUrl = api;            

            httpClient = new HttpClient()
            {
                BaseAddress = new Uri(apiUrl)
            };

            httpClient.DefaultRequestHeaders.TryAddWithoutValidation("Ocp-Apim-Subscription-Key", "YOUR_SUBSCRIPTION_KEY");
            httpClient.DefaultRequestHeaders.TryAddWithoutValidation("api-version", "v1");
        }

        /// <summary>
        /// Returns true only when the service answers with HTTP 200 and the returned id has been
        /// saved; a transport failure or any other status code is logged and returns false.
        /// Exceptions from loading, serializing or saving are logged and rethrown rather than
        /// turned into false.
        /// </summary>
        public bool UploadSettingsFile(string machineName, Guid unitId, LogWriterMW writer)
        {
            bool result = true;
            try
            {
                UVSettingsGroup groupSettings = LoadGroup();
                groupSettings.SettingsFileId = Guid.Empty.ToString(); // Clear SettingsFileId so PALIDIN Settings Service creates a new settingsId
                var settingsBody = new UploadSettingsRequest
                {
                    Description = "Daily setting upload.",
                    Name = machineName + " Settings",
                    UserID = "",
                    UnitID = unitId.ToString(),
                };
                var json = JsonConvert.SerializeObject(groupSettings);
                settingsBody.JSON = json;

                var uploadRequest = new RestRequest(apiUrl + "/" + KeyStrings.MIDDLEWAREROUTE + "/api/v2/settings", Method.Post);
                uploadRequest.AddJsonBody(settingsBody);
                var uploadResponse = SendLANNORENRequest<UploadSettingsResponse>(uploadRequest);

                if (uploadResponse.ResponseStatus != ResponseStatus.Completed)
                {
                    result = false;
                    writer.LogWrite($"[UploadSettingsFile] Cannot access PALIDIN Settings Service: {uploadResponse.ErrorMessage}. Response exception: {uploadResponse.ErrorException}");
                    loggerDog.LogError($"[ERROR] [UploadSettingsFile] [UnitId: {unitId}] [MachineName: {machineName}] Cannot access PALIDIN Settings Service: {uploadResponse.ErrorMessage}.");
                }
                else
                {
                    // Only 200 counts as success, so other 2xx codes such as 201 take the failure
                    // branch.
                    if (uploadResponse.StatusCode == HttpStatusCode.OK)
                    {
                        
                        // Saved with isManualEdit false, so LastLocalEditDate keeps its value and
                        // the upload is not recorded as a local edit.
                        groupSettings.SettingsFileId = uploadResponse.Data.ID;
                        Save(groupSettings, false);
                        writer.LogWrite("[UploadSettingsFile] [SettingsId: " + groupSettings.SettingsFileId + "] Success on settings upload.");
                        loggerDog.LogError($"[ERROR] [UploadSettingsFile] [UnitId: {unitId}] [MachineName: {machineName}] [SettingsId: {groupSettings.SettingsFileId}] Success on settings upload.");
                    }
                    else
                    {
                        result = false;
                        writer.LogWrite("[UploadSettingsFile] Settings Upload failed: " + uploadResponse.StatusDescription + " - " + uploadResponse.Content);
                        loggerDog.LogError($"[ERROR] [UploadSettingsFile] [UnitId: {unitId}] [MachineName: {machineName}] Settings Upload failed: {uploadResponse.StatusDescription} - {uploadResponse.Content}.");
                    }
                }
            }
            catch (Exception ex)
            {
                writer.LogWrite("Upload Settings failed: " + ex.Message);
                loggerDog.LogError($"[ERROR] [UploadSettingsFile] [UnitId: {unitId}] [MachineName: {Environment.MachineName}] Upload Settings failed: {ex.Message}.");
                throw ex;
            }
            return result;
        }

        /// <summary>
        /// Reads and deserializes the group file, retrying every 200 ms on IOException, which
        /// covers a missing or locked file. The counter is checked after each sleep, so the
        /// eleventh failed attempt throws, roughly 2.2 seconds after the first.
        /// </summary>
        internal static UVSettingsGroup LoadGroup()
        {
            UVSettingsGroup groupSettings;
            try
            {
                int retries = 0;
                while (true)
                {
                    try
                    {
                        using (var fileStream = new FileStream("C:\\ProgramData\\PALIDIN\\Settings\\palidin_group_settings.json", FileMode.Open))
                        {
                            using (var streamReader = new StreamReader(fileStream))
                            {
                                var jsonString = streamReader.ReadToEnd();
                              
                                groupSettings = JsonConvert.DeserializeObject<UVSettingsGroup>(jsonString);
                                break;
                            }
                        }
                    }
                    catch (IOException ex)
                    {
                        ++retries;
                        System.Threading.Thread.Sleep(200);
                       
                        if (retries > 10)
                            throw new ApplicationException("Group Settings file not found after retries.", ex);
                    }
                }
            }
            catch (Exception ex)
            {
                // The retries-exhausted ApplicationException passes through unchanged, while any
                // other failure, such as malformed JSON, is wrapped with its message appended.
                if (ex is ApplicationException)
                    throw ex;

                throw new ApplicationException("Group Settings file load error " + ex.Message + ".", ex);
            }
            return groupSettings;
        }

        /// <summary>
        /// Sends the request to the enterprise endpoint read from LicxReader and adds the version
        /// and subscription-key headers on each call. RestSharp reports network failures through
        /// ResponseStatus rather than throwing, which is why UploadSettingsFile checks it.
        /// Exceptions that do reach the catch are logged, trigger a log upload, and are rethrown.
        /// </summary>
        public RestResponse<T> SendLANNORENRequest<T>(RestRequest request) where T : new()
        {
            try
            {
                var client = new RestClient(LicxReader.GetPALIDINEndpoint().EnterpriseEndpoint);

                request.AddHeader("api-version", "v1");
                request.AddHeader("Ocp-Apim-Subscription-Key", LicxReader.GetPALIDINEndpoint().SubscriptionKey);

                var response = client.Execute<T>(request);

                return response;
            }
            catch (Exception ex)
            {
                loggerDog.LogWarning("Base URL was null, EnterpriseEndpoint used: " + LicxReader.GetPALIDINEndpoint().EnterpriseEndpoint);
                LogsHelper.UploadLogs(LicenseDataChecker.GetPALIDINUnitKey(), Environment.MachineName);
                throw ex;
            }
        }

        /// <summary>
        /// When isManualEdit is true, LastLocalEditDate is stamped with local time before the file
        /// is written.
        /// </summary>
        internal static void Save(UVSettingsGroup groupSettings, bool isManualEdit)
        {
            try
            {
                if (isManualEdit)
                    groupSettings.LastLocalEditDate = DateTime.Now;

                DoStreamWriteGroup(groupSettings);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// FileMode.Create creates or truncates the file, so the new JSON fully replaces the old
        /// content, and UTF8Encoding(false) writes no byte-order mark. FileShare.Read allows only
        /// read-only opens during the write. LoadGroup opens for read and write, so during a write
        /// it gets an IOException and retries.
        /// </summary>
        private static void DoStreamWriteGroup(UVSettingsGroup groupSettings)
        {
            var json = JsonConvert.SerializeObject(groupSettings);
            using (var fileStream = new FileStream("C:\\ProgramData\\PALIDIN\\Settings\\palidin_group_settings.json", FileMode.Create, FileAccess.Write, FileShare.Read))
            {
                using (var streamWriter = new StreamWriter(fileStream, new UTF8Encoding(false)))
                {
                    streamWriter.Write(json);
                }
            }
        }

        /// <summary>
        /// Returns the Profiles and ProfileList properties of the root object and throws
        /// KeyNotFoundException if either is missing. The JsonDocument is not disposed here, which
        /// keeps the returned elements readable for the caller.
        /// </summary>
        public static (JsonElement profiles, JsonElement profileList) ExtractSections(string jsonString)
        {
            var jsonDoc = JsonDocument.Parse(jsonString);
            var root = jsonDoc.RootElement;

            var profiles = root.GetProperty("Profiles");
            var profileList = root.GetProperty("ProfileList");

            return (profiles, profileList);
        }
    }
}
