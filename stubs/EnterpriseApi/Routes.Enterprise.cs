// STAND-IN for the enterprise web API: the routes of the desktop app's Settings ▸ Enterprise panel
// (DaldaLor/src/Panels/SettingsEnterprise.cs), added to the server of Program.cs/Routes.cs. The portal
// sign-in is a plain stand-in (no sign-in service is rebuilt); the licence repair always refuses.
//
// Data folder:
//   users/<email>.json   a portal user (by hand; the e-mail in lower case, '@' written '_'): {Email, ID, Roles: ["UV-Admin", ...], PasswordSha256: <hex of SHA-256 of the UTF-8 password>}
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json.Linq;

namespace EnterpriseApi
{
    internal static partial class Routes
    {
        /// <summary>
        /// DaldaLor SettingsEnterprise portal sign-in: {ID, Roles} of the stored user whose password
        /// matches; 401 otherwise.
        /// </summary>
        [Route("POST", "api/users/login")]
        private static Reply Login(Request r)
        {
            var body = r.Json;
            string email = body?.Str("Email");
            if (string.IsNullOrEmpty(email)) return Reply.Status(400, "Email required");
            var user = Store.Get("users", email.ToLowerInvariant());
            string hash;
            using (var sha = SHA256.Create())
                hash = string.Concat(sha.ComputeHash(Encoding.UTF8.GetBytes(body.Str("Password") ?? "")).Select(b => b.ToString("x2")));
            if (user == null || !string.Equals(user.Str("PasswordSha256"), hash, StringComparison.OrdinalIgnoreCase))
                return Reply.Status(401, "unknown user or wrong password");
            return Reply.Json(new { ID = user.Str("ID"), Roles = user["Roles"] ?? new JArray() });
        }

        /// <summary>DaldaLor SettingsEnterprise licence repair: a licence answer, so it always refuses.</summary>
        [Route("GET", "api/units/license/repair/{unitId}")]
        private static Reply LicenseRepair(Request r) =>
            Reply.Status(403, $"Unit {r.Params["unitId"]}: no licence to repair.");
    }
}
