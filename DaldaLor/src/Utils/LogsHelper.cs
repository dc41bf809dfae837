/*
 * Collects the application's log files into a staging folder, zips them under a name built from
 * machine name and unit id, uploads the zip to Azure Blob Storage, and removes the local copies.
 * UploadLogs drives the sequence: DeleteLogs clears leftovers, ZipLogs runs CopyFiles and zips the
 * staging folder, the zip is read into memory and uploaded, and DeleteLogs runs again. The static
 * logger is reassigned to the "file" logger at the start of each logging method.
 * DeleteOneWeekOldLogs is a separate cleanup of the logs folder.
 */
using NLog;
using System;
using System.IO;
using Azure.Storage.Blobs;
using Azure.Storage.Blobs.Models;
using Azure.Storage;

namespace DaldaLor.Utils
{
    class LogsHelper
    {
        /// <summary>
        /// Assigned inside ZipLogs, CopyFiles and UploadLogs before use; DeleteLogs and
        /// DeleteDirectory do not log.
        /// </summary>
        static NLog.Logger logger;

        /// <summary>
        /// Staging folder that ZipLogs zips; CopyFiles and DeleteLogs repeat this path as literals,
        /// so all three must change together.
        /// </summary>
        static string startPathPL = @"C:\ProgramData\PALIDIN\LogsToAzure";

        public static void DeleteLogs(Guid unitId, string machineName)
        {
            // The zip name joins machine name and unit id, e.g. machine PC1 gives
            // PC1_<unitId>_ZenvilixLogs.zip; ZipLogs and UploadLogs build the same name.
            if (File.Exists($@"C:\ProgramData\PALIDIN\{machineName}_{unitId}_ZenvilixLogs.zip"))
            {
                File.Delete($@"C:\ProgramData\PALIDIN\{machineName}_{unitId}_ZenvilixLogs.zip");
            }
            // The staging folder must go because CopyFiles calls File.Copy without overwrite, so
            // leftover copies would make it throw.
            if (Directory.Exists($@"C:\ProgramData\PALIDIN\LogsToAzure"))
            {
                DeleteDirectory($@"C:\ProgramData\PALIDIN\LogsToAzure");
            }
        }

        public static void ZipLogs(Guid unitId, string machineName)
        {
            logger = LogManager.GetLogger("file");
            try
            {
                CopyFiles();

                // Zipping runs even if some copies failed, because CopyFiles handles its own
                // errors; the archive holds whatever was copied.
                Telerik.WinControls.Zip.Extensions.ZipFile.CreateFromDirectory(startPathPL, $@"C:\ProgramData\PALIDIN\{machineName}_{unitId}_ZenvilixLogs.zip");
            }
            catch (Exception e)
            {
                // Failures are only logged, so UploadLogs continues and then fails reading the
                // missing zip, ending in its own catch.
                logger.Warn("An error ocurred while zipping the logs: " + e.Message);
            }
        }

        private static void CopyFiles()
        {
            logger = LogManager.GetLogger("file");
            
            string copyDestination = @"C:\ProgramData\PALIDIN\LogsToAzure";
            Directory.CreateDirectory(copyDestination);

            string tracePath = @"C:\ProgramData\PALIDIN\logs\Trace.txt";
            string warnPath = @"C:\ProgramData\PALIDIN\logs\Warn.txt";
            string infoPath = @"C:\ProgramData\PALIDIN\logs\Info.txt";
            string middlewarePath = @"C:\ProgramData\PALIDIN\logs\MiddleWareLog.txt";
            string debugPath = @"C:\ProgramData\PALIDIN\logs\Debug.txt";
            string errorPath = @"C:\ProgramData\PALIDIN\logs\Error.txt";
            string fatalPath = @"C:\ProgramData\PALIDIN\logs\Fatal.txt";

            // One try covers all seven copies, so the first missing or locked file stops the rest;
            // e.g. if Info.txt is absent, MiddleWareLog, Debug, Error and Fatal are not copied.
            try
            {
                File.Copy(tracePath, copyDestination + @"\Trace.txt");
                File.Copy(warnPath, copyDestination + @"\Warn.txt");
                File.Copy(infoPath, copyDestination + @"\Info.txt");
                File.Copy(middlewarePath, copyDestination + @"\MiddleWareLog.txt");
                File.Copy(debugPath, copyDestination + @"\Debug.txt");
                File.Copy(errorPath, copyDestination + @"\Error.txt");
                File.Copy(fatalPath, copyDestination + @"\Fatal.txt");
            }
            catch (Exception e)
            {
                logger.Warn("An error ocurred while coping the logs: " + e.Message);
            }
        }

        public static void UploadLogs(Guid unitId,  string machineName)
        {
            logger = LogManager.GetLogger("file");
            try
            {
                logger.Trace("Entered UploadLogs");

                var connstr = new StorageSharedKeyCredential(Properties.Settings.Default.LogStorageAccount, Properties.Settings.Default.LogStorageKey);

                // The first request carries up to 4 MB, and larger zips are sent in blocks of at
                // most 4 MB.
                var options = new BlobUploadOptions
                {
                    TransferOptions = new Azure.Storage.StorageTransferOptions
                    {
                        MaximumTransferSize = 4 * 1024 * 1024,  // 4 MB

                        InitialTransferSize = 4 * 1024 * 1024   // 4 MB
                    }
                };
                // Clears any zip or staging folder left by an earlier failed run.
                DeleteLogs(unitId, machineName);
                logger.Trace("UploadLogs - DeletedLogs finished");
                ZipLogs(unitId, machineName);
                logger.Trace("UploadLogs - ZipLogs finished");
                // The zip name is appended directly to the settings URL, so LogStorageUrl must
                // already end with the container path and a separator.
                var blobClient = new BlobClient(new Uri(Properties.Settings.Default.LogStorageUrl + machineName + "_" + unitId + "_ZenvilixLogs.zip"), connstr);
                // The whole zip is loaded into memory before uploading.
                using (var stream = new MemoryStream(File.ReadAllBytes($@"C:\ProgramData\PALIDIN\{machineName}_{unitId}_ZenvilixLogs.zip")))
                {
                    blobClient.Upload(stream, options);
                }
                logger.Trace("UploadLogs - UploadLogs finished");
                // Runs only after a successful upload; on any exception the zip and staging folder
                // remain until the next call.
                DeleteLogs(unitId, machineName);
                logger.Trace("UploadLogs - DeletedLogs2 finished");
            }
            catch (Exception ex)
            {
                logger.Warn("Error uploading logs: " + ex.Message);
            }
        }

        /// <summary>
        /// Files are set to Normal first so read-only ones can be deleted, subfolders are emptied
        /// depth-first, then the empty folder is removed non-recursively.
        /// </summary>
        public static void DeleteDirectory(string target_dir)
        {
            string[] files = Directory.GetFiles(target_dir);
            string[] dirs = Directory.GetDirectories(target_dir);

            foreach (string file in files)
            {
                File.SetAttributes(file, FileAttributes.Normal);
                File.Delete(file);
            }

            foreach (string dir in dirs)
            {
                DeleteDirectory(dir);
            }

            Directory.Delete(target_dir, false);
        }

        public static void DeleteOneWeekOldLogs()
        {
            foreach (string file in Directory.GetFiles(@"C:\ProgramData\PALIDIN\Logs"))
            {
                FileInfo fi = new FileInfo(file);
                // Uses last access time, so an old file read within the past seven days is kept;
                // subfolders are not scanned.
                if (fi.LastAccessTime < DateTime.Now.AddDays(-7))
                {
                    fi.Delete();
                }
            }
        }
    }
}
