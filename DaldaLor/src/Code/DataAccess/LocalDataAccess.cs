/*
 * Keeps history documents, export templates and license expiration records in a local LiteDB file
 * under the common application data folder. Every operation opens the database from the DbName
 * connection string, does its work and disposes it, so no connection stays open between calls. The
 * file is password-protected only when a marker zip exists. The password comes from the unit GUID
 * in the registry, which ties an encrypted file to the machine that wrote it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LiteDB;
using System.Linq.Expressions;
using DaldaLor.Code.Entities;
using DaldaLor.Utils;
using System.IO;
using Microsoft.Win32;
using DaldaLor.Code.Enums;

namespace DaldaLor.Code.DataAccess
{
    public class LocalDataAccess : IDataAccess
    {

        /// <summary>
        /// The database file name comes from application settings. The folder is fixed.
        /// </summary>
        private readonly string historyDBFileName = Properties.Settings.Default.HistoryDBFileName;
        /// <summary>
        /// Internal utilty to find the db connection from settings.
        /// </summary>
        private string DbName
        {
            get
            {
                // Rebuilt on every access. Upgrade=true lets LiteDB convert an older file format
                // on open, and Connection=Shared lets several processes use the file.
                FileInfo fi = FileName.PrepareDirectoryAndFilename(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\PALIDIN\\Data", historyDBFileName, true);
                // The marker file alone decides whether the connection string carries a password.
                if (File.Exists("C:\\ProgramData\\PALIDIN\\LiteDbZip.zip"))
                {
                    return "Filename=" + fi.FullName + ";Upgrade=true;Password=\"" + GenerateLiteDBPassword() + "\";Connection=Shared;";
                }
                else
                {
                    return "Filename=" + fi.FullName + ";Upgrade=true;Connection=Shared;";
                }
            }
        }

        /// <summary>
        /// Takes the first group of the unit GUID's "D" form: the eight hex characters before the
        /// first hyphen.
        /// </summary>
        private static string GenerateLiteDBPassword()
        {
            //The password is dependeng on the installation so it cannot be transfered to another PC
            Guid unitKey = GetPALIDINUnitKey();
            return unitKey.ToString().Split('-')[0];
        }

        /// <summary>
        /// Reads PALIDINUnitKey from HKLM. It returns Guid.Empty when the value is absent. It
        /// throws when the key is missing or the value is not a GUID string; a non-string value
        /// counts as invalid because "as string" yields null. Every exception, including its own,
        /// is rethrown wrapped as "Unable to open registry key".
        /// </summary>
        public static Guid GetPALIDINUnitKey()
        {
            Guid unitKey = Guid.Empty; 

            try
            {
                using (RegistryKey localmachine = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Default))
                {
                    using (RegistryKey palidinKey = localmachine.OpenSubKey("Software\\SolteTo\\PALIDIN", false))
                    {
                        if (palidinKey != null)
                        {
                            object regValue = palidinKey.GetValue("PALIDINUnitKey");
                            if (regValue != null && !Guid.TryParse(regValue as string, out unitKey))
                            {
                                throw new Exception("Unit ID not valid " + regValue.ToString());
                            }
                        }
                        else
                        {
                            throw new Exception("Registration key not found Software\\SolteTo\\PALIDIN");
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw new Exception("Unable to open registry key", e);
            }
            return unitKey;
        }


        bool IDataAccess.InsertTransaction(HistoryDocument d)
        {
            using (var db = new LiteDB.LiteDatabase(DbName))
            {

                // "history_documents" is the collection that insert, query and purge share.
                var col = db.GetCollection<HistoryDocument>("history_documents");
                col.Insert(d);
                return true;
            }
            
        }

        List<HistoryDocument> IDataAccess.GetHistoryDocuments(ExportTemplate template, DateTime start, DateTime end)
        {
            using (var db = new LiteDB.LiteDatabase(DbName))
            {

                var col = db.GetCollection<HistoryDocument>("history_documents");
                // FindAll loads every stored document, and the filtering happens in memory using
                // the template's filters and the start and end dates.
                var docs = col.FindAll()
                    .Where(d => Program.ENGINE.DocumentSettingsBehaviors.PassesFilters(d.TransactionDate, Program.ENGINE.MapResultCodeToZenvilix(d.Result), template.Filters, start, end))
                    .ToList();

                return docs;
            }
        }

        bool IDataAccess.DeleteExportTemplateById(string id)
        {
            using (var db = new LiteDatabase(DbName))
            {
                var col = db.GetCollection<ExportTemplate>("export_templates");
                // The id must be a valid ObjectId string, or this constructor throws before any
                // lookup.
                ObjectId objid = new ObjectId(id);
                // Returns false when no template has that id.
                return col.Delete(objid);
            }
        }

        ExportTemplate IDataAccess.GetExportTemplateById(string id)
        {
            using (var db = new LiteDatabase(DbName))
            {
                var col = db.GetCollection<ExportTemplate>("export_templates");
                ObjectId objid = new ObjectId(id);
                // Returns null when no template matches.
                return col.FindById(objid);
            }
        }

        List<ExportTemplate> IDataAccess.GetExportTemplates()
        {
            using (var db = new LiteDatabase(DbName))
            {
                var col = db.GetCollection<ExportTemplate>("export_templates");
                var results = col.FindAll();
                return results.ToList();
            }
        }

        int IDataAccess.PurgeTransactionData(int historyNumber, EnumRangeType rtype)
        {
            int total = 0;
            // The count is passed negated, e.g. 3 becomes -3, together with the range unit.
            DateTime oldestDay = QUATAVOUtility.CalcCutoffDate(rtype, historyNumber * -1);
            using (var db = new LiteDB.LiteDatabase(DbName))
            {
                var col = db.GetCollection<HistoryDocument>("history_documents");
                // Only records strictly older than the cutoff are deleted. The returned count is
                // the number removed.
                total = col.DeleteMany(hd => hd.TransactionDate < oldestDay);
            }
            return total;
        }

        bool IDataAccess.UpsertExportTemplate(ExportTemplate t)
        {
            using (var db = new LiteDB.LiteDatabase(DbName))
            {

                var col = db.GetCollection<ExportTemplate>("export_templates");
                // Upsert inserts a new template or replaces the one with the same id.
                col.Upsert(t);
                var l = col.Find(Query.All("Name", Query.Ascending), 0, Int32.MaxValue).ToList();
                return true;
            }
        }

        /// <summary>
        /// Not part of IDataAccess. It stores license expiration records in their own collection.
        /// </summary>
        public bool UpsertExpirationDate(ExpirationDate d)
        {
            using (var db = new LiteDB.LiteDatabase(DbName))
            {

                var col = db.GetCollection<ExpirationDate>("license_expiration");
                col.Upsert(d);
                var l = col.Find(Query.All("Name", Query.Ascending), 0, Int32.MaxValue).ToList();

                return true;
            }
        }

        /// <summary>
        /// Returns the last record in FindAll order, or a new default ExpirationDate when the
        /// collection is empty.
        /// </summary>
        public ExpirationDate GetLicenseExpiration()
        {
            using (var db = new LiteDatabase(DbName))
            {
                var col = db.GetCollection<ExpirationDate>("license_expiration");
                var resultSet = col.FindAll().ToList();

                if (resultSet == null || resultSet.Count == 0)
                {
                    return new ExpirationDate();
                }

                return resultSet.Last();
            }
        }
    }

}
