using Newtonsoft.Json;
using System;
using System.Configuration;
using System.IO;
using System.Net.Http;
using System.Text;

namespace PalidinResources.Utils
{
    /// <summary>
    /// Sends log entries of one service to the Datadog log intake. The intake address and the API key
    /// come from the settings DatadogLogsUrl and DatadogApiKey; a file address (file:///...) appends the
    /// entries to that file instead, one JSON line each. A failed send never reaches the caller.
    /// </summary>
    public class DataDogLogger
    {
        private static readonly HttpClient httpClient = new HttpClient { Timeout = TimeSpan.FromSeconds(5) };
        private readonly string service;

        public DataDogLogger(string service)
        {
            this.service = service;
        }

        public void LogInfo(string message)
        {
            Send("info", message);
        }

        public void LogWarning(string message)
        {
            Send("warn", message);
        }

        public void LogError(string message)
        {
            Send("error", message);
        }

        private void Send(string status, string message)
        {
            try
            {
                string url = ConfigurationManager.AppSettings["DatadogLogsUrl"] ?? "https://http-intake.logs.datadoghq.com/api/v2/logs";
                var entry = new[] { new { ddsource = "csharp", service, hostname = Environment.MachineName, status, message } };
                Uri uri = new Uri(url);
                if (uri.IsFile)
                {
                    File.AppendAllText(uri.LocalPath, JsonConvert.SerializeObject(entry[0]) + Environment.NewLine);
                    return;
                }
                var request = new HttpRequestMessage(HttpMethod.Post, url)
                {
                    Content = new StringContent(JsonConvert.SerializeObject(entry), Encoding.UTF8, "application/json")
                };
                request.Headers.TryAddWithoutValidation("DD-API-KEY", ConfigurationManager.AppSettings["DatadogApiKey"] ?? "<DATADOG_API_KEY>");
                httpClient.SendAsync(request).GetAwaiter().GetResult().Dispose();
            }
            catch (Exception)
            {
            }
        }
    }
}
