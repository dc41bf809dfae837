/*
 * Wraps a middleware HTTP API behind a set of calls that each build a route from
 * KeyStrings.MIDDLEWAREROUTE, send it through the one HttpClient created in the constructor, and
 * turn the HTTP status into a plain result: a string, a Responses value, a bool or a nullable
 * Guid. The constructor must run first, because it fixes the base address and the two default
 * headers that every later request carries. DisableUnit, UpdatePalidin and
 * CheckIfTeamViewerIsAllowed block until their response arrives, while the image, password and
 * tenant methods are awaitable. Progress is written to the shared DataDog logger and, in some
 * methods, to LogWriterMW instances.
 */
using PalidinResources.Models;
using PalidinResources.Utils;
using System;
using System.Net.Http;
using System.Text;
using Newtonsoft.Json;
using PalidinMiddleWare.Models;
using PalidinMiddleWare.Utils;
using System.Threading.Tasks;

namespace PalidinMiddleWare.DB
{
    /// <summary>
    /// Class that handle API data connection
    /// </summary>
    public class ApiDataAccess
    {
        /// <summary>
        /// Built once per instance in the constructor and shared by every method, so the default
        /// headers set there go out with all requests.
        /// </summary>
        private readonly HttpClient httpClient;
        /// <summary>
        /// Tagged "PALIDIN-Middleware"; methods log Start and outcome lines through it with the
        /// method name and ids in brackets.
        /// </summary>
        PalidinResources.Utils.DataDogLogger loggerDog = new PalidinResources.Utils.DataDogLogger("PALIDIN-Middleware");
        /// <summary>
        /// After construction it is read only for the "Connecting to" log lines.
        /// </summary>
        private readonly string apiUrl = "";

        /// <summary>
        /// Constructor once single instance with the API route
        /// </summary>
        /// <param name="api"></param>
        public ApiDataAccess(string api)
        {
            apiUrl = api;
            // new Uri throws if api is null or not an absolute URI, so a bad route fails here
            // rather than on the first request.
            httpClient = new HttpClient { BaseAddress = new Uri(apiUrl) };
            // TryAddWithoutValidation skips header format checks and returns false instead of
            // throwing if the header cannot be added.
            httpClient.DefaultRequestHeaders.TryAddWithoutValidation("Ocp-Apim-Subscription-Key", "YOUR_SUBSCRIPTION_KEY");
            httpClient.DefaultRequestHeaders.TryAddWithoutValidation("api-version", "v1");
        }

        /// <summary>
        /// Disability unit method
        /// </summary>
        /// <param name="unit_id"></param>
        /// <returns></returns>
        public string DisableUnit(Guid unit_id)
        {
            LogWriterMW l = new LogWriterMW("[Log] Connecting to: " + apiUrl);
            loggerDog.LogInfo($"[INFO] [DisableUnit] [UnitId: {unit_id}] Start");

            // Blocks the caller until the GET completes; a failed send throws out of this method
            // because nothing here catches it.
            var response = httpClient.GetAsync($"{PalidinMiddleWare.Utils.KeyStrings.MIDDLEWAREROUTE}/api/updates/unit/disabled/{unit_id}").GetAwaiter().GetResult();
            // Any 2xx status returns the response body as the license string; 404 and every other
            // status both return an empty string, told apart only in the logs.
            if (response.IsSuccessStatusCode)
            {
                var license = response.Content.ReadAsStringAsync().Result;
                LogWriterMW le = new LogWriterMW($"[Log] Unit {unit_id} will be disabled");
                le.LogWrite("[Log] With license:" + license);
                loggerDog.LogInfo($"[INFO] [DisableUnit] [UnitId: {unit_id}] Unit will be disabled. With license:{license}");
                return license;
            }
            else if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
            {
                new LogWriterMW($"[Log] Unit not found");
                loggerDog.LogInfo($"[INFO] [DisableUnit] [UnitId: {unit_id}] Unit not found");
                return "";
            }
            else
            {
                // Any status that is neither 2xx nor 404, for example 500, is logged as the unit
                // still being active.
                new LogWriterMW($"[Log] Unit is still active");
                loggerDog.LogInfo($"[INFO] [DisableUnit] [UnitId: {unit_id}] Unit is still active");
                return "";
            }
        }

