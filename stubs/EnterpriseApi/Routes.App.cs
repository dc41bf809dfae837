// STAND-IN for the enterprise web API: the routes of the desktop app's data access (DaldaLor
// CustomerService support tickets, MainPresenter DMV check), added to the server of
// Program.cs/Routes.cs. The document images of DaldaLor (ImagesDataAccess) and its TeamViewer check use
// the middleware's routes of Routes.cs.
//
// Data folder:
//   tickets/<ticketId>.json    {TicketId, Received, Ticket: <the request body without the zips>}
//   tickets/<ticketId>_<zip file name>  the two log zips sent with the ticket
//   dmv/<state>_<documentNumber>.json   the state DMV's record of a driver licence (by hand):
//                              {FirstName, MiddleName, LastName, DateOfBirth, Sex, DocumentNumber, IssueDate,
//                               ExpirationDate, AddressLine1, City, State, ZipCode}
//   dmv-requests/<documentId>.json      the last DMV request of a document, as sent
using System;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace EnterpriseApi
{
    internal static partial class Routes
    {
        /// <summary>
        /// DaldaLor CustomerService.RegisterTicket: stores the ticket of a known unit and its two log zips
        /// (Base64 in PalidinLogsZip / DocAuthEngZip, named by PalidinLogs / DocAuthEngLogs).
        /// </summary>
        [Route("POST", "api/support/tickets")]
        private static Reply RegisterTicket(Request r)
        {
            var ticket = r.Json;
            if (ticket == null || string.IsNullOrEmpty(ticket.Str("CustomerEmail"))) return Reply.Status(400, "ticket with CustomerEmail required");
            if (Store.Unit(ticket.Str("PalidinUnitKey")) == null) return Reply.Status(404, "unknown unit");
            string id = Guid.TryParse(ticket.Str("TicketId"), out Guid g) && g != Guid.Empty ? g.ToString() : Guid.NewGuid().ToString();
            foreach (var (zip, name) in new[] { ("PalidinLogsZip", "PalidinLogs"), ("DocAuthEngZip", "DocAuthEngLogs") })
            {
                var field = ticket.Properties().FirstOrDefault(p => p.Name.Equals(zip, StringComparison.OrdinalIgnoreCase));
                if (field == null || field.Value.Type != JTokenType.String) continue;
                byte[] bytes = Convert.FromBase64String((string)field.Value);
                Store.PutBytes("tickets", id + "_" + (ticket.Str(name) ?? zip + ".zip"), "", bytes);
                field.Value = $"{bytes.Length} bytes";
            }
            Store.Put("tickets", id, new JObject { ["TicketId"] = id, ["Received"] = DateTime.UtcNow, ["Ticket"] = ticket });
            return Reply.Json(new { TicketId = id });
        }

        /// <summary>
        /// DaldaLor MainPresenter.DMVApiCall: checks the stored document against the state DMV's record of
        /// its licence number, answering the field matches as one DMV service with one profile; the
        /// service's Error says why when there is no record to check against.
        /// </summary>
        [Route("POST", "api/documents/dmv/{documentId}")]
        private static Reply DmvCheck(Request r)
        {
            string docId = Store.Canon(r.Params["documentId"]);
            if (Store.Get("transactions", docId) == null) return Reply.Status(404, "unknown document");
            var doc = r.Json ?? new JObject();
            Store.Put("dmv-requests", docId, doc);
            string state = r.Query["state"] ?? doc.Str("AddressState") ?? doc.Str("IssuingStateCode");
            var record = Store.Get("dmv", $"{state}_{doc.Str("DocumentNumber")}");
            var service = new JObject
            {
                ["ServiceId"] = "DLDV", ["ServiceName"] = "Driver License Data Verification",
                ["ServiceDescription"] = $"DMV record check, state {state}", ["Profiles"] = new JArray()
            };
            if (record == null)
            {
                service["Success"] = "false";
                service["Error"] = $"No DMV record of licence {doc.Str("DocumentNumber")} in state {state}.";
                return Reply.Json(new JArray(service));
            }

            var matches = new JObject
            {
                ["PersonLastNameExactMatch"] = Same(doc.Str("Surname"), record.Str("LastName")),
                ["PersonFirstNameExactMatch"] = Same(doc.Str("FirstName"), record.Str("FirstName")),
                ["PersonBirthDateMatch"] = SameDate(doc.Str("BirthDate"), record.Str("DateOfBirth")),
                ["PersonSexCodeMatch"] = Same(doc.Str("Sex"), record.Str("Sex")),
                ["DriverLicenseNumberMatch"] = Same(doc.Str("DocumentNumber"), record.Str("DocumentNumber")),
                ["DriverLicenseIssueDateMatch"] = SameDate(doc.Str("IssueDate"), record.Str("IssueDate")),
                ["DriverLicenseExpirationDateMatch"] = SameDate(doc.Str("ExpirationDate"), record.Str("ExpirationDate")),
                ["AddressLine1Match"] = Same(doc.Str("AddressLine1"), record.Str("AddressLine1")),
                ["AddressCityMatch"] = Same(doc.Str("AddressCity"), record.Str("City")),
                ["AddressStateCodeMatch"] = Same(doc.Str("AddressState"), record.Str("State")),
                ["AddressZIP5Match"] = Same(Zip5(doc.Str("AddressPostalCode")), Zip5(record.Str("ZipCode"))),
            };
            var profile = new JObject(record.Properties().Where(p => p.Name != "DateOfBirth"))
            {
                ["DateOfBirths"] = record.Str("DateOfBirth"), ["Source"] = "DMV " + state,
                ["VerificationResult"] = matches.Properties().Any(p => p.Value.Type == JTokenType.Boolean && !(bool)p.Value) ? "Failed" : "Passed",
                ["DriverLicenseVerificationResult"] = matches
            };
            service["Success"] = "true";
            ((JArray)service["Profiles"]).Add(profile);
            return Reply.Json(new JArray(service));
        }

        /// <summary>A field match: null when the document did not send the field, else equal ignoring case and spaces.</summary>
        private static bool? Same(string sent, string known) =>
            string.IsNullOrWhiteSpace(sent) ? (bool?)null : string.Equals(sent.Trim(), (known ?? "").Trim(), StringComparison.OrdinalIgnoreCase);

        private static bool? SameDate(string sent, string known) =>
            string.IsNullOrWhiteSpace(sent) ? (bool?)null
            : DateTime.TryParse(sent, out DateTime a) && DateTime.TryParse(known, out DateTime b) && a.Date == b.Date;

        private static string Zip5(string zip) => zip == null ? null : new string(zip.Where(char.IsDigit).Take(5).ToArray());
    }
}
