// STAND-IN for the enterprise web API: the routes that PALIDIN (DaldaLor), PalidinMiddleWare and
// the updater call, each answered from the data folder in the form its caller parses.
//
// Adding routes: put them in a file of their own, e.g. stubs/EnterpriseApi/Routes.Updater.cs,
//     namespace EnterpriseApi {
//         internal static partial class Routes {
//             [Route("GET", "doc/router/api/some/thing/{unitId}")]
//             private static Reply SomeThing(Request r) { var unit = Store.Unit(r.Params["unitId"]); ... return Reply.Json(...); }
//         }
//     }
// Every [Route] method of the assembly is picked up at start; nothing else is edited (SDK-style
// csproj compiles every .cs of the folder). Request: Params (placeholders), Query, Headers, Text,
// Json (JObject; read fields with Str/Flag, any case), Form() (multipart). Reply: Json, Text,
// Status. Store: Get/Put/All/PutBytes of data/<collection>/<id>.json, Unit(id). The data folder's
// layout is below and in the README.
//
// Data folder (written by stubs/installer or by hand; what clients send is added):
//   tenants/<tenantId>.json    {TenantId, Name, Edition: "base"|"enterprise"|"enterprise onpremise", SubscriptionKey?}
//   customers/<tenantId>.json  {TenantId, Name, Engine: "ACUANT"|"DRARIMEX", EngineLicenseKey?} (no key unless written by hand)
//   units/<unitId>.json        {UnitId, TenantId, Name, Engine, Edition, TeamViewerAllowed, UpdatesAllowed, ImagePassword?, CurrentVersion?}
//   scanners/<serial>.json     {SerialNumber, ScannerName}
//   settings/<id>.json         {ID, Name, Description, JSON, UserID, UnitID, Uploaded, Assigned: {<unitId>: date}}
//   health/<unitId>/<utc>.json {Received, Health: <the request body>}
//   transactions/<id>.json     {PalidinDocumentId, TenantId, UnitId, Received, Final, Finalized?, Document: <the request body>}
//   images/<imageId>.json      {ImageId, DocumentId, ImageClass, FileName, Size, Received, Validated} and images/<imageId>.jpg
using System;
using System.Linq;
using System.Security.Cryptography;
using Newtonsoft.Json.Linq;

namespace EnterpriseApi
{
    internal static partial class Routes
    {
        private const string Mw = "doc/router/";

        // ---- licence answers: always refuse ----

        /// <summary>DaldaLor DeactivateUnitDataAcces: 403 means the unit must be deactivated.</summary>
        [Route("GET", "api/disbaleUnit/{tenantId}")]
        private static Reply DisableUnitByTenant(Request r) =>
            Reply.Status(403, $"Units of tenant {r.Params["tenantId"]} must be deactivated: no licence.");

        /// <summary>
        /// PalidinMiddleWare ApiDataAccess.DisableUnit: a 2xx answer means the unit is disabled and its body is the
        /// licence it held: the stored engine licence key of its customer, else the unit id (never
        /// empty, since an empty body reads as "still active").
        /// </summary>
        [Route("GET", Mw + "api/updates/unit/disabled/{unitId}")]
        private static Reply UnitDisabled(Request r)
        {
            var unit = Store.Unit(r.Params["unitId"]);
            string key = Store.Get("customers", unit.Str("TenantId") ?? "").Str("EngineLicenseKey");
            return Reply.Text(string.IsNullOrEmpty(key) ? Store.Canon(r.Params["unitId"]) : key);
        }

        // ---- units, tenants, customers, scanners ----

        /// <summary>DaldaLor EngineService.CheckEngineByApi (and the updater): the unit's engine as plain text.</summary>
        [Route("GET", "api/updates/unit/engine/{unitId}")]
        private static Reply UnitEngine(Request r)
        {
            string engine = Store.Unit(r.Params["unitId"]).Str("Engine");
            return engine == null ? Reply.Status(404) : Reply.Text(engine);
        }

        /// <summary>DaldaLor EngineService.CheckUnitEdition: {IsEnterprise} from the tenant's edition.</summary>
        [Route("GET", "api/units/registration/{tenantId}")]
        private static Reply UnitRegistration(Request r)
        {
            var tenant = Store.Get("tenants", Store.Canon(r.Params["tenantId"]));
            if (tenant == null) return Reply.Status(404, "unknown tenant");
            string edition = tenant.Str("Edition");
            return Reply.Json(new { IsEnterprise = edition == null ? (bool?)null : edition.StartsWith("enterprise", StringComparison.OrdinalIgnoreCase) });
        }

