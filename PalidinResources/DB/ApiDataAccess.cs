/*
 * Reads two unit settings from the enterprise API: whether TeamViewer is allowed and the engine
 * licence key. Both requests go through the middleware route on one HttpClient per instance and
 * log their progress to Datadog. Neither method throws; on failure the TeamViewer check answers
 * allowed and the key is empty.
 */
using PalidinResources.Utils;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace PalidinResources.DB
{
    /// <summary>
    /// Calls of the enterprise API that the updater makes (the middleware's ApiDataAccess, plus the engine licence key).
    /// </summary>
    public class ApiDataAccess
    {
        protected readonly HttpClient httpClient;
        protected DataDogLogger loggerDog = new DataDogLogger("PALIDIN-UpdateManager");
        protected readonly string apiUrl = "";

        public ApiDataAccess(string api)
        {
            apiUrl = api;
            // The relative middleware routes below resolve against this base address, so api must
            // be an absolute URI or the constructor throws.
            httpClient = new HttpClient { BaseAddress = new Uri(apiUrl) };
            // Headers set once here travel with every request this instance sends.
            httpClient.DefaultRequestHeaders.TryAddWithoutValidation("Ocp-Apim-Subscription-Key", "YOUR_SUBSCRIPTION_KEY");
            httpClient.DefaultRequestHeaders.TryAddWithoutValidation("api-version", "v1");
        }

        /// <summary>
        /// Check if unit can use Teamviewer: only an explicit 401 forbids it.
        /// </summary>
        public bool CheckIfTeamViewerIsAllowed(Guid unitId)
        {
            // An empty unit id skips the request and allows TeamViewer.
            if (unitId != Guid.Empty)
            {
                try
                {
                    loggerDog.LogInfo($"[INFO] [CheckIfTeamViewerIsAllowed] [UnitId: {unitId}] Start");
                    HttpResponseMessage result = httpClient.GetAsync($"{KeyStrings.MIDDLEWAREROUTE}/api/disableTeamViewer/{unitId}").GetAwaiter().GetResult();
                    // Any other status, including 404 or 500, counts as allowed; only 401 forbids.
                    if (result.StatusCode == System.Net.HttpStatusCode.Unauthorized)
                    {
                        loggerDog.LogInfo($"[INFO] [CheckIfTeamViewerIsAllowed] [UnitId: {unitId}] Finish: false");
                        return false;
                    }
                    loggerDog.LogInfo($"[INFO] [CheckIfTeamViewerIsAllowed] [UnitId: {unitId}] Finish: true");
                    return true;
                }
                catch (Exception ex)
                {
                    // Errors go to the console, not Datadog, and the check falls back to allowed.
                    Console.WriteLine(ex.Message);
                    return true;
                }
            }
            return true;
        }

        /// <summary>
        /// The licence key of the engine assigned to the unit; empty when the API gives none.
        /// </summary>
        public async Task<string> GetEngineLicenseKey(Guid unitId)
        {
            try
            {
                loggerDog.LogInfo($"[INFO] [GetEngineLicenseKey] [UnitId: {unitId}] Start");
                HttpResponseMessage response = await httpClient.GetAsync($"{KeyStrings.MIDDLEWAREROUTE}/api/updates/unit/license/{unitId}");
                if (response.IsSuccessStatusCode)
                {
                    // The body is a JSON string, so its surrounding quotes are trimmed: "\"K1\""
                    // becomes K1.
                    return (await response.Content.ReadAsStringAsync()).Trim('"');
                }
                loggerDog.LogWarning($"[WARN] [GetEngineLicenseKey] [UnitId: {unitId}] Status code: {response.StatusCode}");
                // Callers see the same empty string for a refused request and for an exception.
                return "";
            }
            catch (Exception ex)
            {
                loggerDog.LogError($"[ERROR] [GetEngineLicenseKey] [UnitId: {unitId}] {ex.Message}");
                return "";
            }
        }
    }
}
