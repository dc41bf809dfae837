using Azure.Storage;
using Azure.Storage.Blobs;
using System;
using System.Configuration;
using System.IO;
using System.IO.Compression;

namespace PalidinResources.Utils
{
    /// <summary>
    /// Zips the PALIDIN log folder and uploads it as a blob named after machine and unit, as PALIDIN's log upload does.
    /// The storage address and account come from the settings LogStorageUrl, LogStorageAccount and LogStorageKey.
    /// </summary>
    public static class LogsHelper
    {
        public static void UploadLogs(Guid unitId, string machineName)
        {
            string zipName = $"{machineName}_{unitId}_ZenvilixLogs.zip";
            string zipPath = @"C:\ProgramData\PALIDIN\" + zipName;
            try
            {
                if (File.Exists(zipPath))
                {
                    File.Delete(zipPath);
                }
                ZipFile.CreateFromDirectory(@"C:\ProgramData\PALIDIN\Logs", zipPath);
                var credential = new StorageSharedKeyCredential(ConfigurationManager.AppSettings["LogStorageAccount"] ?? "logstorage",
                    ConfigurationManager.AppSettings["LogStorageKey"] ?? "<storage-account-key>");
                var blobClient = new BlobClient(new Uri((ConfigurationManager.AppSettings["LogStorageUrl"] ?? "https://logstorage.example/desktoplogs") + "/" + zipName), credential);
                blobClient.Upload(zipPath, true);
                File.Delete(zipPath);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error uploading logs: " + ex.Message);
            }
        }
    }
}