        /// <summary>
        /// Check for updates with api endpoint
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public Responses UpdatePalidin(UpdateRequest model)
        {
            LogWriterMW l = new LogWriterMW("[Log] Connecting to: " + apiUrl);
            this.loggerDog.LogInfo($"[INFO] [UpdatePalidin] [UnitId: {model.UnitId}] Start");
            // The whole model is serialized as the JSON body; UnitId and CurrentVersion are read
            // again only for logging.
            HttpContent content = new StringContent(JsonConvert.SerializeObject(model), System.Text.Encoding.UTF8, "application/json");
            l.LogWrite($"[Log] Sending request with data {model.UnitId} / {model.CurrentVersion}");
            this.loggerDog.LogInfo($"[INFO] [UpdatePalidin] [UnitId: {model.UnitId}] Sending request with data {model.UnitId} / {model.CurrentVersion}");
            // Blocking POST; exceptions from the send are not caught here and reach the caller.
            var response = httpClient.PostAsync(PalidinMiddleWare.Utils.KeyStrings.MIDDLEWAREROUTE + "/api/updates/check", content).GetAwaiter().GetResult();
            if (response.IsSuccessStatusCode)
            {
                l.LogWrite("[Log] Success, ready to update PALIDIN");
                this.loggerDog.LogInfo($"[INFO] [UpdatePalidin] [UnitId: {model.UnitId}] Success, ready to update PALIDIN");
                return Responses.Ok;
            }
            else
            {
                l.LogWrite($"[Warn] Got response from API but updating this unit was not succesfull");
                this.loggerDog.LogWarning($"[WARN] [UpdatePalidin]  [UnitId: {model.UnitId}] Got response from API but updating this unit was not succesfull");
                // The error body is read only so it can appear in the warning logs; it is not
                // returned.
                var result = response.Content.ReadAsStringAsync().Result;
                l.LogWrite($"[Warn] Got response from API with status code: {response.StatusCode} / {result}");
                this.loggerDog.LogWarning($"[WARN] [UpdatePalidin]  [UnitId: {model.UnitId}] Got response from API with status code: {response.StatusCode} / {result}");
                // Status mapping: 401 gives unauthorized, 403 gives Denied, 404 gives notfound,
                // and anything else, such as 500, gives Notknown.
                if (response.StatusCode == System.Net.HttpStatusCode.Unauthorized)
                {
                    return Responses.unauthorized;
                }
                else if (response.StatusCode == System.Net.HttpStatusCode.Forbidden)
                {
                    return Responses.Denied;
                }
                else if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                {
                    return Responses.notfound;
                }
                else
                {
                    return Responses.Notknown;
                }
            }
        }

