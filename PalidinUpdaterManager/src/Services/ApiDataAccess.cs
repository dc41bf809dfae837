/*
 * Adds the updater's dependency query to the shared enterprise API client. GetDependencyFiles
 * posts the unit's installed versions as JSON to the middleware route and turns the reply into the
 * list of files to fetch. Failures are logged to the local file writer and to the inherited error
 * logger and returned as null, so callers can tell an error from an empty, up-to-date list.
 */
using Newtonsoft.Json;
using PalidinResources.Utils;
using PalidinUpdaterManager.Models;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace PalidinUpdaterManager.Services
{
    /// <summary>
    /// The enterprise API calls of the updater, with the dependency list.
    /// </summary>
    public class ApiDataAccess : PalidinResources.DB.ApiDataAccess
    {
        public ApiDataAccess(string api) : base(api)
        {
        }

        /// <summary>
        /// The files to install for the request; empty when all is up to date, null on an error.
        /// </summary>
        public async Task<List<DependencyUpdaterResponse>> GetDependencyFiles(DependencyUpdaterModel model, LogWriter writer)
        {
            try
            {
                writer.LogWrite($"[INFO] [GetDependencyFiles] [UnitId: {model.UnitId}] Requesting dependencies for {model.Vendor}");
                HttpContent content = new StringContent(JsonConvert.SerializeObject(model), Encoding.UTF8, "application/json");
                // The route is relative, so it resolves against the client's base address:
                // MIDDLEWAREROUTE gives doc/router/api/updates/dependencies.
                HttpResponseMessage response = await httpClient.PostAsync($"{KeyStrings.MIDDLEWAREROUTE}/api/updates/dependencies", content);
                if (!response.IsSuccessStatusCode)
                {
                    writer.LogWrite($"[ERROR] [GetDependencyFiles] Status code: {response.StatusCode}");
                    loggerDog.LogError($"[ERROR] [GetDependencyFiles] [UnitId: {model.UnitId}] Status code: {response.StatusCode}");
                    return null;
                }
                string body = await response.Content.ReadAsStringAsync();
                // A body of JSON null deserialises to null and becomes an empty list, so null
                // stays reserved for errors.
                return JsonConvert.DeserializeObject<List<DependencyUpdaterResponse>>(body) ?? new List<DependencyUpdaterResponse>();
            }
            catch (Exception ex)
            {
                writer.LogWrite("[ERROR] [GetDependencyFiles] " + ex.Message);
                loggerDog.LogError($"[ERROR] [GetDependencyFiles] [UnitId: {model.UnitId}] {ex.Message}");
                return null;
            }
        }
    }
}