        /// <summary>
        /// DaldaLor QUATAVOUtility customer lookup by engine licence key: 200 with the Customer, 204 when
        /// none matches, 409 when several tenants hold the key.
        /// </summary>
        [Route("GET", "api/units/customer/{licenseKey}/{engine}")]
        private static Reply CustomerByKey(Request r)
        {
            string engine = EngineName(r.Params["engine"]);
            var matches = Store.All("customers")
                .Where(c => !string.IsNullOrEmpty(c.Str("EngineLicenseKey")) && c.Str("EngineLicenseKey") == r.Params["licenseKey"]
                            && EngineName(c.Str("Engine")) == engine)
                .ToList();
            if (matches.Count == 0) return Reply.Status(204);
            if (matches.Count > 1) return Reply.Status(409, "key held by several tenants");
            var c0 = matches[0];
            // DocumentEngine is the app's enumEngines number (0 Acuant, 1 Drarimex, 2 ShareSoft).
            int number = engine == "DRARIMEX" ? 1 : engine == "SHARESOFT" ? 2 : 0;
            return Reply.Json(new { TenantId = c0.Str("TenantId"), Name = c0.Str("Name"), DocumentEngine = number });
        }

        /// <summary>The engine names the app and the updater use for the same engine, as one name.</summary>
        internal static string EngineName(string s)
        {
            s = (s ?? "").Split('.').Last().ToUpperInvariant();
            if (s == "AT1" || s == "SENTINEL" || s == "ASSUREID") return "ACUANT";
            if (s == "VS2") return "DRARIMEX";
            return s;
        }

        /// <summary>
        /// DaldaLor CheckForWis1000DataAcces: 200 when the serial is a stored WIS-1000 scanner, 204 for
        /// another stored scanner, 404 for an unknown serial.
        /// </summary>
        [Route("GET", "api/checkScannerName/{serial}")]
        private static Reply CheckScannerName(Request r)
        {
            var scanner = Store.Get("scanners", r.Params["serial"]);
            if (scanner == null) return Reply.Status(404, "unknown scanner");
            string name = (scanner.Str("ScannerName") ?? "").Replace("-", "").Replace(" ", "");
            return name.StartsWith("WIS1000", StringComparison.OrdinalIgnoreCase) ? Reply.Json(scanner) : Reply.Status(204);
        }

        /// <summary>DaldaLor UVHealthChecker: stores the health record of a known unit.</summary>
        [Route("POST", "api/units/health")]
        private static Reply UnitHealth(Request r)
        {
            var body = r.Json;
            string unitId = body.Str("UnitId");
            if (!Guid.TryParse(unitId, out Guid g) || g == Guid.Empty) return Reply.Status(400, "UnitId required");
            if (Store.Unit(unitId) == null) return Reply.Status(404, "unknown unit");
            Store.Put("health/" + g, DateTime.UtcNow.ToString("yyyyMMddTHHmmssfff"), new JObject { ["Received"] = DateTime.UtcNow, ["Health"] = body });
            return Reply.Status(200);
        }

        // ---- settings files ----

        /// <summary>
        /// DaldaLor UVSettingMgr.UploadSettingsFile and PalidinMiddleWare SettingsHelper.UploadSettingsFile: stores the
        /// file under a new ID, assigned to the uploading unit and to the other units of its tenant.
        /// </summary>
        [Route("POST", "api/settings")]
        [Route("POST", Mw + "api/v2/settings")]
        private static Reply UploadSettings(Request r)
        {
            var body = r.Json;
            string unitId = body.Str("UnitID");
            var unit = Store.Unit(unitId);
            if (body == null || body.Str("JSON") == null || unit == null) return Reply.Status(400, "JSON and a known UnitID required");
            string id = Guid.NewGuid().ToString();
            var assigned = new JObject();
            string tenant = unit.Str("TenantId");
            foreach (var u in Store.All("units").Where(u => u.Str("UnitId") == unit.Str("UnitId") || (tenant != null && Store.SameId(u.Str("TenantId"), tenant))))
                assigned[u.Str("UnitId")] = DateTime.UtcNow;
            Store.Put("settings", id, new JObject
            {
                ["ID"] = id, ["Name"] = body.Str("Name"), ["Description"] = body.Str("Description"), ["JSON"] = body.Str("JSON"),
                ["UserID"] = body.Str("UserID"), ["UnitID"] = Store.Canon(unitId), ["Uploaded"] = DateTime.UtcNow, ["Assigned"] = assigned
            });
            return Reply.Json(new { ID = id });
        }

