/*
 * Static entry point that chooses the data store for each call and passes history, template and
 * purge requests through to it. It also edits and removes scan profiles in the settings and saves
 * them. Enterprise tenants use only the remote service. Other installs write locally and also copy
 * inserts to the portal when a tenant id is known.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NLog;
using DaldaLor.Code.Entities;
using DaldaLor.Code.Enums;
using DaldaLor.Utils;

namespace DaldaLor.Code.DataAccess
{
    static class UVDBMgr
    {
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// A new store object is made on every call, so no state is kept between operations.
        /// </summary>
        private static IDataAccess DB()
        {
            if (TenantDetailsManager.IsEnterprise) 
            {
                return new EnterpriseDataAccess();
            }

            return new LocalDataAccess();
        }

        /// <summary>
        /// In enterprise mode, remote errors reach the caller. Otherwise the local result decides
        /// the return value, and a failed portal copy is only logged.
        /// </summary>
        public static bool InsertTransaction(HistoryDocument histd)
        {
            if (TenantDetailsManager.IsEnterprise)
            {
                return DB().InsertTransaction(histd);
            }

            bool success = ((IDataAccess)new LocalDataAccess()).InsertTransaction(histd);
            try
            {
                if (TenantDetailsManager.TenantId.HasValue)
                {
                    ((IDataAccess)new EnterpriseDataAccess()).InsertTransaction(histd);
                }
            }catch(Exception e)
            {
                Logger.Error(e, "Error sending registered base transaction to portal: " + e.Message);
            }

            return success;
        }

        /// <summary>
        /// StoreDocuments sends one queued document per call and returns true while more remain, so
        /// callers repeat until false. A document is dequeued before it is sent, so if the send
        /// throws, that document is not retried.
        /// </summary>
        private static Queue<HistoryDocument> cachedDocuments
            = new Queue<HistoryDocument>();
        public static bool StoreDocuments()
        {
            if(cachedDocuments.Count > 0)
            {
                var nextDoc = cachedDocuments.Dequeue();
                ((IDataAccess)new EnterpriseDataAccess()).InsertTransaction(nextDoc);
                if(cachedDocuments.Count > 0)
                {
                    return true;
                }
                return false;
            }
            return false;

        }

        public static bool UpsertExportTemplate(ExportTemplate t)
        {
            return DB().UpsertExportTemplate(t);
        }

        public static List<ExportTemplate> GetExportTemplates()
        { 
            return DB().GetExportTemplates();

        }

        public static ExportTemplate GetExportTemplateById(string id)
        {
            return DB().GetExportTemplateById(id);
        }

        public static bool DeleteExportTemplateById(string id)
        {
            return DB().DeleteExportTemplateById(id);
        }

        /// <summary>
        /// Any error is logged and null is returned, so callers must handle null as well as an
        /// empty list.
        /// </summary>
        public static List<HistoryDocument> GetHistoryDocuments(ExportTemplate template, DateTime start, DateTime end)
        {
            try
            {
                return DB().GetHistoryDocuments(template, start, end);
            }
            catch (Exception e)
            {
                Logger.Error("Error retrieving hystory documents from DB: " + e.Message);
                return null;
            }
        }

        public static int PurgeTransactionData(int historyNumber, EnumRangeType rtype)
        {
            // A count below 1 means no purge: 0 is returned without opening any store.
            if (historyNumber < 1)
                return 0;
            return DB().PurgeTransactionData(historyNumber, rtype);

        }

        public static List<ScanProfile> GetProfileList()
        {
            // Settings not loaded yet give an empty list, not null.
            if (SettingsManager.TOPSETTINGS == null)
                return new List<ScanProfile>();
            return SettingsManager.TOPSETTINGS.ProfileList;
        }

        /// <summary>
        /// Copies only the description onto the stored profile of the same name, then saves the
        /// settings. An unknown name throws.
        /// </summary>
        internal static void UpdateProfile(ScanProfile p)
        {
            var coreProfile = SettingsManager.TOPSETTINGS.Get(p.ProfileName);
            if (coreProfile == null)
            {
                throw new ArgumentOutOfRangeException($"Profile Name {p.ProfileName} not found in settings.");
            }

            coreProfile.ProfileDescription = p.ProfileDescription;
            UVSettingMgr.Save(SettingsManager.TOPSETTINGS, true);
        }

        /// <summary>
        /// The existence check comes before the default-profile check. The profile is removed by
        /// name, and the settings are saved at once.
        /// </summary>
        internal static void RemoveProfile(ScanProfile p)
        {
            var coreProfile = SettingsManager.TOPSETTINGS.Get(p.ProfileName);
            if (coreProfile == null)
            {
                throw new ArgumentOutOfRangeException($"Profile Name {p.ProfileName} not found in settings.");
            }

            if (p.ProfileName == SettingsManager.DefaultProfileName)
            {
                throw new ArgumentOutOfRangeException($"Cannot delete base profile.");
            }

            SettingsManager.TOPSETTINGS.Profiles.Remove(p.ProfileName);
            UVSettingMgr.Save(SettingsManager.TOPSETTINGS, true);
        }
    }
}
