using System;
using NLog;
using RestSharp;
using DaldaLor.Code.Entities;
using DaldaLor.Utils;

namespace DaldaLor.Code.DataAccess
{
    /// <summary>
    /// Support requests to the portal: registers a ticket with the unit's details and its two log
    /// zips.
    /// </summary>
    internal class CustomerService
    {
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();
        private readonly string endpoint;

        public CustomerService(string endpoint)
        {
            this.endpoint = endpoint;
        }

        /// <summary>
        /// True when the portal has registered the ticket; any failure is logged and gives false.
        /// </summary>
        public bool RegisterTicket(TicketModel ticket)
        {
            try
            {
                RestClient client = new RestClient(endpoint);
                RestRequest request = new RestRequest("api/support/tickets", Method.Post);
                request.AddHeader("api-version", "v1");
                request.AddHeader("Ocp-Apim-Subscription-Key", TenantDetailsManager.SubscriptionKey);
                request.AddJsonBody(ticket);

                RestResponse response = client.Execute(request);
                if (!response.IsSuccessful)
                {
                    Logger.Warn($"Ticket not registered: {response.StatusCode}::{response.Content} {response.ErrorMessage}");
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "Error registering ticket: " + ex.Message);
                return false;
            }
        }
    }
}