        /// <summary>
        /// Check if unit can use Teamviewer
        /// </summary>
        /// <param name="unitId"></param>
        /// <returns></returns>
        public bool CheckIfTeamViewerIsAllowed(Guid unitId)
        {
            // Guid.Empty skips the request entirely and returns true.
            if (unitId != Guid.Empty)
            {
                try
                {
                    this.loggerDog.LogInfo($"[INFO] [CheckIfTeamViewerIsAllowed] [UnitId: {unitId}] Start");
                    HttpResponseMessage result = httpClient.GetAsync($"{PalidinMiddleWare.Utils.KeyStrings.MIDDLEWAREROUTE}/api/disableTeamViewer/{unitId}").GetAwaiter().GetResult();

                    // Only an explicit 401 yields false; every other status, including 404 or 500,
                    // yields true.
                    if (result.StatusCode == System.Net.HttpStatusCode.Unauthorized)
                    {
                        this.loggerDog.LogInfo($"[INFO] [CheckIfTeamViewerIsAllowed] [UnitId: {unitId}] Finish: false");
                        return false;
                    }
                    this.loggerDog.LogInfo($"[INFO] [CheckIfTeamViewerIsAllowed] [UnitId: {unitId}] Finish: true");
                    return true;

                }
                catch (Exception ex)
                {
                    // A failed send is written to the console and treated as allowed, so the
                    // method returns false in just one case: a 401 answer.
                    System.Console.WriteLine(ex.Message);
                    return true;
                }
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Method to Post Image in the byte format
        /// </summary>
        /// <param name="documentId"></param>
        /// <param name="imageClass"></param>
        /// <param name="image"></param>
        /// <returns></returns>
        public async Task<Guid?> PostImageByte(string documentId, string imageClass, byte[] image)
        {
            this.loggerDog.LogInfo($"[INFO] [PostImageByte] [DocumentId: {documentId}] [ImageClass: {imageClass}] Start");

            // Disposing the multipart content at the end of the using block also disposes the
            // parts added to it.
            using (var content = new MultipartFormDataContent())
            {
                // The bytes go out as form field "image" with file name "image.jpg"; documentId
                // and imageClass are sent both as form fields and as route segments.
                content.Add(new ByteArrayContent(image), "image", "image.jpg");
                content.Add(new StringContent(documentId), "documentId");
                content.Add(new StringContent(imageClass), "imageClass");

                var response = await httpClient.PostAsync($"{PalidinMiddleWare.Utils.KeyStrings.MIDDLEWAREROUTE}/api/v2/documents/{documentId}/image/{imageClass}", content);

                if (response.IsSuccessStatusCode)
                {
                    var responseString = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
                    // The success body is parsed into ImagePayloadModel and only its ImageId is
                    // used.
                    var imageResult = JsonConvert.DeserializeObject<ImagePayloadModel>(responseString);
                    Guid imageId = imageResult.ImageId;

                    // A 2xx reply whose ImageId is Guid.Empty gives null, the same result as an
                    // HTTP failure, so callers cannot tell the two apart.
                    if (imageId == Guid.Empty)
                    {
                        return null;
                    }

                    this.loggerDog.LogInfo($"[INFO] [PostImageByte] [DocumentId: {documentId}] [ImageClass: {imageClass}] Finish: {imageId}");
                    return imageId;
                }
                else
                {
                    // Any non-2xx status is logged with its status code and returns null.
                    this.loggerDog.LogWarning($"[ERROR] [PostImageByte] [DocumentId: {documentId}] [ImageClass: {imageClass}] Finish: Fail wit status code: {response.StatusCode}");
                    return null;
                }
            }
        }

        /// <summary>
        /// Sends the imageId text itself as the request body and also places it in the route; any
        /// 2xx gives "Succes", any other status gives "Fail", and send exceptions reach the caller.
        /// </summary>
        public async Task<string> ValidateImageApi(string imageId)
        {
            HttpContent content = new StringContent($"{imageId}", Encoding.UTF8, "application/json");
            HttpResponseMessage response = await httpClient.PostAsync($"{PalidinMiddleWare.Utils.KeyStrings.MIDDLEWAREROUTE}/api/v2/documents/{imageId}/image", content);

            if (response.IsSuccessStatusCode)
            {
                return "Succes";
            }
            return "Fail";

        }

        /// <summary>
        /// Both ids go as multipart fields and as route segments; a 2xx reply with a non-empty body
        /// returns that body as the password, while an empty body or any non-2xx status returns
        /// null.
        /// </summary>
        public async Task<string> GetPassword(string unitId, string tenantId)
        {
            using (var content = new MultipartFormDataContent())
            {
                // Calling ToString on a string returns the same string, but a null unitId or
                // tenantId throws a NullReferenceException here, before any request is sent.
                content.Add(new StringContent(unitId.ToString()), "unitId");
                content.Add(new StringContent(tenantId.ToString()), "tenantId");

                HttpResponseMessage response = await httpClient.PostAsync($"{PalidinMiddleWare.Utils.KeyStrings.MIDDLEWAREROUTE}/api/v2/documents/password/{unitId}/{tenantId}", content);

                if (response.IsSuccessStatusCode)
                {
                    var password = await response.Content.ReadAsStringAsync();
                    if (string.IsNullOrEmpty(password))
                        return null;
                    return password;
                }
                else
                    return null;
            }
        }

        /// <summary>
        /// Method that get tenantId by UnitId and UnitName
        /// </summary>
        /// <param name="unitId"></param>
        /// <param name="unitName"></param>
        /// <param name="writer"></param>
        /// <returns></returns>
        public async Task<Guid?> GetTenantIdApiAsync(Guid unitId, string unitName, LogWriterMW writer)
        {
            // Guid.Empty returns Guid.Empty without sending a request.
            if (unitId != Guid.Empty)
            {
                try
                {
                    this.loggerDog.LogInfo($"[INFO] [GetTenantIdApiAsync] [UnitId: {unitId}] Start");
                    writer.LogWrite($"[INFO] [GetTenantIdApiAsync] [UnitId: {unitId}] Start");

                    // unitId and unitName become the last two route segments.
                    var result = await httpClient.GetAsync($"{PalidinMiddleWare.Utils.KeyStrings.MIDDLEWAREROUTE}/api/updates/get/tenant/{unitId}/{unitName}");
                    if (result.IsSuccessStatusCode)
                    {
                        // The body is read synchronously inside this async method, then parsed
                        // into TenantDetails, whose TenantId is returned.
                        TenantDetails tenantResult = JsonConvert.DeserializeObject<TenantDetails>(result.Content.ReadAsStringAsync().GetAwaiter().GetResult());
                        Guid? tenantId = tenantResult.TenantId;

                        this.loggerDog.LogInfo($"[INFO] [GetTenantIdApiAsync] [UnitId: {unitId}] [UnitName: {unitName}] Finish result");
                        writer.LogWrite($"[INFO] [GetTenantIdApiAsync] [UnitId: {unitId}] [UnitName: {unitName}] Finish result");
                        return tenantId;
                    }
                    else
                    {
                        this.loggerDog.LogError($"[ERROR] [GetTenantIdApiAsync] [UnitId: {unitId}] [UnitName: {unitName}] Finish something happened. Status code: {result.StatusCode}");

                        writer.LogWrite($"[INFO] [GetTenantIdApiAsync] [UnitId: {unitId}] [UnitName: {unitName}] Finish something happened. Status code: {result.StatusCode}");
                        // Failure is signalled by Guid.Empty rather than null, so callers need to
                        // check for both values.
                        return Guid.Empty;
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions from the request or the JSON parsing are logged to both sinks and
                    // also end as Guid.Empty.
                    writer.LogWrite($"[ERROR] [GetTenantIdApiAsync] [UnitId: {unitId}] [UnitName: {unitName}] Error happened. Exception: {ex.Message}");
                    this.loggerDog.LogError($"[ERROR] [GetTenantIdApiAsync] [UnitId: {unitId}] [UnitName: {unitName}] Error happened. Exception: {ex.Message}");
                    return Guid.Empty;
                }
            }
            else
            {
                return Guid.Empty;
            }
        }
    }
}
