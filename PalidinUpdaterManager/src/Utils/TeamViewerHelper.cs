using PalidinResources.DB;
using PalidinResources.Utils;
using System;
using System.Diagnostics;
using System.IO;

namespace PalidinUpdaterManager.Utils
{
    /// <summary>
    /// Whether the unit may have TeamViewer QuickSupport, and its removal when it may not.
    /// </summary>
    public static class TeamViewerHelper
    {
        static string teamViewerPath = @"C:\Program Files (x86)\FraudFighter\PALIDIN\TeamViewerQS.exe";

        public static bool TeamViewerChecker(ApiDataAccess dataAccess, Guid unitId, LogWriter writer)
        {
            bool allowed = dataAccess.CheckIfTeamViewerIsAllowed(unitId);
            writer.LogWrite($"[INFO] [TeamViewerChecker] [UnitId: {unitId}] TeamViewer allowed: {allowed}");
            return allowed;
        }

        /// <summary>
        /// QuickSupport is a single file: stop it and delete it.
        /// </summary>
        public static void UninstallTeamViewer(LogWriter writer)
        {
            try
            {
                foreach (Process process in Process.GetProcessesByName("TeamViewerQS"))
                {
                    process.Kill();
                    process.WaitForExit();
                }
                File.Delete(teamViewerPath);
                writer.LogWrite("[INFO] TeamViewer uninstalled");
            }
            catch (Exception ex)
            {
                writer.LogWrite("[ERROR] Error uninstalling TeamViewer: " + ex.Message);
            }
        }
    }
}
