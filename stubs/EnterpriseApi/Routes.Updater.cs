// STAND-IN for the enterprise web API: the routes of the updater (PalidinUpdaterManager), added
// to the server of Program.cs/Routes.cs.
//
// Data folder:
//   dependencies/<id>.json  {Vendor: "ACUANT"|"VERIDOC", FileType: "DRIVERS"|"ENGINE"|"LIBRARY", FileName, Version, BlobName}
//                           the installers on offer; BlobName is the blob in the dependency container
//                           (written by seed-dependencies.py or by hand)
//   dependency-requests/<unitId>.json  the last dependency request of the unit, as sent
using System;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace EnterpriseApi
{
    internal static partial class Routes
    {
        /// <summary>Updater ApiDataAccess.GetEngineLicenseKey: a licence answer, so it always refuses.</summary>
        [Route("GET", Mw + "api/updates/unit/license/{unitId}")]
        private static Reply EngineLicenseKey(Request r) =>
            Reply.Status(403, $"No engine licence key for unit {r.Params["unitId"]}.");

        /// <summary>
        /// Updater ApiDataAccess.GetDependencyFiles: for each file type, the newest file on offer for the
        /// vendor, when the engine changed or when it is newer than the version the unit has installed.
        /// </summary>
        [Route("POST", Mw + "api/updates/dependencies")]
        private static Reply Dependencies(Request r)
        {
            var body = r.Json;
            string unitId = Store.Canon(body.Str("UnitId"));
            if (body == null || Store.Get("units", unitId ?? "") == null) return Reply.Status(404, "unknown unit");
            Store.Put("dependency-requests", unitId, body);
            string[] vendors = { "ACUANT", "VERIDOC" };
            string vendor = int.TryParse(body.Str("Vendor"), out int v) && v >= 0 && v < vendors.Length ? vendors[v] : (body.Str("Vendor") ?? "").ToUpperInvariant();
            bool changed = body.Flag("EngineChanged", false);
            var files = Store.All("dependencies")
                .Where(d => string.Equals(d.Str("Vendor"), vendor, StringComparison.OrdinalIgnoreCase))
                .GroupBy(d => (d.Str("FileType") ?? "").ToUpperInvariant())
                .Select(g => g.OrderByDescending(d => VersionOf(d.Str("Version"))).First())
                .Where(d => changed || VersionOf(d.Str("Version")) > VersionOf(body.Str(Installed(d.Str("FileType")))))
                .Select(d => new JObject
                {
                    ["FileType"] = d.Str("FileType").ToUpperInvariant(), ["FileName"] = d.Str("FileName"),
                    ["Version"] = d.Str("Version"), ["BlobName"] = d.Str("BlobName")
                });
            return Reply.Json(new JArray(files));
        }

        /// <summary>The request field that holds the installed version of a file type.</summary>
        private static string Installed(string fileType)
        {
            switch ((fileType ?? "").ToUpperInvariant())
            {
                case "DRIVERS": return "DriversVersion";
                case "ENGINE": return "EngineVersion";
                default: return "LibraryVersion";
            }
        }

        /// <summary>A version text as a Version; 0.0 when it is empty or not a version (not installed).</summary>
        private static Version VersionOf(string s) => Version.TryParse(s, out Version version) ? version : new Version(0, 0);
    }
}