        /// <summary>
        /// DaldaLor UVSettingMgr.GetNewSettingsFile: the newest settings file assigned to the unit, its
        /// JSON carrying the file's ID as SettingsFileId; 404 when none is.
        /// </summary>
        [Route("GET", "api/settings/{unitId}")]
        private static Reply GetSettings(Request r)
        {
            string unitId = Store.Canon(r.Params["unitId"]);
            var file = Store.All("settings")
                .Where(s => (s["Assigned"] as JObject)?[unitId] != null)
                .OrderByDescending(s => (DateTime)s["Assigned"][unitId])
                .FirstOrDefault();
            if (file == null) return Reply.Status(404, "no settings file assigned");
            string json = file.Str("JSON");
            try
            {
                var group = JObject.Parse(json);
                group["SettingsFileId"] = file.Str("ID");
                json = group.ToString(Newtonsoft.Json.Formatting.None);
            }
            catch (Newtonsoft.Json.JsonException) { }
            return Reply.Json(new { Name = file.Str("Name"), Description = file.Str("Description"), JSON = json, DateAssigned = (DateTime)file["Assigned"][unitId] });
        }

        // ---- transactions and images ----

        /// <summary>
        /// DaldaLor EnterpriseDataAccess: stores the transaction of a known unit and answers it back with
        /// its server id, PalidinDocumentId. 400: unit not configured; 409: unit of another tenant.
        /// </summary>
        [Route("POST", "api/documents/xact")]
        private static Reply PostTransaction(Request r)
        {
            var unit = Store.Unit(r.Query["unit_id"]);
            if (unit == null) return Reply.Status(400, "unit not configured");
            string tenantId = r.Query["tenant_id"];
            if (Guid.TryParse(tenantId, out Guid t) && t != Guid.Empty && !Store.SameId(tenantId, unit.Str("TenantId")))
                return Reply.Status(409, "unit belongs to another tenant");
            var doc = r.Json;
            if (doc == null) return Reply.Status(400, "document required");
            string id = Guid.NewGuid().ToString();
            Store.Put("transactions", id, new JObject
            {
                ["PalidinDocumentId"] = id, ["TenantId"] = unit.Str("TenantId"), ["UnitId"] = unit.Str("UnitId"),
                ["Received"] = DateTime.UtcNow, ["Final"] = false, ["Document"] = doc
            });
            // The answer is the document without the client's local id and images (sent apart).
            var answer = new JObject(doc.Properties().Where(p => !p.Name.Equals("id", StringComparison.OrdinalIgnoreCase) && !p.Name.Equals("images", StringComparison.OrdinalIgnoreCase)));
            answer["PalidinDocumentId"] = id;
            return Reply.Json(answer);
        }

        /// <summary>DaldaLor EnterpriseDataAccess: marks the transaction final.</summary>
        [Route("POST", "api/documents/xact/finalize/{id}")]
        private static Reply FinalizeTransaction(Request r)
        {
            string id = Store.Canon(r.Params["id"]);
            var x = Store.Get("transactions", id);
            if (x == null) return Reply.Status(404, "unknown transaction");
            x["Final"] = true;
            x["Finalized"] = DateTime.UtcNow;
            Store.Put("transactions", id, x);
            return Reply.Json(new { PalidinDocumentId = id, Final = true });
        }

        /// <summary>PalidinMiddleWare ApiDataAccess.PostImageByte: stores the image of a stored transaction, {Success, ImageId}.</summary>
        [Route("POST", Mw + "api/v2/documents/{documentId}/image/{imageClass}")]
        private static Reply PostImage(Request r)
        {
            string docId = Store.Canon(r.Params["documentId"]);
            if (Store.Get("transactions", docId) == null) return Reply.Status(404, "unknown document");
            var form = r.Form();
            if (!form.TryGetValue("image", out var image) || image.Data.Length == 0) return Reply.Status(400, "image part required");
            string imageId = Guid.NewGuid().ToString();
            Store.PutBytes("images", imageId, ".jpg", image.Data);
            Store.Put("images", imageId, new JObject
            {
                ["ImageId"] = imageId, ["DocumentId"] = docId, ["ImageClass"] = r.Params["imageClass"], ["FileName"] = image.FileName,
                ["Size"] = image.Data.Length, ["Received"] = DateTime.UtcNow, ["Validated"] = false
            });
            return Reply.Json(new { Success = true, ImageId = imageId });
        }

        /// <summary>PalidinMiddleWare ApiDataAccess.ValidateImageApi: 200 once a stored image with its bytes is marked validated.</summary>
        [Route("POST", Mw + "api/v2/documents/{imageId}/image")]
        private static Reply ValidateImage(Request r)
        {
            string imageId = Store.Canon(r.Params["imageId"]);
            var image = Store.Get("images", imageId);
            if (image == null || !System.IO.File.Exists(Store.PathOf("images", imageId, ".jpg"))) return Reply.Status(404, "unknown image");
            image["Validated"] = true;
            Store.Put("images", imageId, image);
            return Reply.Json(image);
        }

        /// <summary>
        /// PalidinMiddleWare ApiDataAccess.GetPassword: the unit's image password as plain text (made and stored
        /// on first asking), for a unit of that tenant; 404 otherwise.
        /// </summary>
        [Route("POST", Mw + "api/v2/documents/password/{unitId}/{tenantId}")]
        private static Reply ImagePassword(Request r)
        {
            string unitId = Store.Canon(r.Params["unitId"]);
            var unit = Store.Get("units", unitId);
            if (unit == null || !Store.SameId(unit.Str("TenantId"), r.Params["tenantId"])) return Reply.Status(404, "unknown unit for tenant");
            if (string.IsNullOrEmpty(unit.Str("ImagePassword")))
            {
                var bytes = new byte[12];
                using (var rng = RandomNumberGenerator.Create()) rng.GetBytes(bytes);
                unit["ImagePassword"] = Convert.ToBase64String(bytes).Replace('/', '_').Replace('+', '-');
                Store.Put("units", unitId, unit);
            }
            return Reply.Text(unit.Str("ImagePassword"));
        }

        // ---- middleware: updates, TeamViewer, tenant ----

        /// <summary>PalidinMiddleWare ApiDataAccess.UpdatePalidin: 200 when the unit may update, 403 when not, 404 unknown unit.</summary>
        [Route("POST", Mw + "api/updates/check")]
        private static Reply UpdateCheck(Request r)
        {
            var body = r.Json;
            string unitId = Store.Canon(body.Str("UnitId"));
            var unit = Store.Get("units", unitId ?? "");
            if (unit == null) return Reply.Status(404, "unknown unit");
            unit["CurrentVersion"] = body.Str("CurrentVersion");
            unit["LastUpdateCheck"] = DateTime.UtcNow;
            Store.Put("units", unitId, unit);
            return unit.Flag("UpdatesAllowed", true) ? Reply.Json(new { UnitId = unitId, CurrentVersion = body.Str("CurrentVersion") }) : Reply.Status(403, "updates not allowed");
        }

        /// <summary>PalidinMiddleWare ApiDataAccess.CheckIfTeamViewerIsAllowed: 401 means not allowed.</summary>
        [Route("GET", Mw + "api/disableTeamViewer/{unitId}")]
        private static Reply TeamViewer(Request r)
        {
            var unit = Store.Unit(r.Params["unitId"]);
            if (unit == null) return Reply.Status(404, "unknown unit");
            return unit.Flag("TeamViewerAllowed", true) ? Reply.Status(200) : Reply.Status(401, "TeamViewer not allowed");
        }

        /// <summary>PalidinMiddleWare ApiDataAccess.GetTenantIdApiAsync: the unit's TenantDetails; records the unit's name.</summary>
        [Route("GET", Mw + "api/updates/get/tenant/{unitId}/{unitName}")]
        private static Reply TenantOfUnit(Request r)
        {
            string unitId = Store.Canon(r.Params["unitId"]);
            var unit = Store.Get("units", unitId);
            if (unit == null) return Reply.Status(404, "unknown unit");
            if (unit.Str("Name") != r.Params["unitName"])
            {
                unit["Name"] = r.Params["unitName"];
                Store.Put("units", unitId, unit);
            }
            var tenant = Store.Get("tenants", unit.Str("TenantId") ?? "");
            if (tenant == null) return Reply.Status(404, "unit has no tenant");
            return Reply.Json(new { TenantId = tenant.Str("TenantId"), SubscriptionKey = tenant.Str("SubscriptionKey"), Edition = tenant.Str("Edition"), EnterpriseEndpoint = r.BaseUrl });
        }
    }
}
